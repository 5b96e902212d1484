/*
 * Checks that the driver reads the reference oscillator sources from the instrument, and that the
 * IVI reference oscillator calls tried here throw OperationNotSupportedException. The sources are
 * changed over the fixture's own connection, so the driver's read-backs show what the instrument
 * holds.
 */
using Ivi.Driver;
using Ivi.RFSigGen;
using Rendalor.MG362X1A;
using Xunit;
using SigGen = Rendalor.MG362X1A.MG362X1A;

namespace MG362X1A.Tests
{
    /// <summary>
    /// The reference oscillator: the instrument-specific sources it reports, and the IVI controls
    /// this driver does not support.
    /// </summary>
    public class ReferenceOscillatorTests : IClassFixture<Instrument>
    {
        private readonly Instrument _instrument;

        public ReferenceOscillatorTests(Instrument instrument)
        {
            _instrument = instrument;
        }

        [Fact]
        public void SourcesAreReportedAndTheIviControlsAreNotSupported()
        {
            using (SigGen driver = _instrument.Open())
            {
                IMG362X1AReferenceOscillator oscillator = driver.ReferenceOscillator;
                // Before anything is written, the active source reads InternalFreerun10.
                Assert.Equal(ReferenceOscillatorSource.InternalFreerun10, oscillator.ActiveSource);
                // Raw opens a separate session, so the driver only sees these source changes by
                // querying the instrument.
                _instrument.Raw("ROSC:SOUR REF EXT 1PPS;ROSC:LFO:SOUR EPPS;ROSC:MULT:SOUR EXT;ROSC:HFO:SOUR EXT");
                Assert.Equal(ReferenceOscillatorSource.External1PPS, oscillator.ActiveSource);
                Assert.Equal(LowFrequencySource.External1PPS, oscillator.LowFrequencySource);
                Assert.Equal(MultipliedSource.External, oscillator.MultipliedSource);
                Assert.Equal(HighFrequencySource.External, oscillator.HighFrequencySource);

                IIviRFSigGenReferenceOscillator ivi = ((IIviRFSigGen)driver).ReferenceOscillator;
                // Reading the IVI source, setting the external frequency and Configure are all
                // refused.
                Assert.Throws<OperationNotSupportedException>(() => ivi.Source);
                Assert.Throws<OperationNotSupportedException>(() => ivi.ExternalFrequency = 10e6);
                Assert.Throws<OperationNotSupportedException>(() => ivi.Configure("External", 10e6));
            }
        }
    }
}
