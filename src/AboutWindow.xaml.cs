/*
 * Shows an about box that the OK handler closes; the caller opens it modally.
 */
using System.Windows;
using System.Windows.Controls;

namespace PMMeUI
{
    /// <summary>
    /// Interaction logic for AboutWindow.xaml
    /// </summary>
    public partial class AboutWindow : Window
    {
        public AboutWindow()
        {
            InitializeComponent();
        }
        private void OK_Click(object sender, RoutedEventArgs e)
        {
            // Closing ends the caller's ShowDialog call.
            Close();
        }
    }
}
