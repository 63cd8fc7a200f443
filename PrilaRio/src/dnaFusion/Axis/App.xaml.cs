using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Shell;
using Gurock.SmartInspect;

namespace PrilaRio.dnaFusion.Axis
{
	/// <summary>
	/// Interaction logic for App.xaml. 
	/// </summary>
	public partial class App : Application
	{
		public App( )
		{
			// Unhandled exceptions are written to the error log.
			this.DispatcherUnhandledException += this.App_DispatcherUnhandledException;

			// Jump list configuration
			this.ConfigureJumpLists( );
		}

		/// <summary>
		/// Raises the startup event.
		/// </summary>
		/// <param name="e">A <see cref="StartupEventArgs"/> that contains the event data.</param>
		/// <remarks>This should be overridden to allow classes derived from
		/// <see cref="Application"/> to handle their own startup
		/// logic. The virtual method is called just prior to the
		/// <see cref="Startup"/> event being raised. The <see cref="Application"/> object
		/// handles running itself based on the return value from this method.
		/// </remarks>
		protected override void OnStartup( StartupEventArgs e )
		{
			// Class handlers cover every Window for the rest of the process and cannot be removed,
			// so they are registered once. The StartupUri window is created after startup, so it
			// is covered too.
			base.OnStartup( e );
			
			// This event is used to set the focus to the first control when the app starts
			// Don't want to use the FocusManager because that will mess with the control link requirements
			
			EventManager.RegisterClassHandler(typeof(Window), Window.LoadedEvent, new RoutedEventHandler((s, _e) =>
			{
				Window window = _e.Source as Window;
				if (window == null)
					return;

				// The Loaded handler runs on the window's UI thread, so this sleep holds that
				// thread for 100 ms before focus moves.
				Thread.Sleep(100);
				// Called from the dispatcher's own thread, Invoke runs the delegate at once rather
				// than queuing it.
				window.Dispatcher.Invoke(new Action(() =>
				{
					// First moves focus to the first focusable control in tab order.
					window.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
				}));
			}));
		}

		/// <summary>
		/// Writes the unhandled Exception to the error log.
		/// </summary>
		/// <param name="sender">The sender object.</param>
		/// <param name="e">A <see cref="DispatcherUnhandledExceptionEventArgs"/> that contains the event data.</param>
		private void App_DispatcherUnhandledException( object sender, DispatcherUnhandledExceptionEventArgs e )
		{
			SiAuto.Main.LogException( e.Exception );
			// Only an ArgumentException is marked handled below. Any other exception is logged and
			// still ends the application.
			if ( e.Exception.InnerException != null )
				SiAuto.Main.LogException( "InnerException", e.Exception.InnerException );

			// An ArgumentException is marked as handled so that the application keeps running
			if ( e.Exception is ArgumentException )
				e.Handled = true;
		}

		/// <summary>
		/// Configures the Windows7 taskbar jump list items.
		/// </summary>
		private void ConfigureJumpLists( )
		{
			// Each task relaunches this executable with its argument and takes its icon from the
			// same file.
			string appPath = Assembly.GetExecutingAssembly( ).Location;

			JumpList jumpList = new JumpList( );

			// CustomCategory groups the tasks under two headings in the jump list.
			jumpList.JumpItems.Add( new JumpTask
			{
				ApplicationPath = appPath,
				IconResourcePath = appPath,
				Title = "Start",
				Description = "Start the DNA Fusion Axis service.",
				CustomCategory = "Service Control",
				Arguments = "start"
			} );
			jumpList.JumpItems.Add( new JumpTask
			{
				ApplicationPath = appPath,
				IconResourcePath = appPath,
				Title = "Stop",
				Description = "Stop the DNA Fusion Axis service.",
				CustomCategory = "Service Control",
				Arguments = "stop"
			} );
			jumpList.JumpItems.Add( new JumpTask
			{
				ApplicationPath = appPath,
				IconResourcePath = appPath,
				Title = "Restart",
				Description = "Restart the DNA Fusion Axis service.",
				CustomCategory = "Service Control",
				Arguments = "restart"
			} );
			jumpList.JumpItems.Add( new JumpTask
			{
				ApplicationPath = appPath,
				IconResourcePath = appPath,
				Title = "Install",
				Description = "Install the DNA Fusion Axis service.",
				CustomCategory = "Configure",
				Arguments = "install"
			} );
			jumpList.JumpItems.Add( new JumpTask
			{
				ApplicationPath = appPath,
				IconResourcePath = appPath,
				Title = "Uninstall",
				Description = "Uninstall the DNA Fusion Axis service.",
				CustomCategory = "Configure",
				Arguments = "uninstall"
			} );

			JumpList.SetJumpList( Application.Current, jumpList );
		}
	}
}
