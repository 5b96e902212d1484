/*
 * Fills a list box with a per-frequency table of DUT results: a two-line header, then one
 * tab-separated row per frequency giving the frequency in GHz, the reflection and transmission
 * magnitude differences in dB, and their phases.
 */
using System.Linq;
using System.Windows;

namespace Rendalor.ExactUncertainty
{
    /// <summary>
    /// Interaction logic for DutResultsWindow.xaml
    /// </summary>
    public partial class DutResultsWindow : BaseWindow
    {
        public DutResultsWindow()
        {
            InitializeComponent();
        }

        public void ShowDutResults(Uncertainty currentUncertainty)
        {
            var str = "Freq\t\tRefl\tRefl\tTrans\tTrans";
            this.dutResultsListBox.Items.Add(str);

            str = "(GHz)\t\t(dB)\t(Deg)\t(dB)\t(Deg)";
            this.dutResultsListBox.Items.Add(str);

            for (var freqIndex = 0; freqIndex < currentUncertainty.NumFreqs; freqIndex++)
            {
                // The result arrays hold NumDutValues entries per frequency, and only the first
                // entry of each block is shown; with 3 values per frequency, frequency index 2
                // reads element 6.
                var i = freqIndex * currentUncertainty.NumDutValues;

                // The dB gaps are kept in locals, so the uncertainty's linear values stay as they
                // are for later displays and exports.
                var reflMagDb = SParams.ConvertLinearToDB(currentUncertainty.ReflMag[i]) - SParams.ConvertLinearToDB(currentUncertainty.DutReflMag[i]);

                var transMagDb = SParams.ConvertLinearToDB(currentUncertainty.TransMag[i]) - SParams.ConvertLinearToDB(currentUncertainty.DutTransMag[i]);

                // Dividing by Constants.OneGHz matches the GHz header; GetFrequencies is called
                // and walked up to freqIndex on each row.
                var freqValue = currentUncertainty.GetFrequencies().ElementAt(freqIndex) / Constants.OneGHz;
                // Each column uses its own precision level, in the order Six, Three, One, Two,
                // One, and the columns are joined by tabs to line up under the header.
                str = HelperMethods.ConvertDoubleToString(freqValue, EnumsHelper.Precision.Six)
                                  + "\t" + HelperMethods.ConvertDoubleToString(reflMagDb, EnumsHelper.Precision.Three)
                                  + "\t" + HelperMethods.ConvertDoubleToString(currentUncertainty.ReflPhase[i], EnumsHelper.Precision.One)
                                  + "\t" + HelperMethods.ConvertDoubleToString(transMagDb, EnumsHelper.Precision.Two)
                                  + "\t" + HelperMethods.ConvertDoubleToString(currentUncertainty.TransPhase[i], EnumsHelper.Precision.One);

                this.dutResultsListBox.Items.Add(str);
            }
        }

        private void OnClickAcceptButton(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void OnClickHelpButton(object sender, RoutedEventArgs e)
        {
            HelperMethods.DisplayHelpSection(EnumsHelper.HelpSection.DialogsDUTConfig);
        }
    }
}
