/*
 * Edits the six calibration residual uncertainty terms, one tab each, with each tab holding a
 * frequency value control. The constructor hides every control's smooth-fit option and opens the
 * tab that matches the given parameter. Copy loads configuration values into a new
 * UncertaintyModel and rebuilds each control's list from it, using the tab's name as the key. It
 * refuses when that model's 4-port box is checked but 4-port mode is not active. Apply writes all
 * six controls into the model from MainWindow.GetModel; OK applies then closes, and Cancel closes
 * without writing.
 */
using System.Windows;

namespace Rendalor.ExactUncertainty 
{
    /// <summary>
    /// Interaction logic for CalibrationResidualUncertainty.xaml
    /// </summary>
    public partial class CalibrationResidualUncertainty : BaseWindow
    {
        public CalibrationResidualUncertainty(EnumsHelper.CalibrationParams calParams)
        {
            // The tabs and controls used below are created by InitializeComponent, so it has to
            // run before any of them is touched.
            InitializeComponent();
            ShowInTaskbar = false;
            // Hidden keeps the radio button's layout space, unlike Collapsed, so the controls keep
            // the same arrangement on every tab.
            this.crosstalkControl.smoothFitRB.Visibility = Visibility.Hidden;
            this.directivityControl.smoothFitRB.Visibility = Visibility.Hidden;
            this.loadMatchControl.smoothFitRB.Visibility = Visibility.Hidden;
            this.reflectionTrackingControl.smoothFitRB.Visibility = Visibility.Hidden;
            this.sourceMatchControl.smoothFitRB.Visibility = Visibility.Hidden;
            this.transmissionTrackingControl.smoothFitRB.Visibility = Visibility.Hidden;

            // Runs after the controls are set up, so a CLM2 rename is already in place before Copy
            // or Apply read the tab names.
            SetCurrentSelectedTab(calParams);
        }

        private void SetCurrentSelectedTab(EnumsHelper.CalibrationParams calParams)
        {
            switch (calParams)
            {
                // Any parameter without a case returns here, which leaves the tab control's
                // initial selection as it is.
                default:
                    return;
                case EnumsHelper.CalibrationParams.CDR:
                    // For example, CDR selects the Directivity tab and leaves every header and
                    // name unchanged.
                    CalibrationResidualTabControl.SelectedItem = DirectivityTab;
                    break;
                case EnumsHelper.CalibrationParams.CSM:
                    CalibrationResidualTabControl.SelectedItem = SrcMatchTab;
                    break;
                case EnumsHelper.CalibrationParams.CRT:
                    CalibrationResidualTabControl.SelectedItem = ReflTrackingTab;
                    break;
                case EnumsHelper.CalibrationParams.CXT:
                    CalibrationResidualTabControl.SelectedItem = CrosstalkTab;
                    break;
                case EnumsHelper.CalibrationParams.CLM:
                    CalibrationResidualTabControl.SelectedItem = LoadMatchTab;
                    break;
                case EnumsHelper.CalibrationParams.CTT:
                    CalibrationResidualTabControl.SelectedItem = TransTrackTab;
                    break;
                // CLM2 shares the Load Match panel. The new header and name stay for as long as
                // this window is open, and the name makes the panel show and apply CLM2.
                case EnumsHelper.CalibrationParams.CLM2:
                    CalibrationResidualTabControl.SelectedItem = LoadMatchTab;
                    LoadMatchTab.Header = "Auxiliary Load Match";
                    LoadMatchTab.Name = "AuxiliaryLoadMatchTab";
                    break;
            }
        }
        /// <summary>
        /// Closes Calbration Residual uncertainty window
        /// </summary>
        private void OnClickCancelButton(object sender, RoutedEventArgs e) 
        {
            // Nothing is written back, so only changes already applied with Apply stay in the
            // model.
            Close();
        }

        /// <summary>
        ///  Method to copy the Configuration window values to Calibration residual uncertainty settings
        /// </summary>
        private void OnClickCopyButton(object sender, RoutedEventArgs e)
        {
            // A separate model receives the configuration values, and within this window only
            // Apply writes to the model from MainWindow.GetModel.
            var uncertaintyModel = new UncertaintyModel();
            if ((bool)uncertaintyModel.Is4portModeCB.IsChecked && !ConfigurationWindow.Is4PortModeActivated)
            {
                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.PortMismatch);
                return;
            }
            uncertaintyModel.CopyValuesFromConfig(sender, e, EnumsHelper.ModelWindow.Calibration);
            // Each list is emptied first so the rebuilt views start from an empty list.
            this.crosstalkControl.valuesListBox.Items.Clear();
            this.directivityControl.valuesListBox.Items.Clear();
            this.loadMatchControl.valuesListBox.Items.Clear();  
            this.reflectionTrackingControl.valuesListBox.Items.Clear();
            this.sourceMatchControl.valuesListBox.Items.Clear();
            this.transmissionTrackingControl.valuesListBox.Items.Clear();

            // Every view is built with true for the source/load flag, because calibration terms
            // here are not split by side.
            uncertaintyModel.CreateFrequencyModelView(CrosstalkTab.Name, ref this.crosstalkControl, true);
            uncertaintyModel.CreateFrequencyModelView(DirectivityTab.Name, ref this.directivityControl, true);
            // The load match view is built under whatever name the tab has at this moment, so a
            // window opened for CLM2 copies that term.
            uncertaintyModel.CreateFrequencyModelView(LoadMatchTab.Name, ref this.loadMatchControl, true);
            uncertaintyModel.CreateFrequencyModelView(ReflTrackingTab.Name, ref this.reflectionTrackingControl, true);
            uncertaintyModel.CreateFrequencyModelView(SrcMatchTab.Name, ref this.sourceMatchControl, true);
            uncertaintyModel.CreateFrequencyModelView(TransTrackTab.Name, ref this.transmissionTrackingControl, true);
        }

        /// <summary>
        /// Writes back the values to Model 
        /// </summary> 
        private void OnClickApplyButton(object sender, RoutedEventArgs e)
        {
            var uncertaintyModel = MainWindow.GetModel();
            // All six terms are written on every Apply, whichever tab is showing.
            UncertaintyModel.AddSettingsValuesToModel(uncertaintyModel, EnumsHelper.ModelSettingsTabNames.CalibrationCrosstalk, this.crosstalkControl, true);
            UncertaintyModel.AddSettingsValuesToModel(uncertaintyModel, EnumsHelper.ModelSettingsTabNames.CalibrationDirectivity, this.directivityControl, true);
            // Only this term is looked up by tab name, so one control writes to either load match
            // setting; the other five use fixed enum values, and a name missing from the
            // dictionary throws.
            UncertaintyModel.AddSettingsValuesToModel(uncertaintyModel, Constants.ModelSettingsTabsDictionary[LoadMatchTab.Name], this.loadMatchControl, true);
            UncertaintyModel.AddSettingsValuesToModel(uncertaintyModel, EnumsHelper.ModelSettingsTabNames.CalibrationReflectionTracking, this.reflectionTrackingControl, true);
            UncertaintyModel.AddSettingsValuesToModel(uncertaintyModel, EnumsHelper.ModelSettingsTabNames.CalibrationSourceMatch, this.sourceMatchControl, true);
            UncertaintyModel.AddSettingsValuesToModel(uncertaintyModel, EnumsHelper.ModelSettingsTabNames.CalibrationTransmissionTracking, this.transmissionTrackingControl, true);
        }

        /// <summary>
        /// Writes back the values to Model and closes the Calibration Residual uncertainty Window
        /// </summary>
        private void OnClickOkButton(object sender, RoutedEventArgs e)
        {
            // Applying first means the values are stored before the window closes.
            OnClickApplyButton(sender, e);
            Close();
        }

        /// <summary>
        /// Onclick method for help button on dialogs
        /// </summary>
        private void OnClickHelpButton(object sender, RoutedEventArgs e)
        {
            // Opens the calibration model section of help.
            HelperMethods.DisplayHelpSection(EnumsHelper.HelpSection.DialogsCalModel);
        }
    }
}
