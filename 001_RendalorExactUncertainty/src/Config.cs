using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using static Rendalor.ExactUncertainty.EnumsHelper;

namespace Rendalor.ExactUncertainty
{
    /// <summary>
    /// A test cable whose drift tables MakeCableFrequencySettings derives from length, temperature
    /// and a named dielectric.
    /// </summary>
    public class Cable
    {
        /// <summary>
        ///     <para>
        ///     Gets or sets the physical length of the cable in meters.
        ///     </para>
        /// </summary>
        public float Length { get; set; }

        /// <summary>
        ///     <para>
        ///     Gets or sets the operating temperature of the cable in degrees Celsius.
        ///     </para>
        /// </summary>
        public float Temperature { get; set; }

        /// <summary>
        ///     <para>
        ///     Gets or sets the settings for cable magnitude drift.
        ///     </para>
        /// </summary>
        public FrequencySettings MagnitudeDrift { get; set; }

        /// <summary>
        ///     <para>
        ///     Gets or sets the settings for cable phase drift.
        ///     </para>
        /// </summary>
        public FrequencySettings PhaseDrift { get; set; }

        /// <summary>
        ///     <para>
        ///     Gets or sets the name of the dielectric.
        ///     </para>
        /// </summary>
        public string DielectricName { get; set; }

        public Cable()
        {
            Length = 0;
            MagnitudeDrift = ModelSettings.CreateFrequencySettings();
            PhaseDrift = ModelSettings.CreateFrequencySettings();
            Temperature = 0.0f;
            DielectricName = "";
        }

        /// <summary>
        /// Copies the scalar fields and shares the two FrequencySettings objects with the source.
        /// Clone instead calls Clone on each settings object.
        /// </summary>
        public Cable(Cable cable)
        {
            Length = cable.Length;
            Temperature = cable.Temperature;
            MagnitudeDrift = cable.MagnitudeDrift;
            PhaseDrift = cable.PhaseDrift;
            DielectricName = cable.DielectricName;
        }

        public Cable Clone() => new Cable
        {
            Length = Length,
            Temperature = Temperature,
            MagnitudeDrift = MagnitudeDrift.Clone(),
            PhaseDrift = PhaseDrift.Clone(),
            DielectricName = DielectricName
        };

        /// <summary>
        ///     <para>
        ///     Interpolates frequency based on the type of cable parameters.
        ///     </para>
        /// </summary>
        /// <param name="cableParamsType">Type of cable parameters.</param>
        /// <param name="frequency">Frequency value for interpolation.</param>
        /// <param name="frequencyValue">Interpolated frequency value.(out)</param>
        /// <param name="errorMessage">Error message if any error occurs during interpolation.(out)</param>
        /// <returns><c>true</c> if interpolation succeeds; otherwise, <c>false</c>.</returns>
        public bool InterpolateCableFrequency(CableParams cableParamsType, double frequency,
                            ref double frequencyValue, ref ExceptionMessages errorMessage)
        {
            var flag = true;

            switch (cableParamsType)
            {
                case CableParams.MagnitudeDrift:
                    flag = MagnitudeDrift.ModelSettingsInterpolate(frequency, ref frequencyValue,
                                ref errorMessage);
                    break;
                case CableParams.PhaseDrift:
                    flag = PhaseDrift.ModelSettingsInterpolate(frequency, ref frequencyValue,
                                ref errorMessage);
                    break;
                default:
                    ErrorHandler.HandleErrorString(ExceptionMessages.WrongParamType);
                    break;
            }
            return flag;
        }

        /// <summary>
        ///     <para>
        ///     Generates cable frequency settings based on the specified parameters.
        ///     </para>
        /// </summary>
        /// <param name="cable">The cable for which to generate frequency settings.</param>
        /// <param name="frequencies">List of frequencies to be used.</param>
        public static void MakeCableFrequencySettings(Cable cable, List<double> frequencies)
        {
            double driftFactor;
            Dielectric dielectric = null;

            // An empty list is rejected here; the First() and Last() calls below would otherwise
            // throw.
            if (frequencies.Count() <= 0)
            {
                ErrorHandler.HandleErrorString(ExceptionMessages.WrongNumFreq);
                return;
            }

            if (frequencies.First() <= 0)
            {
                ErrorHandler.HandleErrorString(ExceptionMessages.WrongMinFreq);
                return;
            }

            // Only the end points are checked: the first must be positive and the last must not be
            // below it. Entries in between are used as given.
            if (frequencies.Last() <= 0 || frequencies.Last() < frequencies.First())
            {
                ErrorHandler.HandleErrorString(ExceptionMessages.WrongMaxFreq);
                return;
            }

            // Zero length and zero temperature are accepted and yield zero drift at every
            // frequency; only negative values are rejected.
            if (cable.Length < 0)
            {
                ErrorHandler.HandleErrorString(ExceptionMessages.WrongCableLength);
                return;
            }

            if (cable.Temperature < 0)
            {
                ErrorHandler.HandleErrorString(ExceptionMessages.WrongTemperature);
                return;
            }

            // The copy shares the passed cable's MagnitudeDrift and PhaseDrift objects instead of
            // cloning them. The interpolation type and the lists rebuilt below therefore end up on
            // the caller's cable, which is the only way this void method delivers its result.
            var cableModel = new Cable(cable);

            // Linear interpolation is forced between the generated frequency points, whatever the
            // settings held before.
            cableModel.MagnitudeDrift.InterpolationType = InterpolationType.Linear;
            cableModel.PhaseDrift.InterpolationType = InterpolationType.Linear;

            var dielectricFound = false;
            // The first dielectric whose name matches exactly (ordinal, case-sensitive) is used;
            // later duplicates are ignored.
            foreach (var dielectricModelInList in MainWindow.DielectricCollection)
            {
                if (dielectricModelInList.Name.Equals(cable.DielectricName))
                {
                    dielectric = dielectricModelInList;
                    dielectricFound = true;
                    break;
                }
            }

            // This return comes before the lists are cleared, so the cable keeps its previous
            // drift values; only the interpolation type has already changed to linear.
            if (!dielectricFound)
            {
                ErrorHandler.HandleErrorString(ExceptionMessages.DielError);
                return;
            }

            driftFactor = 0;
            // Both lists are cleared and refilled together, so each Settings entry (a frequency)
            // stays paired with the Values entry at the same position, one pair per input
            // frequency.
            cableModel.MagnitudeDrift.Settings.Clear();
            cableModel.MagnitudeDrift.Values.Clear();
            cableModel.PhaseDrift.Settings.Clear();
            cableModel.PhaseDrift.Values.Clear();

            foreach (var freq in frequencies)
            {
                // Drift scales with length, temperature and frequency divided by 1e9. Example: 2 m
                // at 25 degrees and a frequency of 1e10 give 2 * 25 * 10 = 500, so the stored
                // magnitude value is 500 times the dielectric's MagnitudeDrift.
                driftFactor = cableModel.Length * cableModel.Temperature * freq / Constants.OneGHz;

                cableModel.MagnitudeDrift.Settings.Add(freq);
                cableModel.MagnitudeDrift.Values.Add(dielectric.MagnitudeDrift * driftFactor);

                cableModel.PhaseDrift.Settings.Add(freq);
                cableModel.PhaseDrift.Values.Add(dielectric.PhaseDrift * driftFactor);
            }
        }
    }

    /// <summary>
    ///     <para>
    ///     Represents a calibration.
    ///     </para>
    /// </summary>
    public class Calibration
    {
        /// <summary>
        ///     <para>
        ///     Gets or sets the name of the calibration.
        ///     </para>
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///     <para>
        ///     Gets or sets the connector name.
        ///     </para>
        /// </summary>
        public string ConnectorName { get; set; }

        /// <summary>
        ///     <para>
        ///     Gets or sets the directivity.
        ///     </para>
        /// </summary>
        public FrequencySettings Cdr { get; set; }

        /// <summary>
        ///     <para>
        ///     Gets or sets the source match.
        ///     </para>
        /// </summary>
        public FrequencySettings Csm { get; set; }

        /// <summary>
        ///     <para>
        ///     Gets or sets the CRT value.
        ///     </para>
        /// </summary>
        public FrequencySettings Crt { get; set; }

        /// <summary>
        ///     <para>
        ///     Gets or sets the CXT value.
        ///     </para>
        /// </summary>
        public FrequencySettings Cxt { get; set; }

        /// <summary>
        ///     <para>
        ///     Gets or sets the load match.
        ///     </para>
        /// </summary>
        public FrequencySettings Clm { get; set; }

        /// <summary>
        ///     <para>
        ///     Gets or sets the CLM2 value.
        ///     </para>
        /// </summary>
        public FrequencySettings Clm2 { get; set; }

        /// <summary>
        ///     <para>
        ///     Gets or sets the transmission tracking value.
        ///     </para>
        /// </summary>
        public FrequencySettings Ctt { get; set; }

        /// <summary>
        ///     <para>
        ///     Initializes a new instance of the <see cref="Calibration"/> class.
        ///     </para>
        /// </summary>
        public Calibration()
        {
            Name = "";
            ConnectorName = "";
            Cdr = ModelSettings.CreateFrequencySettings();
            Csm = ModelSettings.CreateFrequencySettings();
            Crt = ModelSettings.CreateFrequencySettings();
            Cxt = ModelSettings.CreateFrequencySettings();
            Clm = ModelSettings.CreateFrequencySettings();
            Clm2 = ModelSettings.CreateFrequencySettings();
            Ctt = ModelSettings.CreateFrequencySettings();
        }

        public Calibration Clone() => new Calibration
        {
            Name = Name,
            ConnectorName = ConnectorName,
            Cdr = Cdr.Clone(),
            Csm = Csm.Clone(),
            Crt = Crt.Clone(),
            Cxt = Cxt.Clone(),
            Clm = Clm.Clone(),
            Clm2 = Clm2.Clone(),
            Ctt = Ctt.Clone()
        };

        /// <summary>
        ///     <para>
        ///     Interpolates the frequency value for a given frequency based on the specified
        ///     calibration parameter type.
        ///     </para>
        /// </summary>
        /// <param name="calibrationParamsType">The type of calibration parameter.</param>
        /// <param name="frequency">The frequency for which to interpolate the value.</param>
        /// <param name="frequencyValue">The interpolated frequency value. (out)</param>
        /// <param name="errorMessages">
        ///     Any error message generated during interpolation. (out)
        /// </param>
        /// <returns><c>true</c> if interpolation succeeds; otherwise, <c>false</c>.</returns>
        public bool InterpolateCalibrationFrequency(CalibrationParams calibrationParamsType,
            double frequency, ref double frequencyValue, ref ExceptionMessages errorMessages)
        {
            var returnValue = true;

            switch (calibrationParamsType)
            {
                case CalibrationParams.CDR:
                    returnValue = Cdr.ModelSettingsInterpolation(frequency, ref frequencyValue,
                                        ref errorMessages);
                    break;
                case CalibrationParams.CSM:
                    returnValue = Csm.ModelSettingsInterpolation(frequency, ref frequencyValue,
                                        ref errorMessages);
                    break;
                case CalibrationParams.CRT:
                    returnValue = Crt.ModelSettingsInterpolation(frequency, ref frequencyValue,
                                        ref errorMessages);
                    break;
                case CalibrationParams.CXT:
                    returnValue = Cxt.ModelSettingsInterpolation(frequency, ref frequencyValue,
                                        ref errorMessages);
                    break;
                case CalibrationParams.CLM:
                    returnValue = Clm.ModelSettingsInterpolation(frequency, ref frequencyValue,
                                        ref errorMessages);
                    break;
                case CalibrationParams.CLM2:
                    returnValue = Clm2.ModelSettingsInterpolation(frequency, ref frequencyValue,
                                        ref errorMessages);
                    break;
                case CalibrationParams.CTT:
                    returnValue = Ctt.ModelSettingsInterpolation(frequency, ref frequencyValue,
                                        ref errorMessages);
                    break;
                default:
                    ErrorHandler.HandleErrorString(ExceptionMessages.WrongParamType);
                    break;
            }
            return returnValue;
        }

        /// <summary>
        ///     <para>
        ///     Finds the <see cref="Calibration"/> information by calibration name.
        ///     </para>
        /// </summary>
        /// <param name="calibrationName">Name of the <see cref="Calibration"/>.</param>
        /// <returns>
        ///     An instance of <see cref="Calibration"/> format if found; otherwise, <c>null</c>.
        /// </returns>
        public static Calibration FindCalibrationInfo(string calibrationName)
        {
            // An empty or null name is reported, but the search still runs; since nothing can
            // match, the method then returns null.
            if (string.IsNullOrEmpty(calibrationName))
                ErrorHandler.HandleErrorString(ExceptionMessages.EmptyCalibrationName);

            var calFoundFlag = false;
            Calibration calibrationInfo = null;

            // The first exact, case-sensitive name match wins.
            foreach (var calibrationModelInList in MainWindow.CalibrationCollection)
            {
                if (calibrationModelInList.Name.Equals(calibrationName))
                {
                    calibrationInfo = calibrationModelInList;
                    calFoundFlag = true;
                    break;
                }
            }

            if (!calFoundFlag)
                ErrorHandler.HandleErrorString(ExceptionMessages.CalibrationError);

            // Null when no calibration matched; PopulateModelData checks for it.
            return calibrationInfo;
        }
    }

    /// <summary>
    /// Flat input settings that PopulateModelData turns into a Model. Names are looked up in the
    /// MainWindow collections, and lengths and temperature become cable drift tables.
    /// </summary>
    public class Config
    {
        /// <summary>
        ///     <para>
        ///     Gets or sets the number of averages.
        ///     </para>
        /// </summary>
        public int NumAvgs { get; set; }

        /// <summary>
        ///     <para>
        ///     Gets or sets the length of the first cable.
        ///     </para>
        /// </summary>
        public float FirstCableLength { get; set; }

        /// <summary>
        ///     <para>
        ///     Gets or sets the length of the second cable.
        ///     </para>
        /// </summary>
        public float SecondCableLength { get; set; }

        /// <summary>
        ///     <para>
        ///     Gets or sets the temperature of the cables.
        ///     </para>
        /// </summary>
        public float CableTemperature { get; set; }

        public float PortPower { get; set; }

        public float IFBW { get; set; }

        public string CalName { get; set; }

        public string VNAModel { get; set; }

        public string FirstDielectricName { get; set; }

        public string SecondDielectricName { get; set; }

        public List<double> Frequencies { get; set; }

        public Dut Dut { get; set; }

        public Config()
        {
            NumAvgs = 0;
            FirstCableLength = 0;
            SecondCableLength = 0;
            CableTemperature = 0;
            PortPower = 0;
            IFBW = 0;
            CalName = "";
            VNAModel = "";
            FirstDielectricName = "";
            SecondDielectricName = "";
            Dut = new Dut();
            Frequencies = new List<double>();
        }

        ~Config()
        {
            Frequencies.Clear();
        }

        /// <summary>
        /// Populates the given model with the data of this configuration.
        /// </summary>
        /// <param name="model">Model to populate.</param>
        /// <param name="isFromModel">boolean. Whether or not populate Config from Model</param>
        public void PopulateModelData(Model model, bool isFromModel = false)
        {
            // With isFromModel set, the lookups and cable setup are skipped, and model.Vna must
            // already be set because the port power checks below read its limits.
            if (!isFromModel)
            {
                // The calibration is resolved first because the connector is looked up by the
                // calibration's ConnectorName. Each failed lookup returns here and leaves the
                // model's remaining fields as they were.
                model.Calibration = Calibration.FindCalibrationInfo(CalName);
                if (model.Calibration == null)
                    return;

                model.FirstConnector = Connector.FindConnectorInfo(model.Calibration.ConnectorName);
                if (model.FirstConnector == null)
                    return;

                model.Vna = VNA.FindVNAInfo(VNAModel);
                if (model.Vna == null)
                    return;

                // Both ports use the one connector named by the calibration.
                model.SecondConnector = model.FirstConnector;

                model.FirstCable.DielectricName = FirstDielectricName;
                model.FirstCable.Length = FirstCableLength;
                model.FirstCable.Temperature = CableTemperature;
                // Builds the drift tables in place on model.FirstCable from the shared frequency
                // list.
                Cable.MakeCableFrequencySettings(model.FirstCable, Frequencies);

                model.SecondCable.DielectricName = SecondDielectricName;
                model.SecondCable.Length = SecondCableLength;
                model.SecondCable.Temperature = CableTemperature;
                Cable.MakeCableFrequencySettings(model.SecondCable, Frequencies);

                model.IFBW = IFBW;
                model.NrcIFBW = model.Vna.NrcIFBW;
                model.NrcAvgFactor = model.Vna.NrcAvgFactor;
                model.AvgFactor = NumAvgs;
                // The model gets its own copy of the frequency list, so later edits to Frequencies
                // here do not reach it. Dut is shared by reference.
                model.Frequencies = new List<double>(Frequencies);
                model.Dut = Dut;
            }

            // A value within 0.001 of a limit counts as equal and is accepted. Example: with a
            // minimum of -20, -20.0005 passes and -20.01 is rejected.
            if (!(Math.Abs(PortPower - model.Vna.MinPortPower) < 0.001f) && PortPower < model.Vna.MinPortPower)
            {
                ErrorHandler.HandleErrorString(ExceptionMessages.MinPortPower);
                return;
            }

            if (!(Math.Abs(PortPower - model.Vna.MaxPortPower) < 0.001f) && PortPower > model.Vna.MaxPortPower)
            {
                ErrorHandler.HandleErrorString(ExceptionMessages.MaxPortPower);
                return;
            }

            // Reached only when both limits pass. When a limit fails, the model keeps its previous
            // PortPower.
            model.PortPower = PortPower;
        }
    }

    /// <summary>
    ///     <para>
    ///     Represents a connector.
    ///     </para>
    /// </summary>
    public class Connector
    {
        /// <summary>
        ///     <para>
        ///     Gets or sets the name of the connector.
        ///     </para>
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///     <para>
        ///     Gets or sets the RCNTM.
        ///     </para>
        /// </summary>
        public FrequencySettings Rcntm { get; set; }

        /// <summary>
        ///     <para>
        ///     Gets or sets the RCNRM.
        ///     </para>
        /// </summary>
        public FrequencySettings Rcnrm { get; set; }

        /// <summary>
        ///     <para>
        ///     Initializes a new instance of the <see cref="Connector"/> class.
        ///     </para>
        /// </summary>
        public Connector()
        {
            Name = "";
            Rcntm = ModelSettings.CreateFrequencySettings();
            Rcnrm = ModelSettings.CreateFrequencySettings();
        }

        public Connector Clone() => new Connector
        {
            Name = Name,
            Rcntm = Rcntm.Clone(),
            Rcnrm = Rcnrm.Clone()
        };

        /// <summary>
        ///     <para>
        ///     Finds the connector information by connector name.
        ///     </para>
        /// </summary>
        /// <param name="connectorName">Name of the connector.</param>
        /// <returns>
        ///     An instance of <see cref="Connector"/> 
        ///     format if found; otherwise, <c>null</c>.
        /// </returns>
        public static Connector FindConnectorInfo(string connectorName)
        {
            if (string.IsNullOrEmpty(connectorName))
                ErrorHandler.HandleErrorString(ExceptionMessages.EmptyConnectorName);

            var connFoundFlag = false;
            Connector connectorInfo = null;

            // As with calibrations, the first exact match wins, and null means not found.
            foreach (var connectorModelInList in MainWindow.ConnectorCollection)
            {
                if (connectorModelInList.Name.Equals(connectorName))
                {
                    connectorInfo = connectorModelInList;
                    connFoundFlag = true;
                    break;
                }
            }

            if (!connFoundFlag)
                ErrorHandler.HandleErrorString(ExceptionMessages.ConnError);

            return connectorInfo;
        }
    }

    /// <summary>
    /// Drift coefficients per dielectric, scaled by MakeCableFrequencySettings into each cable's
    /// drift tables.
    /// </summary>
    public class Dielectric
    {
        public double MagnitudeDrift { get; set; }

        public double PhaseDrift { get; set; }

        public string Name { get; set; }

        public Dielectric()
        {
            MagnitudeDrift = 0.0;
            PhaseDrift = 0.0;
            Name = "";
        }

        public static Dielectric FindDielectricInfo(string dielectricName)
        {
            if (string.IsNullOrEmpty(dielectricName))
                ErrorHandler.HandleErrorString(ExceptionMessages.EmptyDielectricName);

            var dielFoundFlag = false;
            Dielectric dielectricInfo = null;

            foreach (var dielectricModelInList in MainWindow.DielectricCollection)
            {
                if (dielectricModelInList.Name.Equals(dielectricName))
                {
                    dielectricInfo = dielectricModelInList;
                    dielFoundFlag = true;
                    break;
                }
            }

            if (!dielFoundFlag)
                ErrorHandler.HandleErrorString(ExceptionMessages.DielError);

            return dielectricInfo;
        }
    }

    public class Dut
    {
        /// <summary>
        /// Gets or sets the DUT type.
        /// </summary>
        public DUTType DutType { get; set; }

        /// <summary>
        /// Gets or sets the reflection values.
        /// </summary>
        public DutValues ReflectionValues { get; set; }

        /// <summary>
        /// Gets or sets the transmission values.
        /// </summary>
        public DutValues TransmissionValues { get; set; }

        /// <summary>
        /// Gets or sets the user's S-parameters.
        /// </summary>
        public SParams UsersParams { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the DUT is reciprocal.
        /// </summary>
        public bool IsReciprocal { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether frequency analysis is enabled.
        /// </summary>
        public bool IsFreqAnalysis { get; set; }

        /// <summary>
        /// Gets or sets the user-defined start frequency.
        /// </summary>
        public double UserStartFreq { get; set; }

        /// <summary>
        /// Gets or sets the user-defined stop frequency.
        /// </summary>
        public double UserStopFreq { get; set; }

        private int userPoints;
        /// <summary>
        /// Gets or sets the user-defined points.
        /// </summary>
        public int UserPoints
        {
            get => userPoints;
            set
            {
                // Only the upper bound is enforced. Anything above 5000 is stored as 5000 with a
                // warning box; other values, zero and negatives included, are stored as given.
                if (value > Constants.MaxNumFrequencies)
                {
                    userPoints = Constants.MaxNumFrequencies;
                    MessageBox.Show("Number of points changed to " + Constants.MaxNumFrequencies.ToString() +
                        " which is the maximum allowed.", "Warning",
                        MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                else
                    userPoints = value;
            }
        }

        private double startBackDbTrans;
        /// <summary>
        /// Gets or sets the start back DB for transmission.
        /// </summary>
        public double StartBackDbTrans
        {
            get => startBackDbTrans;
            // Values below -140 dB are raised to -140, the same floor GetDUTValueDB writes for
            // absent paths.
            set => startBackDbTrans = value < Constants.DutMin140 ? Constants.DutMin140 : value;
        }

        private double stopBackDbTrans;
        /// <summary>
        /// Gets or sets the stop back DB for transmission.
        /// </summary>
        public double StopBackDbTrans
        {
            get => stopBackDbTrans;
            set => stopBackDbTrans = value < Constants.DutMin140 ? Constants.DutMin140 : value;
        }

        private double maxTransToOtherPorts;
        /// <summary>
        /// Gets or sets the maximum transmission to other ports.
        /// </summary>
        public double MaxTransToOtherPorts
        {
            get => maxTransToOtherPorts;
            set => maxTransToOtherPorts = value < Constants.DutMin140 ? Constants.DutMin140 : value;
        }

        public double CfDirectivity { get; set; }

        public double CfSourceMatch { get; set; }

        public double CfLoadMatch { get; set; }

        public double CfReflectionTracking { get; set; }

        public double CfTransmissionTracking { get; set; }

        public double CfCrosstalk { get; set; }

        public double CfNoiseFloor { get; set; }

        public double CfDrift { get; set; }

        public double CfConnectorRepeatability { get; set; }

        public double CfSourceUncertainty { get; set; }
        
        public double CfReceiverUncertainty { get; set; }

        public double CfKFactor { get; set; }
        
        public bool Is4PortEnabled { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Dut"/> class with default values.
        /// </summary>
        public Dut()
        {
            DutType = DUTType.NoType;
            ReflectionValues = new DutValues(DUTType.ReflOnlyType);
            TransmissionValues = new DutValues(DUTType.TransOnlyType);
            StartBackDbTrans = -80.0;
            StopBackDbTrans = 10.0;
            MaxTransToOtherPorts = -80.0;
            UsersParams = new SParams();
            IsReciprocal = true;
            IsFreqAnalysis = false;
            UserStartFreq = 0.0;
            UserStopFreq = 65.0;
            // Goes through the setter, and 101 is under the cap, so constructing a Dut shows no
            // warning box.
            UserPoints = 101;
            CfDirectivity = 4.0;
            CfSourceMatch = 4.0;
            CfLoadMatch = 4.0;
            CfReflectionTracking = 4.0;
            CfTransmissionTracking = 4.0;
            CfCrosstalk = 4.0;
            CfNoiseFloor = 4.0;
            CfDrift = 4.0;
            CfConnectorRepeatability = 4.0;
            CfSourceUncertainty = 4.0;
            CfReceiverUncertainty = 4.0;
            CfKFactor = 4.0;
        }

        /// <summary>
        /// Gets DUT reflection and transmission value in DB.
        /// </summary>
        /// <param name="dut">DUT object.</param>
        /// <param name="dutIndex">DUT index.</param>
        /// <param name="sParams">S-parameters.</param>
        public void GetDUTValueDB(Dut dut, int dutIndex, SParams sParams)
        {
            double step = 0;

            switch (dut.DutType)
            {
                case DUTType.ReflOnlyType:
                    if (dutIndex < 0 || dutIndex >= dut.ReflectionValues.NumValues)
                    {
                        ErrorHandler.HandleErrorString(ExceptionMessages.DutReflError);
                        return;
                    }

                    // Values are spread evenly from StartDb to StopDb. Example: StartDb -40,
                    // StopDb 0 and 41 values give a 1 dB step, so index 10 is -30 dB. With a
                    // single value the step stays 0 and the result is StartDb, which avoids
                    // dividing by zero.
                    if (dut.ReflectionValues.NumValues != 1)
                        step = (dut.ReflectionValues.StopDb - dut.ReflectionValues.StartDb) /
                                        (dut.ReflectionValues.NumValues - 1);

                    // The transmission terms are set to the -140 dB floor so a reflection-only DUT
                    // has no through path. S11 and S22 get the same swept value.
                    sParams.SetSParamsValue(EnumsHelper.SParams.S12, Constants.DutMin140);
                    sParams.SetSParamsValue(EnumsHelper.SParams.S21, Constants.DutMin140);
                    sParams.SetSParamsValue(EnumsHelper.SParams.S11,
                                                dut.ReflectionValues.StartDb + step * dutIndex);
                    sParams.SetSParamsValue(EnumsHelper.SParams.S22,
                                                dut.ReflectionValues.StartDb + step * dutIndex);
                    break;
                case DUTType.TransOnlyType:
                    if (dutIndex < 0 || dutIndex >= dut.TransmissionValues.NumValues)
                    {
                        ErrorHandler.HandleErrorString(ExceptionMessages.DutTransError);
                        return;
                    }

                    // Example: StartDb -80, StopDb 0 and 91 values give 80 / 90, about 0.89 dB per
                    // step, so index 45 is -40 dB.
                    if (dut.TransmissionValues.NumValues != 1)
                        step = (dut.TransmissionValues.StopDb - dut.TransmissionValues.StartDb) /
                                        (dut.TransmissionValues.NumValues - 1);

                    sParams.SetSParamsValue(EnumsHelper.SParams.S11, Constants.DutMin140);
                    sParams.SetSParamsValue(EnumsHelper.SParams.S22, Constants.DutMin140);
                    sParams.SetSParamsValue(EnumsHelper.SParams.S21,
                                            dut.TransmissionValues.StartDb + step * dutIndex);
                    // S21 must be written before this line because the reciprocal case reads it
                    // back. A non-reciprocal DUT uses StartBackDbTrans for the reverse path.
                    sParams.SetSParamsValue(EnumsHelper.SParams.S12, dut.IsReciprocal ? 
                        sParams.GetSParamsValue(EnumsHelper.SParams.S21) : 
                        dut.StartBackDbTrans);
                    break;
                case DUTType.UserDefinedType:
                    // Copies every key in Constants.SParamsList and overwrites the whole target.
                    foreach (var sParam in Constants.SParamsList)
                        sParams.SetSParamsValue(sParam, dut.UsersParams.GetSParamsValue(sParam));
                    break;
                // Any other DUT type leaves sParams unchanged.
                default:
                    break;
            }
        }
    }

    /// <summary>
    ///     <para>
    ///     Represents values for DUT (Device Under Test) measurements.
    ///     </para>
    /// </summary>
    public class DutValues
    {
        /// <summary>
        ///     <para>
        ///     Gets or sets the number of values (such as points or sweeps) for the DUT.
        ///     </para>
        /// </summary>
        private int numValues;
        /// <summary>
        /// Gets or sets the start value in decibels (dB) for DUT measurements.
        /// </summary>
        private double startDb;
        /// <summary>
        /// Gets or sets the stop value in decibels (dB) for DUT measurements.
        /// </summary>
        private double stopDb;

        /// <summary>
        ///     <para>
        ///     Gets or sets the start value in decibels (dB) for DUT measurements.
        ///     </para>
        /// </summary>
        public double StartDb
        {
            get => startDb;
            set => startDb = value < Constants.DutMin140 ? Constants.DutMin140 : value;
        }

        /// <summary>
        ///     <para>
        ///     Gets or sets the stop value in decibels (dB) for DUT measurements.
        ///     </para>
        /// </summary>
        public double StopDb
        {
            get => stopDb;
            set => stopDb = value < Constants.DutMin140 ? Constants.DutMin140 : value;
        }

        /// <summary>
        ///     <para>
        ///     Gets or sets the number of values (such as points or sweeps) for the DUT.
        ///     </para>
        /// </summary>
        public int NumValues
        {
            get => numValues;
            // Values above 25000 are capped at 25000. Any other value is stored as its absolute
            // value, so -5 becomes 5.
            set => numValues = value > Constants.MaxNumOfPoints ? Constants.MaxNumOfPoints : Math.Abs(value);
        }

        /// <summary>
        /// Writes numValues directly, bypassing the setter. Reflection defaults to 41 values from
        /// -40 dB and transmission to 91 values from -80 dB, both ending at 0 dB. NoType and
        /// UserDefinedType keep zero values and a 0 dB start; any other type throws.
        /// </summary>
        public DutValues(DUTType duTType)
        {
            switch (duTType)
            {
                case DUTType.ReflOnlyType:
                    numValues = Constants.ReflectionDefaultNumValues;
                    StartDb = Constants.ReflectionDefaultStartDb;
                    break;
                case DUTType.TransOnlyType:
                    numValues = Constants.TransmissionDefaultNumValues;
                    StartDb = Constants.TransmissionDefaultStartDb;
                    break;
                case DUTType.NoType:
                case DUTType.UserDefinedType:
                    break;
                default:
                    throw new ArgumentException("Dut types allowed are: reflection and transmission.");
            }
            StopDb = 0.0;
        }
    }

    public abstract class AbstractPlotData
    {
        /// <summary>
        /// Maps a label to a pair of equally long lists; UncertaintyPlotData puts the DUT values
        /// first and the matching results second.
        /// </summary>
        public Dictionary<string, KeyValuePair<List<double>, List<double>>> ParsedData;

        public Uncertainty ParentUncertainty { get; private set; }

        public AbstractPlotData(Uncertainty uncertainty)
        {
            ParentUncertainty = uncertainty;
        }
    }

    /// <summary>
    ///     <para>
    ///     Represents S-parameters.
    ///     </para>
    /// </summary>
    public class SParams
    {
        private Dictionary<EnumsHelper.SParams, double> sParamsDictionary;

        /// <summary>
        /// Returns the live dictionary, not a copy, so writes through it change this object.
        /// </summary>
        public Dictionary<EnumsHelper.SParams, double> SParamsDictionary()
        {
            return sParamsDictionary;
        }

        public double GetSParamsValue(EnumsHelper.SParams sParamKey)
        {
            return sParamsDictionary[sParamKey];
        }

        public void SetSParamsValue(EnumsHelper.SParams sParamKey, double sParamValue)
        {
            sParamsDictionary[sParamKey] = sParamValue;
        }

        public SParams()
        {
            // Every key in Constants.SParamsList is seeded with 0.0, so GetSParamsValue never
            // throws for those keys. Any other key throws KeyNotFoundException.
            sParamsDictionary = new Dictionary<EnumsHelper.SParams, double>();

            foreach (var sParam in Constants.SParamsList)
                sParamsDictionary[sParam] = 0.0;
        }

        /// <summary>
        /// Copies values into this instance and returns it for chaining. sParams must hold every
        /// key in Constants.SParamsList.
        /// </summary>
        public SParams MakeSParams(SParams sParams)
        {
            foreach (var sParam in Constants.SParamsList)
                sParamsDictionary[sParam] = sParams.sParamsDictionary[sParam];

            return this;
        }

        /// <summary>
        /// Writes the result into this instance and returns it. The target may be left but not
        /// right: S22 is computed after S21 has been written and reads right's S21.
        /// </summary>
        public SParams CascadeSParams(SParams left, SParams right)
        {
            // Two-port cascade of scalar terms. The denominator covers repeated reflections
            // between left's port 2 and right's port 1, and it is read once before any write.
            // Example: left S11 0.1, S12 and S21 0.9, S22 0.2, and right S11 0.3, S12 and S21 0.8,
            // S22 0.1, give 1 - 0.3 * 0.2 = 0.94, so S21 = 0.72 / 0.94, about 0.766. A product of
            // exactly 1 divides by zero and gives infinity or NaN.
            var denominator = 1 - right.GetSParamsValue(EnumsHelper.SParams.S11) *
                left.GetSParamsValue(EnumsHelper.SParams.S22);

            SetSParamsValue(EnumsHelper.SParams.S11, left.GetSParamsValue(EnumsHelper.SParams.S11) +
                    right.GetSParamsValue(EnumsHelper.SParams.S11) * left.GetSParamsValue(EnumsHelper.SParams.S12) *
                    left.GetSParamsValue(EnumsHelper.SParams.S21) / denominator);
            SetSParamsValue(EnumsHelper.SParams.S21, left.GetSParamsValue(EnumsHelper.SParams.S21) *
                    right.GetSParamsValue(EnumsHelper.SParams.S21) / denominator);
            SetSParamsValue(EnumsHelper.SParams.S22, right.GetSParamsValue(EnumsHelper.SParams.S22) +
                    left.GetSParamsValue(EnumsHelper.SParams.S22) * right.GetSParamsValue(EnumsHelper.SParams.S12) *
                    right.GetSParamsValue(EnumsHelper.SParams.S21) / denominator);
            SetSParamsValue(EnumsHelper.SParams.S12, left.GetSParamsValue(EnumsHelper.SParams.S12) *
                    right.GetSParamsValue(EnumsHelper.SParams.S12) / denominator);

            return this;
        }

        public SParams UpdateSParams4Port(SParams left, SParams right)
        {
            // Right's four terms are read before the loop, so the result stays correct even when
            // this is right and the loop overwrites it. The result is left's full set, with S11,
            // S12, S21 and S22 taken from right.
            var s11 = right.GetSParamsValue(EnumsHelper.SParams.S11);
            var s12 = right.GetSParamsValue(EnumsHelper.SParams.S12);
            var s21 = right.GetSParamsValue(EnumsHelper.SParams.S21);
            var s22 = right.GetSParamsValue(EnumsHelper.SParams.S22);

            foreach (var sParam in Constants.SParamsList)
                SetSParamsValue(sParam, left.GetSParamsValue(sParam));

            SetSParamsValue(EnumsHelper.SParams.S11, s11);
            SetSParamsValue(EnumsHelper.SParams.S12, s12);
            SetSParamsValue(EnumsHelper.SParams.S21, s21);
            SetSParamsValue(EnumsHelper.SParams.S22, s22);

            return this;
        }
        /// <summary>
        ///     <para>
        ///     Converts a DB value to linear scale.
        ///     </para>
        /// </summary>
        /// <param name="dbValue"><c>double</c> representing the DB value to convert.</param>
        /// <returns><c>double</c> representing the converted linear value.</returns>
        public static double ConvertDBToLinear(double dbValue)
        {
            // A 20-log ratio: -20 dB gives 0.1, 0 dB gives 1 and 6 dB about 1.995.
            dbValue = Math.Pow(10, dbValue / 20);
            return dbValue;
        }
        /// <summary>
        ///     <para>
        ///     Converts a DB value to negative linear scale.
        ///     </para>
        /// </summary>
        /// <param name="dbValue"><c>double</c> representing the DB value to convert.</param>
        /// <returns><c>double</c> representing the converted negative linear value.</returns>
        public static double ConvertNegDBToLinear(double dbValue)
        {
            // The sign is forced negative first, so 6 and -6 both give about 0.501.
            dbValue = Math.Abs(dbValue) * -1;
            dbValue = ConvertDBToLinear(dbValue);
            return dbValue;
        }
        /// <summary>
        ///     <para>
        ///     Converts a DB value to positive linear scale.
        ///     </para>
        /// </summary>
        /// <param name="dbValue"><c>double</c> representing the DB value to convert.</param>
        /// <returns><c>double</c> representing the converted positive linear value.</returns>
        public static double ConvertPosDBToLinear(double dbValue)
        {
            // The sign is forced positive, so 6 and -6 both give about 1.995.
            dbValue = Math.Abs(dbValue);
            return ConvertDBToLinear(dbValue);
        }
        /// <summary>
        ///     <para>
        ///     Converts a linear value to DB scale.
        ///     </para>
        /// </summary>
        /// <param name="linValue">A <c>double</c> representing the linear value to convert.</param>
        /// <returns>A <c>double</c> representing the converted DB value.</returns>
        public static double ConvertLinearToDB(double linValue)
        {
            // The sign is dropped, so -0.1 and 0.1 both give -20 dB.
            linValue = Math.Abs(linValue);
            // Log10 of zero would be negative infinity, so -200 dB is returned instead, below the
            // -140 dB floor used for DUT values.
            if (linValue == 0)
                return -200.0;

            return 20 * Math.Log10(linValue);
        }
        /// <summary>
        ///     <para>
        ///     Converts a value in dBm to watts.
        ///     </para>
        /// </summary>
        /// <param name="dbmValue"><c>double</c> representing the dBm value to convert.</param>
        /// <returns><c>double</c> representing the converted value in watts.</returns>
        public static double ConvertDBmToWatts(double dbmValue)
        {
            // 30 dBm is 1 W and 0 dBm is 1 mW.
            return Math.Pow(10, (dbmValue - 30) / 10);
        }
    }

    public class Uncertainty
    {
        public Model ParentModel { get; private set; }

        public UncertaintyType Type { get; set; }

        public int NumFreqs { get; set; }

        public int NumDutValues { get; set; }

        private List<double> frequencies { get; set; }

        public List<double> DutReflMag { get; set; }

        public List<double> ReflMag { get; set; }

        public List<double> ReflPhase { get; set; }

        public List<double> DutTransMag { get; set; }

        public List<double> TransMag { get; set; }

        public List<double> TransPhase { get; set; }

        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        public List<double> GetFrequencies()
        {
            return frequencies;
        }
        public void SetFrequencies(double frequency, int index)
        {
            if (frequency < 0)
            {
                ErrorHandler.HandleErrorString(ExceptionMessages.WrongMinFreq);
                return;
            }
            // Inserts rather than replaces, shifting later entries up by one. The index must lie
            // between 0 and the current count, or List.Insert throws. Zero is accepted; only
            // negative frequencies are rejected.
            frequencies.Insert(index, frequency);
        }

        public Uncertainty(Model parentModel)
        {
            ParentModel = parentModel;
            Type = UncertaintyType.None;
            NumFreqs = 0;
            NumDutValues = 0;

            frequencies = new List<double>();

            DutReflMag = new List<double>();
            ReflMag = new List<double>();
            ReflPhase = new List<double>();

            DutTransMag = new List<double>();
            TransMag = new List<double>();
            TransPhase = new List<double>();
        }

        ~Uncertainty()
        {
            frequencies.Clear();
            DutReflMag.Clear();
            ReflMag.Clear();
            ReflPhase.Clear();
            DutTransMag.Clear();
            TransMag.Clear();
            TransPhase.Clear();
        }

        public void GetUncertaintyDutValue(DUTType dutType, int frequencyIndex,
                                            int dutIndex, ref double dutValue,
                                            ref double magValue, ref double phaseValue)
        {
            if (frequencyIndex < 0 || frequencyIndex > NumFreqs)
            {
                ErrorHandler.HandleErrorString(ExceptionMessages.WrongFreqIndex);
                return;
            }

            if (dutIndex < 0 || dutIndex > NumDutValues)
            {
                ErrorHandler.HandleErrorString(ExceptionMessages.WrongDutIndex);
                return;
            }

            // The lists are flat and frequency-major. Example: with 41 DUT values, frequency index
            // 2 and DUT index 5 read entry 2 * 41 + 5 = 87. The lists must be filled in that order
            // and hold NumFreqs * NumDutValues entries.
            var listIndex = frequencyIndex * NumDutValues + dutIndex;

            switch (dutType)
            {
                case DUTType.ReflOnlyType:
                    dutValue = DutReflMag[listIndex];
                    magValue = ReflMag[listIndex];
                    phaseValue = ReflPhase[listIndex];
                    break;
                case DUTType.TransOnlyType:
                    dutValue = DutTransMag[listIndex];
                    magValue = TransMag[listIndex];
                    phaseValue = TransPhase[listIndex];
                    break;
                // Other DUT types leave the three ref values as they were.
                default:
                    break;
            }
        }
    }

    public class UncertaintyPlotData : AbstractPlotData
    {
        public PlotType PlotType { get; set; }

        public UncertaintyPlotData(Uncertainty uncertainty, DUTType DutType, bool isMag) :
            base(uncertainty) 
        { 
            // PlotType must be set before ParseData, which picks the data by it. Other DUT types
            // leave PlotType at its prior value.
            SetPlotType(DutType, isMag); 
            ParseData(uncertainty); 
        }

        private void SetPlotType(DUTType DutType, bool isMag)
        {
            switch (DutType)
            {
                case DUTType.ReflOnlyType:
                    if (isMag)
                        PlotType = PlotType.ReflMag;
                    else
                        PlotType = PlotType.ReflPhase;
                    break;
                case DUTType.TransOnlyType:
                    if (isMag)
                        PlotType = PlotType.TransMag;
                    else
                        PlotType = PlotType.TransPhase;
                    break;
                default:
                    break;
            };
        }

        private void ParseData(Uncertainty uncertainty)
        {
            ParsedData = new Dictionary<string, KeyValuePair<List<double>, List<double>>>();

            double tempTotalUncertainty = default;
            double tempDutValue = default;
            double tempMagValue = default;
            double tempPhaseValue = default;
            List<double> dutValues = new List<double>();

            for (var i = 0; i < uncertainty.NumFreqs; i++)
            {
                dutValues = new List<double>();
                var uncertaintyValues = new List<double>();

                for (var j = 0; j < uncertainty.NumDutValues; j++)
                {
                    tempDutValue = SParams.ConvertLinearToDB(tempDutValue);

                    switch (PlotType)
                    {
                        case PlotType.ReflMag:
                            uncertainty.GetUncertaintyDutValue(DUTType.ReflOnlyType, i, j,
                                                                ref tempDutValue,
                                                                ref tempMagValue,
                                                                ref tempPhaseValue);
                            // The magnitude result is the gap in dB between the uncertainty
                            // magnitude and the DUT magnitude. Example: 1.1 against 1.0 gives
                            // about 0.83 dB.
                            tempTotalUncertainty = SParams.ConvertLinearToDB(tempMagValue) -
                                SParams.ConvertLinearToDB(tempDutValue);
                            break;
                            
                        case PlotType.ReflPhase:
                            uncertainty.GetUncertaintyDutValue(DUTType.ReflOnlyType, i, j,
                                                                ref tempDutValue,
                                                                ref tempMagValue,
                                                                ref tempPhaseValue);
                            // Phase results are taken as stored, with no dB conversion.
                            tempTotalUncertainty = tempPhaseValue;
                            break;
                            
                        case PlotType.TransMag:
                            uncertainty.GetUncertaintyDutValue(DUTType.TransOnlyType, i, j,
                                                                ref tempDutValue,
                                                                ref tempMagValue,
                                                                ref tempPhaseValue);
                            tempTotalUncertainty = SParams.ConvertLinearToDB(tempMagValue) -
                                SParams.ConvertLinearToDB(tempDutValue);
                            break;
                            
                        case PlotType.TransPhase:
                            uncertainty.GetUncertaintyDutValue(DUTType.TransOnlyType, i, j,
                                                                ref tempDutValue,
                                                                ref tempMagValue,
                                                                ref tempPhaseValue);
                            tempTotalUncertainty = tempPhaseValue;
                            break;
                    }

                    tempDutValue = SParams.ConvertLinearToDB(tempDutValue);
                    dutValues.Add(tempDutValue);
                    uncertaintyValues.Add(tempTotalUncertainty);
                }

                // GetFrequencies must hold at least NumFreqs entries.
                var currentFreq = uncertainty.GetFrequencies()[i];

                // Dictionary.Add throws if two frequencies map to the same label.
                ParsedData.Add(HelperMethods.GetSubsetLabel(currentFreq),
                    new KeyValuePair<List<double>, List<double>>(dutValues,
                    uncertaintyValues));
            }
        }
    }
}
