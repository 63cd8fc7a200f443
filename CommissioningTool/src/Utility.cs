using System;

namespace Common
{
    public static class Utility
    {
        /// <summary>
        /// Hex text to bytes, two characters a byte: "F0F1F2F3" gives F0 F1 F2 F3 and "" an empty
        /// array. A pair that is not hex gives 0; a last odd character is dropped.
        /// </summary>
        public static Byte[] String_To_ByteArray(string str)
        {
            if (str == null)
            {
                return new Byte[0];
            }

            Byte[] bytes = new Byte[str.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                Byte.TryParse(str.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber, null, out bytes[i]);
            }
            return bytes;
        }
    }
}
