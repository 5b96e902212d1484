// Stands in for the IVI.NET shared component Ivi.RFSigGen, the class-compliant interfaces of an RF
// signal generator. It covers only what the MG362X1A driver uses: the 28 interfaces the driver
// implements, each with exactly the members the driver implements, the enums those members take,
// and ListUnknownException.
namespace Ivi.RFSigGen
{
    using System;
    using System.Collections.ObjectModel;
    using Ivi.Driver;

    public interface IIviRFSigGen : IIviDriver
    {
        IIviRFSigGenRF RF { get; }
        IIviRFSigGenAlc Alc { get; }
        IIviRFSigGenLFGenerator LFGenerator { get; }
        IIviRFSigGenPulseGenerator PulseGenerator { get; }
        IIviRFSigGenSweep Sweep { get; }
        IIviRFSigGenReferenceOscillator ReferenceOscillator { get; }
        IIviRFSigGenAnalogModulation AnalogModulation { get; }
        IIviRFSigGenPulseModulation PulseModulation { get; }
        IIviRFSigGenDigitalModulation DigitalModulation { get; }
        IIviRFSigGenIQ IQ { get; }
        void SendSoftwareTrigger();
    }

    public interface IIviRFSigGenAM
    {
        AMScaling Scaling { get; set; }
        double Depth { get; set; }
        double NominalVoltage { get; }
        bool Enabled { get; set; }
        ExternalCoupling ExternalCoupling { get; set; }
        void Configure(string source, AMScaling scaling, double depth);
        string Source { get; set; }
    }

    public interface IIviRFSigGenAlc
    {
        string Source { get; set; }
        double Bandwidth { get; set; }
        bool Enabled { get; set; }
        void Configure(string source, double bandwidth);
    }

    public interface IIviRFSigGenAnalogModulation
    {
        IIviRFSigGenAM AM { get; }
        IIviRFSigGenFM FM { get; }
        IIviRFSigGenPM PM { get; }
        IIviRFSigGenAnalogModulationSource Source { get; }
    }

    public interface IIviRFSigGenAnalogModulationSource
    {
        int Count { get; }
        string GetName(int index);
    }

    public interface IIviRFSigGenArb
    {
        string SelectedWaveform { get; set; }
        double ClockFrequency { get; set; }
        double FilterFrequency { get; set; }
        int MaxNumberWaveforms { get; }
        int WaveformQuantum { get; }
        int WaveformSizeMin { get; }
        int WaveformSizeMax { get; }
        string TriggerSource { get; set; }
        Slope ExternalTriggerSlope { get; set; }
        void Configure(double clockFrequency, double filterFrequency);
        void WriteWaveform(string name, double[] iData, double[] qData, bool moreDataPending);
        void ClearAllWaveforms();
    }

    public interface IIviRFSigGenCdma
    {
        ReadOnlyCollection<string> StandardNames { get; }
        string SelectedStandard { get; set; }
        ReadOnlyCollection<string> TestModelNames { get; }
        string SelectedTestModel { get; set; }
        string TriggerSource { get; set; }
        Slope ExternalTriggerSlope { get; set; }
        string ClockSource { get; set; }
    }

    public interface IIviRFSigGenDigitalModulation
    {
        IIviRFSigGenArb Arb { get; }
        IIviRFSigGenDigitalModulationBase Base { get; }
        IIviRFSigGenTdma Tdma { get; }
        IIviRFSigGenCdma Cdma { get; }
    }

    public interface IIviRFSigGenDigitalModulationBase
    {
        string SelectedStandard { get; set; }
        DigitalModulationBaseDataSource DataSource { get; set; }
        DigitalModulationBasePrbsType PrbsType { get; set; }
        void CreateBitSequence(string name, int bitCount, byte[] sequence, bool moreDataPending);
        void ClearAllBitSequences();
        string SelectedBitSequence { get; set; }
        string ClockSource { get; set; }
        DigitalModulationBaseExternalClockType ExternalClockType { get; set; }
        void ConfigureClockSource(string source, DigitalModulationBaseExternalClockType type);
        ReadOnlyCollection<string> StandardNames { get; }
    }

    public interface IIviRFSigGenFM
    {
        string Source { get; set; }
        double Deviation { get; set; }
        double NominalVoltage { get; }
        bool Enabled { get; set; }
        ExternalCoupling ExternalCoupling { get; set; }
        void Configure(string source, double deviation);
    }

    public interface IIviRFSigGenFrequencyStep
    {
        double Start { get; set; }
        double Stop { get; set; }
        FrequencyStepScaling Scaling { get; set; }
        double Size { get; set; }
        bool SingleStepEnabled { get; set; }
        PrecisionTimeSpan Dwell { get; set; }
        void ConfigureStartStop(double start, double stop, FrequencyStepScaling scaling, double stepSize);
        void ConfigureDwell(bool singleStepEnabled, PrecisionTimeSpan dwell);
        void Reset();
    }

    public interface IIviRFSigGenFrequencySweep
    {
        double Start { get; set; }
        double Stop { get; set; }
        PrecisionTimeSpan Time { get; set; }
        void ConfigureCenterSpan(double center, double span);
        void ConfigureStartStop(double start, double stop);
    }

    public interface IIviRFSigGenIQ
    {
        IIviRFSigGenIQImpairment Impairment { get; }
        IQSource Source { get; set; }
        bool SwapEnabled { get; set; }
        double NominalVoltage { get; }
        bool Enabled { get; set; }
        void Configure(IQSource source, bool swapEnabled);
        void Calibrate();
    }

    public interface IIviRFSigGenIQImpairment
    {
        bool Enabled { get; set; }
        double IOffset { get; set; }
        double QOffset { get; set; }
        double Ratio { get; set; }
        double Skew { get; set; }
        void Configure(double iOffset, double qOffset, double ratio, double skew);
    }

    public interface IIviRFSigGenLFGenerator
    {
        IIviRFSigGenLFGeneratorOutput Output { get; }
        double Frequency { get; set; }
        LFGeneratorWaveform Waveform { get; set; }
        string ActiveLFGenerator { get; set; }
        int Count { get; }
        void Configure(double frequency, LFGeneratorWaveform waveform);
        string GetName(int index);
    }

    public interface IIviRFSigGenLFGeneratorOutput
    {
        bool Enabled { get; set; }
        double Amplitude { get; set; }
        void Configure(double amplitude, bool enabled);
    }

    public interface IIviRFSigGenList
    {
        void Reset();
        bool SingleStepEnabled { get; set; }
        PrecisionTimeSpan Dwell { get; set; }
        string SelectedList { get; set; }
        void ConfigureDwell(bool singleStepEnabled, PrecisionTimeSpan dwell);
        void ClearAll();
        void CreateFrequency(string name, double[] frequency);
        void CreatePower(string name, double[] power);
        void CreateFrequencyPower(string name, double[] frequency, double[] power);
    }

    public interface IIviRFSigGenPM
    {
        string Source { get; set; }
        double Deviation { get; set; }
        double NominalVoltage { get; }
        bool Enabled { get; set; }
        ExternalCoupling ExternalCoupling { get; set; }
        void Configure(string source, double deviation);
    }

    public interface IIviRFSigGenPowerStep
    {
        double Start { get; set; }
        double Stop { get; set; }
        double Size { get; set; }
        bool SingleStepEnabled { get; set; }
        PrecisionTimeSpan Dwell { get; set; }
        void ConfigureStartStop(double start, double stop, double stepSize);
        void ConfigureDwell(bool singleStepEnabled, PrecisionTimeSpan dwell);
        void Reset();
    }

    public interface IIviRFSigGenPowerSweep
    {
        double Start { get; set; }
        double Stop { get; set; }
        PrecisionTimeSpan Time { get; set; }
        void ConfigureStartStop(double start, double stop);
    }

    public interface IIviRFSigGenPulseGenerator
    {
        IIviRFSigGenPulseGeneratorDouble DoublePulse { get; }
        IIviRFSigGenPulseGeneratorOutput Output { get; }
        PrecisionTimeSpan InternalTriggerPeriod { get; set; }
        PrecisionTimeSpan Width { get; set; }
        bool GatingEnabled { get; set; }
        string TriggerSource { get; set; }
        Slope ExternalTriggerSlope { get; set; }
        PrecisionTimeSpan ExternalTriggerDelay { get; set; }
        void Configure(string pulseTriggerSource, PrecisionTimeSpan pulseWidth, bool gatingEnabled);
        void ConfigureExternalTrigger(Slope slope, PrecisionTimeSpan delay);
    }

    public interface IIviRFSigGenPulseGeneratorDouble
    {
        bool Enabled { get; set; }
        PrecisionTimeSpan Delay { get; set; }
        void Configure(bool enabled, PrecisionTimeSpan delay);
    }

    public interface IIviRFSigGenPulseGeneratorOutput
    {
        PulseOutputPolarity Polarity { get; set; }
        bool Enabled { get; set; }
        void Configure(PulseOutputPolarity polarity, bool enabled);
    }

    public interface IIviRFSigGenPulseModulation
    {
        bool Enabled { get; set; }
        PulseModulationSource Source { get; set; }
        PulseModulationExternalPolarity ExternalPolarity { get; set; }
    }

    public interface IIviRFSigGenRF
    {
        double Frequency { get; set; }
        double Level { get; set; }
        bool OutputEnabled { get; set; }
        void Configure(double frequency, double powerLevel);
        bool IsSettled();
        void WaitUntilSettled(PrecisionTimeSpan maximumTime);
        void DisableAllModulation();
    }

    public interface IIviRFSigGenReferenceOscillator
    {
        string Source { get; set; }
        double ExternalFrequency { get; set; }
        void Configure(string source, double frequency);
    }

    public interface IIviRFSigGenSweep
    {
        IIviRFSigGenFrequencySweep FrequencySweep { get; }
        IIviRFSigGenPowerSweep PowerSweep { get; }
        IIviRFSigGenFrequencyStep FrequencyStep { get; }
        IIviRFSigGenPowerStep PowerStep { get; }
        IIviRFSigGenList List { get; }
        SweepMode Mode { get; set; }
        string TriggerSource { get; set; }
        void Configure(SweepMode mode, string triggerSource);
    }

    public interface IIviRFSigGenTdma
    {
        string TriggerSource { get; set; }
        Slope ExternalTriggerSlope { get; set; }
        string ClockSource { get; set; }
        TdmaExternalClockType ExternalClockType { get; set; }
        void ConfigureClockSource(string source, TdmaExternalClockType type);
        ReadOnlyCollection<string> StandardNames { get; }
        string SelectedStandard { get; set; }
        ReadOnlyCollection<string> FrameNames { get; }
        string SelectedFrame { get; set; }
    }
    public enum AMScaling
    {
        Linear,
        Logarithmic
    }

    public enum ExternalCoupling
    {
        AC,
        DC
    }

    public enum Slope
    {
        Positive,
        Negative
    }

    public enum LFGeneratorWaveform
    {
        Sine,
        Square,
        Triangle,
        RampUp,
        RampDown
    }

    public enum FrequencyStepScaling
    {
        Linear,
        Logarithmic
    }

    public enum PulseModulationSource
    {
        Internal,
        External
    }

    public enum PulseModulationExternalPolarity
    {
        Normal,
        Inverted
    }

    public enum PulseOutputPolarity
    {
        Normal,
        Inverted
    }

    public enum SweepMode
    {
        None,
        FrequencySweep,
        PowerSweep,
        FrequencyStep,
        PowerStep,
        List
    }

    public enum IQSource
    {
        DigitalModulationBase,
        Cdma,
        Tdma,
        Arb,
        External
    }

    public enum TdmaExternalClockType
    {
        Bit,
        Symbol
    }

    public enum DigitalModulationBaseDataSource
    {
        External,
        Prbs,
        BitSequence
    }

    public enum DigitalModulationBasePrbsType
    {
        Prbs9,
        Prbs15
    }

    public enum DigitalModulationBaseExternalClockType
    {
        Bit,
        Symbol
    }

    /// <summary>
    /// The list name given is not known to the driver.
    /// </summary>
    public class ListUnknownException : Exception
    {
        public ListUnknownException(string message) : base(message)
        {
        }
    }
}
