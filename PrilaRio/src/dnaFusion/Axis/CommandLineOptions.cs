/*
 * Defines the command-line verbs for installing, uninstalling, starting, stopping, restarting and
 * auto-configuring the service. Each verb maps to its own options object. Start, stop and restart
 * share the ControlSubOptions type but get separate instances. The constructor fills every verb
 * property so none is null before parsing, and GetUsage builds the top-level help from these
 * attributes.
 */
using CommandLine;
using CommandLine.Text;

namespace PrilaRio.dnaFusion.Axis
{
    internal class CommandLineOptions
    {
        public CommandLineOptions()
        {
            InstallVerb = new InstallSubOptions();
            Uninstall = new UninstallSubOptions();
            Start = new ControlSubOptions();
            Stop = new ControlSubOptions();
            Restart = new ControlSubOptions();
            AutoConfig = new AutoConfigOptions();
        }

        [VerbOption("install", HelpText = "Install the service")]
        public InstallSubOptions InstallVerb { get; set; }

        [VerbOption("uninstall", HelpText = "Uninstall the service")]
        public UninstallSubOptions Uninstall { get; set; }

        [VerbOption("start", HelpText="Start the service")]
        public ControlSubOptions Start { get; set; }

        [VerbOption("stop", HelpText = "Stop the service")]
        public ControlSubOptions Stop { get; set; }

        [VerbOption("restart", HelpText = "Restart the service")]
        public ControlSubOptions Restart { get; set; }

        [VerbOption("autoconfig", HelpText = "Auto configure the service")]
        public AutoConfigOptions AutoConfig { get; set; }

        [HelpOption]
        public string GetUsage()
        {
            return HelpText.AutoBuild(this);
        }
    }
}
