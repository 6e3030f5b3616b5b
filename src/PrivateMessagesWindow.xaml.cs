/*
 * Hosts the private-message window, with a PrivateMessageListVM as data context for the bound
 * grid. Menu handlers save that list to a chosen XML file, replace it with one loaded from a
 * chosen file, and select grid rows all at once or by search match. The about box is shown
 * modally.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using PMMeLogic;

namespace PMMeUI
{
    /// <summary>
    /// Interaction logic for PrivateMessagesWindow.xaml
    /// </summary>
    public partial class PrivateMessagesWindow : Window
    {
        /// <summary>
        /// Open replaces this list with a new one, so handlers read this field each time rather
        /// than holding a copy.
        /// </summary>
        private PrivateMessageListVM _pmList;
        public PrivateMessagesWindow()
        {
            InitializeComponent();
            _pmList = new PrivateMessageListVM();
            DataContext = _pmList;
        }
        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        private void Save_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Filter = "Xml files (*.xml)|*.xml";
            saveFile.InitialDirectory = @"C:";
            saveFile.Title = "Select a location to save the archive.";
            // ShowDialog returns null or false on cancel, and only true goes on to write.
            if (saveFile.ShowDialog() != true)
                return;
            _pmList.WriteArchiveToFile(saveFile.FileName);
        }
        private void Open_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "All types|*.xml;*.txt;*.csv|xml files (*.xml)|*.xml|txt files (*.txt)|*.txt|csv files (*.csv)|*.csv";
            fileDialog.InitialDirectory = @"C:";
            fileDialog.Title = "Select a PM archive to open.";
            if (fileDialog.ShowDialog() != true)
                return;
            // The field and DataContext are swapped together so the grid bindings, Save and Search
            // all use the newly loaded list.
            _pmList = new PrivateMessageListVM(fileDialog.FileName);
            DataContext = _pmList;
        }
        private void Select_Click(object sender, RoutedEventArgs e)
        {
            dgvMessages.SelectAll();
        }
        private void DeSelect_Click(object sender, RoutedEventArgs e)
        {
            dgvMessages.UnselectAll();
        }
        private void Search_Click(object sender, RoutedEventArgs e)
        {
            // Clearing first leaves only the current search's matches selected, not rows from
            // earlier selections.
            dgvMessages.SelectedItems.Clear();
            foreach (PrivateMessage message in _pmList.Search(SearchTextbox.Text))
                dgvMessages.SelectedItems.Add(message);
        }
        private void About_Click(object sender, RoutedEventArgs e)
        {
            // Shown modally, which blocks this window until the about box closes.
            new AboutWindow().ShowDialog();
        }
    }
}
