/*
 * Seeds raw replies in short, long, lowercase and word forms, and checks that the driver's enum
 * and bool getters parse each of them. It then shows that a token matching no enum value makes the
 * getter throw.
 */
using Ivi.Driver;
using Rendalor.MG362X1A;
using Xunit;
using SigGen = Rendalor.MG362X1A.MG362X1A;

namespace MG362X1A.Tests
{
    /// <summary>
    /// What crosses the wire: enum and bool replies in any accepted form.
    /// </summary>
    public class WireFormatTests : IClassFixture<Instrument>
    {
        private readonly Instrument _instrument;

        public WireFormatTests(Instrument instrument)
        {
            _instrument = instrument;
        }

        [Fact]
        public void EnumRepliesReadInShortFormAndAnyCase()
        {
            using (SigGen driver = _instrument.Open())
            {
                // SWE2 and swe1 are short forms in different case, external is a lowercase long
                // form, and ON is a word rather than 1.
                _instrument.Raw("POW:MODE SWE2;FREQ:MODE swe1;TRIG:SOUR imm;TRIG:TYPE external;SYST:GPS:STAT ON");
                Assert.Equal(PowerMode.Sweep, driver.Power.Mode);
                Assert.Equal(FrequencyMode.Sweep, driver.Frequency.Mode);
                Assert.Equal(TriggerSource.Immediate, driver.Trigger.Source);
                Assert.Equal(TriggerType.External, driver.Trigger.Type);
                Assert.True(driver.System.Gps.Enabled);
                _instrument.Raw("TRIG:SOUR SWE");
                // SWE matches no trigger source, so reading Source throws
                // UnexpectedResponseException instead of returning a value.
                Assert.Throws<UnexpectedResponseException>(() => driver.Trigger.Source);
            }
        }
    }
}
