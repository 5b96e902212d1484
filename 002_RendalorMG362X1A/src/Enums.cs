using System;
using ZennoVex.Nimbus;
using Ivi.RFSigGen;

namespace Rendalor.MG362X1A
{
    /// <summary>
    /// The Command text is what goes to the instrument for each value. By SCPI convention the
    /// uppercase letters form the short form the instrument also accepts, so LINear may be sent as
    /// LIN.
    /// </summary>
    public enum AMMode
    {
        /// <summary>
        ///  Sets to linear mode. 
        /// </summary>
        [Command("LINear")]
        Linear,
        /// <summary>
        ///  Sets to logarithmic mode. 
        /// </summary>
        [Command("LOGarithmic")]
        Logarithmic,
    }

    /// <summary>
    /// Both texts are all uppercase, so they have no shorter form.
    /// </summary>
    public enum AlcRange
    {
        /// <summary>
        ///  Sets the high-level. 
        /// </summary>
        [Command("HIGH")]
        High,
        /// <summary>
        ///  Sets low-level. 
        /// </summary>
        [Command("LOW")]
        Low,
    }

    /// <summary>
    /// AdditionalResponses lists further reply texts that map to the same value: a reply of DIODe1
    /// reads as Detector and PMETer1 as PowerMeter. Member names differ from the command text here,
    /// so match replies by command text, not by name.
    /// </summary>
    public enum AlcSource
    {
        /// <summary>
        ///  Sets the internal leveling system to OFF. 
        /// </summary>
        [Command("INTernal")]
        Internal,
        /// <summary>
        ///  Sets the external leveling system to OFF 
        ///        and the output level to the fixed level setting. 
        /// </summary>
        [Command("FIXed")]
        Fixed,
        /// <summary>
        ///  Sets the external leveling system to OFF, and drives the external
        ///        diode detector input. 
        /// </summary>
        [Command("DIODe", AdditionalResponses="DIODe1")]
        Detector,
        /// <summary>
        ///  Sets the external leveling system to OFF, and drives the external
        ///        power meter leveling input. 
        /// </summary>
        [Command("PMETer", AdditionalResponses="PMETer1")]
        PowerMeter,
    }

    /// <summary>
    /// Used by ResetSystemFiles; System sends SYSTem for the factory system files, and User sends
    /// USER for the user files.
    /// </summary>
    public enum DataFileScope
    {
        /// <summary>
        ///  File scope is user files. 
        /// </summary>
        [Command("USER")]
        User,
        /// <summary>
        ///  File scope is factory system files. 
        /// </summary>
        [Command("SYSTem")]
        System,
    }

    /// <summary>
    /// The command text equals the member name for all three values; HP63 and HP1K are the 63 Hz
    /// and 1 kHz filter corners.
    /// </summary>
    public enum FMHighPassFilter
    {
        /// <summary>
        ///  Deactivates modulation FM high-pass filter for DC signals. 
        /// </summary>
        [Command("DC")]
        DC,
        /// <summary>
        ///  Activates modulation FM high-pass filter (-3 dB) at 63 Hz. 
        /// </summary>
        [Command("HP63")]
        HP63,
        /// <summary>
        ///  Activates modulation FM high-pass filter (-3 dB) at 1 kHz. 
        /// </summary>
        [Command("HP1K")]
        HP1K,
    }

    /// <summary>
    /// The short forms are LOCK and UNL.
    /// </summary>
    public enum FMMode
    {
        /// <summary>
        ///  Locks FM DC coupling to the carrier frequencies.
        ///        The carrier offset can be set. See:fm:cfrequency. 
        /// </summary>
        [Command("LOCKed")]
        Locked,
        /// <summary>
        ///  FM DC coupling without the carrier frequencies locked. 
        /// </summary>
        [Command("UNLocked")]
        Unlocked,
    }

    /// <summary>
    /// Fixed is also read from a CW reply and Sweep from SWEep1. List1 to List10 send LIST1 to
    /// LIST10, but their underlying values are offset by one: List n has the value n + 1, so List1
    /// is 2.
    /// </summary>
    public enum FrequencyMode
    {
        /// <summary>
        ///  Sets the frequency to a single fixed value, which can be set using the Frequency property. 
        /// </summary>
        [Command("FIXed", AdditionalResponses="CW")]
        Fixed,
        /// <summary>
        ///  Sets the frequency to a sweep range over which the frequency is swept from the configure start frequency to the configured stop frequency, in response to a trigger when the trigger source is set to Software, or any instrument trigger signal. 
        /// </summary>
        [Command("SWEep", AdditionalResponses="SWEep1")]
        Sweep,
        /// <summary>
        ///  Sets the first list-frequency. 
        /// </summary>
        [Command("LIST1")]
        List1,
        /// <summary>
        ///  Sets the second list-frequency. 
        /// </summary>
        [Command("LIST2")]
        List2,
        /// <summary>
        ///  Sets the third list-frequency. 
        /// </summary>
        [Command("LIST3")]
        List3,
        /// <summary>
        ///  Sets the fourth list-frequency. 
        /// </summary>
        [Command("LIST4")]
        List4,
        /// <summary>
        ///  Sets the fifth list-frequency. 
        /// </summary>
        [Command("LIST5")]
        List5,
        /// <summary>
        ///  Sets the sixth list-frequency. 
        /// </summary>
        [Command("LIST6")]
        List6,
        /// <summary>
        ///  Sets the seventh list-frequency. 
        /// </summary>
        [Command("LIST7")]
        List7,
        /// <summary>
        ///  Sets the eighth list-frequency. 
        /// </summary>
        [Command("LIST8")]
        List8,
        /// <summary>
        ///  Sets the ninth list-frequency. 
        /// </summary>
        [Command("LIST9")]
        List9,
        /// <summary>
        ///  Sets the tenth list-frequency. 
        /// </summary>
        [Command("LIST10")]
        List10,
    }

    /// <summary>
    /// Member names, command texts and underlying values line up: F0 is 0 and F9 is 9, matching the
    /// ten preset properties.
    /// </summary>
    public enum FrequencyPreset
    {
        /// <summary>
        ///  Frequency preset 0. 
        /// </summary>
        [Command("F0")]
        F0,
        /// <summary>
        ///  Frequency preset 1. 
        /// </summary>
        [Command("F1")]
        F1,
        /// <summary>
        ///  Frequency preset 2. 
        /// </summary>
        [Command("F2")]
        F2,
        /// <summary>
        ///  Frequency preset 3. 
        /// </summary>
        [Command("F3")]
        F3,
        /// <summary>
        ///  Frequency preset 4. 
        /// </summary>
        [Command("F4")]
        F4,
        /// <summary>
        ///  Frequency preset 5. 
        /// </summary>
        [Command("F5")]
        F5,
        /// <summary>
        ///  Frequency preset 6. 
        /// </summary>
        [Command("F6")]
        F6,
        /// <summary>
        ///  Frequency preset 7. 
        /// </summary>
        [Command("F7")]
        F7,
        /// <summary>
        ///  Frequency preset 8. 
        /// </summary>
        [Command("F8")]
        F8,
        /// <summary>
        ///  Frequency preset 9. 
        /// </summary>
        [Command("F9")]
        F9,
    }

    /// <summary>
    /// The underscore in the names is not sent: F1_F2 goes out as F1F2 and F5_DeltaF as F5DF.
    /// </summary>
    public enum FrequencySweepRange
    {
        /// <summary>
        ///  Sweeps from F1 to F2. 
        /// </summary>
        [Command("F1F2")]
        F1_F2,
        /// <summary>
        ///  Sweeps from F3 to F4. 
        /// </summary>
        [Command("F3F4")]
        F3_F4,
        /// <summary>
        ///  Sweeps from F5 to F5+DF. 
        /// </summary>
        [Command("F5DF")]
        F5_DeltaF,
        /// <summary>
        ///  Sweeps from F6 to F6+DF. 
        /// </summary>
        [Command("F6DF")]
        F6_DeltaF,
    }

    /// <summary>
    /// Same texts and same order as SourceForReference, but each is a
    /// distinct type.
    /// </summary>
    public enum HighFrequencySource
    {
        /// <summary>
        ///  Sets the internal oscillator to be configured as a HFO. 
        /// </summary>
        [Command("INTernal")]
        Internal,
        /// <summary>
        ///  Sets the external oscillator to be configured as a HFO. 
        /// </summary>
        [Command("EXTernal")]
        External,
    }

    /// <summary>
    /// FIFty shortens to FIF; HIGH has no shorter form.
    /// </summary>
    public enum LFGeneratorOutputImpedance
    {
        /// <summary>
        ///  Specifies fifty ohms. 
        /// </summary>
        [Command("FIFty")]
        Fifty,
        /// <summary>
        ///  Specifies high impedance. 
        /// </summary>
        [Command("HIGH")]
        High,
    }

    /// <summary>
    /// The order is reversed compared with the other internal/external enums: External is 0 and
    /// Internal is 1, so default(LocalOscillator) is External.
    /// </summary>
    public enum LocalOscillator
    {
        /// <summary>
        ///  Uses the external LO input. 
        /// </summary>
        [Command("EXTernal")]
        External,
        /// <summary>
        ///  Uses the HFO. 
        /// </summary>
        [Command("INTernal")]
        Internal,
    }

    /// <summary>
    /// Callers name the member Minimun; the text sent is MINimum.
    /// </summary>
    public enum MinRFMaxPower
    {
        /// <summary>
        ///  Specifies minimum. 
        /// </summary>
        [Command("MINimum")]
        Minimun,
        /// <summary>
        ///  Specifies maximum. 
        /// </summary>
        [Command("MAXimum")]
        Maximum,
    }

    /// <summary>
    /// No Command texts, so these values are not sent by name. On is 0, so default(ModulationState)
    /// and any unassigned field read as On.
    /// </summary>
    public enum ModulationState
    {
        /// <summary>
        ///  Modulation turned on. 
        /// </summary>
        On = 0,
        /// <summary>
        ///  Modulation turned off. 
        /// </summary>
        Off = 1,
    }

    /// <summary>
    /// Explicit codes 0 to 13. Codes 1 to 5 pair a modulation with RF on, 7 to 11 repeat the same
    /// list with LF off, and 6 and 12 are the two states the summaries call unnamed. Casting an
    /// integer outside 0 to 13 gives an unnamed value without an exception; Enum.IsDefined tells
    /// such values apart.
    /// </summary>
    public enum ModulationSummary
    {
        /// <summary>
        ///  No modulation for any type. 
        /// </summary>
        NoModulation = 0,
        /// <summary>
        ///  AM is on and RF is on. 
        /// </summary>
        AMIsOnRFIsOn = 1,
        /// <summary>
        ///  FM is on and RF is on. 
        /// </summary>
        FMIsOnRFIsOn = 2,
        /// <summary>
        ///  PM is on and RF is on. 
        /// </summary>
        PMIsOnRFIsOn = 3,
        /// <summary>
        ///  Pulse is on and RF is on. 
        /// </summary>
        PulseModulationIsOnRFIsOn = 4,
        /// <summary>
        ///  LF output is on and RF is on. 
        /// </summary>
        LFOutputIsOnRFIsOn = 5,
        /// <summary>
        ///  LF is off and RF is on. Unnamed. 
        /// </summary>
        LFIsOffRFIsOn = 6,
        /// <summary>
        ///  AM is on and LF is off. 
        /// </summary>
        AMIsOnLFIsOff = 7,
        /// <summary>
        ///  FM is on and LF is off. 
        /// </summary>
        FMIsOnLFIsOff = 8,
        /// <summary>
        ///  PM is on and LF is off. 
        /// </summary>
        PMIsOnLFIsOff = 9,
        /// <summary>
        ///  Pulse is on and LF is off. 
        /// </summary>
        PulseModulationIsOnLFIsOff = 10,
        /// <summary>
        ///  LF output is on and LF is off. 
        /// </summary>
        LFOutputIsOnLFIsOff = 11,
        /// <summary>
        ///  LF is off and LF is off. Unnamed. 
        /// </summary>
        LFIsOffLFIsOff = 12,
        /// <summary>
        ///  Any of AM, FM, PM, pulse or LF output is on. 
        /// </summary>
        AnotherModulationIsOn = 13,
    }

    /// <summary>
    /// L0 to L9 match the values 0 to 9 and the text sent.
    /// </summary>
    public enum PowerPreset
    {
        /// <summary>
        ///  Power preset 0. 
        /// </summary>
        [Command("L0")]
        L0,
        /// <summary>
        ///  Power preset 1. 
        /// </summary>
        [Command("L1")]
        L1,
        /// <summary>
        ///  Power preset 2. 
        /// </summary>
        [Command("L2")]
        L2,
        /// <summary>
        ///  Power preset 3. 
        /// </summary>
        [Command("L3")]
        L3,
        /// <summary>
        ///  Power preset 4. 
        /// </summary>
        [Command("L4")]
        L4,
        /// <summary>
        ///  Power preset 5. 
        /// </summary>
        [Command("L5")]
        L5,
        /// <summary>
        ///  Power preset 6. 
        /// </summary>
        [Command("L6")]
        L6,
        /// <summary>
        ///  Power preset 7. 
        /// </summary>
        [Command("L7")]
        L7,
        /// <summary>
        ///  Power preset 8. 
        /// </summary>
        [Command("L8")]
        L8,
        /// <summary>
        ///  Power preset 9. 
        /// </summary>
        [Command("L9")]
        L9,
    }

    /// <summary>
    /// The trailing digit selects PM1 or PM2 and stays on the short form, for example INT1 or EXT2.
    /// </summary>
    public enum PulseDoubleSourceType
    {
        /// <summary>
        ///  Uses the internal PM1 pulse source. 
        /// </summary>
        [Command("INTernal1")]
        Internal1,
        /// <summary>
        ///  Uses the internal PM2 pulse source. 
        /// </summary>
        [Command("INTernal2")]
        Internal2,
        /// <summary>
        ///  Uses the external PM1 pulse source. 
        /// </summary>
        [Command("EXTernal1")]
        External1,
        /// <summary>
        ///  Uses the external PM2 pulse source. 
        /// </summary>
        [Command("EXTernal2")]
        External2,
    }

    /// <summary>
    /// DBITstream keeps the command spelling as its member name; its short form is DBIT.
    /// </summary>
    public enum PulseSourceType
    {
        /// <summary>
        ///  Selects the internal pulse source. 
        /// </summary>
        [Command("INTernal")]
        Internal,
        /// <summary>
        ///  Selects the external pulse source. 
        /// </summary>
        [Command("EXTernal")]
        External,
        /// <summary>
        ///       *
        ///       RBT
        ///       UnquotPattern sequence stored in file. 
        /// </summary>
        [Command("DBITstream")]
        DBITstream,
    }

    /// <summary>
    /// FREE and GATE are all uppercase and have no shorter form; Gated is the member that sends
    /// GATE.
    /// </summary>
    public enum PulseType
    {
        /// <summary>
        ///  The pulse type is free running (continuous). 
        /// </summary>
        [Command("FREE")]
        Free,
        /// <summary>
        ///  The pulse type is triggered. 
        /// </summary>
        [Command("TRIGgered")]
        Triggered,
        /// <summary>
        ///  The pulse type is doublet. 
        /// </summary>
        [Command("DOUBlet")]
        Doublet,
        /// <summary>
        ///  The pulse type is gated on this generator. 
        /// </summary>
        [Command("GATE")]
        Gated,
        /// <summary>
        ///  The pulse type is external. 
        /// </summary>
        [Command("EXTernal")]
        External,
    }

    /// <summary>
    /// FLYBack and FSWitching shorten to FLYB and FSW.
    /// </summary>
    public enum RFRetracePointStyle
    {
        /// <summary>
        ///  Sets retrace style to flyback. 
        /// </summary>
        [Command("FLYBack")]
        FlyBack,
        /// <summary>
        ///  Sets retrace style to fast-switching. 
        /// </summary>
        [Command("FSWitching")]
        FastSwitching,
    }

    /// <summary>
    /// Internal is 0, so default(SourceForReference) is Internal.
    /// </summary>
    public enum SourceForReference
    {
        /// <summary>
        ///  Specifies internal. 
        /// </summary>
        [Command("INTernal")]
        Internal,
        /// <summary>
        ///  Specifies external. 
        /// </summary>
        [Command("EXTernal")]
        External,
    }

    /// <summary>
    /// Periodic is 0, so default(TriggerEdge) is Periodic, not Positive.
    /// </summary>
    public enum TriggerEdge
    {
        /// <summary>
        ///  Sets the trigger edge to periodic. 
        /// </summary>
        [Command("PERiodic")]
        Periodic,
        /// <summary>
        ///  Sets the trigger edge to positive edge. 
        /// </summary>
        [Command("POSitive")]
        Positive,
        /// <summary>
        ///  Sets the trigger edge to continuous. 
        /// </summary>
        [Command("CONTinuous")]
        Continuous,
    }

    /// <summary>
    /// No Command texts. Values run implicitly from None as 0 to Noise as 6; inserting a member
    /// shifts every later number, and default(Waveform) is None.
    /// </summary>
    public enum Waveform
    {
        /// <summary>
        ///  No waveform 
        /// </summary>
        None,
        /// <summary>
        ///  Sine 
        /// </summary>
        Sine,
        /// <summary>
        ///  Ramp 
        /// </summary>
        Ramp,
        /// <summary>
        ///  Triangle 
        /// </summary>
        Triangle,
        /// <summary>
        ///  Square 
        /// </summary>
        Square,
        /// <summary>
        ///  Pulse 
        /// </summary>
        Pulse,
        /// <summary>
        ///  Noise 
        /// </summary>
        Noise,
    }

    /// <summary>
    /// Continuous is 0, so default(WaveformCount) is Continuous.
    /// </summary>
    public enum WaveformCount
    {
        /// <summary>
        ///  Sets to continuous waveforms. 
        /// </summary>
        [Command("CONTinuous")]
        Continuous,
        /// <summary>
        ///  Sets to a single count. 
        /// </summary>
        [Command("SINGle")]
        Single,
    }

    /// <summary>
    /// Tone1 sends TONE1 with its digit; Normal shortens to NORM.
    /// </summary>
    public enum WaveformType
    {
        /// <summary>
        ///  Sets to normal waveform. 
        /// </summary>
        [Command("NORMal")]
        Normal,
        /// <summary>
        ///  Sets to tone on. 
        /// </summary>
        [Command("TONE1")]
        Tone1,
    }
}
