/*
 * Parses command lines with the CommandLine library using the settings that Program uses and
 * checks what comes out: whether parsing succeeded, the verb, and the typed sub-options object.
 * Parse records the verb and its options through the callback; the tests then check installer
 * arguments, control-verb names and timeouts, the force flag, and lines that fail to parse.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using CommandLine;
using Xunit;

namespace PrilaRio.dnaFusion.Axis.Tests
{
    /// <summary>
    /// The command-line verbs, parsed as Program.CheckCommandLineParams parses them (under Mono the
    /// program never gets there: UserInteractive is false).
    /// </summary>
    public class VerbTests
    {
        private static (bool parsed, string verb, object options) Parse(string line)
        {
            string invokedVerb = null;
            object invokedVerbInstance = null;
            // CaseSensitive off lets "INSTALL", "Restart" and "--Username" match; the null
            // HelpWriter keeps failed parses from printing help.
            var parser = new Parser(p =>
            {
                p.CaseSensitive = false;
                p.MutuallyExclusive = false;
                p.HelpWriter = TextWriter.Null;
                p.ParsingCulture = CultureInfo.InvariantCulture;
            });
            // The line is split on single spaces, so quotes stay in the values: -l "my.log"
            // becomes /LogFile="my.log" in the first test case.
            var parsed = parser.ParseArguments(line.Split(' '), new CommandLineOptions(), (verb, subOptions) =>
            {
                // Lower-cased, so "Restart" is seen as "restart".
                invokedVerb = verb.ToLower();
                invokedVerbInstance = subOptions;
            });
            return (parsed, invokedVerb, invokedVerbInstance);
        }

        [Theory]
        [InlineData("install -n -c -s -l \"my.log\" -d state", "/unattended|/LogToConsole=true|/ShowCallStack|/LogFile=\"my.log\"|/InstallStateDir=\"state\"")]
        [InlineData("INSTALL --logtoconsole", "/LogToConsole=true")]
        [InlineData("install -u bob", "")]
        [InlineData("uninstall --unattended", "/u|/unattended")]
        [InlineData("uninstall", "/u")]
        public void InstallVerbs_BuildTheInstallerArguments(string line, string expected)
        {
            var (parsed, _, options) = Parse(line);

            Assert.True(parsed);
            var installer = Assert.IsAssignableFrom<IManagedInstaller>(options);
            // Parameters(false) is joined with "|" for comparison: "uninstall" alone gives "/u",
            // and an install with only -u gives no arguments.
            Assert.Equal(expected, string.Join("|", installer.Parameters(false)));
        }

        [Fact]
        public void InstallWithAnAccount_RunsTheServiceUnderIt_AndNamesTheProgramLast()
        {
            var (_, verb, options) = Parse("install --Username bob --Password secret");

            Assert.Equal("install", verb);
            // With true, the account options come first and the assembly's location is last.
            var parameters = ((IManagedInstaller)options).Parameters(true);
            Assert.Equal(new[] { "/username=bob", "/password=secret", typeof(Service1).Assembly.Location }, parameters);
            // Parameters(true) also leaves the static UseUserAccount set, which stays in place for
            // the rest of the process.
            Assert.True(Service1.UseUserAccount);
        }

        [Theory]
        [InlineData("start", "start", "PrilaRio.dnaFusion.Axis", 5000)]
        [InlineData("stop -n Other -t 100", "stop", "Other", 100)]
        [InlineData("Restart --name Other --timeout 20000", "restart", "Other", 20000)]
        public void ControlVerbs_NameTheServiceAndTheWait(string line, string expectedVerb, string name, int timeout)
        {
            var (parsed, verb, options) = Parse(line);

            Assert.True(parsed);
            Assert.Equal(expectedVerb, verb);
            var control = Assert.IsType<ControlSubOptions>(options);
            Assert.Equal(name, control.Name);
            Assert.Equal(timeout, control.Timeout);
        }

        [Theory]
        [InlineData("autoconfig", false)]
        [InlineData("autoconfig -f", true)]
        public void AutoConfig_ReadsForce(string line, bool force)
        {
            Assert.Equal(force, Assert.IsType<AutoConfigOptions>(Parse(line).options).Force);
        }

        [Theory]
        [InlineData("unknown")]
        [InlineData("install --unknown")]
        [InlineData("stop -t notanumber")]
        public void AParseFailure_LetsTheProgramStartNormally(string line)
        {
            // An unknown verb, an unknown option, or a timeout that is not a number makes
            // ParseArguments return false.
            Assert.False(Parse(line).parsed);
        }
    }
}
