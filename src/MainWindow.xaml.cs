/*
 * Once loaded, the window endlessly alternates fading the image to 0.25 and back to 1, using the
 * duration given by 5.Secs().
 */
using ScreenSaver.Helper;
using ScreenSaver.Helper.ExtensionMethods;
using System.Windows;


namespace WPF_App_Tester
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Each Fade is awaited before the next starts, so the two fades run one after another
            // and never overlap.
            while (true)
            {
                await AnimationHelper.Fade(image, 0.25);
                await AnimationHelper.Fade(image, 1, 5.Secs());
            }
        }
    }
}
