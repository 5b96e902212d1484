/*
 * Maps driver settings to instrument command text. Each member of the setting enums carries a
 * Command attribute holding that text in SCPI long form. By the well-known SCPI convention, the
 * uppercase letters of that text form the accepted short form. The four status enums at the end
 * are different: they carry no attribute and hold bare bit weights from the instrument's status
 * registers. Models holds the model-name strings used in the Rendalor.MG362X1A namespace.
 */
namespace Rendalor.MG362X1A
{
    using System;
    using ZennoVex.Nimbus;

    /// <summary>
    /// The attribute names only MG36221A, although three model strings are defined below.
    /// </summary>
    [InstrumentModels(Models.MG36221A)]
    internal static class Models
    {
        internal const string Any = "";
        internal const string MG36221A = "MG36221A";
        internal const string MG36241A = "MG36241A";
        internal const string MG36271A = "MG36271A";
    }

    /// <summary>
    /// Determines in which method the sweep is generated and discrete steps.
    /// </summary>
    public enum SweepGeneration
    {
        [Command("ANALog")]
        Analog = 0,
        [Command("STEPped")]
        Stepped = 1,
    };

    /// <summary>
    /// These members have no explicit values, so they number from 0 in declaration order. Inserting
    /// or reordering members changes the integers they carry.
    /// </summary>
    public enum PMMode
    {
        [Command("MINimum")]
        Narrow,
        [Command("MAXimum")]
        Wide
    }

    public enum ModulationSource
    {
        [Command("INTernal")]
        Internal,
        [Command("EXTernal")]
        External
    }

    /// <summary>
    /// SQUare, for example, may also be sent in its short form SQU under the SCPI long/short
    /// convention.
    /// </summary>
    public enum InternalWaveform
    {
        [Command("SINE")]
        Sine,
        [Command("GAUSsian")]
        Guassian,
        [Command("RDOWn")]
        NegativeRamp,
        [Command("RUP")]
        PositiveRamp,
        [Command("SQUare")]
        Square,
        [Command("TRIangle")]
        Triangle,
        [Command("UNIForm")]
        UniformNoise
    }

    /// <summary>
    /// Values follow declaration order, not list number: Fixed is 0, Sweep is 1, List1 is 2 and
    /// List10 is 11.
    /// </summary>
    public enum PowerMode
    {
        /// <summary>
        /// AdditionalResponses ties the further text CW to Fixed, in addition to FIXed.
        /// </summary>
        [Command("FIXed", AdditionalResponses = "CW")]
        Fixed,
        [Command("SWEep2")]
        Sweep,
        [Command("LIST1")]
        List1,
        [Command("LIST2")]
        List2,
        [Command("LIST3")]
        List3,
        [Command("LIST4")]
        List4,
        [Command("LIST5")]
        List5,
        [Command("LIST6")]
        List6,
        [Command("LIST7")]
        List7,
        [Command("LIST8")]
        List8,
        [Command("LIST9")]
        List9,
        [Command("LIST10")]
        List10
    };

    public enum PowerLevelPreset
    {
        [Command("L0")]
        L0 = 0,
        [Command("L1")]
        L1 = 1,
        [Command("L2")]
        L2 = 2,
        [Command("L3")]
        L3 = 3,
        [Command("L4")]
        L4 = 4,
        [Command("L5")]
        L5 = 5,
        [Command("L6")]
        L6 = 6,
        [Command("L7")]
        L7 = 7,
        [Command("L8")]
        L8 = 8,
        [Command("L9")]
        L9 = 9,
    };

    /// <summary>
    /// Each member pairs two presets from PowerLevelPreset, and the last pairs L9 with L0.
    /// </summary>
    public enum PowerSweepRange
    {
        [Command("L1L2")]
        L1_L2 = 0,
        [Command("L3L4")]
        L3_L4 = 1,
        [Command("L5L6")]
        L5_L6 = 2,
        [Command("L7L8")]
        L7_L8 = 3,
        [Command("L9L0")]
        L9_L0 = 4,
    };

    public enum SweepDirection
    {
        [Command("UP")]
        Up = 0,
        [Command("DOWN")]
        Down = 1,
    };

    public enum SweepSpacing
    {
        [Command("LINear")]
        Linear = 0,
        [Command("LOGarithmic")]
        Logarithmic = 1,
    };

    public enum PulsePolarity
    {
        [Command("NORMal")]
        Normal = 0,
        [Command("INVerted")]
        Inverted = 1
    }

    public enum TriggerMode
    {
        [Command("FREerun")]
        Freerun=0,
        [Command("GATed")]
        Gated=1,
        [Command("DELayed")]
        Delayed=2,
        [Command("TRIGgered")]
        Triggered=3,
        [Command("TRGDelay")]
        TriggerDelayed=4,
        [Command("COMPosite")]
        Composite=5
    }

    public enum TriggerSlope
    {
        [Command("POSitive")]
        Positive=0,
        [Command("NEGative")]
        Negative=1
    }

    /// <summary>
    /// Determines the trigger source.
    /// </summary>
    public enum TriggerSource
    {
        /// <summary>
        /// Software is written as BUS, so this member's name does not match its command text.
        /// </summary>
        [Command("BUS")]
        Software = 0,

        [Command("IMMediate")]
        Immediate = 1,

        [Command("EXTernal")]
        External = 2
    };

    /// <summary>
    /// Determines the trigger type.
    /// </summary>
    public enum TriggerType
    {
        [Command("AUTO")]
        Auto = 0,

        [Command("SINGle")]
        Single = 1,

        /// <summary>
        /// EXTernal also appears in TriggerSource, ModulationSource, LowFrequencySource and
        /// MultipliedSource. The text therefore identifies a member only together with its enum
        /// type.
        /// </summary>
        [Command("EXTernal")]
        External = 2,

        [Command("MANual")]
        Manual = 3,

        [Command("INACtive")]
        Inactive = 4
    };

    public enum ListTriggerMode
    {
        [Command("SWEep")]
        Sweep=0,
        [Command("POINt")]
        Point=1,
    }

    /// <summary>
    /// These command texts are whole phrases with spaces and are all uppercase, so unlike the other
    /// enums they have no separate short form.
    /// </summary>
    public enum ReferenceOscillatorSource
    {
        [Command("REF EXT 1600")]
        External1600 = 0,
        [Command("REF EXT 100")]
        External100 = 1,
        [Command("REF EXT 1PPS")]
        External1PPS = 2,
        [Command("REF EXT 10")]
        External10 = 3,
        [Command("REF INT GPS")]
        InternalGPS = 4,
        [Command("REF INT RB")]
        InternalRubidium10 = 5,
        [Command("REF INT 10")]
        InternalFreerun10 = 6,
        [Command("REF INT 100")]
        InternalFreerun100 = 7
    }

    public enum LowFrequencySource
    {
        [Command("INTernal")]
        Internal=0,
        [Command("IRUBidium")]
        Rubidium=1,
        [Command("GPPS")]
        GPS=2,
        /// <summary>
        /// External10 is written as plain EXTernal, so the 10 in the name appears nowhere in its
        /// command.
        /// </summary>
        [Command("EXTernal")]
        External10=3,
        [Command("EPPS")]
        External1PPS=4
    }

    public enum LineTermination
    {
        [Command("CRETurn")]
        CarriageReturn = 0,
        [Command("CRLFeed")]
        CarriageReturnLineFeed = 1,
        [Command("LFEed")]
        LineFeed = 2,
    }

    public enum TimeSyncMode
    {
        [Command("AUTO")]
        Auto = 0,
        [Command("MANual")]
        Manual=1,
    }

    public enum TimeSyncStatus
    {
        [Command("INT")]
        Internet = 0,
        [Command("GPS")]
        Gps = 1,
        [Command("NONE")]
        None = 2,
        [Command("NA")]
        NotAvailable = 3,
    }

    public enum MultipliedSource
    {
        [Command("INTernal")]
        Internal = 0,
        [Command("EXTernal")]
        External = 1,
    }

    /// <summary>
    /// Each value is a single-bit weight in the operation status register: 8 is bit 3 and 512 is
    /// bit 9. The enum has no Flags attribute, and a combined reading such as 40 equals no member,
    /// so test bits with bitwise AND.
    /// </summary>
    public enum OperationStatusFlags
    {
        None = 0,
        Sweeping = 8,
        Measuring = 16,
        WaitingForTrigger = 32,
        SelfTestInProgress = 512,
    }

    public enum QuestionableStatusFlags
    {
        None = 0,
        RFUnleveled = 8,
        RFUnlocked = 32,
        ModulationRangeError = 128,
        SelfTestFailed = 512,
    }

    /// <summary>
    /// Bit weights follow the IEEE 488.2 standard event status register: operation complete is bit
    /// 0, query error bit 2 and command error bit 5.
    /// </summary>
    public enum StandardEventStatusFlags
    {
        None = 0,
        OperationComplete = 1,
        QueryError = 4,
        DeviceError = 8,
        ExecutionError = 16,
        CommandError = 32,
    }

    /// <summary>
    /// Status byte weights follow IEEE 488.2: 16 is message available (bit 4), 64 is the master
    /// summary status (bit 6) and 128 is the operation status summary (bit 7).
    /// </summary>
    public enum StatusByteFlags
    {
        None = 0,
        ErrorQueue = 4,
        QuestionableStatus = 8,
        MessageAvailable = 16,
        StandardEventStatus = 32,
        MSS = 64,
        OperationStatus = 128,
    }
}
