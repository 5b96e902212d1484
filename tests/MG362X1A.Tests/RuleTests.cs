/*
 * Checks driver rules: an unsupported identity fails the id query, list names must exist before
 * use, and every interface refuses calls once the driver is closed or disposed. The id-query test
 * builds a separate Instrument so that its changed identity stays away from the shared fixture.
 */
using System;
using Ivi.Driver;
using Ivi.RFSigGen;
using Rendalor.MG362X1A;
using Xunit;
using SigGen = Rendalor.MG362X1A.MG362X1A;

namespace MG362X1A.Tests
{
    /// <summary>
    /// The rules the driver's members rest on: the id query, list names and use after close. Error
    /// polling is covered in InherentTests.
    /// </summary>
    public class RuleTests : IClassFixture<Instrument>
    {
        private readonly Instrument _instrument;

        public RuleTests(Instrument instrument)
        {
            _instrument = instrument;
        }

        [Fact]
        public void IdQueryRefusesAModelTheDriverDoesNotSupport()
        {
            // An instrument of its own: its identity is changed until its next *RST.
            using (Instrument other = new Instrument())
            {
                other.Raw("*IDN Rendalor,MG99999A,42,2.00");
                // Open queries the id and throws, and the exception message names the model the
                // instrument reported.
                IdQueryFailedException refused = Assert.Throws<IdQueryFailedException>(() => other.Open());
                Assert.Contains("MG99999A", refused.Message);
                // With the id query and reset turned off in the constructor, the session opens,
                // and Identity still reports the unsupported model.
                using (SigGen driver = new SigGen(other.ResourceName, false, false, ""))
                {
                    Assert.Equal("MG99999A", driver.Identity.InstrumentModel);
                }
            }
        }

        [Fact]
        public void AListNameNeverCreatedIsUnknown()
        {
            using (SigGen driver = _instrument.Open())
            {
                IIviRFSigGenList list = ((IIviRFSigGen)driver).Sweep.List;
                // Selecting a name that was never created throws ListUnknownException.
                Assert.Throws<ListUnknownException>(() => list.SelectedList = "never");
                list.CreateFrequency("cleared", new[] { 1e9 });
                list.SelectedList = "cleared";
                // ClearAll also removes the selected list, so Reset and selecting that name again
                // both throw.
                list.ClearAll();
                Assert.Throws<ListUnknownException>(() => list.Reset());
                Assert.Throws<ListUnknownException>(() => list.SelectedList = "cleared");
            }
        }

        [Fact]
        public void UseAfterCloseThrowsObjectDisposed()
        {
            // Interface objects are taken before Close to show that references held across Close
            // are refused as well.
            SigGen driver = _instrument.Open();
            IMG362X1AFrequencyCW cw = driver.Frequency.CW;
            IIviRFSigGenRF rf = ((IIviRFSigGen)driver).RF;
            IIviDriverUtility utility = driver.Utility;
            driver.Close();
            Assert.Throws<ObjectDisposedException>(() => cw.Frequency);
            Assert.Throws<ObjectDisposedException>(() => rf.OutputEnabled = true);
            Assert.Throws<ObjectDisposedException>(() => utility.Reset());
            Assert.Throws<ObjectDisposedException>(() => driver.Power);
            // Dispose after Close does not throw.
            driver.Dispose();

            // A simulated driver disposed without Close refuses use in the same way.
            SigGen simulated = new SigGen("TCPIP0::127.0.0.1::1::SOCKET", false, false, "Simulate=true");
            simulated.Dispose();
            Assert.Throws<ObjectDisposedException>(() => simulated.Frequency.CW.Frequency = 1e9);
        }
    }
}
