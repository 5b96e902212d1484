using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace Rendalor.ExactUncertainty
{
    /// <summary>
    /// Writes the configuration (.cfg) and model (.mdl) files that InputDataReader reads back,
    /// and the uncertainty results as text tables. Configuration and model files use the reader's
    /// tags, units and order, so saving and then recalling a file gives the same values.
    /// </summary>
    public class InputDataWriter
    {
        private string filePath;
        private EnumsHelper.FileType fileType;

        /// <summary>
        /// Only stores the path and the file type. Nothing is written until a Write method runs.
        /// </summary>
        public InputDataWriter(string filePath, EnumsHelper.FileType fileType)
        {
            this.filePath = filePath;
            this.fileType = fileType;
        }

        /// <summary>
        /// Writes the configuration. Frequencies are in GHz. A port power of float.MaxValue was
        /// never set, and is written as an empty portpower, which the reader takes back as such.
        /// </summary>
        public void WriteConfigurationData(Config configuration)
        {
            WriteXmlFile(writer =>
            {
                WriteValue(writer, "vnamodel", configuration.VNAModel);
                WriteValue(writer, "calibrationname", configuration.CalName);
                WriteValue(writer, "frequencies", ToText(configuration.Frequencies, Constants.OneGHz));
                writer.WriteElementString("portpower", configuration.PortPower == float.MaxValue ? "" : ToText(configuration.PortPower));
                WriteValue(writer, "ifbw", ToText(configuration.IFBW));
                WriteValue(writer, "numaverages", ToText(configuration.NumAvgs));
                writer.WriteStartElement("cables");
                WriteConfigurationCable(writer, "1", configuration.FirstDielectricName, configuration.FirstCableLength, configuration.CableTemperature);
                WriteConfigurationCable(writer, "2", configuration.SecondDielectricName, configuration.SecondCableLength, configuration.CableTemperature);
                writer.WriteEndElement();
                WriteDut(writer, configuration.Dut);
            });
        }

        /// <summary>
        /// Writes the model. Every table is written with its frequencies in GHz, the unit the
        /// reader expects in a model file; the src table keeps its powers in dBm.
        /// </summary>
        public void WriteModelData(Model model)
        {
            WriteXmlFile(writer =>
            {
                WriteValue(writer, "frequencies", ToText(model.Frequencies, Constants.OneGHz));
                WriteValue(writer, "portpower", ToText(model.PortPower));
                WriteValue(writer, "averagefactor", ToText(model.AvgFactor));
                WriteValue(writer, "nrcaveragefactor", ToText(model.NrcAvgFactor));
                WriteValue(writer, "ifbw", ToText(model.IFBW));
                WriteValue(writer, "nrcifbw", ToText(model.NrcIFBW));

                writer.WriteStartElement("vnas");
                writer.WriteStartElement("vna");
                WriteValue(writer, "name", model.Vna.Name);
                WriteValue(writer, "minpower", ToText(model.Vna.MinPortPower));
                WriteValue(writer, "maxpower", ToText(model.Vna.MaxPortPower));
                WriteValue(writer, "defaultpower", ToText(model.Vna.DefaultPortPower));
                WriteValue(writer, "ifbws", string.Join(",", model.Vna.IFBWList.Select(ifbw => ToText(ifbw))));
                WriteValue(writer, "nrcaveragefactor", ToText(model.Vna.NrcAvgFactor));
                WriteValue(writer, "nrcifbw", ToText(model.Vna.NrcIFBW));
                // The reader takes only a lowercase "true" or "1" as true.
                WriteValue(writer, "is4port", model.Vna.Is4Port ? "true" : "false");
                WriteTable(writer, "ssr", model.Vna.FreqSettings);
                WriteTable(writer, "src", model.Vna.Src);
                WriteTable(writer, "nrc", model.Vna.NoiseReducCoeff);
                writer.WriteEndElement();
                writer.WriteEndElement();

                // The first connector element is read as the first connector, the second as the
                // second.
                writer.WriteStartElement("connectors");
                foreach (Connector connector in new[] { model.FirstConnector, model.SecondConnector })
                {
                    writer.WriteStartElement("connector");
                    WriteValue(writer, "name", connector.Name);
                    WriteTable(writer, "rcnrm", connector.Rcnrm);
                    WriteTable(writer, "rcntm", connector.Rcntm);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                // number comes first in each cable: the reader passes over drift tables seen
                // before it.
                writer.WriteStartElement("cables");
                WriteModelCable(writer, "1", model.FirstCable);
                WriteModelCable(writer, "2", model.SecondCable);
                writer.WriteEndElement();

                writer.WriteStartElement("calibrations");
                writer.WriteStartElement("calibration");
                WriteValue(writer, "name", model.Calibration.Name);
                WriteValue(writer, "connectorname", model.Calibration.ConnectorName);
                WriteTable(writer, "cdr", model.Calibration.Cdr);
                WriteTable(writer, "csm", model.Calibration.Csm);
                WriteTable(writer, "crt", model.Calibration.Crt);
                WriteTable(writer, "cxt", model.Calibration.Cxt);
                WriteTable(writer, "clm", model.Calibration.Clm);
                WriteTable(writer, "clm2", model.Calibration.Clm2);
                WriteTable(writer, "ctt", model.Calibration.Ctt);
                writer.WriteEndElement();
                writer.WriteEndElement();

                WriteDut(writer, model.Dut);
            });
        }

        /// <summary>
        /// Output Tabular Data for a reflection or transmission DUT: one table per frequency.
        /// </summary>
        public void WriteUncertaintyData(Uncertainty uncertainty)
        {
            WriteTextFile(GetUncertaintyReport(uncertainty, Enumerable.Range(0, uncertainty.NumFreqs).ToList()));
        }

        /// <summary>
        /// Output Tabular Data for a user defined DUT: one table with a row per frequency, the
        /// values the user defined plots show.
        /// </summary>
        public void WriteDutUncertaintyData(Uncertainty uncertainty)
        {
            // Each user defined plot holds a single series, keyed "", of frequencies in GHz and the
            // values that plot shows.
            UserDefinedPlotData reflMagData = new UserDefinedPlotData(uncertainty, true, true, false);
            List<double> frequencies = reflMagData.ParsedData[""].Key;
            List<double> reflMag = reflMagData.ParsedData[""].Value;
            List<double> reflPhase = new UserDefinedPlotData(uncertainty, false, true, false).ParsedData[""].Value;
            List<double> transMag = new UserDefinedPlotData(uncertainty, true, false, false).ParsedData[""].Value;
            List<double> transPhase = new UserDefinedPlotData(uncertainty, false, false, false).ParsedData[""].Value;

            List<List<string>> table = HelperMethods.InitMatrix(frequencies.Count + 1, 3, "");
            table[0][0] = "Freq (GHz)";
            table[0][1] = "Refl (dB, Deg)";
            table[0][2] = "Trans (dB, Deg)";
            for (int i = 0; i < frequencies.Count; i++)
            {
                table[i + 1][0] = HelperMethods.ConvertDoubleToString(frequencies[i], EnumsHelper.Precision.Six);
                table[i + 1][1] = HelperMethods.GetStringFromDoubleValues(reflMag[i], reflPhase[i]);
                table[i + 1][2] = HelperMethods.GetStringFromDoubleValues(transMag[i], transPhase[i]);
            }
            WriteTextFile(HelperMethods.GenerateIndentedColumns(table));
        }

        /// <summary>
        /// The Export dialog's text option. freqIndexes are positions in the plot's frequency
        /// list, which follows the frequencies of the uncertainty. A user defined DUT has no such
        /// list, and its whole table is written.
        /// </summary>
        public void ExportPlotUncertaintyPerFrequency(Uncertainty uncertainty, List<int> freqIndexes)
        {
            if (uncertainty.Type == EnumsHelper.UncertaintyType.ReflectionTransmission)
            {
                WriteDutUncertaintyData(uncertainty);
                return;
            }
            WriteTextFile(GetUncertaintyReport(uncertainty, freqIndexes));
        }

        /// <summary>
        /// For each frequency in freqIndexes, in frequency order: its plot label, then a row per
        /// DUT value with the magnitude and phase uncertainties the two plot windows show.
        /// </summary>
        private string GetUncertaintyReport(Uncertainty uncertainty, List<int> freqIndexes)
        {
            EnumsHelper.DUTType dutType = uncertainty.Type == EnumsHelper.UncertaintyType.Reflection ?
                EnumsHelper.DUTType.ReflOnlyType : EnumsHelper.DUTType.TransOnlyType;
            UncertaintyPlotData magnitudeData = new UncertaintyPlotData(uncertainty, dutType, true);
            UncertaintyPlotData phaseData = new UncertaintyPlotData(uncertainty, dutType, false);

            string report = "";
            // ParsedData has one entry per frequency, in frequency order, keyed by its label.
            List<string> labels = magnitudeData.ParsedData.Keys.ToList();
            for (int i = 0; i < labels.Count; i++)
            {
                if (!freqIndexes.Contains(i))
                {
                    continue;
                }
                List<double> dutValues = magnitudeData.ParsedData[labels[i]].Key;
                List<List<string>> table = HelperMethods.InitMatrix(dutValues.Count + 1, 2, "");
                table[0][0] = HelperMethods.GetAxisXString(magnitudeData.PlotType);
                table[0][1] = "Uncertainty (dB, Deg)";
                for (int j = 0; j < dutValues.Count; j++)
                {
                    table[j + 1][0] = HelperMethods.ConvertDoubleToString(dutValues[j], EnumsHelper.Precision.Three);
                    table[j + 1][1] = HelperMethods.GetStringFromDoubleValues(magnitudeData.ParsedData[labels[i]].Value[j],
                        phaseData.ParsedData[labels[i]].Value[j]);
                }
                HelperMethods.AddLine(labels[i], ref report);
                // The table ends with its own line break, so this leaves an empty line after it.
                HelperMethods.AddLine(HelperMethods.GenerateIndentedColumns(table), ref report);
            }
            return report;
        }

        /// <summary>
        /// A configuration cable. number comes first, as the reader needs.
        /// </summary>
        private static void WriteConfigurationCable(XmlWriter writer, string number, string dielectricName, float length, float temperature)
        {
            writer.WriteStartElement("cable");
            writer.WriteElementString("number", number);
            WriteValue(writer, "dielectricname", dielectricName);
            WriteValue(writer, "length", ToText(length));
            WriteValue(writer, "temperature", ToText(temperature));
            writer.WriteEndElement();
        }

        private static void WriteModelCable(XmlWriter writer, string number, Cable cable)
        {
            writer.WriteStartElement("cable");
            writer.WriteElementString("number", number);
            WriteTable(writer, "magnitudedrift", cable.MagnitudeDrift);
            WriteTable(writer, "phasedrift", cable.PhaseDrift);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes every DUT value the reader takes back. Each of the three blocks carries its own
        /// number of points, start and stop, which the reader sets from whichever block it reads.
        /// </summary>
        private static void WriteDut(XmlWriter writer, Dut dut)
        {
            writer.WriteStartElement("dut");
            writer.WriteElementString("duttype", dut.DutType.ToString());
            // Must come before sparams: the reader takes 16 S-parameters when it is set, else 4.
            writer.WriteElementString("is4portenabled", dut.Is4PortEnabled.ToString().ToLower());

            writer.WriteStartElement("reflection");
            WriteDutRange(writer, dut.ReflectionValues.NumValues, dut.ReflectionValues.StartDb, dut.ReflectionValues.StopDb);
            writer.WriteEndElement();

            writer.WriteStartElement("transmission");
            WriteDutRange(writer, dut.TransmissionValues.NumValues, dut.TransmissionValues.StartDb, dut.TransmissionValues.StopDb);
            writer.WriteElementString("reciprocal", dut.IsReciprocal ? "1" : "0");
            writer.WriteElementString("reverse", ToText(dut.StartBackDbTrans));
            writer.WriteEndElement();

            // The user frequency range is in GHz, as the DUT window shows it.
            writer.WriteStartElement("userdefined");
            WriteDutRange(writer, dut.UserPoints, dut.UserStartFreq, dut.UserStopFreq);
            writer.WriteElementString("freqanalysis", dut.IsFreqAnalysis ? "1" : "0");
            // The two-port set S11, S12, S21, S22 is the start of Constants.SParamsList.
            int numberOfSParams = dut.Is4PortEnabled ? Constants.NumberOfSParams4Port : Constants.NumberOfSParams;
            writer.WriteElementString("sparams", string.Join(",", Constants.SParamsList.Take(numberOfSParams)
                .Select(sParam => ToText(dut.UsersParams.GetSParamsValue(sParam)))));
            writer.WriteEndElement();

            double[] coverageFactors =
            {
                dut.CfDirectivity, dut.CfSourceMatch, dut.CfLoadMatch, dut.CfReflectionTracking,
                dut.CfTransmissionTracking, dut.CfCrosstalk, dut.CfNoiseFloor, dut.CfDrift,
                dut.CfConnectorRepeatability, dut.CfSourceUncertainty, dut.CfReceiverUncertainty, dut.CfKFactor
            };
            writer.WriteElementString("coveragefactors", string.Join(",", coverageFactors.Select(factor => ToText(factor))));
            writer.WriteEndElement();
        }

        private static void WriteDutRange(XmlWriter writer, int numberOfPoints, double start, double stop)
        {
            writer.WriteElementString("numberofpoints", ToText(numberOfPoints));
            writer.WriteElementString("start", ToText(start));
            writer.WriteElementString("stop", ToText(stop));
        }

        /// <summary>
        /// Writes one interpolation table. Frequencies are written in GHz; the src table lists
        /// powers in dBm instead.
        /// </summary>
        private static void WriteTable(XmlWriter writer, string tag, ModelSettings modelSettings)
        {
            writer.WriteStartElement(tag);
            writer.WriteElementString("interpolationtype", modelSettings.InterpolationType.ToString());
            if (tag == "src")
            {
                WriteValue(writer, "powers", ToText(modelSettings.Settings, 1));
            }
            else
            {
                WriteValue(writer, "frequencies", ToText(modelSettings.Settings, Constants.OneGHz));
            }
            WriteValue(writer, "values", ToText(modelSettings.Values, 1));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes one tag with its text. Empty text is left out: the reader stops at an empty
        /// value and reads an empty list as a single 0.
        /// </summary>
        private static void WriteValue(XmlWriter writer, string tag, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                writer.WriteElementString(tag, value);
            }
        }

        /// <summary>
        /// Numbers are written with a dot and as many digits as give the same number back.
        /// </summary>
        private static string ToText(IFormattable value)
        {
            return value.ToString(null, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A comma-separated list, each value divided by scale, e.g. Hz by 1e9 to give GHz.
        /// </summary>
        private static string ToText(List<double> values, double scale)
        {
            return string.Join(",", values.Select(value => ToText(value / scale)));
        }

        /// <summary>
        /// Writes an indented XML file under a root element named after the file type. The
        /// reader needs the indentation: after a vna, calibration, dielectric or cable start tag
        /// it skips one node, which must be white space.
        /// </summary>
        private void WriteXmlFile(Action<XmlWriter> writeContent)
        {
            WriteFile(streamWriter =>
            {
                using (XmlWriter writer = XmlWriter.Create(streamWriter, new XmlWriterSettings { Indent = true }))
                {
                    writer.WriteStartElement(fileType.ToString().ToLower());
                    writeContent(writer);
                    writer.WriteEndElement();
                }
            });
        }

        private void WriteTextFile(string contents)
        {
            WriteFile(streamWriter => streamWriter.Write(contents));
        }

        /// <summary>
        /// Any exception while writing is reported with the WriteUncertaintyError message, and the
        /// file may be left partly written.
        /// </summary>
        private void WriteFile(Action<StreamWriter> write)
        {
            try
            {
                using (StreamWriter streamWriter = new StreamWriter(filePath))
                {
                    write(streamWriter);
                }
            }
            catch (Exception)
            {
                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.WriteUncertaintyError);
            }
        }
    }
}
