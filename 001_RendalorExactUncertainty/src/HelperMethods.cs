using Microsoft.Win32;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;

namespace Rendalor.ExactUncertainty {

    /// <summary>
    /// Static helpers shared by the windows: plot titles, list item formatting and parsing, unit
    /// detection, help viewer control, file reading and writing, and plot creation.
    /// </summary>
    public class HelperMethods {
        /// <summary>
        /// Holds the last help viewer started, so that a new help request replaces it and
        /// ExitHelpSection can close it.
        /// </summary>
        private static Process HelpProcess = null;
        private const int SW_RESTORE = 9;

        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr handle);

        [DllImport("User32.dll")]
        private static extern bool ShowWindow(IntPtr handle, int nCmdShow);

        [DllImport("User32.dll")]
        private static extern bool IsIconic(IntPtr handle);


        /// <summary>
        /// Gets the main title string for the plot
        /// </summary>
        /// <param name="plotType">Plot type that will determine the return string</param>
        /// <returns>Title for the given plot type</returns>
        public static string GetMainTitleString(EnumsHelper.PlotType plotType) {
            // Each UserFreq plot type shares the title of its base type. Any other type gets an
            // empty title.
            switch (plotType) {
                case EnumsHelper.PlotType.ReflMag:
                case EnumsHelper.PlotType.UserFreqReflMag:
                    return "Reflection Magnitude Uncertainty";
                case EnumsHelper.PlotType.ReflPhase:
                case EnumsHelper.PlotType.UserFreqReflPhase:
                    return "Reflection Phase Uncertainty";
                case EnumsHelper.PlotType.TransMag:
                case EnumsHelper.PlotType.UserFreqTransMag:
                    return "Transmission Magnitude Uncertainty";
                case EnumsHelper.PlotType.TransPhase:
                case EnumsHelper.PlotType.UserFreqTransPhase:
                    return "Transmission Phase Uncertainty";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Gets the X axis title string for the plot
        /// </summary>
        /// <param name="plotType">Plot type that will determine the return string</param>
        /// <returns>X axis title for the given plot type</returns>
        public static string GetAxisXString(EnumsHelper.PlotType plotType) {
            // S21 labels transmission plots and S11 labels reflection plots, for magnitude and
            // phase alike. Unknown types get an empty label.
            switch (plotType) {
                case EnumsHelper.PlotType.TransMag:
                case EnumsHelper.PlotType.TransPhase:
                case EnumsHelper.PlotType.UserFreqTransMag:
                case EnumsHelper.PlotType.UserFreqTransPhase:
                    return "Device S21 (dB)";
                case EnumsHelper.PlotType.ReflMag:
                case EnumsHelper.PlotType.ReflPhase:
                case EnumsHelper.PlotType.UserFreqReflMag:
                case EnumsHelper.PlotType.UserFreqReflPhase:
                    return "Device S11 (dB)";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Gets the Y axis title string for the plot
        /// </summary>
        /// <param name="plotType">Plot type that will determine the return string</param>
        /// <returns>Y axis title for the given plot type</returns>
        public static string GetAxisYString(EnumsHelper.PlotType plotType) {
            // Magnitude types are labelled in dB and phase types in degrees.
            switch (plotType) {
                case EnumsHelper.PlotType.ReflMag:
                case EnumsHelper.PlotType.TransMag:
                case EnumsHelper.PlotType.UserFreqReflMag:
                case EnumsHelper.PlotType.UserFreqTransMag:
                    return "Uncertainty (db)";
                case EnumsHelper.PlotType.ReflPhase:
                case EnumsHelper.PlotType.TransPhase:
                case EnumsHelper.PlotType.UserFreqReflPhase:
                case EnumsHelper.PlotType.UserFreqTransPhase:
                    return "Uncertainty (Degrees)";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Gets the plot title for a given DUT
        /// </summary>
        /// <param name="dutType">DUT type for which to show the title</param>
        /// <param name="isMag">Boolean value to check if is magnitude</param>
        /// <param name="isDutReflection">Boolean value to check if the user defined DUT plot is a reflection plot</param>
        /// <returns>Title for the plot</returns>
        public static string GetPlotTitle(EnumsHelper.DUTType dutType, bool isMag, bool isDutReflection = true) {
            // Only a user defined DUT gets the Reflection or Transmission prefix; for other types
            // isDutReflection is ignored. Example: UserDefinedType with isMag false and
            // isDutReflection false gives "Transmission Phase Uncertainty".
            string plotTitle = "";
            if (dutType == EnumsHelper.DUTType.UserDefinedType) {
                if (isDutReflection) {
                    plotTitle = "Reflection ";
                } else {
                    plotTitle = "Transmission ";
                }
            }
            if (isMag) {
                plotTitle += "Magnitude Uncertainty";
            } else {
                plotTitle += "Phase Uncertainty";
            }
            return plotTitle;
        }

        /// <summary>
        /// Gets the string to show as a plot subtitle from a given configuration
        /// </summary>
        /// <param name="configuration">Configuration from which to get the name</param>
        /// <returns>Subtitle to show in the plot</returns>
        public static string GetPlotSubtitle(Config configuration) {
            string subtitle = configuration.VNAModel + " / " + configuration.CalName;
            // Only the two mismatch DUT types append their name, so Constants.DUTTypesDictionary
            // must hold both of them. Other types keep "model / cal".
            switch (configuration.Dut.DutType) {
                case EnumsHelper.DUTType.OneToOneMismatch:
                case EnumsHelper.DUTType.LoadMismatch:
                    subtitle += " / " + Constants.DUTTypesDictionary[configuration.Dut.DutType];
                    break;

            }
            return subtitle;
        }

        /// <summary>
        /// Gets the subtitle string for the plot
        /// </summary>
        /// <returns>Subtitle string from the current config</returns>
        public static string GetPlotSubtitle() {
            return GetPlotSubtitle(MainWindow.GetConfig());
        }

        /// <summary>
        /// Checks if a plot is a magnitude plot
        /// </summary>
        /// <param name="plotType">Plot type to check</param>
        /// <returns>True if the plot is a magnitude plot</returns>
        public static bool IsMagnitudePlot(EnumsHelper.PlotType plotType) {
            // Only the plain ReflMag and TransMag types count here; the UserFreq magnitude types
            // return false.
            if (plotType == EnumsHelper.PlotType.ReflMag || plotType == EnumsHelper.PlotType.TransMag) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Formats values for the plot list
        /// </summary>
        /// <param name="setting">The setting of the UI control</param>
        /// <param name="value">The value of the UI control</param>
        /// <param name="unitOfMeasurement">The unit of measurement type for the value</param>
        /// <param name="unitOfMeasurementLeft">The unit of measurement type for the left side</param>
        /// <returns>String formatted string with the values</returns>
        public static string FormatCurrentValuesDisplay(double setting, double value,
            EnumsHelper.UnitOfMeasurement unitOfMeasurement, EnumsHelper.UnitOfMeasurement? unitOfMeasurementLeft =
            EnumsHelper.UnitOfMeasurement.GHz) {
            // Any left unit other than dBm, including null, is shown as GHz.
            string leftUnit =
               unitOfMeasurementLeft is EnumsHelper.UnitOfMeasurement.dBm ? "dBm" : "GHz";

            // The result splits on spaces into exactly five words, "setting unit = value unit",
            // and GetSettingValueFromList relies on that shape. Example: 1.5, 0.2 and dB give
            // "1.50000 GHz = 0.20000 dB".
            string formattedValuesString = ConvertDoubleToString(setting) + " " + leftUnit + " = "
                + ConvertDoubleToString(value) + " ";

            switch (unitOfMeasurement) {
                case EnumsHelper.UnitOfMeasurement.dB:
                    formattedValuesString += EnumsHelper.UnitOfMeasurement.dB.ToString();
                    break;
                case EnumsHelper.UnitOfMeasurement.dBm:
                    formattedValuesString += EnumsHelper.UnitOfMeasurement.dBm.ToString();
                    break;
                case EnumsHelper.UnitOfMeasurement.degrees:
                    formattedValuesString += EnumsHelper.UnitOfMeasurement.degrees.ToString();
                    break;
                default:
                    // A unit other than dB, dBm or degrees yields an empty string, not a partial
                    // one.
                    formattedValuesString = "";
                    break;
            }

            return formattedValuesString;
        }

        /// <summary>
        /// Gets the setting and value from the standard format string
        /// "XXX =.. YYY", where X is the setting and y is the value
        /// </summary>
        /// <param name="currentValue">Current string to split</param>
        /// <param name="setting">Setting by reference</param>
        /// <param name="value">Value by reference</param>
        /// <returns>Array with units of measurement, null if the string can't be splitted</returns>
        public static string[] GetSettingValueFromList(string currentValue, ref double setting, ref double value) {
            // A single space is the separator, so a doubled space adds an empty word and the item
            // is rejected.
            string[] splittedWords = currentValue.Split(" ");
            if (splittedWords.Length != 5) {
                // When the item is rejected, setting and value keep whatever the caller passed in.
                return null;
            }
            // Returns the left and right unit words, for example "GHz" and "dB".
            string[] stringArray = { splittedWords[1], splittedWords[4] };
            setting = ConvertStringToDouble(splittedWords[0]);
            value = ConvertStringToDouble(splittedWords[3]);

            return stringArray;
        }

        /// <summary>
        /// Gets a list of numeric values as doubles from a listbox
        /// SHOULD CONTAIN ONLY NUMERIC VALUES ON THE LISTBOX
        /// </summary>
        /// <param name="items">Items collection of the listbox</param>
        /// <returns>A list of double values from the listbox</returns>
        public static List<double> GetSortedDoubleListFromItems(ItemCollection items) {
            List<double> sortedValues = new List<double>();

            if (!items.IsEmpty) {
                foreach (var item in items) {
                    // Items are read through ToString. Text that does not parse becomes 0 and
                    // sorts together with real zeros.
                    sortedValues.Add(ConvertStringToDouble(item.ToString()));
                }
            }
            sortedValues.Sort();
            return sortedValues;
        }

        /// <summary>
        /// Gets a list of numeric values as double from a listbox
        /// SHOULD CONTAIN ONLY FREQUENCY VALUES
        /// </summary>
        /// <param name="frequencyItems">Items collection of the listbox</param>
        /// <returns>A list of double values from the listbox</returns>
        public static List<double> GetFrequenciesFromListBox(ItemCollection frequencyItems) {
            List<double> frequencies = new List<double>();

            if (!frequencyItems.IsEmpty) {
                foreach (var item in frequencyItems) {
                    // Every item must contain "GHz". Without it the index is -1 and Substring
                    // throws.
                    int index = item.ToString().IndexOf("GHz", 0);
                    // The number before the unit is scaled by Constants.OneGHz, so list values
                    // shown in GHz come back in Hz: "2.50000 GHz" gives 2.5 times OneGHz. The list
                    // order is kept as it is.
                    frequencies.Add(ConvertStringToDouble(item.ToString().Substring(0, index)) * Constants.OneGHz);
                }
            }
            return frequencies;
        }

        /// <summary>
        /// Gets the interpolation type from the common interpolation checkboxes
        /// </summary>
        /// <param name="modelSettingsCommonPanel">View from which to get the checkboxes</param>
        public static EnumsHelper.InterpolationType GetInterpolationTypeFromView(
            ModelSettingsCommonPanel modelSettingsCommonPanel) {
            // The first checked button wins, in this order. IsChecked must not be null, or Value
            // throws.
            if (modelSettingsCommonPanel.linearRB.IsChecked.Value) {
                return EnumsHelper.InterpolationType.Linear;
            } else if (modelSettingsCommonPanel.smoothFitRB.IsChecked.Value) {
                return EnumsHelper.InterpolationType.SmoothFit;
            } else if (modelSettingsCommonPanel.stepRB.IsChecked.Value) {
                return EnumsHelper.InterpolationType.Step;
            } else {
                return EnumsHelper.InterpolationType.None;
            }
        }

        /// <summary>
        /// Adds custom setting from the common profile UI to a given model setting,
        /// according to settings and values from the listbox
        /// </summary>
        /// <param name="modelSettingsCommonPanel">Common profile UI</param>
        /// <param name="modelSettings">Model setting to be changed</param>
        /// <param name="shouldMultiplyWithOneGHz">Flag to determine the value to multiply by. 
        /// Needed for PolarOffset equipment from path uncertainty</param>
        public static void AddInfoToModelSettings(ModelSettingsCommonPanel modelSettingsCommonPanel,
            ModelSettings modelSettings, bool shouldMultiplyWithOneGHz = true) {
            // Both lists are cleared and refilled in pairs, so Settings[i] and Values[i] always
            // come from the same item.
            modelSettings.Settings.Clear();
            modelSettings.Values.Clear();
            modelSettings.InterpolationType = GetInterpolationTypeFromView(modelSettingsCommonPanel);


            foreach (var item in modelSettingsCommonPanel.valuesListBox.Items) {
                double setting = 0;
                double value = 0;
                // An item that does not split into five words adds 0 for both setting and value,
                // because both start at 0 and are left unchanged.
                GetSettingValueFromList(item.ToString(), ref setting, ref value);
                // List settings are in GHz, and multiplying stores them in Hz. Pass false when the
                // setting is not a frequency.
                if (shouldMultiplyWithOneGHz) {
                    setting *= Constants.OneGHz;
                }
                modelSettings.Settings.Add(setting);
                modelSettings.Values.Add(value);
            }
        }

        /// <summary>
        /// Converts from a string to an integer type considering the culture
        /// </summary>
        /// <param name="value">Value string to convert</param>
        /// <returns>An integer value</returns>
        public static int ConvertStringToInt(string value) {
            int convertedValue = 0;
            // Text that int.TryParse rejects, including null or empty text, returns 0.
            if (!int.TryParse(value, out convertedValue)) {
                return convertedValue;
            }

            if (value is null || String.IsNullOrEmpty(value)) {
                return convertedValue;
            }

            if (value.Contains(".")) {
                convertedValue = Convert.ToInt32(value, new CultureInfo("en-US"));
            } else {
                convertedValue = Convert.ToInt32(value);
            }

            return convertedValue;
        }

        /// <summary>
        /// Converts from a string to a double value considering string cultureInfo
        /// </summary>
        /// <param name="value">Value string to convert</param>
        /// <returns>A double value</returns>
        public static double ConvertStringToDouble(string value) {
            // A lone comma is taken as the decimal sign, so "1,5" becomes "1.5". Text with both
            // signs, such as "1,000.5", is left as it is. value must not be null.
            if (value.Contains(",") && !value.Contains(".")) {
                value = value.Replace(",", ".");
            }
            if (!double.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, new CultureInfo("en-US"), out double convertedValue)) {
                // Text that does not parse yields 0 and raises no error.
                return default;
            }
            // Parsing with en-US reads a dot as the decimal sign, matching what
            // ConvertDoubleToString writes, whatever the machine culture.
            return Convert.ToDouble(value, new CultureInfo("en-US"));
        }

        /// <summary>
        /// Returns a string with a precision on the decimal part
        /// </summary>
        /// <param name="value">Actual value to convert</param>
        /// <param name="precision">Precision of the decimals</param>
        /// <returns>The given double with the given decimal precision</returns>
        public static string ConvertDoubleToString(double value, EnumsHelper.Precision precision) {

            string convertedValue = "";
            // en-US keeps a dot as the decimal sign on any machine, so ConvertStringToDouble can
            // read the text back. Values are rounded, not cut: 2.3456 with Two gives "2.35". A
            // precision not listed here gives an empty string.
            switch (precision) {
                case EnumsHelper.Precision.Zero:
                    convertedValue = string.Format(new CultureInfo("en-US").NumberFormat, "{0:0}", value);
                    break;

                case EnumsHelper.Precision.One:
                    convertedValue = string.Format(new CultureInfo("en-US").NumberFormat, "{0:0.0}", value);
                    break;

                case EnumsHelper.Precision.Two:
                    convertedValue = string.Format(new CultureInfo("en-US").NumberFormat, "{0:0.00}", value);
                    break;

                case EnumsHelper.Precision.Three:
                    convertedValue = string.Format(new CultureInfo("en-US").NumberFormat, "{0:0.000}", value);
                    break;

                case EnumsHelper.Precision.Four:
                    convertedValue = string.Format(new CultureInfo("en-US").NumberFormat, "{0:0.0000}", value);
                    break;

                case EnumsHelper.Precision.Five:
                    convertedValue = string.Format(new CultureInfo("en-US").NumberFormat, "{0:0.00000}", value);
                    break;

                case EnumsHelper.Precision.Six:
                    convertedValue = string.Format(new CultureInfo("en-US").NumberFormat, "{0:0.000000}", value);
                    break;

            }

            return convertedValue;
        }

        /// <summary>
        /// Gets a measurement unit from a string
        /// </summary>
        /// <param name="valueMeasurement">String from whch to get the measurement unit</param>
        /// <returns>The measurement unit from the string or unknown if there's not such</returns>
        public static EnumsHelper.UnitOfMeasurement GetMeasurementUnitFromString(string valueMeasurement) {
            string valueMeasurementSmall = valueMeasurement.ToLower();

            int dbmIndex = valueMeasurementSmall.IndexOf("dbm");
            // "db" also matches inside "dbm", so when both searches hit the same place, the dB
            // search restarts just after that "dbm".
            int dbIndex = valueMeasurementSmall.IndexOf("db");
            int degreesIndex = valueMeasurementSmall.IndexOf("degrees");
            if (dbmIndex != -1 && dbIndex != -1 && dbmIndex == dbIndex) {
                dbIndex = valueMeasurementSmall.IndexOf("db", dbmIndex + 3);
            }

            List<(EnumsHelper.UnitOfMeasurement, int)> indices = new List<(EnumsHelper.UnitOfMeasurement, int)>() {
                (EnumsHelper.UnitOfMeasurement.dBm, dbmIndex), (EnumsHelper.UnitOfMeasurement.dB, dbIndex),
                (EnumsHelper.UnitOfMeasurement.degrees, degreesIndex)
            };
            indices = indices.Where(unit => unit.Item2 != -1).ToList();
            // With two or more units found, the second by position is returned, which is the value
            // unit of a "setting unit = value unit" item: "10 dBm = 0.5 dB" gives dB. A single
            // match is returned as it is.
            if (indices.Count >= 2) {
                indices.Sort((u1, u2) => u1.Item2.CompareTo(u2.Item2));
                return indices[1].Item1;
            } else if (indices.Count == 1) {
                return indices[0].Item1;
            }

            // Text containing none of dBm, dB or degrees gives None.
            return EnumsHelper.UnitOfMeasurement.None;
        }

        /// <summary>
        /// Gets a measurament unit from a list of strings
        /// </summary>
        /// <param name="itemsList">items List from which to gets the measurament unit</param>
        /// <returns>The measurement unit from the list or unknown if there's not such</returns> 
        public static EnumsHelper.UnitOfMeasurement GetMeasurementUnitFromString(ItemCollection itemsList) {
            if (itemsList is null || itemsList.Count == 0) {
                return EnumsHelper.UnitOfMeasurement.None;
            }

            // Only the first item is inspected, and it must be a string.
            return GetMeasurementUnitFromString((string)itemsList.GetItemAt(0));
        }

        /// <summary>
        /// Returns a string with a 5 decimals precision
        /// </summary>
        /// <param name="value">Actual value to convert</param>
        /// <returns>The given double with 5 decimals precision</returns>
        public static string ConvertDoubleToString(double value) {
            return ConvertDoubleToString(value, EnumsHelper.Precision.Five);
        }

        /// <summary>
        /// Gets a string from two doubles precisioned with 3 decimals and separated by a comma
        /// </summary>
        /// <param name="firstValue">First double value to display</param>
        /// <param name="secondValue">Second double value to display</param>
        /// <returns>A string from two doubles precisioned with 3 decimals and separated by a comma</returns>
        public static string GetStringFromDoubleValues(double firstValue, double secondValue) {
            // Example: 1.23456 and 2 give "1.235, 2.000".
            return ConvertDoubleToString(firstValue, EnumsHelper.Precision.Three) + ", "
                + ConvertDoubleToString(secondValue, EnumsHelper.Precision.Three);
        }

        /// <summary>
        /// Adds a key with a value to a given dictionary
        /// </summary>
        /// <param name="dictionary">Dictionary to be filled</param>
        /// <param name="key">Key to add</param>
        /// <param name="value">Value to add</param>
        public static void AddKeyValuePairToDictionary(ref SortedDictionary<double, double> dictionary, double key,
            double value) {
            // The first value stored for a key is kept. Later duplicates are ignored instead of
            // making Add throw.
            if (dictionary.ContainsKey(key)) {
                return;
            }
            dictionary.Add(key, value);
        }

        /// <summary>
        /// Sorts a given list by numeric value
        /// </summary>
        /// <param name="itemsList">List values to be sorted</param>
        public static void NumericSortList(ref ItemCollection itemsList, EnumsHelper.NumericSortType sortType) {
            switch (sortType) {
                case EnumsHelper.NumericSortType.NumericOnly:
                    // Items are rewritten with zero decimals, so sorting rounds off any fractional
                    // values.
                    List<double> sortedValues = HelperMethods.GetSortedDoubleListFromItems(itemsList);
                    itemsList.Clear();
                    foreach (var item in sortedValues) {
                        itemsList.Add(ConvertDoubleToString(item, EnumsHelper.Precision.Zero));
                    }
                    break;
                case EnumsHelper.NumericSortType.FrequencyValue:
                    // Items are parsed back from their "GHz" text and rewritten in the same
                    // five-decimal format. Duplicates are kept.
                    List<double> frequencies = HelperMethods.GetFrequenciesFromListBox(itemsList);
                    frequencies.Sort();
                    itemsList.Clear();
                    foreach (var item in frequencies) {
                        itemsList.Add(GetFormattedFrequencyItem(item));
                    }
                    break;
                case EnumsHelper.NumericSortType.SettingValue:
                    SortedDictionary<double, double> sortedList = new SortedDictionary<double, double>();
                    string[] words = null;
                    // Every item must be a string, or the foreach cast throws.
                    foreach (string item in itemsList) {
                        double setting = 0;
                        double value = 0;
                        string[] optainedWords = HelperMethods.GetSettingValueFromList(item, ref setting, ref value);
                        if (optainedWords != null) {
                            // The units are taken from the first item that parses and reused for
                            // every rewritten item.
                            if (words == null) {
                                words = optainedWords;
                            }
                            // For a repeated setting only the first value survives. Items that do
                            // not split into five words are dropped.
                            if (!sortedList.ContainsKey(setting)) {
                                sortedList.Add(setting, value);
                            }
                        }
                    }
                    // If no item parses, the list ends up empty and words is never used.
                    itemsList.Clear();
                    foreach (var item in sortedList) {
                        string formattedString = ConvertDoubleToString(item.Key) + " " + words[0] + " = " +
                            ConvertDoubleToString(item.Value) + " " + words[1];
                        itemsList.Add(formattedString);
                    }
                    break;
            }
        }

        /// <summary>
        /// Gets a string from a frequency which has no units
        /// </summary>
        /// <param name="freqItem">Frequency value in GHz to convert to a string</param>
        /// <returns>The string with formatted frequency</returns>
        public static string GetFormattedFrequencyItem(double freqItem) {
            // The input is in Hz: it is divided by Constants.OneGHz and printed with five
            // decimals, the format GetFrequenciesFromListBox reads back.
            return ConvertDoubleToString(freqItem / Constants.OneGHz) + " GHz";
        }

        /// <summary>
        /// Adds formatted frequency element to a ListBox based on a list of frequency
        /// </summary>
        /// <param name="freqItems">ListBox to be populated with frequencies</param>
        /// <param name="frequencies">List of frequency values in Hz</param> 
        public static void FormatFrequencyListBox(ItemCollection freqItems, List<double> frequencies) {
            foreach (var frequency in frequencies) {
                // New frequencies are appended to any items already present, then the whole list
                // is re-sorted. Duplicates stay.
                freqItems.Add(GetFormattedFrequencyItem(frequency));
            }
            NumericSortList(ref freqItems, EnumsHelper.NumericSortType.FrequencyValue);
        }

        /// <summary>
        /// Gets a label for subset based on a string from a frequency which has no units
        /// </summary>
        /// <param name="freqItem">Frequency value in GHz to convert to a string</param>
        /// <returns>The string with formatted frequency</returns>
        public static string GetSubsetLabel(double freqItem) {
            // This takes the same Hz input as GetFormattedFrequencyItem, but prints six decimals.
            return ConvertDoubleToString(freqItem / Constants.OneGHz,
                EnumsHelper.Precision.Six) + " GHz";
        }

        /// <summary>
        /// Gets the file filter for a given type
        /// </summary>
        /// <param name="fileType">File type for which to get the filter</param>
        /// <returns>String of filters for the file dialog</returns>
        public static string GetFilterFileDialog(EnumsHelper.FileType fileType) {
            string filteredString = "";
            // Each filter is a description and pattern pair joined by "|", the format of the WPF
            // file dialog Filter property. Unknown types offer all files only.
            switch (fileType) {
                case EnumsHelper.FileType.Configuration:
                    filteredString = "cfg files (*.cfg)|*.cfg|All files(*.*)|*.*";
                    break;
                case EnumsHelper.FileType.Model:
                    filteredString = "mdl files (*.mdl)|*.mdl|All files(*.*)|*.*";
                    break;
                case EnumsHelper.FileType.Uncertainty:
                    filteredString = "unc files (*.unc)|*.unc|All files(*.*)|*.*";
                    break;
                case EnumsHelper.FileType.Bitmap:
                    filteredString = "bmp files (*.bmp)|*.bmp|All files(*.*)|*.*";
                    break;
                case EnumsHelper.FileType.Output:
                    filteredString = "dat files (*.dat)|*.dat|txt files (*.txt)|*.txt|All files(*.*)|*.*";
                    break;
                default:
                    filteredString = "All files (*.*)|*.*";
                    break;

            }
            return filteredString;
        }

        /// <summary>
        /// Displays the help section in a new dialog
        /// </summary>
        /// <param name="section">Section to display</param>
        public static void DisplayHelpSection(EnumsHelper.HelpSection section = EnumsHelper.HelpSection.Contents) {
            string helpFilePath =
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExactUncertaintyHelp.chm");
            // A section without an entry in Constants.HelpSectionsDictionary opens nothing.
            if (helpFilePath.Length == 0 || !Constants.HelpSectionsDictionary.ContainsKey(section)) {
                return;
            }
            // Only one help viewer is tracked, so a running one is closed before the new one
            // starts.
            if (HelpProcess != null && !HelpProcess.HasExited) {
                HelpProcess.Kill();
            }
            // The "ms-its:" path followed by "::" and the section string opens that topic inside
            // the .chm file.
            HelpProcess = Process.Start(
                new ProcessStartInfo("C:\\Windows\\hh.exe", "ms-its:" + helpFilePath +
                "::" + Constants.HelpSectionsDictionary[section])
                { UseShellExecute = true }
                );
        }

        /// <summary>
        /// Kills the help proccess if the help is opened
        /// </summary>
        public static void ExitHelpSection() {
            // There is nothing to do if help was never opened or the viewer has already closed.
            if (HelpProcess == null || HelpProcess.HasExited) {
                return;
            }
            HelpProcess.Kill();
        }

        /// <summary>
        /// Disables or enables a checkbox and changes the opacity to 50% if disabled
        /// </summary>
        /// <param name="checkBox">Checkbox to be changed</param>
        /// <param name="shouldDisable">True if the control should be disabled</param>
        public static void DisableOrEnableCheckBox(ref CheckBox checkBox, bool shouldDisable) {
            // Half opacity gives a disabled checkbox a visibly greyed look.
            if (shouldDisable) {
                checkBox.IsEnabled = false;
                checkBox.Opacity = 0.5;
            } else {
                checkBox.IsEnabled = true;
                checkBox.Opacity = 1;
            }
        }

        /// <summary>
        /// Checks if the user modified the values in the system after a change of preset
        /// Tests if model setttings are equal
        /// </summary>
        /// <param name="firstModelSetting">Model configuration from which the preset was read by the system</param>
        /// <param name="secondModelSetting">Model configuration modified by the user</param>
        /// <returns>True if there was no modification of values</returns>
        public static bool AreModelSettingsEqual(ModelSettings firstModelSetting, ModelSettings secondModelSetting) {
            // The comparison is by position and exact double equality, so the same points in a
            // different order count as a change.
            if (firstModelSetting.InterpolationType != secondModelSetting.InterpolationType) {
                return false;
            }
            if (firstModelSetting.Settings.Count != secondModelSetting.Settings.Count ||
                firstModelSetting.Values.Count != secondModelSetting.Values.Count) {
                return false;
            }
            for (int i = 0; i < firstModelSetting.Settings.Count; i++) {
                if (firstModelSetting.Settings[i] != secondModelSetting.Settings[i] ||
                    firstModelSetting.Values[i] != secondModelSetting.Values[i]) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Gets the Y axis from an axis collection
        /// </summary>
        /// <param name="axisCollection">Axis collection from which to get the Y axis</param>
        /// <returns>Axis Y from the collection, null if there is no Y axis</returns>
        public static Axis GetAxisY(ElementCollection<Axis> axisCollection) {
            foreach (var item in axisCollection) {
                // The Left axis is taken as Y, and only the first match is returned. An axis
                // placed Right is not found.
                if (item.Position.Equals(AxisPosition.Left)) {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the X axis from an axis collection
        /// </summary>
        /// <param name="axisCollection">Axis collection from which to get the X axis</param>
        /// <returns>Axis X from the collection, null if there is no X axis</returns>
        public static Axis GetAxisX(ElementCollection<Axis> axisCollection) {
            foreach (var item in axisCollection) {
                // The Bottom axis is taken as X. An axis placed Top is not found.
                if (item.Position.Equals(AxisPosition.Bottom)) {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the type of the plot series
        /// </summary>
        /// <param name="plotModel">Plot model from which to get the series</param>
        /// <returns>Type of plot series ad a string</returns>
        public static string GetPlotSeriesType(PlotModel plotModel) {
            // The model must have at least one series, and only the first one is checked.
            return plotModel.Series[0].GetType().ToString();
        }

        /// <summary>
        /// Checks if the series type is a Scatter Series from a plot model
        /// </summary>
        /// <param name="plotModel">Plot model from which to get the series</param>
        /// <returns>True if the type is a Scatter Plot</returns>
        public static bool IsScatterSeries(PlotModel plotModel) {
            // GetType gives the exact runtime type, so a class derived from ScatterSeries does not
            // match.
            if (GetPlotSeriesType(plotModel) != "OxyPlot.Series.ScatterSeries") {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks if the series type is a Line Series from a plot model
        /// </summary>
        /// <param name="plotModel">Plot model from which to get the series</param>
        /// <returns>True if the type is a Line Plot</returns>
        public static bool IsLineSeries(PlotModel plotModel) {
            // This is the same exact type check, for LineSeries.
            if (GetPlotSeriesType(plotModel) != "OxyPlot.Series.LineSeries") {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Computes and shows the results from a model
        /// </summary>
        /// <param name="isFromModel">Boolean value that specifies if the Compute process 
        /// is started from the Model UI</param>
        /// <param name="model">Model to use to compute and get the uncertainty results</param>
        /// <param name="shouldHideWin">Reference param set to true if the dialog should be hidden
        /// and false if it shouldn't</param>
        /// <returns>True if Compute function was succesfull</returns>
        public static bool ComputeAndShow(bool isFromModel, Model model, ref bool shouldHideWin) {
            // A null result leaves shouldHideWin unchanged and opens nothing.
            Uncertainty uncertaintyResults = model.ComputeUncertainty();

            if (uncertaintyResults == null) {
                return false;
            }

            // The calling window is hidden unless the results window path below sets this back to
            // false.
            shouldHideWin = true;

            // Plots started from the Model window carry no subtitle.
            string subTitle = isFromModel ? "" : GetPlotSubtitle();
            Dut dut = model.Dut;

            // When replacing is on, the old plots are closed before the new ones are added.
            if (MainWindow.IsReplacePlotsChecked) {
                MainWindow.CloseAllPlots();
            }

            // Built-in DUT types open two windows, magnitude first and phase second, both sharing
            // one subtitle.
            if (dut.DutType != EnumsHelper.DUTType.UserDefinedType) {

                PlotWindow plotWinRefl = new PlotWindow() {
                    Owner = MainWindow.Instance
                };
                PlotWindow plotWinTrans = new PlotWindow() {
                    Owner = MainWindow.Instance
                };

                plotWinRefl.Title = GetPlotTitle(dut.DutType, true);
                plotWinTrans.Title = GetPlotTitle(dut.DutType, false);

                plotWinRefl.OriginalSubtitle = plotWinTrans.OriginalSubtitle = subTitle;

                UncertaintyPlotData reflectionDUTData = new UncertaintyPlotData(uncertaintyResults, dut.DutType, true);
                UncertaintyPlotData transmissionDUTData
                = new UncertaintyPlotData(uncertaintyResults, dut.DutType, false);

                plotWinRefl.PlotType = reflectionDUTData.PlotType;
                plotWinTrans.PlotType = transmissionDUTData.PlotType;

                plotWinRefl.OriginalMainTitle = GetMainTitleString(reflectionDUTData.PlotType);
                plotWinTrans.OriginalMainTitle = GetMainTitleString(transmissionDUTData.PlotType);

                plotWinRefl.RenderData(reflectionDUTData);
                plotWinTrans.RenderData(transmissionDUTData);

                MainWindow.PlotsCollection.Add(plotWinRefl);
                MainWindow.PlotsCollection.Add(plotWinTrans);

                plotWinRefl.Show();
                plotWinTrans.Show();
            } else {
                // A user defined DUT without frequency analysis shows its single results in a
                // DutResultsWindow instead of plots, and the calling window stays visible.
                if (dut.IsFreqAnalysis == false) {
                    shouldHideWin = false;
                    DutResultsWindow dutResultsWindow = new DutResultsWindow();
                    dutResultsWindow.ShowDutResults(uncertaintyResults);
                    dutResultsWindow.Show();
                } else {
                    // More than 5000 user points is refused with WrongNumFreq before any plot
                    // window is created.
                    if (dut.UserPoints > Constants.MaxNumFrequencies) {
                        ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.WrongNumFreq);
                        return false;
                    }

                    // Pass 0 builds the reflection plots and pass 1 the transmission plots, each
                    // with a magnitude and a phase window, so four windows open in all.
                    for (int dutTypeIndex = 0; dutTypeIndex < 2; dutTypeIndex++) {
                        PlotWindow plotWinRefl = new PlotWindow() {
                            Owner = MainWindow.Instance
                        };
                        PlotWindow plotWinTrans = new PlotWindow() {
                            Owner = MainWindow.Instance
                        };
                        bool isDutReflectionPlot = dutTypeIndex % 2 == 0;

                        plotWinRefl.Title = GetPlotTitle(dut.DutType, true, isDutReflectionPlot);
                        plotWinTrans.Title = GetPlotTitle(dut.DutType, false, isDutReflectionPlot);

                        plotWinRefl.OriginalSubtitle = plotWinTrans.OriginalSubtitle = subTitle;

                        UserDefinedPlotData reflectionDUTData
                            = new UserDefinedPlotData(uncertaintyResults, true, isDutReflectionPlot, isFromModel);
                        UserDefinedPlotData transmissionDUTData
                            = new UserDefinedPlotData(uncertaintyResults, false, isDutReflectionPlot, isFromModel);

                        plotWinRefl.OriginalMainTitle = GetMainTitleString(reflectionDUTData.PlotType);
                        plotWinTrans.OriginalMainTitle = GetMainTitleString(transmissionDUTData.PlotType);

                        plotWinRefl.RenderData(reflectionDUTData);
                        plotWinTrans.RenderData(transmissionDUTData);

                        MainWindow.PlotsCollection.Add(plotWinRefl);
                        MainWindow.PlotsCollection.Add(plotWinTrans);

                        plotWinRefl.Show();
                        plotWinTrans.Show();
                    }
                }
            }
            // This runs only after all new windows are shown.
            MainWindow.Instance.UpdateChildrenWindows();

            return true;
        }

        /// <summary>
        /// Reads the configuration file from the given filename
        /// </summary>
        /// <param name="filePath">File name with path of the file</param>
        public static void ReadConfigurationFile(string filePath) {
            // The path goes in the second argument for a configuration file and in the third for a
            // model file; the other arguments stay empty.
            InputDataReader dataReader = new InputDataReader("", filePath, "");
            // Values are read into the config object held by the main window.
            dataReader.ReadConfiguration(MainWindow.GetConfig());
        }


        /// <summary>
        /// Reads the model file from the given path
        /// </summary>
        /// <param name="filePath">File path of the file</param>
        public static void ReadModelFile(string filePath) {
            InputDataReader dataReader = new InputDataReader("", "", filePath);
            MainWindow.GetModel();
            // Values are read into the model held by the main window.
            dataReader.ReadModel(MainWindow.GetModel());
        }

        /// <summary>
        /// Writes a configuration file at the given filepath
        /// </summary>
        /// <param name="filePath">File path of the file</param>
        public static void WriteConfigurationFile(string filePath) {
            // The file type passed here must match the Write method called next.
            InputDataWriter dataWriter = new InputDataWriter(filePath, EnumsHelper.FileType.Configuration);
            dataWriter.WriteConfigurationData(MainWindow.GetConfig());
        }

        /// <summary>
        /// Writes a model file at the given filepath
        /// </summary>
        /// <param name="filePath">File path of the file</param>
        public static void WriteModelFile(string filePath) {
            InputDataWriter dataWriter = new InputDataWriter(filePath, EnumsHelper.FileType.Model);
            dataWriter.WriteModelData(MainWindow.GetModel());
        }

        /// <summary>
        /// Initializes a matrix with a default value
        /// </summary>
        /// <typeparam name="T">Type of matrix</typeparam>
        /// <param name="rowCount">Number of rows</param>
        /// <param name="columnCount">Number of columns</param>
        /// <param name="defaultValue">Default value</param>
        /// <returns>Matrix filled with the default value</returns>
        public static List<List<T>> InitMatrix<T>(int rowCount, int columnCount, T defaultValue) {
            // Building from an array gives the outer list rowCount null entries, so the indexer
            // can assign rows; on an empty List it would throw. Negative counts throw.
            List<List<T>> matrix = new List<List<T>>(new List<T>[rowCount]);
            for (int i = 0; i < rowCount; ++i) {
                // The same applies to each row, whose Count is columnCount from the start.
                matrix[i] = new List<T>(new T[columnCount]); ;
                for (int j = 0; j < columnCount; ++j) {
                    // A reference type default is shared by every cell, not copied.
                    matrix[i][j] = defaultValue;
                }
            }
            return matrix;
        }


        /// <summary>
        /// Adds a line to the report container string
        /// </summary>
        /// <param name="line">Line of text to add</param>
        /// <param name="reportContents">Report to be edited</param>
        public static void AddLine(string line, ref string reportContents) {
            // Lines end with "\n" only, whatever the platform.
            reportContents = reportContents + line + "\n";
        }

        /// <summary>
        /// Generates a string with a table of cells padded with spaces according to the maximum string
        /// on each column of the data
        /// </summary>
        /// <param name="data">2D data representing cells</param>
        /// <returns>A string with a table representation of the data
        /// with cells aligned with spaces</returns>
        public static string GenerateIndentedColumns(List<List<string>> data) {
            // The column count comes from the first row, so data must not be empty and every row
            // needs at least that many cells. Extra cells are ignored.
            int maxRowsSize = data[0].Count;

            // find column width
            int[] columnWidth = new int[maxRowsSize];
            for (int i = 0; i < maxRowsSize; i++) {
                // Each column is as wide as its longest cell.
                columnWidth[i] = data.Max(row => row[i].ToString().Length);
            }

            var table = "";
            foreach (var row in data) {
                for (int i = 0; i < maxRowsSize; i++) {
                    string pre = row[i].ToString();
                    // Cells are padded to the column width plus five, then one space is added, so
                    // columns are at least six spaces apart. Example: "ab" in a column of width 4
                    // becomes "ab" followed by 8 spaces.
                    table += pre.PadRight(columnWidth[i] + Constants.IndentFunctionPadding) + " ";
                }
                table += "\n";
            }

            return table;
        }
    }
}
