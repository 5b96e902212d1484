using System;
using System.Windows;
using System.Windows.Controls;

namespace Rendalor.ExactUncertainty
{
    /// <summary>
    /// Interaction logic for FrequencyWindow.xaml
    /// </summary>
    public partial class FrequencyWindow : BaseWindow
    {
        // CONSTRUCTOR
        public FrequencyWindow()
        {
            InitializeComponent();

            // hides windows from Taskbar
            ShowInTaskbar = false;
        }

        #region Button holders

        // When "Cancel" Button is clicked, close the window without committing changes
        private void OnClickCancelButton(object sender, RoutedEventArgs e)
        {
            Close();
        }

        // When "Add" Button is clicked, adds new value to the frequencies list control
        private void OnClickAddButton(object sender, RoutedEventArgs e)
        {
            double newFreq = HelperMethods.ConvertStringToDouble(NewFreqTextBox.Text);
            // A zero result is rejected, so an entry of exactly 0 GHz can never be added.
            if (newFreq.Equals(0))
            {
                MessageBox.Show("Incorrect frequency value", "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            ItemCollection listItems = FreqListBox.Items;
            // Input is in GHz and stored in Hz, with the sign dropped. For example, -1.5 becomes
            // 1.5e9 Hz.
            string appendResult = HelperMethods.GetFormattedFrequencyItem(Math.Abs(newFreq * Constants.OneGHz));
            // Duplicates are found by comparing the formatted strings, so two entries that format
            // alike count as the same frequency.
            if (!listItems.Contains(appendResult))
            {
                listItems.Add(appendResult);
            }
            else
            {
                MessageBox.Show("Duplicate frequency value", "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // Sorting runs only after a successful add, so the list stays in ascending frequency
            // order.
            HelperMethods.NumericSortList(ref listItems, EnumsHelper.NumericSortType.FrequencyValue);
        }

        // When "Delete" Button is clicked, deleted selected value in the frequencies list control
        private void OnClickDeleteButton(object sender, RoutedEventArgs e)
        {
            FreqListBox.Items.Remove(FreqListBox.SelectedItem);
        }

        // When "Ok" Button is clicked, populate the frequency list property in static Config member
        private void OnClickAcceptButton(object sender, RoutedEventArgs e)
        {
            Config config = MainWindow.GetConfig();

            // The Config returned here is edited in place. Cancel never reaches this point, so
            // closing without OK leaves the stored frequencies as they were.
            config.Frequencies.Clear();
            // The old list is cleared and then replaced by a new list built from the list box
            // text.
            config.Frequencies = HelperMethods.GetFrequenciesFromListBox(FreqListBox.Items);

            Close();
        }

        private void OnClickHelpButton(object sender, RoutedEventArgs e)
        {
            HelperMethods.DisplayHelpSection(EnumsHelper.HelpSection.DialogsFreqConfig);
        }

        #endregion
    }
}
