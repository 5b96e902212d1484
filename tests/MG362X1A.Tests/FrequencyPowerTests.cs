/*
 * Round-trips the CW frequency, power, ALC and RF output settings through the instrument-specific
 * interfaces and the IVI interfaces. Each test opens its own session through Instrument.Open,
 * which queries the identity, resets, and raises instrument errors. The tests write a value
 * through one view and read it back through the same view or the other. That ties the IVI RF and
 * Alc names to the instrument-specific Frequency, Power and ALC members they map onto.
 */
using Ivi.Driver;
using Ivi.RFSigGen;
using Rendalor.MG362X1A;
using Xunit;
using SigGen = Rendalor.MG362X1A.MG362X1A;

namespace MG362X1A.Tests
{
    /// <summary>
    /// CW frequency, power level, the RF output and the ALC, through the instrument-specific and
    /// the IVI interfaces, against the instrument stand-in.
    /// </summary>
    public class FrequencyPowerTests : IClassFixture<Instrument>
    {
        private readonly Instrument _instrument;

        public FrequencyPowerTests(Instrument instrument)
        {
            _instrument = instrument;
        }

        [Fact]
        public void CwFrequencyStepMultiplierModeAndPresets()
        {
            using (SigGen driver = _instrument.Open())
            {
                IMG362X1AFrequency frequency = driver.Frequency;
                frequency.CW.Frequency = 2.5e9;
                frequency.CW.Step = 1e6;
                frequency.Multiplier = 2;
                // Sweep is set here, and List3 is set later, so more than one mode value is shown
                // to round-trip.
                frequency.Mode = FrequencyMode.Sweep;
                frequency.Presets.F0 = 1.1e9;
                frequency.Presets.F9 = 9.9e9;
                // The preset is selected after F0 and F9 hold values, so the selection is read
                // back alongside the stored preset frequencies.
                frequency.CW.SelectedPresetFrequency = FrequencyPreset.F9;
                Assert.Equal(2.5e9, frequency.CW.Frequency);
                Assert.Equal(1e6, frequency.CW.Step);
                Assert.Equal(2, frequency.Multiplier);
                Assert.Equal(FrequencyMode.Sweep, frequency.Mode);
                Assert.Equal(1.1e9, frequency.Presets.F0);
                Assert.Equal(9.9e9, frequency.Presets.F9);
                Assert.Equal(FrequencyPreset.F9, frequency.CW.SelectedPresetFrequency);
                frequency.Mode = FrequencyMode.List3;
                Assert.Equal(FrequencyMode.List3, frequency.Mode);
            }
        }

        [Fact]
        public void PowerLevelStepModeLimitOffsetPresetsAndProtection()
        {
            using (SigGen driver = _instrument.Open())
            {
                IMG362X1APower power = driver.Power;
                power.Level = -12.5;
                power.Step = 0.5;
                power.Mode = PowerMode.Sweep;
                power.Limit = 10;
                power.LimitEnabled = true;
                power.DisplayOffset = 3;
                power.DisplayOffsetEnabled = true;
                power.Presets.L0 = -20;
                power.Presets.L9 = 5;
                power.SelectedPresetLevel = PowerLevelPreset.L9;
                Assert.Equal(-12.5, power.Level);
                Assert.Equal(0.5, power.Step);
                Assert.Equal(PowerMode.Sweep, power.Mode);
                Assert.Equal(10, power.Limit);
                Assert.True(power.LimitEnabled);
                Assert.Equal(3, power.DisplayOffset);
                Assert.True(power.DisplayOffsetEnabled);
                Assert.Equal(-20, power.Presets.L0);
                Assert.Equal(5, power.Presets.L9);
                Assert.Equal(PowerLevelPreset.L9, power.SelectedPresetLevel);
                // Protection is not tripped after reset; the test checks that ClearProtection
                // succeeds and leaves it untripped.
                Assert.False(power.Tripped);
                power.ClearProtection();
                Assert.False(power.Tripped);
            }
        }

        [Fact]
        public void RFOutputThroughTheIviInterface()
        {
            using (SigGen driver = _instrument.Open())
            {
                IIviRFSigGenRF rf = ((IIviRFSigGen)driver).RF;
                // After the reset in Open the output is off, and IsSettled reports false while the
                // output is off.
                Assert.False(rf.OutputEnabled);
                Assert.False(rf.IsSettled());
                rf.Configure(3e9, -7);
                rf.OutputEnabled = true;
                // The wait is bounded at one second and must return before settling is asserted.
                rf.WaitUntilSettled(PrecisionTimeSpan.FromSeconds(1));
                Assert.True(rf.IsSettled());
                Assert.Equal(3e9, rf.Frequency);
                Assert.Equal(-7, rf.Level);
                Assert.True(rf.OutputEnabled);
                // Values written through the IVI RF interface must read back unchanged through
                // driver.Frequency, driver.Power and driver.RF.
                Assert.Equal(3e9, driver.Frequency.CW.Frequency);
                Assert.Equal(-7, driver.Power.Level);
                Assert.True(driver.RF.OutputEnabled);
                ((IIviRFSigGen)driver).AnalogModulation.AM.Enabled = true;
                driver.Modulation.Pulse.Enabled = true;
                rf.DisableAllModulation();
                Assert.False(driver.Modulation.AM.Enabled);
                Assert.False(driver.Modulation.Pulse.Enabled);
                rf.OutputEnabled = false;
                Assert.False(rf.OutputEnabled);
                // Turning the output off makes IsSettled false again.
                Assert.False(rf.IsSettled());
            }
        }

        [Fact]
        public void AlcAndAttenuator()
        {
            using (SigGen driver = _instrument.Open())
            {
                IMG362X1APowerALC alc = driver.Power.ALC;
                alc.Attenuation = 20;
                alc.ManualRange = AlcRange.Low;
                alc.StepAttenuatorAutoEnabled = false;
                alc.Source = AlcSource.Detector;
                Assert.Equal(20, alc.Attenuation);
                Assert.Equal(AlcRange.Low, alc.ManualRange);
                Assert.False(alc.StepAttenuatorAutoEnabled);
                Assert.Equal(AlcSource.Detector, alc.Source);
                // Search is only called, to show that it completes without an error.
                alc.Search();

                IIviRFSigGenAlc ivi = ((IIviRFSigGen)driver).Alc;
                // After Source is set to Detector, the IVI Source reads "External" and the IVI
                // Enabled reads true.
                Assert.Equal("External", ivi.Source);
                Assert.True(ivi.Enabled);
                ivi.Enabled = false;
                // Disabling through IVI sets the instrument source to Fixed.
                Assert.Equal(AlcSource.Fixed, alc.Source);
                Assert.False(ivi.Enabled);
                ivi.Enabled = true;
                // Enabling again gives "Internal", not the earlier Detector source.
                Assert.Equal("Internal", ivi.Source);
                Assert.Throws<OperationNotSupportedException>(() => ivi.Bandwidth);
                // A source name outside those the IVI view maps is rejected as an unsupported
                // value.
                Assert.Throws<ValueNotSupportedException>(() => ivi.Source = "Meter");
            }
        }

        [Fact]
        public void AlcConfigureThatFailsLeavesTheSource()
        {
            using (SigGen driver = _instrument.Open())
            {
                IIviRFSigGenAlc ivi = ((IIviRFSigGen)driver).Alc;
                // Configure fails because the bandwidth is unsupported, and the source read
                // afterwards is still "Internal". The source must therefore not be applied before
                // the failing part.
                Assert.Throws<OperationNotSupportedException>(() => ivi.Configure("External", 1e3));
                Assert.Equal("Internal", ivi.Source);
            }
        }
    }
}
