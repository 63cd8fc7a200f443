using System;
using System.Windows.Forms;

namespace Commissioning_Tool
{
    static class Program
    {
        /// <summary>
        /// Runs the main form. Main_Load reads the /adv argument itself.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }
    }
}
