using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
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
                var window = (Window)Activator.CreateInstance(types.MainWindow);
                window.WindowStyle = WindowStyle.None;
                window.WindowState = WindowState.Maximized;
                window.Topmost = true;
                window.Cursor = Cursors.None;
                window.KeyDown += (s, args) => app.Shutdown();
                window.MouseDown += (s, args) => app.Shutdown();
                Point? start = null;
                window.MouseMove += (s, args) =>
                {
                    // The first move arrives under a still pointer when the window appears.
                    Point point = args.GetPosition(window);
                    start = start ?? point;
                    if ((point - start.Value).Length > 5)
                        app.Shutdown();
                };
                window.Show();
            }
            else if (mode == "/p" && e.Args.Length > 1)
            {
                var window = (Window)Activator.CreateInstance(types.MainWindow);
                window.WindowStyle = WindowStyle.None;
                IntPtr parent = new IntPtr(long.Parse(e.Args[1]));
                IntPtr handle = new WindowInteropHelper(window).EnsureHandle();
                SetParent(handle, parent);
                SetWindowLong(handle, -16, 0x50000000); // GWL_STYLE: WS_CHILD | WS_VISIBLE
                var rect = new int[4]; // left, top, right, bottom
                GetClientRect(parent, rect);
                window.Show();
                MoveWindow(handle, 0, 0, rect[2], rect[3], true);
            }
            else
            {
                ((Window)Activator.CreateInstance(types.ConfigWindow)).Show();
            }
        }

        [DllImport("user32.dll")]
        private static extern IntPtr SetParent(IntPtr child, IntPtr parent);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr window, int index, int value);

        [DllImport("user32.dll")]
        private static extern bool GetClientRect(IntPtr window, int[] rect);

        [DllImport("user32.dll")]
        private static extern bool MoveWindow(IntPtr window, int x, int y, int width, int height, bool repaint);
    }
}
