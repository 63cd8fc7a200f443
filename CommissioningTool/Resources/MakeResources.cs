// Writes the four forms' .resources files in their plainest working form: a blank icon, a blank
// logo, a "?" for the help buttons and three plain status dots (red = failed, green = busy/ok,
// yellow = warning) for imageListIcons. Not built with the tool; run it by hand under Mono:
//   mcs -r:System.Drawing -r:System.Windows.Forms MakeResources.cs && mono MakeResources.exe
// Mono cannot serialize an ImageListStreamer, so its "Data" blob (the "MSFt" run-length form of
// the image list header, a 32-bit bitmap strip, four images a row, and its 1-bit mask) is written here by hand
// and recorded under the ImageListStreamer type, which Mono and .NET both read.
using System;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

[Serializable]
class StreamerData : ISerializable
{
    public byte[] Data;
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        info.AssemblyName = typeof(ImageListStreamer).Assembly.FullName;
        info.FullTypeName = typeof(ImageListStreamer).FullName;
        info.AddValue("Data", Data);
    }
}

static class MakeResources
{
    static void Main()
    {
        byte[] icon = BlankIcon();
        Write("Commissioning_Tool.Main.resources", w =>
        {
            w.AddResource("$this.Icon", new Icon(new MemoryStream(icon)));
            AddImageList(w, "imageListIcons.ImageStream", new[] { Color.Red, Color.Green, Color.Gold });
            AddImageList(w, "imageList2.ImageStream", new[] { Color.Transparent, Color.Transparent });
            w.AddResource("pictureBox1.Image", new Bitmap(117, 25));
            w.AddResource("buttonHelp.BackgroundImage", HelpImage());
        });
        Write("Commissioning_Tool.UpdateFirmware.resources", w =>
        {
            w.AddResource("$this.Icon", new Icon(new MemoryStream(icon)));
            w.AddResource("buttonHelp.BackgroundImage", HelpImage());
        });
        Write("Commissioning_Tool.ConnectionTestForm.resources", w => w.AddResource("$this.Icon", new Icon(new MemoryStream(icon))));
        Write("Commissioning_Tool.AddReaderByIPForm.resources", w => w.AddResource("$this.Icon", new Icon(new MemoryStream(icon))));
    }

    static void Write(string name, Action<ResourceWriter> fill)
    {
        using (var w = new ResourceWriter(name))
        {
            fill(w);
        }
    }

    /// <summary>A 16x16 32-bit icon, fully transparent.</summary>
    static byte[] BlankIcon()
    {
        var ms = new MemoryStream();
        var b = new BinaryWriter(ms);
        b.Write((short)0); b.Write((short)1); b.Write((short)1);                      // ICONDIR
        b.Write((byte)16); b.Write((byte)16); b.Write((byte)0); b.Write((byte)0);
        b.Write((short)1); b.Write((short)32); b.Write(40 + 16 * 16 * 4 + 16 * 4); b.Write(22);
        b.Write(40); b.Write(16); b.Write(32); b.Write((short)1); b.Write((short)32);  // BITMAPINFOHEADER
        b.Write(0); b.Write(0); b.Write(0); b.Write(0); b.Write(0); b.Write(0);
        b.Write(new byte[16 * 16 * 4]);                                                 // colour: transparent
        for (int i = 0; i < 16 * 4; i++) b.Write((byte)0xFF);                           // AND mask: all clear
        return ms.ToArray();
    }

    static Bitmap HelpImage()
    {
        var bmp = new Bitmap(23, 23);
        using (var g = Graphics.FromImage(bmp))
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.FillEllipse(Brushes.DodgerBlue, 1, 1, 20, 20);
            g.DrawString("?", new Font(FontFamily.GenericSansSerif, 10F, FontStyle.Bold), Brushes.White, 5, 3);
        }
        return bmp;
    }

    /// <summary>16x16 images, each a filled dot of the given colour (Transparent: blank).</summary>
    static void AddImageList(ResourceWriter w, string name, Color[] colors)
    {
        const int size = 16, perRow = 4;
        int capacity = colors.Length + perRow;
        int width = size * perRow, height = size * ((capacity + perRow - 1) / perRow);
        var strip = new Bitmap(width, height);
        using (var g = Graphics.FromImage(strip))
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            for (int i = 0; i < colors.Length; i++)
            {
                if (colors[i] != Color.Transparent)
                {
                    using (var brush = new SolidBrush(colors[i]))
                        g.FillEllipse(brush, (i % perRow) * size + 2, (i / perRow) * size + 2, 12, 12);
                }
            }
        }

        var raw = new MemoryStream();
        var b = new BinaryWriter(raw);
        b.Write((ushort)0x4C49); b.Write((ushort)0x101);                               // ILHEAD: magic, version
        b.Write((ushort)colors.Length); b.Write((ushort)capacity); b.Write((ushort)perRow);
        b.Write((ushort)size); b.Write((ushort)size);
        b.Write(unchecked((int)0xFFFFFFFF));                                           // CLR_NONE
        b.Write((ushort)0x0021);                                                       // ILC_COLOR32 | ILC_MASK
        for (int i = 0; i < 4; i++) b.Write((short)-1);                                // overlays
        int pixels = width * height * 4;
        // As comctl32 writes it, bfSize holds the header size only; biSizeImage gives the pixels.
        b.Write((byte)'B'); b.Write((byte)'M'); b.Write(14 + 40); b.Write(0); b.Write(14 + 40);
        b.Write(40); b.Write(width); b.Write(height); b.Write((short)1); b.Write((short)32);
        b.Write(0); b.Write(pixels); b.Write(0); b.Write(0); b.Write(0); b.Write(0);
        for (int y = height - 1; y >= 0; y--)
        {
            for (int x = 0; x < width; x++)
            {
                Color c = strip.GetPixel(x, y);
                b.Write(c.B); b.Write(c.G); b.Write(c.R); b.Write(c.A);
            }
        }
        // The 1-bit mask follows: a set bit marks a transparent pixel.
        int maskStride = ((width + 31) / 32) * 4;
        b.Write((byte)'B'); b.Write((byte)'M'); b.Write(14 + 40 + 8); b.Write(0); b.Write(14 + 40 + 8);
        b.Write(40); b.Write(width); b.Write(height); b.Write((short)1); b.Write((short)1);
        b.Write(0); b.Write(maskStride * height); b.Write(0); b.Write(0); b.Write(2); b.Write(0);
        b.Write(0); b.Write(0x00FFFFFF);
        for (int y = height - 1; y >= 0; y--)
        {
            var row = new byte[maskStride];
            for (int x = 0; x < width; x++)
            {
                if (strip.GetPixel(x, y).A < 128) row[x / 8] |= (byte)(0x80 >> (x % 8));
            }
            b.Write(row);
        }
        byte[] plain = raw.ToArray();

        // "MSFt", then (count, value) pairs.
        var packed = new MemoryStream();
        packed.Write(new byte[] { (byte)'M', (byte)'S', (byte)'F', (byte)'t' }, 0, 4);
        for (int i = 0; i < plain.Length;)
        {
            int run = 1;
            while (i + run < plain.Length && run < 255 && plain[i + run] == plain[i]) run++;
            packed.WriteByte((byte)run);
            packed.WriteByte(plain[i]);
            i += run;
        }

        var blob = new MemoryStream();
        new BinaryFormatter().Serialize(blob, new StreamerData { Data = packed.ToArray() });
        w.AddResourceData(name, typeof(ImageListStreamer).AssemblyQualifiedName, blob.ToArray());
    }
}
