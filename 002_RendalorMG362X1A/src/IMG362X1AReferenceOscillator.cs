/*
 * Read-only view of the reference oscillator: the active source plus the low-frequency, multiplied
 * and high-frequency source selections, each exposed as an enum.
 */
namespace Rendalor.MG362X1A
{
    public interface IMG362X1AReferenceOscillator
    {
        ReferenceOscillatorSource ActiveSource
        {
            get;
        }

        LowFrequencySource LowFrequencySource
        {
            get;
        }

        MultipliedSource MultipliedSource
        {
            get;
        }

        HighFrequencySource HighFrequencySource
        {
            get;
        }
    }
}
