/*
 * Hosts KoneService as a Windows service through Topshelf, which blocks on the asynchronous Start
 * and Stop so the host sees each one finish.
 */
using System;

using Topshelf;

namespace KoneService
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            HostFactory.Run(x =>        
            {
                x.Service<KoneService>(s =>                        
                {
                    s.ConstructUsing(name => new KoneService());
                    s.WhenStarted(tc => tc.Start().GetAwaiter().GetResult());
                    // The lambda blocks, so Topshelf waits for the link to finish
                    // stopping.
                    s.WhenStopped(tc => tc.Stop().GetAwaiter().GetResult());
                });
                // Topshelf prompts, when the service is installed, for the account it will run
                // under.
                x.RunAsPrompt();

                x.SetDescription("dnaFusion Kone Driver");                                
                x.SetDisplayName("dnaFusion Kone Driver");                                
                // This is the name the service control manager uses, separate from the display
                // name.
                x.SetServiceName("PrilaRio.dnaFusion.Kone");                                
            });
        }
    }
}
