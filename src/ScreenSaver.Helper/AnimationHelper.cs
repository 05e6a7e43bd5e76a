using ScreenSaver.Helper.ExtensionMethods;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Animation;

namespace ScreenSaver.Helper
{
    public static class AnimationHelper
    {
        /// <summary>
        /// Animates the element's opacity from its current value to <paramref name="opacity"/> over
        /// <paramref name="duration"/> (two seconds by default); the task completes with the animation.
        /// </summary>
        public static Task Fade(UIElement element, double opacity, TimeSpan? duration = null)
        {
            var done = new TaskCompletionSource<bool>();
            var animation = new DoubleAnimation(opacity, duration ?? 2.Secs());
            animation.Completed += (sender, e) => done.SetResult(true);
            element.BeginAnimation(UIElement.OpacityProperty, animation);
            return done.Task;
        }
    }
}
