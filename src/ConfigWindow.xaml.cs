using System.Windows;

namespace WPF_App_Tester
{
    /// <summary>
    /// Interaction logic for ConfigWindow.xaml
    /// </summary>
    public partial class ConfigWindow : Window
    {
        public ConfigWindow()
        {
            // Loads the XAML layout, which is an empty Grid; this window has no controls yet.
            InitializeComponent();
        }
    }
}
