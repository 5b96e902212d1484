/*
 * Turns an Uncertainty into a single plot series whose x values are frequencies in GHz and whose y
 * values depend on a plot type chosen from a magnitude flag and a reflection flag. Magnitude types
 * plot the dB difference between the uncertainty's magnitude and the matching DUT magnitude at
 * each frequency; phase types plot the stored phase values as they are. The series goes into
 * ParsedData under an empty-string key.
 */
using System.Collections.Generic;
using static Rendalor.ExactUncertainty.EnumsHelper;
namespace Rendalor.ExactUncertainty
{
    internal class UserDefinedPlotData : AbstractPlotData
    {
        public EnumsHelper.PlotType PlotType { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public UserDefinedPlotData(Uncertainty uncertainty, bool isMag, bool isDutReflection, bool isFromModel) : base(uncertainty)
        {
            // PlotType has to be set first, because the switch in ParseData reads it to decide
            // which arrays to use.
            SetPlotType(isMag, isDutReflection);

            ParseData(uncertainty, isFromModel);
        }

        private void SetPlotType(bool isMag, bool isDutReflection)
        {
            if (isMag)
            {
                if (isDutReflection)
                {
                    PlotType = EnumsHelper.PlotType.UserFreqReflMag;
                }
                else
                {
                    PlotType = EnumsHelper.PlotType.UserFreqTransMag;
                }
            }
            else
            {
                if (isDutReflection)
                {
                    PlotType = EnumsHelper.PlotType.UserFreqReflPhase;
                }
                else
                {
                    PlotType = EnumsHelper.PlotType.UserFreqTransPhase;
                }
            }
        }

        private void ParseData(Uncertainty uncertainty, bool isFromModel)
        {
            // A fresh dictionary on each call, so the Add of the empty key below cannot meet an
            // existing entry.
            ParsedData = new Dictionary<string, KeyValuePair<List<double>, List<double>>>();

            List<double> frequencies = uncertainty.GetFrequencies();
            List<double> freqsInGhz = new List<double>();
            List<double> valueList = new List<double>();
            double range = 0.0;
            double freq = 0.0;
            // Runs NumFreqs times and indexes the frequency list and the chosen arrays by i, so
            // each needs at least NumFreqs entries.
            for (int i = 0; i < uncertainty.NumFreqs; i++)
            {
                freq = (frequencies[i])/Constants.OneGHz;
                switch (this.PlotType)
                {
                    case EnumsHelper.PlotType.UserFreqReflMag:
                        // Both linear magnitudes are converted to dB before subtracting; for
                        // instance -20 dB and -25 dB give 5.
                        range = SParams.ConvertLinearToDB(uncertainty.ReflMag[i]) - SParams.ConvertLinearToDB(uncertainty.DutReflMag[i]);
                        break;
                    case EnumsHelper.PlotType.UserFreqReflPhase:
                        range = uncertainty.ReflPhase[i];
                        break;
                    case EnumsHelper.PlotType.UserFreqTransMag:
                        range = SParams.ConvertLinearToDB(uncertainty.TransMag[i]) - SParams.ConvertLinearToDB(uncertainty.DutTransMag[i]);
                        break;
                    case EnumsHelper.PlotType.UserFreqTransPhase:
                        range = uncertainty.TransPhase[i];
                        break;
                    default:
                        break;
                }
                freqsInGhz.Add(freq);
                valueList.Add(range);
            }
            // Both lists are in the order of GetFrequencies and hold one entry per frequency.
            KeyValuePair<List<double>, List<double>> plotObject = new KeyValuePair<List<double>, List<double>>(freqsInGhz, valueList);
            ParsedData.Add("", plotObject);
        }
    }
}
