/*
 * Loads three XML inputs into the application's objects. The uncertainty library (.unc) goes into
 * static collections on MainWindow, and the configuration (.cfg) and model (.mdl) go into a Config
 * or Model that the caller passes in. Each public Read method checks its file's extension and
 * existence, opens an XmlTextReader without a resolver and dispatches on top-level element names.
 * Most section helpers share that one reader and read forward until their own end tag, so the
 * caller's next Read resumes right after the section. Value problems go to ErrorHandler and
 * usually end the current helper early, while thrown exceptions end the whole read with a message
 * box.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml;
using System.Linq;
using System.IO;

namespace Rendalor.ExactUncertainty
{
    /// <summary>
    /// Holds the three file paths and turns each file into objects on demand. No file is opened
    /// until one of the Read methods runs, and the three Read methods share no state beyond these
    /// paths.
    /// </summary>
    public class InputDataReader
    {
        /// <summary>
        /// Paths exactly as passed to the constructor. Each Read method compares its path's
        /// extension with .unc, .cfg or .mdl respectively.
        /// </summary>
        private string uncertFileName;
        private string configFileName;
        private string modelFileName;

        /// <summary>
        /// Only stores the paths and does not check them here.
        /// </summary>
        public InputDataReader(string uncertFile, string configFile, string modelFile)
        {
            this.uncertFileName = uncertFile;
            this.configFileName = configFile;
            this.modelFileName = modelFile;
        }

        /// <summary>
        /// Returns the stored path unchanged, as do the configuration and model getters below.
        /// </summary>
        public string GetUncertaintyFileName()
        {
            return this.uncertFileName;
        }

        public string GetConfigFileName()
        {
            return this.configFileName;
        }

        public string GetModelFileName()
        {
            return this.modelFileName;
        }
        /// <summary>
        /// Fills one interpolation table: Settings receives the x points (frequencies or powers)
        /// and Values receives the matching y values, pair by pair in file order. The reader must
        /// sit on the block's start tag. On normal completion it is left on the block's end tag
        /// named endTagName, which must be passed lower-cased because it is compared with
        /// lower-cased names. isFromModelFile, together with endTagName, decides whether
        /// frequencies are scaled to Hz.
        /// </summary>
        private void AddInterpolationModelSettingsValuesInfo(ModelSettings ModelSettings, XmlTextReader reader, string endTagName, bool isFromModelFile)
        {
            // Reads child nodes until the end tag named endTagName. ReadString leaves the reader
            // on each value's end tag, and the loop's Read moves past it, so those end tags never
            // reach the switch. Settings and Values are cleared first, so filling the same object
            // again replaces its table.
            ModelSettings.Settings.Clear();
            ModelSettings.Values.Clear();
            while (reader.Read() && reader.Name.ToLower() != endTagName)
            {
                switch (reader.Name.ToLower())
                {
                    case "interpolationtype":
                        // The text is lower-cased before the lookup, so the file's letter case
                        // does not matter here. An empty element is reported and the rest of the
                        // block is not read by this method.
                        string interpolationType = reader.ReadString().ToLower();
                        if (string.IsNullOrEmpty(interpolationType))
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        ModelSettings.InterpolationType = XmlUncertaintyTags.InterpolationTypeDictionary[interpolationType];
                        break;
                    case "frequencies":
                        // Entries are comma-separated and converted one by one in file order.
                        List<string> freqList = new List<string>(reader.ReadString().Split(','));
                        if (freqList.Count == 0)
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        foreach (string freqStr in freqList)
                        {
                            double convNum = HelperMethods.ConvertStringToDouble(freqStr);
                            // Frequencies are scaled by Constants.OneGHz for ssr and nrc blocks
                            // every time, and for the drift, connector and calibration blocks only
                            // when they come from the model file. src blocks, and connector and
                            // calibration blocks read from the uncertainty file, keep the numbers
                            // as written. For example, "1,2.5" in a model-file cdr block becomes 1
                            // × OneGHz and 2.5 × OneGHz, but the same text read from the
                            // uncertainty file stays 1 and 2.5.
                            if (endTagName.Equals("ssr") || endTagName.Equals("nrc") ||
                                (isFromModelFile && (endTagName.Equals("rcnrm") || endTagName.Equals("rcntm") || endTagName.Equals("magnitudedrift") 
                                || endTagName.Equals("phasedrift") || endTagName.Equals("cdr") || endTagName.Equals("csm") 
                                || endTagName.Equals("crt") || endTagName.Equals("cxt") || endTagName.Equals("clm") || endTagName.Equals("clm2")
                                || endTagName.Equals("ctt")) ) )
                            {
                                convNum *= Constants.OneGHz; // convert to Hz
                            }
                            // Settings is the shared x axis: this case and the powers case both
                            // append to it, and the final count check compares it with Values.
                            ModelSettings.Settings.Add(convNum);
                        }
                        break;
                    case "values":
                        List<string> valList = new List<string>(reader.ReadString().Split(','));
                        if (valList.Count == 0)
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        foreach (string valStr in valList)
                        {
                            // Each value pairs with the Settings entry at the same index.
                            // Frequencies "1,2" with values "0.1,0.2" give the pairs (1, 0.1) and
                            // (2, 0.2), before any scaling.
                            ModelSettings.Values.Add(HelperMethods.ConvertStringToDouble(valStr));
                        }
                        break;
                    case "powers":
                        // Powers are stored as read, with no unit scaling, in the same Settings
                        // list that frequencies use.
                        List<string> powerList = new List<string>(reader.ReadString().Split(','));
                        if (powerList.Count == 0)
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        foreach (string powStr in powerList)
                        {
                            ModelSettings.Settings.Add(HelperMethods.ConvertStringToDouble(powStr));
                        }
                        break;
                    // Any other named node inside the block, such as an unexpected element, is
                    // reported and ends the method with the reader still inside the block. The
                    // caller's loop then continues from that node.
                    default:
                        ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                        return;
                    // Whitespace and text nodes have an empty Name and are passed over.
                    case "":
                        continue;
                };
            }
            // The table counts only when it has as many x points as values; three frequencies with
            // two values, for example, is reported. The early returns above skip this check.
            if (ModelSettings.Settings.Count() != ModelSettings.Values.Count())
            {
                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                return;
            }
        }


        /// <summary>
        /// Reads one connector's children until the connector end tag: a required name and the
        /// rcnrm and rcntm tables. Other elements are ignored, since the switch has no default.
        /// isFromModelFile is passed through to decide whether table frequencies are scaled.
        /// </summary>
        public void CreateConnector(Connector connectorInfo, XmlTextReader reader, bool isFromModelFile)
        {
            // Callers hand over the reader still on the connector start tag, and this first Read
            // moves off it, so only the matching end tag ends the loop.
            while (reader.Read() && reader.Name.ToLower() != "connector")
            {
                switch (reader.Name.ToLower())
                {
                    case "name":
                        connectorInfo.Name = reader.ReadString();
                        // An empty name is reported and the method returns, so the rest of this
                        // connector is not read here.
                        if (string.IsNullOrEmpty(connectorInfo.Name))
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        break;
                    case "rcnrm":
                        AddInterpolationModelSettingsValuesInfo(connectorInfo.Rcnrm, reader, "rcnrm", isFromModelFile);
                        break;
                    case "rcntm":
                        AddInterpolationModelSettingsValuesInfo(connectorInfo.Rcntm, reader, "rcntm", isFromModelFile);
                        break;
                    case "":
                        break;
                }
            };
        }
        /// <summary>
        /// Reads one VNA's children until the vna end tag: name, minimum, maximum and default port
        /// power, the ssr, src and nrc tables, the IF bandwidth list, the nrc averaging factor and
        /// IF bandwidth, and the four-port flag. Unknown elements are ignored.
        /// </summary>
        public void CreateVNAInfo(VNA vnaInfo, XmlTextReader reader)
        {
            while (reader.Read() && reader.Name.ToLower() != "vna")
            {
                switch (reader.Name.ToLower())
                {
                    case "name":
                        vnaInfo.Name = reader.ReadString();
                        if (string.IsNullOrEmpty(vnaInfo.Name))
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        break;
                    case "minpower":
                        string minPower = reader.ReadString();
                        if (string.IsNullOrEmpty(minPower))
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        // Power values are read as double and narrowed to float.
                        vnaInfo.MinPortPower = (float)HelperMethods.ConvertStringToDouble(minPower);
                        break;
                    case "maxpower":
                        string maxPower = reader.ReadString();
                        if (string.IsNullOrEmpty(maxPower))
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        vnaInfo.MaxPortPower = (float)HelperMethods.ConvertStringToDouble(maxPower);
                        break;
                    case "defaultpower":
                        string defaultPower = reader.ReadString();
                        if (string.IsNullOrEmpty(defaultPower))
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        vnaInfo.DefaultPortPower = (float)HelperMethods.ConvertStringToDouble(defaultPower);
                        break;
                    case "ssr":
                        // ssr and nrc frequencies are always scaled by Constants.OneGHz inside the
                        // table reader, whatever file the VNA comes from. The src table is passed
                        // the same false flag and is not scaled.
                        AddInterpolationModelSettingsValuesInfo(vnaInfo.FreqSettings, reader, "ssr", false);
                        break;
                    case "src":
                        AddInterpolationModelSettingsValuesInfo(vnaInfo.Src, reader, "src", false);
                        break;
                    case "nrc":
                        AddInterpolationModelSettingsValuesInfo(vnaInfo.NoiseReducCoeff, reader, "nrc", false);
                        break;
                    case "ifbws":
                        // Entries are appended to IFBWList without clearing it, so a second ifbws
                        // element in the same VNA adds to the list rather than replacing it.
                        List<string> IFBWList = new List<string>(reader.ReadString().Split(','));
                        if (IFBWList.Count == 0)
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        foreach (string IFBWStr in IFBWList)
                        {
                            vnaInfo.IFBWList.Add((float)HelperMethods.ConvertStringToDouble(IFBWStr));
                        }
                        break;
                    case "nrcaveragefactor":
                        string avgFactor = reader.ReadString();
                        if (string.IsNullOrEmpty(avgFactor))
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        // Parsed with the invariant culture's number format, so the result does
                        // not depend on regional settings. A non-integer value throws and ends the
                        // whole read through the caller's catch.
                        vnaInfo.NrcAvgFactor = int.Parse(avgFactor, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                        break;
                    case "nrcifbw":
                        string IFBW = reader.ReadString();
                        if (string.IsNullOrEmpty(IFBW))
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        vnaInfo.NrcIFBW = (float)HelperMethods.ConvertStringToDouble(IFBW);
                        break;
                    case "is4port":
                        string is4Port = reader.ReadString();
                        if (string.IsNullOrEmpty(is4Port))
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        // Only the exact strings "true" and "1" set the flag; any other non-empty
                        // text, including "True", leaves it false. bool.Parse, used for
                        // is4portenabled elsewhere, instead accepts either letter case but rejects
                        // "1".
                        vnaInfo.Is4Port = string.Equals(is4Port, "true") || string.Equals(is4Port, "1") ? true : false;
                        break;
                    case "":
                        break;
                }
            };
        }
        /// <summary>
        /// Reads one calibration's children until the calibration end tag: its name, the connector
        /// name it uses and seven tables. isFromModelFile defaults to false, which the uncertainty
        /// reader relies on, so its calibration tables keep frequencies as written; the model
        /// reader passes true to scale them. Unknown elements are ignored.
        /// </summary>
        public void CreateCalibrationInfo(Calibration calibrationInfo, XmlTextReader reader, bool isFromModelFile=false)
        {
            while (reader.Read() && reader.Name.ToLower() != "calibration")
            {
                switch (reader.Name.ToLower())
                {
                    case "name":
                        calibrationInfo.Name = reader.ReadString();
                        if (string.IsNullOrEmpty(calibrationInfo.Name))
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        break;
                    case "connectorname":
                        // ConnectorName is stored as text only, and nothing here checks it against
                        // the connectors that were read.
                        calibrationInfo.ConnectorName = reader.ReadString();
                        if (string.IsNullOrEmpty(calibrationInfo.ConnectorName))
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        break;
                    case "cdr":
                        AddInterpolationModelSettingsValuesInfo(calibrationInfo.Cdr, reader, "cdr", isFromModelFile);
                        break;
                    case "csm":
                        AddInterpolationModelSettingsValuesInfo(calibrationInfo.Csm, reader, "csm", isFromModelFile);
                        break;
                    case "crt":
                        AddInterpolationModelSettingsValuesInfo(calibrationInfo.Crt, reader, "crt", isFromModelFile);
                        break;
                    case "cxt":
                        AddInterpolationModelSettingsValuesInfo(calibrationInfo.Cxt, reader, "cxt", isFromModelFile);
                        break;
                    case "clm":
                        AddInterpolationModelSettingsValuesInfo(calibrationInfo.Clm, reader, "clm", isFromModelFile);
                        break;
                    case "clm2":
                        AddInterpolationModelSettingsValuesInfo(calibrationInfo.Clm2, reader, "clm2", isFromModelFile);
                        break;
                    case "ctt":
                        AddInterpolationModelSettingsValuesInfo(calibrationInfo.Ctt, reader, "ctt", isFromModelFile);
                        break;
                    case "":
                        break;
                }
            };
        }
        /// <summary>
        /// Reads one dielectric's name and its magnitude and phase drift as single numbers. The
        /// model file's cable drift blocks, by contrast, are full interpolation tables.
        /// </summary>
        public void CreateDielectricInfo(Dielectric dielInfo, XmlTextReader reader)
        {
            while (reader.Read() && reader.Name.ToLower() != "dielectric")
            {
                switch (reader.Name.ToLower())
                {
                    case "name":
                        dielInfo.Name = reader.ReadString();
                        if (string.IsNullOrEmpty(dielInfo.Name))
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        break;
                    case "magnitudedrift":
                        string mag = reader.ReadString();
                        if (string.IsNullOrEmpty(mag))
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        // Drift values are kept as double, while cable length and temperature in
                        // the configuration are narrowed to float.
                        dielInfo.MagnitudeDrift = HelperMethods.ConvertStringToDouble(mag);
                        break;
                    case "phasedrift":
                        string phase = reader.ReadString();
                        if (string.IsNullOrEmpty(phase))
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        dielInfo.PhaseDrift = HelperMethods.ConvertStringToDouble(phase);
                        break;
                    case "":
                        break;
                }
            };
        }
        /// <summary>
        /// Reads one cable's dielectric name, length and temperature from the configuration file
        /// until the cable end tag. It then writes them to the fields for the cable that CableNum
        /// selects. The values are collected in locals first, so an early return after an empty
        /// element leaves the configuration untouched by this cable.
        /// </summary>
        private void AddCableDetails(ref Config configuration, string CableNum, XmlTextReader reader)
        {
            // Elements missing from the cable keep these defaults, so a cable without a length is
            // stored with length 0 and an empty dielectric name.
            string dielectricName = "";
            float length = 0.0f, temperature = 0.0f;

            while (reader.Read() && reader.Name.ToLower() != "cable")
            {
                switch (reader.Name.ToLower())
                {
                    case "dielectricname":
                        dielectricName = reader.ReadString();
                        if (string.IsNullOrEmpty(dielectricName))
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        break;
                    case "length":
                        string cableLength = reader.ReadString();
                        if (string.IsNullOrEmpty(cableLength))
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        // Length and temperature are read as double and narrowed to float.
                        length = (float)HelperMethods.ConvertStringToDouble(cableLength);
                        break;
                    case "temperature":
                        string cableTemp = reader.ReadString();
                        if (string.IsNullOrEmpty(cableTemp))
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        temperature = (float)HelperMethods.ConvertStringToDouble(cableTemp);
                        break;
                    case "":
                        break;
                }
            };
            // Temperature is a single field shared by both cables, so whichever cable is read last
            // sets it.
            configuration.CableTemperature = temperature;
            // Only "1" and "2" select a cable, and ReadConfiguration calls this method with no
            // other number.
            if (CableNum.Equals("1"))
            {
                configuration.FirstDielectricName = dielectricName;
                configuration.FirstCableLength = length;
            }
            else if (CableNum.Equals("2"))
            {
                configuration.SecondDielectricName = dielectricName;
                configuration.SecondCableLength = length;
            }

        }
        /// <summary>
        /// Reads a reflection, transmission or user-defined DUT section. Flags and S-parameters are
        /// set on the Dut directly, while the point count, start and stop are collected in locals.
        /// dutType, chosen by the caller from the element name, decides at the end which Dut fields
        /// those three numbers go to.
        /// </summary>
        private void CreateDutInfo(Dut dut, EnumsHelper.DUTType dutType, XmlTextReader reader)
        {
            int numOfValues = 0;
            double start = 0, stop = 0;

            // The loop ends on any node named reflection, transmission or userdefined, not only
            // the end tag of the section being read, so one of those elements inside another ends
            // the section at that point.
            while (reader.Read() && reader.Name.ToLower() != "reflection"
                    && reader.Name.ToLower() != "transmission"
                    && reader.Name.ToLower() != "userdefined")
            {
                switch (reader.Name.ToLower())
                {
                    case "numberofpoints":
                        string num = reader.ReadString();
                        if (string.IsNullOrEmpty(num))
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        // int.Parse here uses the current culture, unlike the invariant-culture
                        // parsing used for averaging factors. A non-integer throws to the caller's
                        // catch.
                        numOfValues = int.Parse(num);
                        break;
                    case "start":
                        string startStr = reader.ReadString();
                        if (string.IsNullOrEmpty(startStr))
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        start = HelperMethods.ConvertStringToDouble(startStr);
                        break;
                    case "stop":
                        string stopStr = reader.ReadString();
                        if (string.IsNullOrEmpty(stopStr))
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        stop = HelperMethods.ConvertStringToDouble(stopStr);
                        break;
                    case "reciprocal":
                        string isReci = reader.ReadString();
                        if (string.IsNullOrEmpty(isReci))
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        // Only the integer 1 marks the DUT reciprocal; 0 or any other integer
                        // clears the flag, and non-integer text throws.
                        int recip = int.Parse(isReci);
                        dut.IsReciprocal = false;
                        if (recip.Equals(1))
                        {
                            dut.IsReciprocal = true;
                        }
                        break;
                    case "reverse":
                        string backDbVal = reader.ReadString();
                        if (string.IsNullOrEmpty(backDbVal))
                        {
                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                            return;
                        }
                        // The reverse value is stored on the Dut directly, whichever section type
                        // is being read.
                        dut.StartBackDbTrans = HelperMethods.ConvertStringToDouble(backDbVal);
                        break;
                    case "freqanalysis":
                        // Empty text is not checked here; int.Parse throws on it, and that ends
                        // the whole read in the caller's catch. A value of 1 sets the flag, and
                        // any other integer clears it.
                        int freqAnalysis = int.Parse(reader.ReadString());
                        dut.IsFreqAnalysis = false;
                        if (freqAnalysis.Equals(1))
                        {
                            dut.IsFreqAnalysis = true;
                        }
                        break;
                    case "sparams":
                        // The expected S-parameter count depends on Is4PortEnabled as it stands
                        // when this element is reached. An is4portenabled element must therefore
                        // come earlier, in this section or in the enclosing dut, to take effect
                        // for this list.
                        string SParamsString = reader.ReadString();
                        List<string> SParamsList = new List<string>(SParamsString.Split(','));
                        if (dut.Is4PortEnabled)
                        {
                            // A count other than Constants.NumberOfSParams4Port is reported and
                            // nothing from this list is stored.
                            if(SParamsList.Count() != Constants.NumberOfSParams4Port)
                            {
                                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.WrongNumberOfSParams);
                                return;
                            }

                            int index = 0;
                            // Values are assigned in the order of Constants.SParamsList, so the
                            // file must list them in that same order.
                            foreach (EnumsHelper.SParams p in Constants.SParamsList)
                            {
                                dut.UsersParams.SetSParamsValue(p, HelperMethods.ConvertStringToDouble(SParamsList[index]));
                                index++;
                            }
                        }
                        else
                        {
                            // In two-port mode the list must have Constants.NumberOfSParams
                            // entries, and the first four are assigned as S11, S12, S21 and S22.
                            // For example, "0.1,0.2,0.3,0.4" gives S11 = 0.1, S12 = 0.2, S21 = 0.3
                            // and S22 = 0.4.
                            if (SParamsList.Count() != Constants.NumberOfSParams)
                            {
                                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.WrongNumberOfSParams);
                                return;
                            }
                            dut.UsersParams.SetSParamsValue(EnumsHelper.SParams.S11, HelperMethods.ConvertStringToDouble(SParamsList[0]));
                            dut.UsersParams.SetSParamsValue(EnumsHelper.SParams.S12, HelperMethods.ConvertStringToDouble(SParamsList[1]));
                            dut.UsersParams.SetSParamsValue(EnumsHelper.SParams.S21, HelperMethods.ConvertStringToDouble(SParamsList[2]));
                            dut.UsersParams.SetSParamsValue(EnumsHelper.SParams.S22, HelperMethods.ConvertStringToDouble(SParamsList[3]));
                        }
                        break;
                    case "is4portenabled":
                        // bool.Parse accepts "true" or "false" in any letter case and throws on
                        // anything else, including "1" and empty text.
                        dut.Is4PortEnabled = bool.Parse(reader.ReadString());
                        break;
                    case "":
                        break;
                }
            }
            // Runs only when the loop finishes normally. Any early return above skips it, so the
            // target fields keep their previous values. Elements missing from the section leave 0
            // for the point count, start and stop. Reflection and transmission sections store
            // start and stop as StartDb and StopDb, and user-defined ones as UserStartFreq and
            // UserStopFreq.
            switch (dutType)
            {
                case EnumsHelper.DUTType.ReflOnlyType:
                    {
                        dut.ReflectionValues.NumValues = numOfValues;
                        dut.ReflectionValues.StartDb = start;
                        dut.ReflectionValues.StopDb = stop;
                        break;
                    }
                case EnumsHelper.DUTType.TransOnlyType:
                    {
                        dut.TransmissionValues.NumValues = numOfValues;
                        dut.TransmissionValues.StartDb = start;
                        dut.TransmissionValues.StopDb = stop;
                        break;
                    }
                case EnumsHelper.DUTType.UserDefinedType:
                    {
                        dut.UserPoints = numOfValues;
                        dut.UserStartFreq = start;
                        dut.UserStopFreq = stop;
                        break;
                    }
                default:
                    break;
            }
        }
        /// <summary>
        /// Reads the comma-separated coverage factors from the current element's text in one go and
        /// leaves the reader on its end tag for the caller's loop. The list must have exactly
        /// Constants.NumCoverageFactors entries, or none of them is stored.
        /// </summary>
        private void AddCoverageFactorsToDut(Dut dut, XmlTextReader reader)
        {
            string cvgFactorsString = reader.ReadString();
            List<string> coverageFactorsList = new List<string>(cvgFactorsString.Split(','));
            if (coverageFactorsList.Count() != Constants.NumCoverageFactors)
            {
                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.WrongNumberOfCvgFact);
                return;
            }

            // Position fixes meaning: entries 0 to 11 are directivity, source match, load match,
            // reflection tracking, transmission tracking, crosstalk, noise floor, drift, connector
            // repeatability, source uncertainty, receiver uncertainty and K factor, in that order.
            dut.CfDirectivity = HelperMethods.ConvertStringToDouble(coverageFactorsList[0]);
            dut.CfSourceMatch = HelperMethods.ConvertStringToDouble(coverageFactorsList[1]);
            dut.CfLoadMatch = HelperMethods.ConvertStringToDouble(coverageFactorsList[2]);
            dut.CfReflectionTracking = HelperMethods.ConvertStringToDouble(coverageFactorsList[3]);
            dut.CfTransmissionTracking = HelperMethods.ConvertStringToDouble(coverageFactorsList[4]);
            dut.CfCrosstalk = HelperMethods.ConvertStringToDouble(coverageFactorsList[5]);
            dut.CfNoiseFloor = HelperMethods.ConvertStringToDouble(coverageFactorsList[6]);
            dut.CfDrift = HelperMethods.ConvertStringToDouble(coverageFactorsList[7]);
            dut.CfConnectorRepeatability = HelperMethods.ConvertStringToDouble(coverageFactorsList[8]);
            dut.CfSourceUncertainty = HelperMethods.ConvertStringToDouble(coverageFactorsList[9]);
            dut.CfReceiverUncertainty = HelperMethods.ConvertStringToDouble(coverageFactorsList[10]);
            dut.CfKFactor = HelperMethods.ConvertStringToDouble(coverageFactorsList[11]);
        }
        /// <summary>
        /// Replaces the application-wide lists of connectors, VNAs, calibrations and dielectrics
        /// held on MainWindow with those in the uncertainty file. Each list is cleared when its
        /// section's start tag is reached. A section the file lacks therefore leaves the earlier
        /// contents, and a section that fails partway keeps the entries added before the failure.
        /// </summary>
        public void ReadUncertaintyData()
        {
            FileInfo fileInfo = new FileInfo(uncertFileName);
            // The extension test is an exact, case-sensitive comparison, so "data.UNC" is rejected
            // like any other extension. This test runs before the existence check.
            if (fileInfo.Extension.Equals(".unc") == false)
            {
                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.InvalidFileExtension);
                return;
            }
            // A missing file ends the whole process through Environment.Exit once the error is
            // handled, so nothing after this point runs.
            if (fileInfo.Exists is false)
            {
                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.NoUncertaintyFile);
                Environment.Exit(0);
            }
            using XmlTextReader textReader = new XmlTextReader(uncertFileName);
            // With no resolver, the reader does not resolve external DTDs or entities referenced
            // by the file. The using declaration above closes the file when the method returns,
            // including after the catch.
            textReader.XmlResolver = null;
            try
            {
                while (textReader.Read())
                {
                    // IsStartElement first moves past whitespace and other non-content nodes, so
                    // only element start tags reach the switch.
                    if (textReader.IsStartElement())
                    {
                        switch (textReader.Name.ToLower())
                        {
                            case "connectors":
                                MainWindow.ConnectorCollection.Clear();
                                // Scans until the connectors end tag, and only connector start
                                // tags begin a new entry. CreateConnector stops on that
                                // connector's end tag, which this loop's next Read moves past.
                                while (textReader.Read() && textReader.Name.ToLower() != "connectors")
                                {
                                    if (textReader.Name.ToLower() == "connector")
                                    {
                                        Connector newConnectorInfo = new Connector();
                                        // The reader is handed over still on the connector start
                                        // tag. The false flag keeps table frequencies as written.
                                        CreateConnector(newConnectorInfo, textReader, false);
                                        MainWindow.ConnectorCollection.Add(newConnectorInfo);
                                    }
                                };
                                break;
                            case "vnas":
                                MainWindow.VNACollection.Clear();
                                while (textReader.Read() && textReader.Name.ToLower() != "vnas")
                                {
                                    if (textReader.Name.ToLower() == "vna")
                                    {
                                        VNA vnaInfo = new VNA();
                                        // Unlike connectors, the reader is moved one node past the
                                        // vna start tag before the hand-off, and CreateVNAInfo's
                                        // loop reads once more before the first node it examines.
                                        // Calibrations and dielectrics below follow the same
                                        // pattern.
                                        textReader.Read();
                                        CreateVNAInfo(vnaInfo, textReader);
                                        MainWindow.VNACollection.Add(vnaInfo);
                                    }
                                };
                                break;
                            case "calibrations":
                                MainWindow.CalibrationCollection.Clear();
                                while (textReader.Read() && textReader.Name.ToLower() != "calibrations")
                                {
                                    if (textReader.Name.ToLower() == "calibration")
                                    {
                                        Calibration calibrationInfo = new Calibration();
                                        textReader.Read();
                                        // Called without the flag, so the default false applies
                                        // and calibration frequencies are not scaled.
                                        CreateCalibrationInfo(calibrationInfo, textReader);
                                        MainWindow.CalibrationCollection.Add(calibrationInfo);
                                    }
                                };
                                break;
                            case "dielectrics":
                                MainWindow.DielectricCollection.Clear();
                                while (textReader.Read() && textReader.Name.ToLower() != "dielectrics")
                                {
                                    if (textReader.Name.ToLower() == "dielectric")
                                    {
                                        Dielectric dielInfo = new Dielectric();
                                        textReader.Read();
                                        CreateDielectricInfo(dielInfo, textReader);
                                        MainWindow.DielectricCollection.Add(dielInfo);
                                    }
                                };
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception raised while reading ends the read here with its message shown,
                // and the collections keep whatever was added before it.
                MessageBox.Show(e.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Fills the given Config from the configuration file: VNA model name, cable details,
        /// calibration name, frequencies, port power, DUT settings, IF bandwidth and number of
        /// averages. The Config is changed in place, so fields whose elements are absent keep their
        /// previous values, and a failure partway leaves it partly updated.
        /// </summary>
        public void ReadConfiguration(Config configuration)
        {
            FileInfo fileInfo = new FileInfo(configFileName);
            // Same checks as for the uncertainty file, here requiring exactly ".cfg".
            if (fileInfo.Extension.Equals(".cfg") == false)
            {
                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.InvalidFileExtension);
                return;
            }
            if (fileInfo.Exists is false)
            {
                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.NoConfigFile);
                Environment.Exit(0);
            }
            using XmlTextReader textReader = new XmlTextReader(configFileName);
            textReader.XmlResolver = null;
            try
            {
                while (textReader.Read())
                {
                    if (textReader.IsStartElement())
                    {
                        switch (textReader.Name.ToLower())
                        {
                            // The root element and empty names need no action; any unlisted
                            // element is stepped through node by node by the outer loop.
                            case "":
                            case "configuration":
                                break;
                            case "vnamodel":
                                string VNAName = textReader.ReadString();
                                // An empty value ends the whole read, because the return leaves
                                // ReadConfiguration and later sections of the file are not read.
                                if (string.IsNullOrEmpty(VNAName))
                                {
                                    ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                                    return;
                                }
                                configuration.VNAModel = VNAName;
                                break;
                            case "cables":
                                while (textReader.Read() && textReader.Name.ToLower() != "cables")
                                {
                                    if (textReader.Name.ToLower() == "cable")
                                    {
                                        // Two Reads step from the cable start tag across one
                                        // intervening node to the expected number element. The
                                        // layout therefore assumes number is the first child of
                                        // each cable, separated from the start tag by exactly one
                                        // node such as whitespace.
                                        textReader.Read();
                                        textReader.Read();
                                        if (textReader.Name.ToLower() == "number")
                                        {
                                            string cableNum = textReader.ReadString();
                                            if (string.IsNullOrEmpty(cableNum))
                                            {
                                                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                                                return;
                                            }
                                            // Moves off the number end tag that ReadString left,
                                            // so AddCableDetails begins its scan after the number
                                            // element.
                                            textReader.Read();
                                            if (cableNum == "1")
                                            {
                                                AddCableDetails(ref configuration, "1", textReader);
                                            }
                                            else if (cableNum == "2")
                                            {
                                                AddCableDetails(ref configuration, "2", textReader);
                                            }
                                            else
                                            {
                                                // A number other than 1 or 2 is reported, this
                                                // cable's details are not stored, and the loop
                                                // continues.
                                                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                                                continue;
                                            }
                                        }
                                    }
                                };
                                break;
                            case "calibrationname":
                                string calibrationName = textReader.ReadString();
                                if (string.IsNullOrEmpty(calibrationName))
                                {
                                    ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                                    return;
                                }
                                configuration.CalName = calibrationName;
                                break;
                            case "frequencies":
                                // The list is cleared on each frequencies element, so a second one
                                // replaces the first.
                                configuration.Frequencies.Clear();
                                List<string> freqList = new List<string>(textReader.ReadString().Split(','));
                                if (freqList.Count == 0)
                                {
                                    ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                                    return;
                                }
                                foreach (string freqStr in freqList)
                                {
                                    // Each entry is scaled by Constants.OneGHz. An entry exactly
                                    // equal, after scaling, to one already kept is reported and
                                    // dropped, and the rest are still read. For example, "1,2,1"
                                    // keeps 1 × OneGHz and 2 × OneGHz and reports one duplicate.
                                    double freq = Constants.OneGHz * HelperMethods.ConvertStringToDouble(freqStr);
                                    if (configuration.Frequencies.Contains(freq))
                                    {
                                        ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.DuplicateFrequency);
                                    }
                                    else
                                    {
                                        configuration.Frequencies.Add(freq);
                                    }
                                }
                                break;
                            case "portpower":
                                string portP = textReader.ReadString();
                                if (string.IsNullOrEmpty(portP))
                                {
                                    // An empty port power is not an error here; float.MaxValue is
                                    // stored instead, whereas the model reader reports an empty
                                    // value.
                                    configuration.PortPower = float.MaxValue;
                                }
                                else
                                {
                                    configuration.PortPower = (float)HelperMethods.ConvertStringToDouble(portP);
                                }
                                break;
                            case "dut":
                                while (textReader.Read() && textReader.Name.ToLower() != "dut")
                                {
                                    // Each child of dut is dispatched by name until the dut end
                                    // tag. Section helpers return with the reader on their own end
                                    // tag, which the next Read here moves past.
                                    switch (textReader.Name.ToLower())
                                    {
                                        case "duttype":
                                            string dutType = textReader.ReadString();
                                            if (string.IsNullOrEmpty(dutType))
                                            {
                                                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                                                return;
                                            }
                                            // The type text is looked up as written, not
                                            // lower-cased, so its letter case must match the
                                            // dictionary keys, unlike interpolation types.
                                            configuration.Dut.DutType = XmlUncertaintyTags.DutTypeDictionary[dutType];
                                            break;
                                        case "reflection":
                                            // The element name, not DutType, picks which fields
                                            // CreateDutInfo fills, so one dut can carry
                                            // reflection, transmission and user-defined sections
                                            // side by side.
                                            CreateDutInfo(configuration.Dut, EnumsHelper.DUTType.ReflOnlyType, textReader);
                                            break;
                                        case "transmission":
                                            CreateDutInfo(configuration.Dut, EnumsHelper.DUTType.TransOnlyType, textReader);
                                            break;
                                        case "userdefined":
                                            CreateDutInfo(configuration.Dut, EnumsHelper.DUTType.UserDefinedType, textReader);
                                            break;
                                        case "coveragefactors":
                                            // The reader is on the coveragefactors start tag,
                                            // whose text AddCoverageFactorsToDut reads directly.
                                            AddCoverageFactorsToDut(configuration.Dut, textReader);
                                            break;
                                        case "is4portenabled":
                                            string is4PortEnabled = textReader.ReadString();
                                            if (string.IsNullOrEmpty(is4PortEnabled))
                                            {
                                                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                                                return;
                                            }
                                            configuration.Dut.Is4PortEnabled = bool.Parse(is4PortEnabled);
                                            break;
                                        case "":
                                            break;
                                        default:
                                            // An unknown name inside dut is reported, but reading
                                            // goes on with the next node instead of stopping; the
                                            // model reader ignores such names silently.
                                            ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                                            break;
                                    }
                                };
                                break;
                            case "ifbw":
                                string IFBWString = textReader.ReadString();
                                if (string.IsNullOrEmpty(IFBWString))
                                {
                                    ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                                    return;
                                }
                                configuration.IFBW = (float)HelperMethods.ConvertStringToDouble(IFBWString);
                                break;
                            case "numaverages":
                                string numAvg = textReader.ReadString();
                                if (string.IsNullOrEmpty(numAvg))
                                {
                                    ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                                    return;
                                }
                                // int.Parse here uses the current culture, unlike the invariant
                                // culture used for the model's averaging factors.
                                configuration.NumAvgs = int.Parse(numAvg);
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Fills the given Model from the model file: the VNA, up to two connectors, the drift
        /// tables of two cables, the calibration, frequencies, port power, averaging factors, IF
        /// bandwidths and DUT settings. Connector, cable and calibration tables are read with the
        /// model-file flag set, so their frequencies are scaled to Hz. Like the configuration
        /// reader, it changes the object in place and keeps earlier values wherever an element is
        /// absent.
        /// </summary>
        public void ReadModel(Model model)
        {
            FileInfo fileInfo = new FileInfo(modelFileName);
            if (fileInfo.Extension.Equals(".mdl") == false)
            {
                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.InvalidFileExtension);
                return;
            }
            if (fileInfo.Exists is false)
            {
                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.NoModelFile);
                Environment.Exit(0);
            }
            using XmlTextReader textReader = new XmlTextReader(modelFileName);
            textReader.XmlResolver = null;
            try
            {
                while (textReader.Read())
                {
                    if (textReader.IsStartElement())
                    {
                        switch (textReader.Name.ToLower())
                        {
                            case "vnas":
                                while (textReader.Read() && textReader.Name.ToLower() != "vnas")
                                {
                                    if (textReader.Name.ToLower() == "vna")
                                    {
                                        VNA vnaInfo = new VNA();
                                        textReader.Read();
                                        CreateVNAInfo(vnaInfo, textReader);
                                        // Each vna element builds a new VNA and replaces
                                        // model.Vna, so the last one in the file is kept.
                                        model.Vna = vnaInfo;
                                    }
                                };
                                break;

                            case "connectors":
                                int index = 1;
                                // index counts connector slots from 1. The loop stops at the
                                // connectors end tag or once Constants.MaxNumConnectors slots are
                                // used, leaving any further children to the outer loop.
                                while (textReader.Read() && index <= Constants.MaxNumConnectors && textReader.Name.ToLower() != "connectors")
                                {
                                    // Any node with a name fills a slot, not only connector
                                    // elements, so an unexpected element still stores a new,
                                    // unfilled Connector at that position. After CreateConnector
                                    // the reader is on the connector end tag, which the next Read
                                    // passes before this test can see it.
                                    if (textReader.Name != "")
                                    {
                                        Connector newConnectorInfo = new Connector();
                                        if (textReader.Name.ToLower() == "connector")
                                        {
                                            CreateConnector(newConnectorInfo, textReader, true);
                                        }
                                        // Only slots 1 and 2 are kept, as FirstConnector and
                                        // SecondConnector; a connector built for any later slot is
                                        // dropped.
                                        if (index == 1)
                                        {
                                            model.FirstConnector = newConnectorInfo;
                                        }
                                        else if (index == 2)
                                        {
                                            model.SecondConnector = newConnectorInfo;
                                        }
                                        index++;
                                    }
                                };
                                break;
                            case "cables":
                                while (textReader.Read() && textReader.Name.ToLower() != "cables")
                                {
                                    if (textReader.Name.ToLower() == "cable")
                                    {
                                        // cableNum holds this cable's number. The drift blocks below
                                        // are read only after a number of 1 or 2 has been seen in
                                        // the same cable, so number must come before them;
                                        // otherwise their content is passed over.
                                        string cableNum = "";
                                        // Moves off the cable start tag before the inner scan,
                                        // which reads again before examining a node. cableNum is
                                        // reset for each cable, so a number from one cable never
                                        // applies to the next.
                                        textReader.Read();
                                        while (textReader.Read() && textReader.Name.ToLower() != "cable")
                                        {
                                            switch (textReader.Name.ToLower())
                                            {
                                                case "number":
                                                    cableNum = textReader.ReadString();
                                                    if (string.IsNullOrEmpty(cableNum))
                                                    {
                                                        ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                                                        return;
                                                    }
                                                    break;
                                                case "magnitudedrift":
                                                    if (cableNum == "1")
                                                    {
                                                        AddInterpolationModelSettingsValuesInfo(model.FirstCable.MagnitudeDrift, textReader, "magnitudedrift", true);
                                                    }
                                                    else if (cableNum == "2")
                                                    {
                                                        AddInterpolationModelSettingsValuesInfo(model.SecondCable.MagnitudeDrift, textReader, "magnitudedrift", true);
                                                    }
                                                    break;
                                                case "phasedrift":
                                                    if (cableNum == "1")
                                                    {
                                                        AddInterpolationModelSettingsValuesInfo(model.FirstCable.PhaseDrift, textReader, "phasedrift", true);
                                                    }
                                                    else if (cableNum == "2")
                                                    {
                                                        AddInterpolationModelSettingsValuesInfo(model.SecondCable.PhaseDrift, textReader, "phasedrift", true);
                                                    }
                                                    break;
                                                case "":
                                                    break;
                                            }
                                        }
                                    }
                                };
                                break;
                            case "calibrations":
                                while (textReader.Read() && textReader.Name.ToLower() != "calibrations")
                                {
                                    if (textReader.Name.ToLower() == "calibration")
                                    {
                                        // Steps past the calibration start tag before the
                                        // hand-off, as in the uncertainty reader.
                                        textReader.Read();
                                        // Every calibration element fills the same
                                        // model.Calibration. Later ones overwrite its names and
                                        // replace its tables.
                                        CreateCalibrationInfo(model.Calibration, textReader, true);
                                    }
                                };
                                break;
                            case "frequencies":
                                // Cleared and refilled with the same scaling and duplicate rule as
                                // the configuration reader. For example, "0.5,0.5" keeps one
                                // entry, 0.5 × OneGHz, and reports one duplicate.
                                model.Frequencies.Clear();
                                List<string> freqList = new List<string>(textReader.ReadString().Split(','));
                                if (freqList.Count == 0)
                                {
                                    ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                                    return;
                                }
                                foreach (string freqStr in freqList)
                                {
                                    double freq = Constants.OneGHz * HelperMethods.ConvertStringToDouble(freqStr);
                                    if (model.Frequencies.Contains(freq))
                                    {
                                        ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.DuplicateFrequency);
                                    }
                                    else
                                    {
                                        model.Frequencies.Add(freq);
                                    }
                                }
                                break;
                            case "portpower":
                                string portPower = textReader.ReadString();
                                if (string.IsNullOrEmpty(portPower))
                                {
                                    // Here an empty port power is an error that ends the whole
                                    // read, whereas the configuration reader substitutes
                                    // float.MaxValue.
                                    ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                                    return;
                                }
                                model.PortPower = (float)HelperMethods.ConvertStringToDouble(portPower);
                                break;
                            case "averagefactor":
                                string AvgFactorStr = textReader.ReadString();
                                if (string.IsNullOrEmpty(AvgFactorStr))
                                {
                                    ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                                    return;
                                }
                                // Parsed with the invariant culture, like nrcaveragefactor below,
                                // so the text is read the same under any regional settings.
                                model.AvgFactor = int.Parse(AvgFactorStr, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                                break;
                            case "nrcaveragefactor":
                                string nrcAvgFactor = textReader.ReadString();
                                if (string.IsNullOrEmpty(nrcAvgFactor))
                                {
                                    ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                                    return;
                                }
                                model.NrcAvgFactor = int.Parse(nrcAvgFactor, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                                break;
                            case "ifbw":
                                string IFBWString = textReader.ReadString();
                                if (string.IsNullOrEmpty(IFBWString))
                                {
                                    ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                                    return;
                                }
                                model.IFBW = (float)HelperMethods.ConvertStringToDouble(IFBWString);
                                break;
                            case "nrcifbw":
                                string nrcIFBW = textReader.ReadString();
                                if (string.IsNullOrEmpty(nrcIFBW))
                                {
                                    ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                                    return;
                                }
                                model.NrcIFBW = (float)HelperMethods.ConvertStringToDouble(nrcIFBW);
                                break;
                            case "dut":
                                // The same DUT dispatch as the configuration reader, except that
                                // unknown names are ignored without a report.
                                while (textReader.Read() && textReader.Name.ToLower() != "dut")
                                {
                                    switch (textReader.Name.ToLower())
                                    {
                                        case "duttype":
                                            string dutType = textReader.ReadString();
                                            if (string.IsNullOrEmpty(dutType))
                                            {
                                                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                                                return;
                                            }
                                            model.Dut.DutType = XmlUncertaintyTags.DutTypeDictionary[dutType];
                                            break;
                                        case "reflection":
                                            CreateDutInfo(model.Dut, EnumsHelper.DUTType.ReflOnlyType, textReader);
                                            break;
                                        case "transmission":
                                            CreateDutInfo(model.Dut, EnumsHelper.DUTType.TransOnlyType, textReader);
                                            break;
                                        case "userdefined":
                                            CreateDutInfo(model.Dut, EnumsHelper.DUTType.UserDefinedType, textReader);
                                            break;
                                        case "coveragefactors":
                                            AddCoverageFactorsToDut(model.Dut, textReader);
                                            break;
                                        case "is4portenabled":
                                            string is4PortEnabled = textReader.ReadString();
                                            if (string.IsNullOrEmpty(is4PortEnabled))
                                            {
                                                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IncorrectInput);
                                                return;
                                            }
                                            model.Dut.Is4PortEnabled = bool.Parse(is4PortEnabled);
                                            break;
                                        case "":
                                            break;
                                    }
                                };
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // As in the other readers, an exception ends the read here, and the Model keeps
                // whatever was set before it.
                MessageBox.Show(e.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
