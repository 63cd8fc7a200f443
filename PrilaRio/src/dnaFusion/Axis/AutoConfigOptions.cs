/*
 * Holds the autoconfig verb's single force flag, which the constructor sets to true.
 */
using CommandLine;

namespace PrilaRio.dnaFusion.Axis
{
    internal class AutoConfigOptions
    {
        public AutoConfigOptions()
        {
            Force = true;
        }
        [Option('f', "force", HelpText="Force", DefaultValue = false)]
        public bool Force { get; set; }
    }
}
