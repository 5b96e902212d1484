/*
 * Declares the tree of interfaces through which a caller reaches the generator's settings. The
 * root interface exposes system, status, calibration, frequency, list sweep, modulation, power,
 * reference oscillator, RF and trigger groups, and groups such as frequency mix plain values with
 * further sub-groups. MG362X1A lists every interface declared here among those it implements.
 */
using System;

namespace Rendalor.MG362X1A
{
    public interface IMG362X1A
    {
        IMG362X1ASystem System { get; }

        IMG362X1AStatus Status { get; }

        IMG362X1ACalibration Calibration { get; }

        IMG362X1AFrequency Frequency { get; }

        IMG362X1AListSweep ListSweep { get; }

        IMG362X1AModulation Modulation { get; }

        IMG362X1APower Power { get; }

        IMG362X1AReferenceOscillator ReferenceOscillator { get; }

        IMG362X1ARF RF { get; }

        IMG362X1ATrigger Trigger { get; }
    }

    public interface IMG362X1ACalibration
    {
        IMG362X1ACalibrationReference Reference { get; }

        IMG362X1ACalibrationLowFrequencyReference LowFrequencyReference { get; }
    }

    public interface IMG362X1ACalibrationLowFrequencyReference
    {
        /// <summary>
        /// Start and Abort take and return nothing, so progress and outcome are read back only
        /// through Status and LastCalibrationDate.
        /// </summary>
        void Abort();

        void Start();

        DateTime LastCalibrationDate { get; }

        string Status { get; }
    }

    public interface IMG362X1ACalibrationReference
    {
        void Abort();

        DateTime LastCalibrationDate { get; }

        void Start();

        string Status { get; }
    }

    public interface IMG362X1AFrequency
    {
        FrequencyMode Mode { get; set; }

        double Multiplier { get; set; }

        IMG362X1AFrequencyCW CW { get; }

        IMG362X1AFrequencyPresets Presets { get; }

        IMG362X1AFrequencySweep Sweep { get; }
    }

    public interface IMG362X1AFrequencyCW
    {
        double Frequency { get; set; }

        double Step { get; set; }

        /// <summary>
        /// Selects one of F0 to F9, matching by name the ten stored values of
        /// IMG362X1AFrequencyPresets.
        /// </summary>
        FrequencyPreset SelectedPresetFrequency { get; set; }
    }

    public interface IMG362X1AFrequencyPresets
    {
        double F0 { get; set; }

        double F1 { get; set; }

        double F2 { get; set; }

        double F3 { get; set; }

        double F4 { get; set; }

        double F5 { get; set; }

        double F6 { get; set; }

        double F7 { get; set; }

        double F8 { get; set; }

        double F9 { get; set; }
    }
}
