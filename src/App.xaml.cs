/*
 * Subscribes to Core's unhandled-exception event, then hands application startup to Core; the
 * attribute pairs MainWindow with ConfigWindow for the screensaver helper.
 */
using ScreenSaver.Helper;
using System.Windows;
using System.Windows.Threading;


namespace WPF_App_Tester
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    [ScreensaverApp(typeof(MainWindow), typeof(ConfigWindow))]
    public partial class App : Application
    {
        private void App_OnStartup(object sender, StartupEventArgs e)
        {
            // Subscribing before App_Startup lets exceptions raised during startup reach this
            // handler as well.
            Core.UnhandledException += Core_UnhandledException;
            Core.App_Startup(sender, e);
        }

        private void Core_UnhandledException(object sender, ref DispatcherUnhandledExceptionEventArgs e)
        {
        }
    }
}
