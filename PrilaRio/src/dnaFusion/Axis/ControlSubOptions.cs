/*
 * Options for the start, stop and restart verbs: the name of the service to control and how long
 * to wait in milliseconds. The constructor defaults them to this service's name and 5000.
 */
using CommandLine;
using CommandLine.Text;

namespace PrilaRio.dnaFusion.Axis
{
    internal class ControlSubOptions
    {
        public ControlSubOptions()
        {
            Name = "PrilaRio.dnaFusion.Axis";
            Timeout = 5000;
        }
        [Option('n', "name", HelpText="Name of the service to control")]
        public string Name { get; set; }

        [Option('t', "timeout", HelpText="Length of time in milliseconds to wait")]
        public int Timeout { get; set; }

        [HelpVerbOption]
        public string GetUsage(string verb)
        {
            return HelpText.AutoBuild(this, verb);
        }
    }
}
