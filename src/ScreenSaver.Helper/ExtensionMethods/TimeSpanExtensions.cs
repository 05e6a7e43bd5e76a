/*
 * Turns a whole number of seconds into a TimeSpan, as 2.Secs() does.
 */
using System;

namespace ScreenSaver.Helper.ExtensionMethods
{
    public static class TimeSpanExtensions
    {
        public static TimeSpan Secs(this int seconds) => TimeSpan.FromSeconds(seconds);
    }
}
