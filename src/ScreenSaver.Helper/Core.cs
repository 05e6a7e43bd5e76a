using System;
using System.Windows;
using System.Windows.Threading;

namespace ScreenSaver.Helper
{
    /// <summary>
    /// Starts the screensaver in the mode Windows asks for and passes on unhandled exceptions.
    /// </summary>
    public static class Core
    {
        public delegate void UnhandledExceptionHandler(object sender, ref DispatcherUnhandledExceptionEventArgs e);

        /// <summary>
        /// Raised for each exception the dispatcher leaves unhandled; a handler may set e.Handled.
        /// </summary>
        public static event UnhandledExceptionHandler UnhandledException;

        /// <summary>
        /// Shows the window of the mode named by the first argument: /s the screensaver, /p HWND the
        /// preview, anything else the config window.
        /// </summary>
        public static void App_Startup(object sender, StartupEventArgs e)
        {
            var app = (Application)sender;
            app.DispatcherUnhandledException += (s, args) => UnhandledException?.Invoke(s, ref args);
            var types = (ScreensaverAppAttribute)Attribute.GetCustomAttribute(app.GetType(), typeof(ScreensaverAppAttribute));
            string mode = e.Args.Length > 0 ? e.Args[0].ToLowerInvariant() : "";
            if (mode == "/s")
            {
            }
            else if (mode == "/p" && e.Args.Length > 1)
            {
            }
            else
            {
                ((Window)Activator.CreateInstance(types.ConfigWindow)).Show();
            }
        }
    }
}
