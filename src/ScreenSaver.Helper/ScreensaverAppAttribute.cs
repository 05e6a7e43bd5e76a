using System;

namespace ScreenSaver.Helper
{
    /// <summary>
    /// Names the screensaver's window type and its settings window type for <see cref="Core"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ScreensaverAppAttribute : Attribute
    {
        public ScreensaverAppAttribute(Type mainWindow, Type configWindow)
        {
            MainWindow = mainWindow;
            ConfigWindow = configWindow;
        }

        public Type MainWindow { get; }

        public Type ConfigWindow { get; }
    }
}
