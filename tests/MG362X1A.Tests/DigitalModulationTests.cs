/*
 * Checks that each digital modulation entry point (base, arb, TDMA and CDMA) and each IQ entry
 * point, including impairment, throws OperationNotSupportedException when reached through the IVI
 * RFSigGen interface on a session opened by the fixture.
 */
using Ivi.Driver;
using Ivi.RFSigGen;
using Xunit;
using SigGen = Rendalor.MG362X1A.MG362X1A;

namespace MG362X1A.Tests
{
    /// <summary>
    /// Digital modulation (base, arb, TDMA, CDMA) and IQ with its impairment, none of which this
    /// instrument has.
    /// </summary>
    public class DigitalModulationTests : IClassFixture<Instrument>
    {
        private readonly Instrument _instrument;

        public DigitalModulationTests(Instrument instrument)
        {
            _instrument = instrument;
        }

        [Fact]
        public void DigitalModulationAndIQAreNotSupported()
        {
            using (SigGen driver = _instrument.Open())
            {
                // DigitalModulation and IQ are reached only through the IVI interface, so the
                // driver is used through that view.
                IIviRFSigGen ivi = driver;
                IIviRFSigGenDigitalModulation digital = ivi.DigitalModulation;
                // Both setters and getters are checked, because each accessor must throw on its
                // own.
                Assert.Throws<OperationNotSupportedException>(() => digital.Base.SelectedStandard = "GSM");
                Assert.Throws<OperationNotSupportedException>(() => digital.Base.StandardNames);
                Assert.Throws<OperationNotSupportedException>(() => digital.Arb.ClockFrequency);
                // The one-element arrays only satisfy the signature; the call has to throw
                // whatever the data is.
                Assert.Throws<OperationNotSupportedException>(() => digital.Arb.WriteWaveform("w", new double[1], new double[1], false));
                Assert.Throws<OperationNotSupportedException>(() => digital.Tdma.SelectedFrame = "F");
                Assert.Throws<OperationNotSupportedException>(() => digital.Cdma.TestModelNames);
                Assert.Throws<OperationNotSupportedException>(() => ivi.IQ.Enabled = true);
                Assert.Throws<OperationNotSupportedException>(() => ivi.IQ.Calibrate());
                Assert.Throws<OperationNotSupportedException>(() => ivi.IQ.Impairment.Configure(0, 0, 1, 0));
            }
        }
    }
}
