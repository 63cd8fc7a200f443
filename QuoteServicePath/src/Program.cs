/*
 * Wraps the executable part of each Windows service's ImagePath registry value in double quotes
 * and keeps any arguments after it. Switches starting with "-" are read first to set the output
 * flags. The other arguments name services; if there are none, a built-in list is used. Each
 * service is handled on its own and skipped when its key is missing, its path is empty, it is
 * already quoted or it has no ".exe". An exception is reported and processing moves on to the next
 * service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace QuoteServicePath
{
  class Program
  {
    static int Main(string[] args)
    {
      // First, search for command-line switches.

      ProcessCommandLine(args.Where(a => a.StartsWith("-")).ToArray());

      // If command-line args are specified, use those as the service names.
      // Otherwise, default to OO services.

      var argServices = args.Where(a => !a.StartsWith("-")).ToArray();
      var services = new List<string>();
      services.AddRange(argServices.Length > 0 ? argServices : ServiceNames);
      int errorCount = 0;

      foreach (var service in services)
      {
        var displayName = $"Service {service}";

        try
        {
          // Set location of Registry key and open.

          var registryKey = $@"{RegistryKeyPath}\{service}";
          // The key is opened writable so that SetValue below works. A failure to open it for
          // writing is handled by the catch below.
          using (var serviceKey = Registry.LocalMachine.OpenSubKey(registryKey, true))
          {
            if (serviceKey == null)
            {
              if (_verboseOutput)
              {
                Console.WriteLine($"{displayName} is not installed or utility unable to open Registry key.");
              }

              continue;
            }

            var imagePath = serviceKey?.GetValue("ImagePath")?.ToString();

            if (String.IsNullOrEmpty(imagePath))
            {
              if (!_suppressOutput)
              {
                Console.WriteLine($"{displayName} is installed but utility is unable to read the image path.");
              }

              continue;
            }

            // Only a leading quote is checked, so a path starting with a quote is left untouched.
            if (imagePath.StartsWith("\""))
            {
              if (_verboseOutput)
              {
                Console.WriteLine($"{displayName} is already quoted.");
              }

              continue;
            }

            // Matches the first ".exe" in any letter case. Example: C:\Program Files\App\svc.exe
            // -k run gives pos 24, and adding 4 gives a split at 28.
            int pos = imagePath.IndexOf(ExtensionEXE, StringComparison.OrdinalIgnoreCase);
            if (pos == -1)
            {
              if (!_suppressOutput)
              {
                Console.WriteLine($"{displayName} unable to determine file name.");
              }

              continue;
            }

            pos += ExtensionEXE.Length;

            var fileName = imagePath.Substring(0, pos);
            // For that example the arguments are " -k run", with the leading space kept.
            var arguments = pos < imagePath.Length ? imagePath.Substring(pos) : String.Empty;
            // Gives "C:\Program Files\App\svc.exe"  -k run, with two spaces. With no arguments,
            // TrimEnd removes the trailing space.
            var newImagePath = $"{FileSeparator}{fileName}{FileSeparator} {arguments}".TrimEnd();

            serviceKey.SetValue("ImagePath", newImagePath);

            if (!_suppressOutput)
            {
              Console.WriteLine($"{displayName} successfully quoted service path.");
            }
          }
        }
        catch (Exception ex)
        {
          // Set to 1 rather than counted, so the exit code is 1 if any service failed and 0
          // otherwise.
          errorCount = 1;

          if (!_suppressOutput)
          {
            Console.WriteLine($"{displayName} {ex.Message}");
          }
        }
      }

      return errorCount;
    }

    #region Custom Methods

    /// <summary>
    /// Switches are case-insensitive and unknown ones are ignored.
    /// </summary>
    private static void ProcessCommandLine(string[] args)
    {
      foreach (var arg in args)
      {
        switch (arg.ToLower())
        {
          case "-s":
            _suppressOutput = true;
            break;
          case "-v":
            _verboseOutput = true;
            break;
        }
      }
    }

    #endregion

    #region Class Data

    const string RegistryKeyPath = @"System\CurrentControlSet\Services";
    const string ExtensionEXE = ".exe";
    const string FileSeparator = "\"";

    /// <summary>
    /// -s silences success and error lines. -v adds the not-installed and already-quoted lines,
    /// which are not gated by -s.
    /// </summary>
    static bool _suppressOutput = false;
    static bool _verboseOutput = false;
    static readonly string[] ServiceNames = {
      "dnadrvr32", "dnaagent", "dnaalarmservice", "dnadatamanager",
      "PrilaRio.dnaFusion.Axis", "prilario.dnafusion.flex",
      "prilario.dnafusion.cameraevents", "prilario.dnafusion.isonas",
      "prilario.dnafusion.Bosch", "dnafusion update", "dnastentofon",
      "dnaimport", "dnabrsvr", "DNADMPDriver", "PrilaRio.dnaFusion.TKE",
      "PrilaRio.dnaFusion.Kone", "PrilaRio.dnaFusion.Schindler",
      "PrilaRio.dnaFusion.Engage", "oosmtpmailer", "PrilaRio.dnaFusion.Reports",
	 "PrilaRio.dnaFusion.Inovonics"
    };

    #endregion
  }
}
