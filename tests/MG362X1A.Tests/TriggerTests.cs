/*
 * Checks the driver's trigger subtree against the shared fixture. The four settings are written
 * through the driver and confirmed twice: first in one raw query, then by reading each property
 * back. Arm, the software trigger and abort have no reply to read, so each is confirmed by its
 * command header reaching the server.
 */
using Ivi.RFSigGen;
using Rendalor.MG362X1A;
using Xunit;
using SigGen = Rendalor.MG362X1A.MG362X1A;

namespace MG362X1A.Tests
{
    /// <summary>
    /// Sweep triggering: trigger source, type, list trigger mode and continuous initiation, arm,
    /// abort and the software trigger (IVI and instrument-specific).
    /// </summary>
    public class TriggerTests : IClassFixture<Instrument>
    {
        private readonly Instrument _instrument;

        public TriggerTests(Instrument instrument)
        {
            _instrument = instrument;
        }

        [Fact]
        public void TriggerSettingsReadBackAndCommandsReachTheInstrument()
        {
            using (SigGen driver = _instrument.Open())
            {
                IMG362X1ATrigger trigger = driver.Trigger;
                trigger.Source = TriggerSource.Software;
                trigger.Type = TriggerType.Single;
                trigger.Mode = ListTriggerMode.Point;
                trigger.InitiateContinuousEnabled = false;
                // Software goes out as BUS, Single as SINGle, Point as POINt and false as 0, so
                // the read-back mixes long-form names with a numeric bool.
                Assert.Equal("BUS;SINGle;POINt;0", _instrument.Raw("TRIG:SOUR?;TRIG:TYPE?;TRIG:MODE?;INIT:CONT?"));
                Assert.Equal(TriggerSource.Software, trigger.Source);
                Assert.Equal(TriggerType.Single, trigger.Type);
                Assert.Equal(ListTriggerMode.Point, trigger.Mode);
                Assert.False(trigger.InitiateContinuousEnabled);

                trigger.Arm();
                // Arm goes out as INIT.
                Assert.True(_instrument.Server.Received("INIT"));
                ((IIviRFSigGen)driver).SendSoftwareTrigger();
                // The software trigger is reached through the IIviRFSigGen interface cast and
                // shows up as the TRIG header.
                Assert.True(_instrument.Server.Received("TRIG"));
                trigger.Abort();
                Assert.True(_instrument.Server.Received("ABOR"));
            }
        }
    }
}
