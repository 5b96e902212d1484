using System.Windows;

namespace Rendalor.ExactUncertainty
{
    /// <summary>
    /// Interaction logic for ModelIfbwAvg.xaml
    /// </summary>
    public partial class ModelIfbwAvg : BaseWindow
    {
        // CONSTRUCTOR
        public ModelIfbwAvg()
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

        // When "Ok" Button is clicked, commit changes to IF bandwidth and averaging factor settings
        private void OnClickAcceptButton(object sender, RoutedEventArgs e)
        {
            Model UserModel = MainWindow.GetModel();
            // Each combo box must have a selection, and its item text must parse as a number.
            UserModel.IFBW = (float)HelperMethods.ConvertStringToDouble(this.IFBWCombo.SelectedItem.ToString());
            UserModel.AvgFactor = HelperMethods.ConvertStringToInt(this.AvgFactCombo.SelectedItem.ToString());
            // The noise and repeatability values are kept apart from the IF bandwidth and
            // averaging used for this computation.
            UserModel.NrcIFBW = (float)HelperMethods.ConvertStringToDouble(this.NrcIFBWCombo.SelectedItem.ToString());
            UserModel.NrcAvgFactor = HelperMethods.ConvertStringToInt(this.NrcAvgFactCombo.SelectedItem.ToString());
            Close();
        }

        private void OnClickHelpButton(object sender, RoutedEventArgs e)
        {
            HelperMethods.DisplayHelpSection(EnumsHelper.HelpSection.DialogsModel);
        }

        #endregion
    }
}
