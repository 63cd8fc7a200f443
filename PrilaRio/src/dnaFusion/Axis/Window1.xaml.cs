using System.Windows;

namespace PrilaRio.dnaFusion.Axis
{
    /// <summary>
    /// The desktop window: a plain window (compiled only; WPF does not run under Mono).
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            InitializeComponent();
        }
    }
}
