/*
 * Collects the install verb's options and turns them into an array of slash-style installer
 * switches. Parameters adds only the switches whose options are set, always in the same order. It
 * can also append the executing assembly's path as the last entry.
 */
using System.Collections.Generic;
using System.Reflection;
using CommandLine;
using CommandLine.Text;

namespace PrilaRio.dnaFusion.Axis
{
    internal class InstallSubOptions : IManagedInstaller
    {
        [Option('u', "Username", HelpText = "Sets the user account to run the service under. You must also specify the /password= option.")]
        public string User
        {
            get; set;
        }

        [Option('p', "Password", HelpText = "Sets the password for the account to run the service under.")]
        public string Password
        {
            get; set; 
        }

        [Option('n', "unattended", HelpText="Unattended install. Will not prompt for username or password.")]
        public bool Unattended { get; set; }

        [Option('c', "logtoconsole", HelpText="If false, suppresses output to the console.")]
        public bool LogToConsole { get; set; }

        [Option('l', "logfile", HelpText = "File to write progress to. If empty, do not write log.")]
        public string LogFile { get; set; }

        [Option('d', "installstatedir", HelpText = "Directory in which the .InstallState file will be stored. Default is the directory of the assembly.")]
        public string InstallStateDir { get; set; }

        [Option('s', "showcallstack", HelpText = "If an exception occurs at any point during installation, the call stack will be printed to the log.")]
        public bool ShowCallStack { get; set; }

        /// <summary>
        /// Example: Unattended true, LogFile given as "c:\x.log" with its quotes, and no user gives
        /// ["/unattended", "/LogFile=\"c:\x.log\""]. Surrounding quotes are trimmed first, so the
        /// value ends up quoted exactly once.
        /// </summary>
        public string[] Parameters(bool includeAssembly)
        {
            var p = new List<string>();
            if (Unattended)
            {
                p.Add("/unattended");
            }
            if (LogToConsole)
            {
                p.Add("/LogToConsole=true");
            }
            
            if (ShowCallStack)
                p.Add("/ShowCallStack");
            
            if (!string.IsNullOrEmpty(LogFile))
                p.Add(string.Format("/LogFile=\"{0}\"", LogFile.TrimStart('"').TrimEnd('"')));
            if (!string.IsNullOrEmpty(InstallStateDir))
                p.Add(string.Format("/InstallStateDir=\"{0}\"", InstallStateDir.TrimStart('"').TrimEnd('"')));

            // Account switches are added only when both the user and the password are non-empty.
            // In that case the static Service1.UseUserAccount flag is also set, so calling
            // Parameters changes shared state.
            if (!string.IsNullOrEmpty(User) && !string.IsNullOrEmpty(Password))
            {
                Service1.UseUserAccount = true;
                p.Add("/username=" + User);
                p.Add("/password=" + Password);
            }

            // When requested, the assembly path always goes last, after every switch.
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
