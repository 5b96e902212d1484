/*
 * A dialog that edits the VNA settings held in the shared config. Choosing a model refills the
 * port power box and the IF bandwidth list from the entry with the same name in
 * MainWindow.VNACollection. Accept checks the entered power against that model's limits. If it is
 * in range, Accept writes power, IF bandwidth, averaging count and model into the config, then
 * updates the configuration window's 4-port checkbox and closes. If it is out of range, Accept
 * shows an error and the dialog stays open.
 */
using System;
using System.Linq;
using System.Windows;

namespace Rendalor.ExactUncertainty
    {
    /// <summary>
    /// Interaction logic for VNAWindow.xaml
    /// </summary>
    public partial class VNAWindow : BaseWindow
        {
        public VNAWindow()
            {
            InitializeComponent();
            ShowInTaskbar = false;
            }

        private void OnClickAcceptButton(object sender, RoutedEventArgs e)
            {
            float portPower = (float)HelperMethods.ConvertStringToDouble(PortPowerTextBox.Text);

            // Retreive the VNA-specific data
            VNA vna = VNA.FindVNAInfo(VnaTypeCombo.Text);

            // For example, with a minimum of -10 and an entry of -20, the error shows and nothing
            // is written.
            if (portPower < vna.MinPortPower)
                {
                MessageBox.Show("Port power is less than the allowable minimum value of " + vna.MinPortPower.ToString() + "dBm.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
                }

            if (portPower > vna.MaxPortPower)
                {
                MessageBox.Show("Port power is greater than the allowable maximum value of " + vna.MaxPortPower.ToString() + "dBm.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
                }

            // The config is changed only after both checks pass, so a rejected power leaves all
            // four settings as they were.
            Config config = MainWindow.GetConfig();

            config.PortPower = portPower;
            config.IFBW = (float)HelperMethods.ConvertStringToDouble(IFBWCombo.SelectedItem.ToString());
            config.NumAvgs = Int32.Parse(AvgFactCombo.Text);
            config.VNAModel = VnaTypeCombo.SelectedItem.ToString();

            // This runs after the config values are assigned, so the configuration window sees the
            // newly chosen VNA.
            MainWindow.ConfigurationWindowInstance.Change4PortModeCheckBox(vna);

            Close();
            }

        private void OnClickCancelButton(object sender, RoutedEventArgs e)
            {
            Close();
            }

        private void OnVNATypeSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
            {
            string vnaModel = VnaTypeCombo.SelectedItem.ToString();

            // Models are matched by exact name, and the first match wins; if none matches, the
            // text box and the IF bandwidth list keep their old contents.
            foreach (VNA vna in MainWindow.VNACollection)
                {
                if (vna.Name.Equals(vnaModel))
                    {
                    PortPowerTextBox.Text = HelperMethods.ConvertDoubleToString(
                        vna.DefaultPortPower, EnumsHelper.Precision.One);

                    // Now update the IF BW combobox.
                    // Remove all of the items from the combo box.
                    IFBWCombo.Items.Clear();

                    foreach (float val in vna.IFBWList)
                        {
                        IFBWCombo.Items.Add(HelperMethods.ConvertDoubleToString(val,
                            EnumsHelper.Precision.Zero));
                        }
                    // Accept reads the IF bandwidth from SelectedItem, so the first listed value
                    // becomes the default.
                    IFBWCombo.SelectedItem = IFBWCombo.Items.GetItemAt(0);
                    return;
                    }
                }
            }

        void OnClickHelpButton(object sender, RoutedEventArgs e)
            {
            HelperMethods.DisplayHelpSection(EnumsHelper.HelpSection.DialogsVNAConfig);
            }


        private void Window_Loaded(object sender, RoutedEventArgs e)
            {
            // The box is cleared on load; the power value is refilled only when a model selection
            // change fills in its default.
            PortPowerTextBox.Text = string.Empty;
            PortPowerTextBox.Focus();
            }
        }
    }
