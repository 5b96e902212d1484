using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Rendalor.ExactUncertainty
{
    /// <summary>
    /// Interaction logic for ModelFrequencyPowerWindow.xaml
    /// </summary>
    public partial class ModelFrequencyPowerWindow : BaseWindow
    {
        // CONSTRUCTOR
        public ModelFrequencyPowerWindow()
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

        // When "Ok" Button is clicked, commit changes to frequencies and port power settings
        private void OnClickAcceptButton(object sender, RoutedEventArgs e)
        {
            // frequencies
            Model model = MainWindow.GetModel();
            // Frequencies and port power go straight into the shared Model only on OK. Cancel
            // leaves both untouched.
            model.Frequencies.Clear();
            // Port power is read next from the dBm text box and narrowed to float.
            model.Frequencies = HelperMethods.GetFrequenciesFromListBox(freqListBox.Items);

            // port power
            model.PortPower = (float)HelperMethods.ConvertStringToDouble(NewPowerTextBox.Text.ToString());

            Close();
        }

        // When "Add" Button is clicked, adds new value to the frequencies list control
        private void OnClickAddFrequencyButton(object sender, RoutedEventArgs e)
        {
            double newFreq = HelperMethods.ConvertStringToDouble(NewFreqTextBox.Text);
            // A zero result is rejected, so an entry of exactly 0 GHz can never be added.
            if (newFreq.Equals(0))
            {
                MessageBox.Show("Incorrect frequency value", "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            ItemCollection listItems = freqListBox.Items;
            // Input is in GHz and stored in Hz, with the sign dropped. For example, 2 becomes 2e9
            // Hz.
            string appendResult = HelperMethods.GetFormattedFrequencyItem(Math.Abs(newFreq * Constants.OneGHz));
            // Duplicates are found by comparing the formatted strings, not the numbers.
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
        private void OnClickDeleteFrequencyButton(object sender, RoutedEventArgs e)
        {
            freqListBox.Items.Remove(freqListBox.SelectedItem);
        }

        private void OnClickHelpButton(object sender, RoutedEventArgs e)
        {
            HelperMethods.DisplayHelpSection(EnumsHelper.HelpSection.DialogsFreqPowerModel);
        }

        #endregion
    }
}
