/*
 * Tests the service-path quoting tool end to end. Each test writes service keys under HKLM
 * Services through the registry API, runs the exe in a child process, and then checks the printed
 * messages, the exit code and the ImagePath read back from the store.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace QuoteServicePath.Tests
{
  // Runs the built exe in a child process against a registry store of the test's own
  // (MONO_REGISTRY_PATH), seeded through the registry API.
  public class QuoteServicePathTests
  {
    /// <summary>
    /// One store for the whole class; each test uses its own service names, so the tests do not
    /// touch each other's keys.
    /// </summary>
    static readonly string Store = Path.Combine(Path.GetTempPath(), "qsp-registry-" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// Set before this process first uses Registry, so the test and the child process read and
    /// write the same store.
    /// </summary>
    static QuoteServicePathTests()
    {
      Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Store);
    }

    static RegistryKey Service(string name, string imagePath)
    {
      // CreateSubKey also opens a key that already exists; a null imagePath leaves the value out,
      // for the no-image-path case. Flush writes the key to the store before the child process
      // reads it.
      var key = Registry.LocalMachine.CreateSubKey($@"System\CurrentControlSet\Services\{name}");
      if (imagePath != null)
        key.SetValue("ImagePath", imagePath);
      key.Flush();
      return key;
    }

    static string ImagePath(string name)
    {
      using (var key = Registry.LocalMachine.OpenSubKey($@"System\CurrentControlSet\Services\{name}"))
        return key?.GetValue("ImagePath")?.ToString();
    }

    static (int exitCode, string output) Run(params string[] args)
    {
      var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuoteServicePath.exe");
      // The exe path is quoted because it may contain spaces; the arguments are joined with single
      // spaces.
      var start = new ProcessStartInfo("mono", $"\"{exe}\" {string.Join(" ", args)}")
      {
        UseShellExecute = false,
        RedirectStandardOutput = true
      };
      // Passed to the child explicitly, so it uses the test's store.
      start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Store;
      using (var process = Process.Start(start))
      {
        // Output is read to the end before WaitForExit, so a full output pipe cannot block the
        // child while the test waits for it to exit.
        var output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return (process.ExitCode, output);
      }
    }

    [Fact]
    public void QuotesAnUnquotedImagePathUpToTheExe()
    {
      using (Service("QuoteMe", @"C:\Program Files\App\svc.exe -run")) { }

      var (exitCode, output) = Run("QuoteMe");

      Assert.Equal(0, exitCode);
      Assert.Contains("Service QuoteMe successfully quoted service path.", output);
      // Expected: the path through .exe is quoted and the arguments follow unchanged, with two
      // spaces between them.
      Assert.Equal("\"C:\\Program Files\\App\\svc.exe\"  -run", ImagePath("QuoteMe"));
    }

    [Fact]
    public void WithNoNamesTheBuiltInListIsUsed()
    {
      // With no names given, the tool still finds this service because it is on its built-in list.
      using (Service("PrilaRio.dnaFusion.Kone", @"C:\Kone\kone.exe")) { }

      var (_, output) = Run();

      Assert.Contains("Service PrilaRio.dnaFusion.Kone successfully quoted service path.", output);
      Assert.Equal("\"C:\\Kone\\kone.exe\"", ImagePath("PrilaRio.dnaFusion.Kone"));
    }

    [Fact]
    public void VerboseReportsMissingAndQuotedServicesAndSilentPrintsNothing()
    {
      using (Service("AlreadyQuoted", "\"C:\\App\\a.exe\"")) { }
      using (Service("Silent", @"C:\App\b.exe")) { }

      var (_, verbose) = Run("-v", "AlreadyQuoted", "NotInstalled");
      // -s prints nothing, yet the assert below shows the service is still quoted.
      var (_, silent) = Run("-s", "Silent", "NotInstalled");

      Assert.Contains("Service AlreadyQuoted is already quoted.", verbose);
      Assert.Contains("Service NotInstalled is not installed or utility unable to open Registry key.", verbose);
      Assert.Equal("", silent);
      Assert.Equal("\"C:\\App\\b.exe\"", ImagePath("Silent"));
    }

    [Fact]
    public void UnusablePathsAreReportedAndAFailingKeySetsExitCodeOne()
    {
      using (Service("NoExe", @"C:\App\run.bat")) { }
      using (Service("NoImagePath", null)) { }
      using (Service("Good", @"C:\App\good.exe")) { }

      // A key name longer than the registry allows makes the open throw; the services after it still run.
      var (exitCode, output) = Run("NoExe", "NoImagePath", new string('x', 300), "Good");

      Assert.Contains("Service NoExe unable to determine file name.", output);
      Assert.Contains("Service NoImagePath is installed but utility is unable to read the image path.", output);
      Assert.Contains("Service Good successfully quoted service path.", output);
      // The exit code is 1 even though later services such as Good succeeded.
      Assert.Equal(1, exitCode);
    }
  }
}
