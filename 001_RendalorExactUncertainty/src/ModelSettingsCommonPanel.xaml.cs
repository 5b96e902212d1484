using System.Windows;
using System.Windows.Controls;

namespace Rendalor.ExactUncertainty
{
    /// <summary>
    /// Interaction logic for ModelSettingsCommonPanel.xaml
    /// </summary>
    public partial class ModelSettingsCommonPanel : UserControl
    {
        // CONSTRUCTOR
        public ModelSettingsCommonPanel()
        {
            InitializeComponent();
        }

        #region Button holders

        // When "Delete" Button is clicked, deleted selected value in the values list control
        private void OnClickDeleteButton(object sender, RoutedEventArgs e)
        {
            valuesListBox.Items.Remove(valuesListBox.SelectedItem);
        }

        // When "Add" Button is clicked, adds new setting/value pair to the values list control
        private void OnClickAddFreqButton(object sender, RoutedEventArgs e)
        {
            string newSetting = NewFreqTextBox.Text;
            string newValue = NewValueTextBox.Text;

            // Both fields are checked before parsing, so a half-filled pair never reaches the
            // list.
            if (string.IsNullOrEmpty(newSetting) || string.IsNullOrEmpty(newValue))
            {
                MessageBox.Show("Both fields must be filled! Please add a pair of setting and value.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                double settingVal = HelperMethods.ConvertStringToDouble(newSetting);
                double actualVal = HelperMethods.ConvertStringToDouble(newValue);
                // The value unit is read from the value label's text, while the setting is always
                // treated as GHz.
                string addResult = HelperMethods.FormatCurrentValuesDisplay(settingVal, actualVal, HelperMethods.GetMeasurementUnitFromString(valueLabel.Content.ToString()),
                    EnumsHelper.UnitOfMeasurement.GHz);

                ItemCollection listItems = valuesListBox.Items;
                // Unlike the frequency dialogs, this adds pairs without a duplicate check. The
                // sort then orders the list by setting value.
                listItems.Add(addResult);
                HelperMethods.NumericSortList(ref listItems, EnumsHelper.NumericSortType.SettingValue);

                // clear input textBoxes
                NewFreqTextBox.Clear();
                // The inputs are cleared only after a pair is added, so rejected input stays in
                // place for correction.
                NewValueTextBox.Clear();
            }
        }
        #endregion
    }
}
