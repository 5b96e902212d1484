using System.Windows;

namespace Rendalor.ExactUncertainty {
    
    public partial class TestSet : BaseWindow {

        public TestSet(EnumsHelper.VNAParams vnaParams)
        {
            InitializeComponent();
            sourceUncertControl.smoothFitRB.Visibility = Visibility.Hidden;
            receiverNoiseControl.smoothFitRB.Visibility = Visibility.Hidden;
            ShowInTaskbar = false;
            SetCurrentSelectedTab(vnaParams);
        }

        /// <summary>
        /// Set a tab as default opened in tabcontrol.
        /// </summary>
        private void SetCurrentSelectedTab(EnumsHelper.VNAParams vnaParams)
        {
            switch (vnaParams)
            {
                case EnumsHelper.VNAParams.SSR:
                    TestSetTabControl.SelectedItem = SourceUncertaintyTab;
                    break;
                case EnumsHelper.VNAParams.SRC:
                    TestSetTabControl.SelectedItem = ReceiverUncertaintyTab;
                    break;
                case EnumsHelper.VNAParams.NRC:
                    TestSetTabControl.SelectedItem = ReceiverNoiseTab;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Click event implementation for copy button.
        /// </summary>
        private void OnClickCopyButton(object sender, RoutedEventArgs e)
        {
            UncertaintyModel uncertModel = new UncertaintyModel();
            if ((bool)uncertModel.Is4portModeCB.IsChecked && !ConfigurationWindow.Is4PortModeActivated)
            {
                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.PortMismatch);
                return;
            }
            uncertModel.CopyValuesFromConfig(sender, e, EnumsHelper.ModelWindow.Testset);
            sourceUncertControl.valuesListBox.Items.Clear();
            receiverUncertControl.valuesListBox.Items.Clear();
            receiverNoiseControl.valuesListBox.Items.Clear();

            uncertModel.CreateFrequencyModelView(SourceUncertaintyTab.Name, ref sourceUncertControl, true);
            uncertModel.CreateFrequencyModelView(ReceiverUncertaintyTab.Name, ref receiverUncertControl, true);
            uncertModel.CreateFrequencyModelView(ReceiverNoiseTab.Name, ref receiverNoiseControl, true);
        }

        /// <summary>
        /// Click event implementation for apply button, value added to model list only on click.
        /// </summary>
        private void OnClickApplyButton(object sender, RoutedEventArgs e)
        {
            Model model = MainWindow.GetModel();
            UncertaintyModel.AddSettingsValuesToModel(model, EnumsHelper.ModelSettingsTabNames.TestSetSourceUncertainty,
                    sourceUncertControl, true);
            UncertaintyModel.AddSettingsValuesToModel(model, EnumsHelper.ModelSettingsTabNames.TestSetReceiverUncertainty,
                    receiverUncertControl, true);
            UncertaintyModel.AddSettingsValuesToModel(model, EnumsHelper.ModelSettingsTabNames.TestSetReceiverNoise,
                    receiverNoiseControl, true);
        }

        /// <summary>
        /// Click event implementation for Ok button
        /// </summary>
        private void OnClickOkButton(object sender, RoutedEventArgs e)
        {
            OnClickApplyButton(sender, e);
            Close();
        }

        private void OnClickCancelButton(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnClickHelpButton(object sender, RoutedEventArgs e)
        {
            HelperMethods.DisplayHelpSection(EnumsHelper.HelpSection.DialogsVNAModel);
        }
    }
}
