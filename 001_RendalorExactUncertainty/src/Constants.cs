namespace Rendalor.ExactUncertainty
{
    // --------------------------------------------------------------------------------
    // <summary>
    //     Defines the Constants class
    // </summary>
    // --------------------------------------------------------------------------------
    using System.Collections.Generic;
    using System.Windows.Media;

    using OxyPlot;

    /// <summary>
    /// Defines the Constants class.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Defines OneGHz as 1,000,000,000.
        /// </summary>
        public const double OneGHz = 1e9;

        /// <summary>
        /// Defines FloatMin200 as -200.
        /// </summary>
        public const float FloatMin200 = -200f;

        /// <summary>
        /// Defines FloatNegativeOne as -1.
        /// </summary>
        public const float FloatNegativeOne = -1f;

        /// <summary>
        /// Defines FloatNegative10 as -10.
        /// </summary>
        public const float FloatNegative10 = -10f;

        /// <summary>
        /// Defines Default as 0.
        /// </summary>
        public const float Default = 0.0f;

        /// <summary>
        /// Defines IntZero as 0.
        /// </summary>
        public const int IntZero = 0;

        /// <summary>
        /// Defines FloatOne as 1.0.
        /// </summary>
        public const float FloatOne = 1.0f;

        /// <summary>
        /// Defines IntOne as 1.
        /// </summary>
        public const int IntOne = 1;

        /// <summary>
        /// Defines AcceptableDeviationValue as 0.01.
        /// </summary>
        public const double AcceptableDeviationValue = 0.01;

        /// <summary>
        /// Defines Float10 as 10.
        /// </summary>
        public const float Float10 = 10f;

        /// <summary>
        /// Defines Float20 as 20.
        /// </summary>
        public const float Float20 = 20f;

        /// <summary>
        /// Defines Float30 as 30.
        /// </summary>
        public const float Float30 = 30f;

        /// <summary>
        /// Defines DUTMin140 as -140.
        /// </summary>
        public const double DutMin140 = -140.0;

        /// <summary>
        /// Defines MaxNumConnectors as 2.
        /// </summary>
        public const int MaxNumConnectors = 2;

        /// <summary>
        /// Defines NumCoverageFactors as 12.
        /// </summary>
        public const int NumCoverageFactors = 12;

        /// <summary>
        /// Defines NumberOfSParams as 4.
        /// </summary>
        public const int NumberOfSParams = 4;

        /// <summary>
        /// Defines NumberOfSParams4Port as 16.
        /// </summary>
        public const int NumberOfSParams4Port = 16;

        /// <summary>
        /// Defines UncExtension as .unc.
        /// </summary>
        public const string UncExtension = ".unc";

        /// <summary>
        /// Defines MdlExtension as .mdl
        /// </summary>
        public const string MdlExtension = ".mdl";
        
        /// <summary>
        /// Defines CfgExtension as .cfg.
        /// </summary>
        public const string CfgExtension = ".cfg";

        /// <summary>
        /// Defines UncertaintyFile as "uncertainty.unc".
        /// </summary>
        public const string UncertaintyFile = "uncertainty.unc";

        /// <summary>
        /// Defines ModelFile as "model.mdl".
        /// </summary>
        public const string ModelFile = "model.mdl";

        /// <summary>
        /// Defines ConfigFile as "config.cfg".
        /// </summary>
        public const string ConfigFile = "config.cfg";

        /// <summary>
        /// Defines HelpSectionFile as "ExactUncertaintyHelp.chm".
        /// </summary>
        public const string HelpSectionFile = "ExactUncertaintyHelp.chm";

        /// <summary>
        /// Defines MaxNumUncertainties as 20.
        /// </summary>
        public const int MaxNumUncertainties = 20;

        /// <summary>
        /// Defines AbsoluteMinPortPower as 0.001.
        /// </summary>
        public const float AbsoluteMinPortPower = 0.001f;

        /// <summary>
        /// Defines SecondPower as 2.
        /// </summary>
        public const int SecondPower = 2;

        /// <summary>
        /// Defines Float180 as 180.
        /// </summary>
        public const float Float180 = 180f;

        /// <summary>
        /// Defines Pi as 3.141592653589793.
        /// </summary>
        public const double Pi = 3.141592653589793;

        /// <summary>
        /// Defines FirstUncertainty as 0.
        /// </summary>
        public const int FirstUncertainty = 0;

        /// <summary>
        /// Defines MaxAverageFactor as 512.
        /// </summary>
        public const int MaxAverageFactor = 512;

        /// <summary>
        /// Defines DefaultNumAvgs as 1.
        /// </summary>
        public const int DefaultNumAvgs = 1;

        /// <summary>
        /// Defines FactorOfTwo as 2.
        /// </summary>
        public const int FactorOfTwo = 2;

        /// <summary>
        /// Defines AcceptableIFBWDifference as 1.
        /// </summary>
        public const double AcceptableIFBWDifference = 1.0;

        /// <summary>
        /// Defines MaxNumFrequencies as 5000.
        /// </summary>
        public const int MaxNumFrequencies = 5000;

        /// <summary>
        /// Defines ReflectionDefaultNumValues 41.
        /// </summary>
        public const int ReflectionDefaultNumValues = 41;

        /// <summary>
        /// Defines ReflectionDefaultStartDb -40.
        /// </summary>
        public const double ReflectionDefaultStartDb = -40;

        /// <summary>
        /// Defines TransmissionDefaultNumValues to 91.
        /// </summary>
        public const int TransmissionDefaultNumValues = 91;

        /// <summary>
        /// Defines TransmissionDefaultStartDb to -80.
        /// </summary>
        public const double TransmissionDefaultStartDb = -80.0;

        /// <summary>
        /// Defines DUTMinimumValue as -1,000,000.
        /// </summary>
        public const double DutMinimumValue = -1e6;

        /// <summary>
        /// Defines DUTMaximumValue as 1,000,000.
        /// </summary>
        public const double DutMaximumValue = 1e6;

        /// <summary>
        /// Defines UncertaintyMinimumValue as -1,000,000.
        /// </summary>
        public const double UncertaintyMinimumValue = -1e6;

        /// <summary>
        /// Defines UncertaintyMaximumValue as 1,000,000.
        /// </summary>
        public const double UncertaintyMaximumValue = 1e6;

        /// <summary>
        /// Defines HalfScreenPercentage as 0.5.
        /// </summary>
        public const float HalfScreenPercentage = 0.5f;

        /// <summary>
        /// Defines IFBWMinDifference as 1,000,000,000,000
        /// </summary>
        public const double IFBWMinDifference = 1e12;

        /// <summary>
        /// Defines MaxNumOfPoints as 25,000.
        /// </summary>
        public const int MaxNumOfPoints = 25000;

        /// <summary>
        /// Defines WM_ENTERSIZEMOVE as 0x0231, the message a window gets when a move or resize starts.
        /// </summary>
        public const int WM_ENTERSIZEMOVE = 0x0231;

        /// <summary>
        /// Defines WM_EXITSIZEMOVE as 0x0232, the message a window gets when a move or resize ends.
        /// </summary>
        public const int WM_EXITSIZEMOVE = 0x0232;

        #region Plots

        // ReSharper disable MemberCanBePrivate.Global
        /// <summary>
        /// Defines the unit string for GHz.
        /// </summary>
        public const string GHzUnit = "GHz";

        /// <summary>
        /// Defines the unit string for dBm.
        /// </summary>
        public const string dBmUnit = "dBm";

        /// <summary>
        /// Line series fill code.
        /// </summary>
        public const string LineSeriesFill = "FF206458";

        /// <summary>
        /// Faded black color code.
        /// </summary>
        public const string FadedBlackColorCode = "#000000";

        /// <summary>
        /// Faded blue color code.
        /// </summary>
        public const string FadedBlueColorCode = "#010080";

        /// <summary>
        /// Faded green color code.
        /// </summary>
        public const string FadedGreenColorCode = "#017f01";

        /// <summary>
        /// Faded turquoise color code.
        /// </summary>
        public const string FadedTurquoiseColorCode = "#00837e";

        /// <summary>
        /// Faded red color code.
        /// </summary>
        public const string FadedRedColorCode = "#800000";

        /// <summary>
        /// Faded purple/pink color code.
        /// </summary>
        public const string FadedPinkColorCode = "#800080";

        /// <summary>
        /// Faded yellow color code.
        /// </summary>
        public const string FadedYellowColorCode = "#7f7f06";

        /// <summary>
        /// Faded gray color code.
        /// </summary>
        public const string FadedGrayColorCode = "#818181";

        /// <summary>
        /// White color code.
        /// </summary>
        public const string WhiteColorCode = "#fefefe";

        /// <summary>
        /// Blue color code.
        /// </summary>
        public const string BlueColorCode = "#0000fe";

        /// <summary>
        /// Green color code.
        /// </summary>
        public const string GreenColorCode = "#01fe03";

        /// <summary>
        /// Turquoise color code.
        /// </summary>
        public const string TurquoiseColorCode = "#01ffff";

        /// <summary>
        /// Red color code.
        /// </summary>
        public const string RedColorCode = "#fb0104";

        /// <summary>
        /// Purple/pink color code.
        /// </summary>
        public const string PinkColorCode = "#ff00fe";

        /// <summary>
        /// Yellow color code.
        /// </summary>
        public const string YellowColorCode = "#fdff01";

        /// <summary>
        /// Gray color code.
        /// </summary>
        public const string GrayColorCode = "#c0c0c0";

        /// <summary>
        /// No font color.
        /// </summary>
        public const string NoFontColor = "Transparent";

        /// <summary>
        /// Gray color code.       
        /// </summary>
        public const string DarkGrayBackgroundCode = "#383434";

        /// <summary>
        /// Light gray color code.       
        /// </summary>
        public const string LighGrayBackgroundCode = "#666060";

        public const int PlotLabelFontSize = 12;

        /// <summary>
        /// Defines MaximumNumOfCharactersAllowed as 9.
        /// </summary>
        public const int MaximumNumOfCharactersAllowed = 9;

        /// <summary>
        /// Defines IndentFunctionPadding as 5.
        /// </summary>
        public const int IndentFunctionPadding = 5;
        // ReSharper restore MemberCanBePrivate.Global

        // Faded theme color brushes
        /// <summary>
        /// Gray color brush.
        /// </summary>
        public static OxyColor colorGray = OxyColor.Parse("#383434");

        /// <summary>
        /// Gray color 2 brush.
        /// </summary>
        public static OxyColor colorLightGray = OxyColor.Parse("#666060");

        /// <summary>
        /// White color brush.
        /// </summary>
        public static OxyColor colorWhite = OxyColor.Parse("#FFFFFF");

        /// <summary>
        /// Black color brush.
        /// </summary>
        public static OxyColor colorBlack = OxyColor.Parse("#000000");

        /// <summary>
        /// List of 5 colors used in plots.
        /// </summary>
        public static List<OxyColor> Colors = new List<OxyColor>
            {
                OxyColor.Parse("#206458"),
                OxyColor.Parse("#96B0"),
                OxyColor.Parse("#203988"),
                OxyColor.Parse("#87C87C"),
                OxyColor.Parse("#986A70")
            };
        #endregion
        #region Dictionaries

        /// <summary>
        /// Dictionary associating the dut type enum to it's string representation.
        /// </summary>
        public static Dictionary<EnumsHelper.DUTType, string> DUTTypesDictionary =
            new Dictionary<EnumsHelper.DUTType, string>
            {
                { EnumsHelper.DUTType.ReflOnlyType, "Reflection Only" },
                { EnumsHelper.DUTType.TransOnlyType, "Transmission Only" },
                { EnumsHelper.DUTType.UserDefinedType, "User Defined" }
            };

        /// <summary>
        /// Dictionary associating the dut string to it's enum type representation.
        /// </summary>
        public static Dictionary<string, EnumsHelper.DUTType> DUTStringToEnumDictionary =
            new Dictionary<string, EnumsHelper.DUTType>
                {
                    { "Reflection Only", EnumsHelper.DUTType.ReflOnlyType },
                    { "Transmission Only", EnumsHelper.DUTType.TransOnlyType },
                    { "User Defined", EnumsHelper.DUTType.UserDefinedType }
                };

        /// <summary>
        /// Dictionary associating the exception message enum to it's string representation.
        /// </summary>
        public static Dictionary<EnumsHelper.ExceptionMessages, string> ExceptionMessages =
            new Dictionary<EnumsHelper.ExceptionMessages, string>
            {
                { EnumsHelper.ExceptionMessages.WrongInputParams, "Wrong input parameters." },
                { EnumsHelper.ExceptionMessages.WrongNumFreq, "Number of frequencies entered needs to be greater than 0." },
                { EnumsHelper.ExceptionMessages.EmptySettingsList, "List of settings is empty." },
                { EnumsHelper.ExceptionMessages.EmptyValuesList, "List of values is empty." },
                { EnumsHelper.ExceptionMessages.WrongMaxFreq, "Maximum frequency expected is 0." },
                { EnumsHelper.ExceptionMessages.WrongMinFreq, "Minimum frequency expected is 0." },
                { EnumsHelper.ExceptionMessages.FreqUpperBound, "Frequency should be lower than first value from frequency list." },
                { EnumsHelper.ExceptionMessages.FreqLowerBound, "Frequency should be greater than last value from frequency list." },
                { EnumsHelper.ExceptionMessages.WrongCableLength, "Cable length needs to be greater than 0." },
                { EnumsHelper.ExceptionMessages.WrongTemperature, "Temperature needs to be greater than 0." },
                { EnumsHelper.ExceptionMessages.DielError, "Dielectric not found." },
                { EnumsHelper.ExceptionMessages.ConnError, "Connector not found." },
                { EnumsHelper.ExceptionMessages.EmptyConnectorName, "Connector name is empty." },
                { EnumsHelper.ExceptionMessages.DutReflError, "Dut index needs to be greater than 0 and less than number of reflection." },
                { EnumsHelper.ExceptionMessages.DutTransError, "Dut index needs to be greater than 0 and less than number of transmission." },
                { EnumsHelper.ExceptionMessages.EmptyVNAModel, "VNA name is empty." },
                { EnumsHelper.ExceptionMessages.VNAError, "VNA not found." },
                { EnumsHelper.ExceptionMessages.EmptyCalibrationName, "Calibration name is empty." },
                { EnumsHelper.ExceptionMessages.CalibrationError, "Calibration not found." },
                { EnumsHelper.ExceptionMessages.SettingUpperBound, "Setting should be lower than first value from settings list."},
                { EnumsHelper.ExceptionMessages.SettingLowerBound, "Setting should be greater than last value from settings list."},
                { EnumsHelper.ExceptionMessages.IncorrectInput, "Incorrect input provided." },
                { EnumsHelper.ExceptionMessages.WrongNumberOfSParams, "Number of S Parameters should be 4."},
                { EnumsHelper.ExceptionMessages.WrongNumberOfCvgFact, "Number of coverage factors should be 12."},
                { EnumsHelper.ExceptionMessages.InvalidFileExtension, "Invalid file extension." },
                { EnumsHelper.ExceptionMessages.MinPortPower, "Port Power should be greater than minimum allowable power value."},
                { EnumsHelper.ExceptionMessages.MaxPortPower, "Port power should be less than maximum allowable power value."},
                { EnumsHelper.ExceptionMessages.EmptyDielectricName, "Dielectric name is empty." },
                { EnumsHelper.ExceptionMessages.WrongFreqIndex, "Wrong frequency index given."},
                { EnumsHelper.ExceptionMessages.WrongDutIndex, "Wrong DUT index given."},
                { EnumsHelper.ExceptionMessages.AvgFactMin, "Averaging factor needs to be greater than 0."},
                { EnumsHelper.ExceptionMessages.NrcAvgFactMin, "NRC averaging factor needs to be greater than 0."},
                { EnumsHelper.ExceptionMessages.IfbwMin, "IFBW needs to be greater than 0."},
                { EnumsHelper.ExceptionMessages.NrcIfbwMin, "NRC IFBW needs to be greater than 0."},
                { EnumsHelper.ExceptionMessages.WrongParamType, "Wrong parameter type."},
                { EnumsHelper.ExceptionMessages.WriteUncertaintyError, "Failed to write uncertainty data."},
                { EnumsHelper.ExceptionMessages.SavePlotsError, "Nothing to save. First, compute the configuration or the model."},
                { EnumsHelper.ExceptionMessages.DuplicateFrequency, "Frequency already exists."},
                { EnumsHelper.ExceptionMessages.PowerLowerBound, "Failed to interpolate power values: abscissa out of range."},
                { EnumsHelper.ExceptionMessages.NoOutput, "Nothing to output. First, compute the configuration or the model."},
                { EnumsHelper.ExceptionMessages.EmptyFields, "Fields cannot be empty."},
                { EnumsHelper.ExceptionMessages.WrongNumDut, "Number of points needs to be greater than 1."},
                { EnumsHelper.ExceptionMessages.InvalidNumber, "Please enter a valid number."},
                { EnumsHelper.ExceptionMessages.NoUncertaintyFile, "Could not find uncertainy file. Please reinstall the application."},
                { EnumsHelper.ExceptionMessages.NoConfigFile, "Could not find configuration file. Please reinstall the application."},
                { EnumsHelper.ExceptionMessages.NoModelFile, "Could not find model file. Please reinstall the application."},
                { EnumsHelper.ExceptionMessages.NoFreqs, "One of the plots has no frequencies, skipping exporting it."},
                { EnumsHelper.ExceptionMessages.PortMismatch, "Port mismatch! Please activate 4 port mode on both Model and Configuration panels."},
                { EnumsHelper.ExceptionMessages.UnknownError, "Unknown error." }
            };

        /// <summary>
        /// Dictionary associating plot style strings to their enum representation.
        /// </summary>
        public static Dictionary<string, EnumsHelper.PlotStyle> PlotStyleDictionary = 
            new Dictionary<string, EnumsHelper.PlotStyle>
                {
                    { "Area", EnumsHelper.PlotStyle.Area },
                    { "Line", EnumsHelper.PlotStyle.Line },
                    { "Points", EnumsHelper.PlotStyle.Points },
                    { "Points+Line", EnumsHelper.PlotStyle.PointsLine }
                };

        /// <summary>
        /// List of default point geometries.
        /// </summary>
        public static List<MarkerType> PointGeometries = new List<MarkerType>
            {
                MarkerType.Circle,
                MarkerType.Cross,
                MarkerType.Diamond,
                MarkerType.Square,
                MarkerType.Triangle
            };

        /// <summary>
        /// Dictionary associating color codes to their actual color brush.
        /// </summary>
        public static Dictionary<string, SolidColorBrush> ColorCodeToRgba = new Dictionary<string, SolidColorBrush>
            {
                // Faded theme color brushes
                {FadedBlackColorCode, new SolidColorBrush(Color.FromRgb(0, 0, 0))},
                {FadedBlueColorCode, new SolidColorBrush(Color.FromRgb(1, 0, 128))},
                {FadedGreenColorCode, new SolidColorBrush(Color.FromRgb(1, 127, 1))},
                {FadedTurquoiseColorCode, new SolidColorBrush(Color.FromRgb(0, 131, 126))},
                {FadedRedColorCode, new SolidColorBrush(Color.FromRgb(128, 0, 0))},
                {FadedPinkColorCode, new SolidColorBrush(Color.FromRgb(128, 0, 128))},
                {FadedYellowColorCode, new SolidColorBrush(Color.FromRgb(127, 127, 6))},
                {FadedGrayColorCode, new SolidColorBrush(Color.FromRgb(129, 129, 129))},

                // Normal theme color brushes
                {WhiteColorCode, new SolidColorBrush(Color.FromRgb(254, 254, 254))},
                {BlueColorCode, new SolidColorBrush(Color.FromRgb(0, 0, 254))},
                {GreenColorCode, new SolidColorBrush(Color.FromRgb(1, 254, 3))},
                {TurquoiseColorCode, new SolidColorBrush(Color.FromRgb(1, 255, 255))},
                {RedColorCode, new SolidColorBrush(Color.FromRgb(251, 1, 4))},
                {PinkColorCode, new SolidColorBrush(Color.FromRgb(255, 0, 254))},
                {YellowColorCode, new SolidColorBrush(Color.FromRgb(253, 255, 1))},
                {GrayColorCode, new SolidColorBrush(Color.FromRgb(192, 192, 192))},

                // Graph background color brushes                
                {DarkGrayBackgroundCode, new SolidColorBrush(Color.FromRgb(56, 52, 52))},
                {LighGrayBackgroundCode, new SolidColorBrush(Color.FromRgb(102, 96, 96))},

                // No font brush
                {NoFontColor, new SolidColorBrush(Brushes.Transparent.Color)}
            };

        /// <summary>
        /// Dictionary associating display name to model settings windows name.
        /// </summary>
        public static Dictionary<string, EnumsHelper.ModelSettingsTabNames> ModelSettingsTabsDictionary = 
            new Dictionary<string, EnumsHelper.ModelSettingsTabNames>
                {
                    { "SourceUncertaintyTab", EnumsHelper.ModelSettingsTabNames.TestSetSourceUncertainty },
                    { "ReceiverUncertaintyTab", EnumsHelper.ModelSettingsTabNames.TestSetReceiverUncertainty },
                    { "ReceiverNoiseTab", EnumsHelper.ModelSettingsTabNames.TestSetReceiverNoise },
                    { "LoadMatchTab", EnumsHelper.ModelSettingsTabNames.CalibrationLoadMatch },
                    { "AuxiliaryLoadMatchTab", EnumsHelper.ModelSettingsTabNames.CalibrationAuxiliaryLoadMatch },
                    { "TransTrackTab", EnumsHelper.ModelSettingsTabNames.CalibrationTransmissionTracking },
                    { "CrosstalkTab", EnumsHelper.ModelSettingsTabNames.CalibrationCrosstalk },
                    { "DirectivityTab", EnumsHelper.ModelSettingsTabNames.CalibrationDirectivity },
                    { "SrcMatchTab", EnumsHelper.ModelSettingsTabNames.CalibrationSourceMatch },
                    { "ReflTrackingTab", EnumsHelper.ModelSettingsTabNames.CalibrationReflectionTracking },
                    { "MagnitudeDriftTab", EnumsHelper.ModelSettingsTabNames.CableDriftMagnitude },
                    { "PhaseDriftTab", EnumsHelper.ModelSettingsTabNames.CableDriftPhase },
                    { "ReflectionConnTab", EnumsHelper.ModelSettingsTabNames.ConnectorReflection },
                    { "TransmissionConnTab", EnumsHelper.ModelSettingsTabNames.ConnectorTransmission }
                };

        /// <summary>
        /// Dictionary associating export file type enum to it's extension.
        /// </summary>
        public static Dictionary<EnumsHelper.ExportFileType, string> FileExportExtensionDictionary = 
            new Dictionary<EnumsHelper.ExportFileType, string>
            {
                {EnumsHelper.ExportFileType.Text, "dat"},
                {EnumsHelper.ExportFileType.Bitmap, "bmp"},
            };

        /// <summary>
        /// Dictionary associating help section enum to it's chm string
        /// </summary>

        public static Dictionary<EnumsHelper.HelpSection, string> HelpSectionsDictionary= 
            new Dictionary<EnumsHelper.HelpSection, string>
            {
                { EnumsHelper.HelpSection.Contents, "html\\contents.htm" },
                { EnumsHelper.HelpSection.DefModel, "html\\def_model.htm" },
                { EnumsHelper.HelpSection.DefVNAModel, "html\\def_vna_model.htm"},
                { EnumsHelper.HelpSection.DefConfig, "html\\def_config.htm" },
                { EnumsHelper.HelpSection.DefCableModel, "html\\def_cable_model.htm" },
                { EnumsHelper.HelpSection.DialogsCalModel, "html\\dialogs_cal_model.htm"},
                { EnumsHelper.HelpSection.DefConnModel, "html\\def_conn_model.htm" },
                { EnumsHelper.HelpSection.DefDutModel, "html\\def_dut_model.htm" },
                { EnumsHelper.HelpSection.DialogsVNAConfig, "html\\dialogs_vna_config.htm"},
                { EnumsHelper.HelpSection.DialogsCableModel, "html\\dialogs_cable_model.htm" },
                { EnumsHelper.HelpSection.DialogsCalConfig, "html\\dialogs_cal_config.htm"},
                { EnumsHelper.HelpSection.DialogsConnModel, "html\\dialogs_conn_model.htm" },
                { EnumsHelper.HelpSection.DefUncFile, "html\\def_unc_file.htm" },
                { EnumsHelper.HelpSection.Math, "html\\math.htm" },
                { EnumsHelper.HelpSection.DefCfgFile, "html\\def_cfg_file.htm"},
                { EnumsHelper.HelpSection.DefMdlFile, "html\\def_mdl_file.htm" },
                { EnumsHelper.HelpSection.MenusFile, "html\\menus_file.htm" },
                { EnumsHelper.HelpSection.MenusWindows, "html\\menus_windows.htm"},
                { EnumsHelper.HelpSection.MenusHelp, "html\\menus_help.htm" },
                { EnumsHelper.HelpSection.DialogsFreqConfig, "html\\dialogs_freq_config.htm" },
                { EnumsHelper.HelpSection.DialogsCableConfig, "html\\dialogs_cable_config.htm"},
                { EnumsHelper.HelpSection.DialogsAbout, "html\\dialogs_about.htm" },
                { EnumsHelper.HelpSection.DialogsDUTModel, "html\\dialogs_dut_model.htm" },
                { EnumsHelper.HelpSection.DefCalModel, "html\\def_cal_model.htm"},
                { EnumsHelper.HelpSection.Plots, "html\\plots.htm" },
                { EnumsHelper.HelpSection.DialogsModel, "html\\dialogs_model.htm"},
                { EnumsHelper.HelpSection.DialogsFreqPowerModel, "html\\dialogs_freq_power_model.htm" },
                { EnumsHelper.HelpSection.Introduction, "html\\introduction.htm" },
                { EnumsHelper.HelpSection.DialogsConfig, "html\\dialogs_config.htm"},
                { EnumsHelper.HelpSection.DialogsVNAModel, "html\\dialogs_vna_model.htm" },
                { EnumsHelper.HelpSection.DialogsDUTConfig, "html\\dialogs_dut_config.htm" }
            };
        #endregion
        #region Lists

        /// <summary>
        /// List of S-param enums.
        /// </summary>
        public static List<EnumsHelper.SParams> SParamsList = new List<EnumsHelper.SParams>
            {
                EnumsHelper.SParams.S11,
                EnumsHelper.SParams.S12,
                EnumsHelper.SParams.S21,
                EnumsHelper.SParams.S22,
                EnumsHelper.SParams.S13,
                EnumsHelper.SParams.S14,
                EnumsHelper.SParams.S23,
                EnumsHelper.SParams.S24,
                EnumsHelper.SParams.S31,
                EnumsHelper.SParams.S32,
                EnumsHelper.SParams.S33,
                EnumsHelper.SParams.S34,
                EnumsHelper.SParams.S41,
                EnumsHelper.SParams.S42,
                EnumsHelper.SParams.S43,
                EnumsHelper.SParams.S44
            };
        #endregion
    }
}
