using System.Windows;

namespace Rendalor.ExactUncertainty 
{
    /// <summary>
    /// Interaction logic for CableDrift.xaml
    /// </summary>
    public partial class CableDrift : BaseWindow
    {
        /// <summary>
        /// Defines source or destination cable drift tab
        /// </summary>
        private bool IsSourceLoad { get; set; }

        /// <summary>
        /// isSourceLoad picks which cable's drift terms this dialog edits; it is passed unchanged
        /// to both Copy and Apply.
        /// </summary>
        public CableDrift(bool isSourceLoad)
        {
            // Each tab gets its own units label, and the smooth fit option is hidden rather than
            // collapsed, so its space stays in the layout.
            InitializeComponent();
            this.magnitudeDriftControl.valueLabel.Content = "Value (dB)";
            this.phaseDriftControl.valueLabel.Content = "Value (degrees)";
            this.magnitudeDriftControl.smoothFitRB.Visibility = Visibility.Hidden;
            this.phaseDriftControl.smoothFitRB.Visibility = Visibility.Hidden;
            ShowInTaskbar = false;
            IsSourceLoad = isSourceLoad;
        }
        /// <summary>
        /// True maps to FirstCableDrift and false to SecondCableDrift.
        /// </summary>
        private EnumsHelper.ModelWindow ModelWindowType()
        {
            if (!IsSourceLoad)
            {
                return EnumsHelper.ModelWindow.SecondCableDrift;
            }
            return EnumsHelper.ModelWindow.FirstCableDrift;
        }

        /// <summary>
        /// Method to copy the Configuration window values to Cable Drift settings
        /// </summary> 
        private void OnClickCopyButton(object sender, RoutedEventArgs e)
        {
            var uncertaintyModel = new UncertaintyModel();
            // Copy is refused when the model expects 4-port mode but the configuration is not in
            // it, and both tabs keep their values.
            if ((bool)uncertaintyModel.Is4portModeCB.IsChecked && !ConfigurationWindow.Is4PortModeActivated)
            {
                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.PortMismatch);
                return;
            }
            uncertaintyModel.CopyValuesFromConfig(sender, e, ModelWindowType());
            // Both lists are emptied before rebuilding, so Copy replaces the rows shown instead of
            // adding to them.
            this.magnitudeDriftControl.valuesListBox.Items.Clear();
            this.phaseDriftControl.valuesListBox.Items.Clear();

            uncertaintyModel.CreateFrequencyModelView(MagnitudeDriftTab.Name, ref this.magnitudeDriftControl, IsSourceLoad);
            uncertaintyModel.CreateFrequencyModelView(PhaseDriftTab.Name, ref this.phaseDriftControl, IsSourceLoad);
        }

        /// <summary>
        /// Writes back the values to Model 
        /// </summary> 
        private void OnClickApplyButton(object sender, RoutedEventArgs e)
        {
            var uncertaintyModel = MainWindow.GetModel();
            UncertaintyModel.AddSettingsValuesToModel(uncertaintyModel, EnumsHelper.ModelSettingsTabNames.CableDriftMagnitude, this.magnitudeDriftControl, this.IsSourceLoad);
            UncertaintyModel.AddSettingsValuesToModel(uncertaintyModel, EnumsHelper.ModelSettingsTabNames.CableDriftPhase, this.phaseDriftControl, this.IsSourceLoad);
        }

        /// <summary>
        /// Writes back the values to Model and closes the Cable Drift Window
        /// </summary> 
        private void OnClickOkButton(object sender, RoutedEventArgs e)
        {
            // Apply runs before Close so the values reach the model first; Cancel skips this and
            // leaves the model as last applied.
            OnClickApplyButton(sender, e);
            Close();
        }

        /// <summary>
        ///  Closes the Cable Drift Window
        /// </summary>
        private void OnClickCancelButton(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        ///  Onclick method for help button on dialogs
        /// </summary>
        private void OnClickHelpButton(object sender, RoutedEventArgs e)
        {
            HelperMethods.DisplayHelpSection(EnumsHelper.HelpSection.DialogsCableModel);
        }
    }
}
