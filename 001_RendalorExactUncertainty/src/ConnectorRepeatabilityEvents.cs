using System.Windows;
namespace Rendalor.ExactUncertainty
{
    public partial class ConnectorRepeatability : BaseWindow
    {
		/// <summary>
		/// True selects the first connector's settings, false the second's.
		/// </summary>
		public bool IsSourceSide { get; set; }

		public ConnectorRepeatability(bool isSourceSide)
		{
			InitializeComponent();
            // The smooth-fit option is hidden on both tabs of this dialog.
            reflectionControl.smoothFitRB.Visibility = System.Windows.Visibility.Hidden;
            transmissionControl.smoothFitRB.Visibility = System.Windows.Visibility.Hidden;
            ShowInTaskbar = false;
            IsSourceSide = isSourceSide;
		}

		/// <summary>
		/// Determines source / destination based on its nature.
		/// </summary>
		/// <returns>Window type to identify the source / destination</returns>
		private EnumsHelper.ModelWindow ModelWindowType()
		{
			if (!IsSourceSide)
				return EnumsHelper.ModelWindow.SecondConnectorRepeatability;
            return EnumsHelper.ModelWindow.FirstConnectorRepeatability;
        }

		/// <summary>
		/// On clicking copy button, proceeds populating window layout from Config and model.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnClickCopyButton(object sender, RoutedEventArgs e)
		{
			UncertaintyModel uncertaintyModel = new UncertaintyModel();
            // Copying is refused when the model dialog's 4-port box is checked but configuration
            // 4-port mode is off.
            if (uncertaintyModel.Is4portModeCB.IsChecked == true && ConfigurationWindow.Is4PortModeActivated == false)
            {
                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.PortMismatch);
                return;
            }
            uncertaintyModel.CopyValuesFromConfig(sender, e, ModelWindowType());
            // Both lists are cleared first so that repeated Copy clicks do not append duplicate
            // rows.
            reflectionControl.valuesListBox.Items.Clear();
            transmissionControl.valuesListBox.Items.Clear();
            uncertaintyModel.CreateFrequencyModelView(ReflectionConnTab.Name, ref reflectionControl, IsSourceSide);
            uncertaintyModel.CreateFrequencyModelView(TransmissionConnTab.Name, ref transmissionControl, IsSourceSide);
        }

		/// <summary>
		/// Applies all the changes from window layout to the model class.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnClickApplyButton(object sender, RoutedEventArgs e)
		{
			Model model = MainWindow.GetModel();
			// Writes straight into the live model from MainWindow, so Cancel cannot undo an
			// earlier Apply.
			UncertaintyModel.AddSettingsValuesToModel(model, EnumsHelper.ModelSettingsTabNames.ConnectorReflection, reflectionControl, IsSourceSide);
			UncertaintyModel.AddSettingsValuesToModel(model, EnumsHelper.ModelSettingsTabNames.ConnectorTransmission, transmissionControl, IsSourceSide);
		}

		/// <summary>
		/// Applies to model and closes the window 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnClickOkButton(object sender, RoutedEventArgs e)
		{
			// OK is Apply followed by Close. Cancel closes without writing.
			OnClickApplyButton(sender, e);
			Close();
		}

		/// <summary>
		/// Closes the window
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnClickCancelButton(object sender, RoutedEventArgs e)
		{
			Close();
		}

		private void OnClickHelpButton(object sender, RoutedEventArgs e)
		{
			HelperMethods.DisplayHelpSection(EnumsHelper.HelpSection.DialogsConnModel);
		}
	}
}
