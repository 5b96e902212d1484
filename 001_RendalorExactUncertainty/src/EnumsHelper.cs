namespace Rendalor.ExactUncertainty
{
    // --------------------------------------------------------------------------------
    // <summary>
    //     Enums helper class
    // </summary>
    // --------------------------------------------------------------------------------
    using System;

    /// <summary>
    /// Defines the enums helper class.
    /// </summary>
    public class EnumsHelper
    {


        #region File Manipulation enums

        /// <summary>
        /// Defines the unit of measurement enum for the smith chart
        /// </summary>
        public enum UnitOfMeasurement
        {
            None,
            GHz,
            dB,
            dBm,
            degrees
        }

        /// <summary>
        /// Defines the file type enum.
        /// </summary>

        public enum FileType
        {
            Configuration,
            Model,
            Uncertainty,
            Export,
            Bitmap,
            Output
        }

        /// <summary>
        /// The cable parameters enum.
        /// </summary>

        public enum CableParams : short
        {
            // Deltas enums
            MagnitudeDrift,
            PhaseDrift
        }

        /// <summary>
        /// The connection parameter enum.
        /// </summary>

        public enum ConnectionParamType : short
        {
            RCNTM,
            RCNRM
        }

        /// <summary>
        /// The user's formatting options enums.
        /// </summary>
        public enum Precision
        {
            /// <summary>
            /// Members are numbered from zero, so each value equals the digit count it names;
            /// (int)Precision.Three is 3.
            /// </summary>
            Zero,
            One,
            Two,
            Three,
            Four,
            Five,
            Six
        }

        /// <summary>
        /// The grid lines enum.
        /// </summary>
        public enum GridLines
        {
            None,
            Both,
            X,
            Y
        }

        /// <summary>
        /// The font options enums.
        /// </summary>
        public enum FontColors
        {
            DeskForeground,
            DeskBackground,
            ShadowColor,
            GraphForeground,
            GraphBackground
        }

        /// <summary>
        /// The font size level enums.
        /// </summary>
        public enum FontSize
        {
            None,
            Large,
            Medium,
            Small
        }

        /// <summary>
        /// The font size field enums.
        /// </summary>
        public enum FontSizeFieldName
        {
            AxisX,
            AxisY,
            Title,
            Subtitle
        }

        /// <summary>
        /// The font style label enums.
        /// </summary>
        public enum FontStyleLabels
        {
            MainTitleBold,
            MainTitleItalic,
            SubtitleBold,
            SubtitleItalic,
            OthersBold,
            OthersItalic
        }

        /// <summary>
        /// Sort type enum.
        /// </summary>
        public enum NumericSortType
        {
            NumericOnly,
            SettingValue,
            FrequencyValue
        }

        /// <summary>
        /// The model settings errors enum.
        /// </summary>
        public enum ModelSettingsErrors
        {
            // Calibration Settings
            CalibrationCdr,
            /// <summary>
            /// Together with CalibrationCdr above, these seven members follow the CalibrationParams
            /// order. Each therefore shares its underlying number with its CalibrationParams
            /// counterpart, and CalibrationCdr and CDR are both 0.
            /// </summary>
            CalibrationCsm,
            CalibrationCrt,
            CalibrationCxt,
            CalibrationClm,
            CalibrationClm2,
            CalibrationCtt,

            // VNA Settings
            VNAFrequencySettings,

            // Cable Settings
            FirstCableMagnitudeDrift,
            /// <summary>
            /// The cable and connector groups follow the member order of CableParams and
            /// ConnectionParamType, but their numbers are offset by the members before them.
            /// FirstCableMagnitudeDrift is 8, while CableParams.MagnitudeDrift is 0.
            /// </summary>
            FirstCablePhaseDrift,
            SecondCableMagnitudeDrift,
            SecondCablePhaseDrift,

            // Connector Settings
            FirstConnectorRcntm,
            FirstConnectorRcnrm,
            SecondConnectorRcntm,
            SecondConnectorRcnrm
        }

        /// <summary>
        /// The calibration parameters enums.
        /// </summary>
        public enum CalibrationParams : short
        {
            CDR,
            CSM,
            CRT,
            CXT,
            CLM,
            CLM2,
            CTT
        }

        /// <summary>
        /// The VNA parameters enums.
        /// </summary>
        public enum VNAParams : short
        {
            SSR,
            SRC,
            NRC
        }

        /// <summary>
        /// Model Settings tab names.
        /// </summary>
        public enum ModelSettingsTabNames
        {
            /// <summary>
            /// None is 0 and is the default of an unset field.
            /// Constants.ModelSettingsTabsDictionary maps tab names only to the other members.
            /// </summary>
            None,
            TestSetSourceUncertainty,
            TestSetReceiverUncertainty,
            TestSetReceiverNoise,
            CalibrationLoadMatch,
            CalibrationTransmissionTracking,
            CalibrationCrosstalk,
            CalibrationDirectivity,
            CalibrationSourceMatch,
            CalibrationReflectionTracking,
            CableDriftMagnitude,
            CableDriftPhase,
            ConnectorReflection,
            ConnectorTransmission,
            CalibrationAuxiliaryLoadMatch
        }

        /// <summary>
        /// DUT type.
        /// </summary>
        public enum DUTType : short
        {
            /// <summary>
            /// NoType is 0, the default of an unset field, and has no entry in DUTTypesDictionary
            /// or DUTStringToEnumDictionary. Those two map the next three members in both
            /// directions and must stay inverse to each other.
            /// </summary>
            NoType,
            ReflOnlyType,
            TransOnlyType,
            UserDefinedType,
            OneToOneMismatch,
            LoadMismatch
        }

        /// <summary>
        /// Defines the DUT plot type.
        /// </summary>
        public enum PlotType : short
        {
            None,
            ReflMag,
            ReflPhase,
            TransMag,
            TransPhase,
            UserFreqReflMag,
            UserFreqReflPhase,
            UserFreqTransMag,
            UserFreqTransPhase
        }

        /// <summary>
        /// Plot styles.
        /// </summary>
        public enum PlotStyle
        {
            /// <summary>
            /// Each member has a display string in Constants.PlotStyleDictionary, so a new style
            /// needs an entry there to be found by its string.
            /// </summary>
            Area,
            Line,
            Points,
            PointsLine
        }

        /// <summary>
        /// S-params.
        /// </summary>
        public enum SParams
        {
            /// <summary>
            /// The first four members are the two-port set (Constants.NumberOfSParams = 4), and all
            /// sixteen make up Constants.NumberOfSParams4Port. Constants.SParamsList lists them in
            /// this same order.
            /// </summary>
            S11,
            S12,
            S21,
            S22,
            S13,
            S14,
            S23,
            S24,
            S31,
            S32,
            S33,
            S34,
            S41,
            S42,
            S43,
            S44
        }

        /// <summary>
        /// The uncertainty type enum.
        /// </summary>
        public enum UncertaintyType : short
        {
            None,
            Reflection,
            Transmission,
            Mask,
            ReflectionTransmission
        }

        /// <summary>
        /// Export file type.
        /// </summary>
        public enum ExportFileType
        {
            /// <summary>
            /// Metafile has no entry in Constants.FileExportExtensionDictionary, so reading its
            /// extension through that indexer throws KeyNotFoundException.
            /// </summary>
            Metafile,
            Bitmap,
            Text
        }

        /// <summary>
        /// View style of the plots.
        /// </summary>
        public enum ViewStyle
        {
            None,
            Color,
            Monochrome
        }

        /// <summary>
        /// The exception messages enum.
        /// </summary>
        public enum ExceptionMessages
        {
            /// <summary>
            /// Texts are read through Constants.ExceptionMessages, whose indexer throws
            /// KeyNotFoundException for a member with no entry. A member meant to be shown needs a
            /// matching text there.
            /// </summary>
            WrongInputParams,
            WrongNumFreq,
            EmptySettingsList,
            EmptyValuesList,
            WrongMaxFreq,
            WrongMinFreq,
            FreqUpperBound,
            FreqLowerBound,
            WrongCableLength,
            WrongTemperature,
            PowerUpperBound,
            /// <summary>
            /// PowerSettings smooth fit returns this when the power lies above the last setting.
            /// </summary>
            PowerLowerBound,
            DielError,
            ConnError,
            EmptyConnectorName,
            DutReflError,
            DutTransError,
            EmptyVNAModel,
            VNAError,
            EmptyCalibrationName,
            CalibrationError,
            SettingUpperBound,
            SettingLowerBound,
            IncorrectInput,
            WrongNumberOfSParams,
            WrongNumberOfCvgFact,
            InvalidFileExtension,
            MinPortPower,
            MaxPortPower,
            EmptyDielectricName,
            WrongFreqIndex,
            WrongDutIndex,
            AvgFactMin,
            NrcAvgFactMin,
            IfbwMin,
            NrcIfbwMin,
            WrongParamType,
            WriteUncertaintyError,
            SavePlotsError,
            DuplicateFrequency,
            NoOutput,
            EmptyFields,
            WrongNumDut,
            InvalidNumber,
            NoUncertaintyFile,
            NoConfigFile,
            NoModelFile,
            NoFreqs,
            PortMismatch,
            UnknownError
        }

        /// <summary>
        /// Model window sub-tabs
        /// </summary>
        public enum ModelWindow
        {
            Testset,
            Calibration,
            FirstCableDrift,
            SecondCableDrift,
            FirstConnectorRepeatability,
            SecondConnectorRepeatability
        }

        /// <summary>
        /// Help page.
        /// </summary>
        public enum HelpSection
        {
            /// <summary>
            /// Each member has a page path in Constants.HelpSectionsDictionary, so a new section
            /// needs one there too.
            /// </summary>
            Contents,
            DefModel,
            DefVNAModel,
            DefConfig,
            DefCableModel,
            DialogsCalModel,
            DefConnModel,
            DefDutModel,
            DialogsVNAConfig,
            DialogsCableModel,
            DialogsCalConfig,
            DialogsConnModel,
            DefUncFile,
            Math,
            DefCfgFile,
            DefMdlFile,
            MenusFile,
            MenusWindows,
            MenusHelp,
            DialogsFreqConfig,
            DialogsCableConfig,
            DialogsAbout,
            DialogsDUTModel,
            DefCalModel,
            Plots,
            DialogsModel,
            DialogsFreqPowerModel,
            Introduction,
            DialogsConfig,
            DialogsVNAModel,
            DialogsDUTConfig
        }

        public enum InterpolationType:short
        {
            /// <summary>
            /// None is 0, the default of an unset field. PowerSettings.ModelSettingsInterpolation
            /// treats it as success and leaves the value unchanged.
            /// </summary>
            None,
            Linear,
            Step,
            SmoothFit
        }

        #endregion
    }
}
