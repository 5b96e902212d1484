using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
namespace Rendalor.ExactUncertainty
{
    public partial class ConfigurationWindow : BaseWindow
    {
        /// <summary>
        /// Static, so each dialog exists at most once across all ConfigurationWindow instances. A
        /// closed instance is detected through Activate and then rebuilt.
        /// </summary>
        private static VNAWindow vnaWin;

        private static FrequencyWindow freqWin;

        /// <summary>
        /// Both port buttons share this field. While either cable dialog is open, the other button
        /// brings that one to the front instead of opening its own.
        /// </summary>
        private static PortCable portCableWin;

        private static DutWindow dutWin;

        private static CalibrationWindow calibrationWin;

        /// <summary>
        /// Static so ConnectorRepeatability can check it before copying. The checkbox's
        /// Checked/Unchecked handler writes it, and Init4PortModeCheckBox sets it for a new window.
        /// </summary>
        public static bool Is4PortModeActivated;

        private Config config;

        public ConfigurationWindow() : base()
        {
            ShowInTaskbar = false;
            config = MainWindow.GetConfig();
            InitializeComponent();
            // Must follow InitializeComponent because it touches Is4portModeCB.
            Init4PortModeCheckBox();
        }

        private void Init4PortModeCheckBox()
        {
            // Setting IsChecked raises Checked or Unchecked only when the value changes. That
            // handler copies the value into Is4PortModeActivated, so it is also copied here for a
            // box that kept its state.
            Is4portModeCB.IsChecked = config.Dut.Is4PortEnabled;
            Is4PortModeActivated = Is4portModeCB.IsChecked.Value;
            VNA vna = VNA.FindVNAInfo(config.VNAModel);
            // For an unknown model, the checkbox keeps the visibility it has in the XAML.
            if (vna == null)
                return;
            Change4PortModeCheckBox(vna);
        }

        /// <summary>
        /// Changes the visibility of 4 port mode based on selected VNA.
        /// </summary>
        public void Change4PortModeCheckBox(VNA vna)
        {
            // Any value other than true hides the box. Hidden keeps its layout space, unlike
            // Collapsed.
            Is4portModeCB.Visibility = vna.Is4Port == true ? Visibility.Visible : Visibility.Hidden;
            if (Is4portModeCB.Visibility == Visibility.Hidden)
                Is4portModeCB.IsChecked = false;
            // The saved flag checks the box only while it is visible.
            else if (config.Dut.Is4PortEnabled)
                Is4portModeCB.IsChecked = true;
        }

        /// <summary>
        /// "VNA..." button click event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickVnaButton(object sender, RoutedEventArgs e)
        {
            // Built and filled only once. Later clicks reuse the instance until Activate fails.
            if (vnaWin == null)
            {
                vnaWin = new VNAWindow();
                vnaWin.Owner = this;
                VNA vna = VNA.FindVNAInfo(config.VNAModel);
                if (vna == null)
                    return;
                
                // IF Bandwidth
                ItemCollection comboItems = vnaWin.IFBWCombo.Items;
                // Builds the union of every VNA's IFBW values, deduplicated by their formatted
                // text. If two VNAs both list 1000, "1000" is added once.
                foreach (VNA vnaItem in MainWindow.VNACollection)
                {
                    vnaWin.VnaTypeCombo.Items.Add(vnaItem.Name);
                    foreach (float ifbw in vnaItem.IFBWList) // Have to do it this way because not all the VNAs have the same ifList
                    {
                        string val = HelperMethods.ConvertDoubleToString(ifbw, EnumsHelper.Precision.Zero);
                        if (!comboItems.Contains(val))
                            comboItems.Add(val);
                    }
                }
                // Selected once the names are in the combo. Its handler then fills the IFBW list
                // and the port power from that VNA; the configured values below replace them.
                vnaWin.VnaTypeCombo.SelectedItem = vna.Name;
                // Sorts by numeric value, so "20" comes before "100" rather than after it as plain
                // text would.
                HelperMethods.NumericSortList(ref comboItems, EnumsHelper.NumericSortType.NumericOnly);
                // Port power
                if (config.PortPower != float.MaxValue)    // If MaxValue, no valid port power value was loaded from the csv, so use the default port power
                    vnaWin.PortPowerTextBox.Text = HelperMethods.ConvertDoubleToString(config.PortPower);
                else
                    vnaWin.PortPowerTextBox.Text = HelperMethods.ConvertDoubleToString(vna.DefaultPortPower, EnumsHelper.Precision.One);

                // Populate the Average Factor box
                for (int i = 1; i <= Constants.MaxAverageFactor; i *= 2)
                    vnaWin.AvgFactCombo.Items.Add(i);

                // Items hold boxed ints, so NumAvgs must match one exactly. Otherwise IndexOf
                // gives -1 and the selection is cleared.
                int indexOfItem = vnaWin.AvgFactCombo.Items.IndexOf(config.NumAvgs);    // Get the index of the current factor in the config
                vnaWin.AvgFactCombo.SelectedIndex = indexOfItem;
                // Set the current IFBW
                indexOfItem = vnaWin.IFBWCombo.Items.IndexOf(HelperMethods.ConvertDoubleToString(config.IFBW, EnumsHelper.Precision.Zero));
                vnaWin.IFBWCombo.SelectedIndex = indexOfItem;
            }
            else if (!vnaWin.Activate())
            {
                vnaWin = null; // MVVM design would be much cleaner
                OnClickVnaButton(sender, e);
            }
            vnaWin.Show();
        }

        /// <summary>
        /// "Frequency" button click event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickFreqButton(object sender, RoutedEventArgs e)
        {
            // A null field and a failed Activate both lead to a new dialog.
            if (freqWin?.Activate() != true)
            {
                freqWin = new FrequencyWindow();
                freqWin.Owner = this;
                HelperMethods.FormatFrequencyListBox(freqWin.FreqListBox.Items, config.Frequencies);
            }
            freqWin.Show();
        }

        /// <summary>
        /// "Port 1 Cable..." button click event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickPort1CableButton(object sender, RoutedEventArgs e)
        {
            if (portCableWin?.Activate() != true)
            {
                portCableWin = new PortCable(true);
                portCableWin.Owner = this;
                portCableWin.InitializePortCable(config);
            }
            portCableWin.Show();
        }

        /// <summary>
        /// "Port 2 Cable..." button click event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickPort2CableButton(object sender, RoutedEventArgs e)
        {
            if (portCableWin?.Activate() != true)
            {
                portCableWin = new PortCable(false);
                portCableWin.Owner = this;
                portCableWin.InitializePortCable(config);
            }
            portCableWin.Show();
        }

        /// <summary>
        /// "Device Under Test..." button click event handler.
        /// </summary>
        public void OnClickDutButton(object sender, RoutedEventArgs e)
        {
            // The checkbox state is stored before the DUT dialog is built from config.Dut. A
            // reused dialog does not see later changes.
            config.Dut.Is4PortEnabled = Is4portModeCB.IsChecked.Value;
            if (dutWin?.Activate() != true)
            {
                dutWin = new DutWindow(config.Dut, false);
                dutWin.Owner = this;
            }
            dutWin.Show();
        }

        /// <summary>
        /// "Calibration..." button click event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickCalibrationButton(object sender, RoutedEventArgs e)
        {

            if (calibrationWin?.Activate() != true)
            {
                calibrationWin = new CalibrationWindow();
                calibrationWin.Owner = this;
                // Populate the calibration Combobox and make sure the correct one is selected
                ComboBox calComboBox = calibrationWin.CalKitCombo;
                foreach (Calibration calItem in MainWindow.CalibrationCollection)
                {
                    if (!calComboBox.Items.Contains(calItem.Name))
                        calComboBox.Items.Add(calItem.Name);
                    if (calItem.Name.Equals(config.CalName) == true)    // Select the calibration whose name matches the configured one
                        calComboBox.SelectedItem = calItem.Name;
                }
            }
            calibrationWin.Show();
        }

        /// <summary>
        /// A click event handler of Compute Configuration Button. This event code calls a common logic which could be used elsewhere in legacy.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickComputeConfigButton(object sender, RoutedEventArgs e)
        {
            // Reads the static flag, which mirrors the checkbox through its handler.
            config.Dut.Is4PortEnabled = Is4PortModeActivated;
            Model model = MainWindow.GetModel();
            // Config data is written into the clone, not into the model returned by MainWindow.
            var clonedModel = model.Clone();
            config.PopulateModelData(clonedModel, false);
            bool isUncertaintyComplete = false;
            // Hides only when ComputeAndShow returns true and also reports completion. Otherwise
            // the window stays open.
            if(HelperMethods.ComputeAndShow(false, clonedModel, ref isUncertaintyComplete) && isUncertaintyComplete)
                Hide();
        }

        /// <summary>
        /// On closing event of ConfigurationWindow
        /// </summary>
        private void OnConfigWindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MainWindow.ConfigurationWindowInstance = null;
        }

        private void OnClickHelpButton(object sender, RoutedEventArgs e)
        {
            HelperMethods.DisplayHelpSection(EnumsHelper.HelpSection.DialogsConfig);
        }

        private void EnableOrDisable4portMode(object sender, RoutedEventArgs e)
        {
            Is4PortModeActivated = Is4portModeCB.IsChecked.Value;
        }
    }
}
