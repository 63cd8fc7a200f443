/*
 * Builds the uninstall argument array, which always starts with /u. It adds /unattended when that
 * option is set and, on request, the executing assembly path last. For example, Unattended with
 * includeAssembly gives ["/u", "/unattended", path].
 */
using System.Collections.Generic;
using System.Reflection;
using CommandLine;
using CommandLine.Text;

namespace PrilaRio.dnaFusion.Axis
{
    internal class UninstallSubOptions : IManagedInstaller
    {
        [Option("unattended", HelpText="")]
        public bool Unattended { get; set; }

        public string[] Parameters(bool includeAssembly)
        {
            var p = new List<string>{"/u"};
            if (Unattended)
            {
                p.Add("/unattended");
            }
            if (includeAssembly)
            {
                p.Add(Assembly.GetExecutingAssembly().Location);
            }
            return p.ToArray();
        }

        [HelpVerbOption]
        public string GetUsage(string verb)
        {
            return HelpText.AutoBuild(this, verb);
        }
    }
}
