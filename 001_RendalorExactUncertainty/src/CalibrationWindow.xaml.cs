using System.Windows;

namespace Rendalor.ExactUncertainty 
{
    /// <summary>
    /// Interaction logic for CalibrationWindow.xaml
    /// </summary>
    public partial class CalibrationWindow : BaseWindow
    {
        public CalibrationWindow()
        {
            InitializeComponent();
            ShowInTaskbar = false;
        }

        /// <summary>
        /// Close the calibration window.
        /// </summary>
        private void OnClickCancelButton(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Set the Current Cal-Kit value in configuration and close the calibration window
        /// </summary>
        private void OnClickAcceptButton(object sender, RoutedEventArgs e)
        {
            // Text is stored rather than SelectedItem, so the kit name as shown in the box becomes
            // CalName. Cancel leaves CalName unchanged.
            MainWindow.GetConfig().CalName = CalKitCombo.Text;
            Close();
        }

        /// <summary>
        /// Onclick method for help button on dialogs
        /// </summary>
        private void OnClickHelpButton(object sender, RoutedEventArgs e)
        {
            HelperMethods.DisplayHelpSection(EnumsHelper.HelpSection.DialogsCalConfig);
        }
    }
}
