/*
 * A small dialog whose Done button reads twelve coverage-factor text boxes, converts each to a
 * number and stores it on the Dut of the model from MainWindow.GetModel(), then closes.
 */
using System.Windows;
namespace Rendalor.ExactUncertainty
{
    /// <summary>
    /// Interaction logic for CoverageFactors.xaml
    /// </summary>
    public partial class CoverageFactors : BaseWindow
    {
        public CoverageFactors()
        {
            InitializeComponent();
            ShowInTaskbar = false;
        }

        private void OnClickDoneButton(object sender, RoutedEventArgs e)
        {
            // Done is the only handler here that writes anything, so closing the window by any
            // other route leaves the Dut's factors unchanged.
            var dut = MainWindow.GetModel().Dut;
            // The fields are written one at a time in this order, so if a conversion throws, the
            // earlier fields keep their new values and Close below is never reached.
            dut.CfDirectivity = HelperMethods.ConvertStringToDouble(directivityTextBox.Text.ToString());
            dut.CfSourceMatch = HelperMethods.ConvertStringToDouble(sourceMatchTextBox.Text.ToString());
            dut.CfLoadMatch = HelperMethods.ConvertStringToDouble(loadMatchTextBox.Text.ToString());
            dut.CfReflectionTracking = HelperMethods.ConvertStringToDouble(reflectionTrackTextBox.Text.ToString());
            dut.CfTransmissionTracking = HelperMethods.ConvertStringToDouble(transmissionTrackTextBox.Text.ToString());
            dut.CfCrosstalk = HelperMethods.ConvertStringToDouble(crosstalkTextBox.Text.ToString());
            dut.CfNoiseFloor = HelperMethods.ConvertStringToDouble(noiseFloorTextBox.Text.ToString());
            dut.CfDrift = HelperMethods.ConvertStringToDouble(driftTextBox.Text.ToString());
            dut.CfConnectorRepeatability = HelperMethods.ConvertStringToDouble(connectorRepeatTextBox.Text.ToString());
            dut.CfSourceUncertainty = HelperMethods.ConvertStringToDouble(sourceUncertTextBox.Text.ToString());
            dut.CfReceiverUncertainty = HelperMethods.ConvertStringToDouble(receiverUncertTextBox.Text.ToString());
            dut.CfKFactor = HelperMethods.ConvertStringToDouble(covgFactTextBox.Text.ToString());
            Close();
        }

    }
}
