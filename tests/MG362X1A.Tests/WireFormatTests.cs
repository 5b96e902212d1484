using System.Globalization;
using Ivi.Driver;
using Ivi.Visa;
using Rendalor.MG362X1A;
using Xunit;
using SigGen = Rendalor.MG362X1A.MG362X1A;

namespace MG362X1A.Tests
{
    /// <summary>
    /// What crosses the wire: enum and bool replies in any accepted form, and the formats of the
    /// VISA session (printf %0.15g, %d, %s; scanf %f, %d, %[^\n], %*t).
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
                _instrument.Raw("POW:MODE SWE2;FREQ:MODE swe1;TRIG:SOUR imm;TRIG:TYPE external;SYST:GPS:STAT ON");
                Assert.Equal(PowerMode.Sweep, driver.Power.Mode);
                Assert.Equal(FrequencyMode.Sweep, driver.Frequency.Mode);
                Assert.Equal(TriggerSource.Immediate, driver.Trigger.Source);
                Assert.Equal(TriggerType.External, driver.Trigger.Type);
                Assert.True(driver.System.Gps.Enabled);
                _instrument.Raw("TRIG:SOUR SWE");
                Assert.Throws<UnexpectedResponseException>(() => driver.Trigger.Source);
            }
        }

        [Fact]
        public void NumbersGoOutAsCFormatsAndRepliesReadWholeOrInPart()
        {
            using (IMessageBasedSession session = (IMessageBasedSession)GlobalResourceManager.Open(_instrument.ResourceName))
            {
                IMessageBasedFormattedIO io = session.FormattedIO;
                // A culture with a decimal comma must not reach the wire.
                CultureInfo culture = CultureInfo.CurrentCulture;
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    io.PrintfAndFlush("A %0.15g;B %0.15g;C %0.15g;D %0.15g;E %d;F %s\n", 0.1, 1e-5, 24e9, 1.0 / 3, 42, "x  y z");
                }
                finally
                {
                    CultureInfo.CurrentCulture = culture;
                }
                io.PrintfAndFlush("A?;B?;C?;D?;E?\n");
                Assert.Equal("0.1;1e-05;24000000000;0.333333333333333;42\n", io.ReadLine());

                string text;
                io.PrintfAndFlush("F?\n");
                io.Scanf("%[^\n]%*t", out text);
                Assert.Equal("x  y z", text);

                // %d,%d,%d leaves the terminator unread; the next exchange must still get its reply.
                int year, month, day;
                io.PrintfAndFlush("G 2024,2,29;G?\n");
                io.Scanf("%d,%d,%d", out year, out month, out day);
                Assert.Equal(new[] { 2024, 2, 29 }, new[] { year, month, day });
                io.PrintfAndFlush("E?\n");
                Assert.Equal(42, io.ReadLineInt64());
                double number;
                io.PrintfAndFlush("B?\n");
                io.Scanf("%f%*t", out number);
                Assert.Equal(1e-5, number);
            }
        }
    }
}
