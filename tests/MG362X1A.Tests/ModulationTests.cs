/*
 * Checks the driver's modulation controls: AM, FM and PM, the LF generator, pulse modulation and
 * the pulse generator. Each test opens its own driver from the class-wide Instrument fixture, sets
 * values through the instrument-specific interface and reads them back. It then reaches the same
 * settings through the IVI RFSigGen interface and checks that both views agree. IVI members the
 * instrument cannot honour are checked to throw ValueNotSupportedException,
 * OperationNotSupportedException or UnknownPhysicalNameException.
 */
using Ivi.Driver;
using Ivi.RFSigGen;
using Rendalor.MG362X1A;
using Xunit;
using SigGen = Rendalor.MG362X1A.MG362X1A;

namespace MG362X1A.Tests
{
    /// <summary>
    /// AM, FM, PM, the LF generator, pulse modulation and the pulse generator, through the
    /// instrument-specific and the IVI interfaces, against the instrument stand-in.
    /// </summary>
    public class ModulationTests : IClassFixture<Instrument>
    {
        /// <summary>
        /// xUnit creates this fixture once for the class and passes the same object to every test's
        /// constructor, so all tests here talk to one instrument.
        /// </summary>
        private readonly Instrument _instrument;

        public ModulationTests(Instrument instrument)
        {
            _instrument = instrument;
        }

        [Fact]
        public void AmplitudeModulation()
        {
            using (SigGen driver = _instrument.Open())
            {
                IMG362X1AModulationAM am = driver.Modulation.AM;
                am.Enabled = true;
                am.Mode = AMMode.Logarithmic;
                am.Source = ModulationSource.External;
                am.InternalDepthPercent = 40;
                // Depth in percent and in dB are separate settings, as the read-backs below return
                // 40 and 6 unchanged.
                am.InternalDepthdB = 6;
                am.ExternalSensitivityPercent = 50;
                am.ExternalSensitivitydB = 3;
                am.InternalFrequency = 1000;
                am.InternalWaveform = InternalWaveform.Triangle;
                Assert.True(am.Enabled);
                Assert.Equal(AMMode.Logarithmic, am.Mode);
                Assert.Equal(ModulationSource.External, am.Source);
                Assert.Equal(40, am.InternalDepthPercent);
                Assert.Equal(6, am.InternalDepthdB);
                Assert.Equal(50, am.ExternalSensitivityPercent);
                Assert.Equal(3, am.ExternalSensitivitydB);
                Assert.Equal(1000, am.InternalFrequency);
                Assert.Equal(InternalWaveform.Triangle, am.InternalWaveform);
                Assert.Equal(0, am.Error);
                // MeasureDepth is only checked to return 0 here.
                Assert.Equal(0, am.MeasureDepth());

                IIviRFSigGenAM ivi = ((IIviRFSigGen)driver).AnalogModulation.AM;
                Assert.Equal("External", ivi.Source);
                Assert.Equal(AMScaling.Logarithmic, ivi.Scaling);
                // Depth follows the active source and scaling: with External and Logarithmic it
                // returns ExternalSensitivitydB (3), not the internal 40 percent or 6 dB.
                Assert.Equal(3, ivi.Depth);
                // Configure writes source, scaling and depth together; with Internal and Linear
                // the depth of 30 lands in InternalDepthPercent, which both interfaces then read
                // as 30.
                ivi.Configure("Internal", AMScaling.Linear, 30);
                Assert.Equal(ModulationSource.Internal, am.Source);
                Assert.Equal(AMMode.Linear, am.Mode);
                Assert.Equal(30, am.InternalDepthPercent);
                Assert.Equal(30, ivi.Depth);
                // Nominal voltage and DC coupling read back as fixed values, and switching to AC
                // coupling is refused.
                Assert.Equal(1.0, ivi.NominalVoltage);
                Assert.Equal(ExternalCoupling.DC, ivi.ExternalCoupling);
                Assert.Throws<ValueNotSupportedException>(() => ivi.ExternalCoupling = ExternalCoupling.AC);
                // The IVI Enabled and the instrument-specific Enabled are the same setting.
                ivi.Enabled = false;
                Assert.False(am.Enabled);
            }
        }

        [Fact]
        public void FrequencyModulation()
        {
            using (SigGen driver = _instrument.Open())
            {
                IMG362X1AModulationFM fm = driver.Modulation.FM;
                fm.Enabled = true;
                fm.Mode = FMMode.Unlocked;
                fm.Source = ModulationSource.Internal;
                fm.InternalDeviation = 1e5;
                fm.ExternalSensitivity = 2e5;
                fm.InternalFrequency = 2000;
                fm.InternalWaveform = InternalWaveform.Square;
                fm.HighPassFilter = FMHighPassFilter.HP1K;
                Assert.True(fm.Enabled);
                Assert.Equal(FMMode.Unlocked, fm.Mode);
                Assert.Equal(ModulationSource.Internal, fm.Source);
                Assert.Equal(1e5, fm.InternalDeviation);
                Assert.Equal(2e5, fm.ExternalSensitivity);
                Assert.Equal(2000, fm.InternalFrequency);
                Assert.Equal(InternalWaveform.Square, fm.InternalWaveform);
                Assert.Equal(FMHighPassFilter.HP1K, fm.HighPassFilter);
                Assert.Equal(0, fm.Error);
                Assert.Equal(0, fm.MeasureDeviation());

                IIviRFSigGenFM ivi = ((IIviRFSigGen)driver).AnalogModulation.FM;
                Assert.Equal("Internal", ivi.Source);
                // With the source Internal, the IVI Deviation reads InternalDeviation (1e5) rather
                // than ExternalSensitivity (2e5).
                Assert.Equal(1e5, ivi.Deviation);
                // Configure with External writes the deviation into ExternalSensitivity and leaves
                // InternalDeviation at 1e5, as the next two asserts show.
                ivi.Configure("External", 3e5);
                Assert.Equal(ModulationSource.External, fm.Source);
                Assert.Equal(3e5, fm.ExternalSensitivity);
                Assert.Equal(1e5, fm.InternalDeviation);
                Assert.Equal(1.0, ivi.NominalVoltage);
                Assert.Equal(ExternalCoupling.DC, ivi.ExternalCoupling);
                // Only the two named sources are accepted; a combined source name is refused.
                Assert.Throws<ValueNotSupportedException>(() => ivi.Source = "Both");
                ivi.Enabled = false;
                Assert.False(fm.Enabled);
            }
        }

        [Fact]
        public void PhaseModulation()
        {
            using (SigGen driver = _instrument.Open())
            {
                IMG362X1AModulationPM pm = driver.Modulation.PM;
                pm.Enabled = true;
                pm.Mode = PMMode.Wide;
                pm.Source = ModulationSource.External;
                pm.InternalDeviation = 1.5;
                pm.ExternalSensitivity = 2.5;
                pm.InternalFrequency = 3000;
                pm.InternalWaveform = InternalWaveform.PositiveRamp;
                Assert.True(pm.Enabled);
                Assert.Equal(PMMode.Wide, pm.Mode);
                Assert.Equal(ModulationSource.External, pm.Source);
                Assert.Equal(1.5, pm.InternalDeviation);
                Assert.Equal(2.5, pm.ExternalSensitivity);
                Assert.Equal(3000, pm.InternalFrequency);
                Assert.Equal(InternalWaveform.PositiveRamp, pm.InternalWaveform);
                Assert.Equal(0, pm.Error);
                Assert.Equal(0, pm.MeasureDeviation());

                IIviRFSigGenPM ivi = ((IIviRFSigGen)driver).AnalogModulation.PM;
                Assert.Equal("External", ivi.Source);
                // With the source External, Deviation reads ExternalSensitivity (2.5), not
                // InternalDeviation (1.5).
                Assert.Equal(2.5, ivi.Deviation);
                // Switching to Internal sends the deviation of 0.5 to InternalDeviation.
                ivi.Configure("Internal", 0.5);
                Assert.Equal(ModulationSource.Internal, pm.Source);
                Assert.Equal(0.5, pm.InternalDeviation);
                Assert.Equal(1.0, ivi.NominalVoltage);
                Assert.Throws<ValueNotSupportedException>(() => ivi.ExternalCoupling = ExternalCoupling.AC);
                ivi.Enabled = false;
                Assert.False(pm.Enabled);

                IIviRFSigGenAnalogModulationSource sources = ((IIviRFSigGen)driver).AnalogModulation.Source;
                // The source list is indexed from 0: Internal is name 0 and External is name 1.
                Assert.Equal(2, sources.Count);
                Assert.Equal("Internal", sources.GetName(0));
                Assert.Equal("External", sources.GetName(1));
            }
        }

        [Fact]
        public void LFGeneratorFollowsTheActiveSource()
        {
            using (SigGen driver = _instrument.Open())
            {
                // The LF generator has no values of its own. ActiveLFGenerator chooses which of
                // AM, FM or PM has its internal frequency and waveform read and written, and it
                // starts at AM.
                IIviRFSigGenLFGenerator lf = ((IIviRFSigGen)driver).LFGenerator;
                Assert.Equal(3, lf.Count);
                Assert.Equal(new[] { "AM", "FM", "PM" }, new[] { lf.GetName(0), lf.GetName(1), lf.GetName(2) });
                Assert.Equal("AM", lf.ActiveLFGenerator);
                lf.Configure(1500, LFGeneratorWaveform.RampDown);
                lf.ActiveLFGenerator = "FM";
                lf.Configure(2500, LFGeneratorWaveform.Triangle);
                // Switching to FM left AM holding 1500 and the negative ramp, so each named
                // generator keeps its own values.
                Assert.Equal(1500, driver.Modulation.AM.InternalFrequency);
                // RampDown is stored as NegativeRamp, and below RampUp is stored as PositiveRamp.
                Assert.Equal(InternalWaveform.NegativeRamp, driver.Modulation.AM.InternalWaveform);
                Assert.Equal(2500, driver.Modulation.FM.InternalFrequency);
                Assert.Equal(InternalWaveform.Triangle, driver.Modulation.FM.InternalWaveform);
                Assert.Equal(2500, lf.Frequency);
                Assert.Equal(LFGeneratorWaveform.Triangle, lf.Waveform);
                lf.ActiveLFGenerator = "PM";
                lf.Frequency = 3500;
                lf.Waveform = LFGeneratorWaveform.RampUp;
                Assert.Equal(3500, driver.Modulation.PM.InternalFrequency);
                Assert.Equal(InternalWaveform.PositiveRamp, driver.Modulation.PM.InternalWaveform);
                // A name outside the three is accepted when set; the failure comes on the next
                // read of Frequency.
                lf.ActiveLFGenerator = "Pulse";
                Assert.Throws<UnknownPhysicalNameException>(() => lf.Frequency);

                // The instrument has no separate LF output.
                Assert.Throws<OperationNotSupportedException>(() => lf.Output.Enabled = true);
                // Reading and configuring the output are refused as well as enabling it.
                Assert.Throws<OperationNotSupportedException>(() => lf.Output.Amplitude);
                Assert.Throws<OperationNotSupportedException>(() => lf.Output.Configure(1, true));
            }
        }

        [Fact]
        public void PulseModulation()
        {
            using (SigGen driver = _instrument.Open())
            {
                IMG362X1AModulationPulse pulse = driver.Modulation.Pulse;
                pulse.Enabled = true;
                pulse.Source = ModulationSource.External;
                pulse.Polarity = PulsePolarity.Inverted;
                pulse.TriggerMode = TriggerMode.Triggered;
                pulse.TriggerSlope = TriggerSlope.Negative;
                pulse.Count = 3;
                pulse.InternalFrequency = 1000;
                // Frequency and period are kept as separate settings: 1000 Hz would give a period
                // of 0.001 s, yet 0.002 reads back unchanged.
                pulse.InternalPeriod = 0.002;
                // Only delay and width 1 and 4 are set, which covers the ends of the indexed
                // properties.
                pulse.Delays.Delay1 = 1e-6;
                pulse.Delays.Delay4 = 4e-6;
                pulse.Widths.Width1 = 2e-6;
                pulse.Widths.Width4 = 8e-6;
                Assert.True(pulse.Enabled);
                Assert.Equal(ModulationSource.External, pulse.Source);
                Assert.Equal(PulsePolarity.Inverted, pulse.Polarity);
                Assert.Equal(TriggerMode.Triggered, pulse.TriggerMode);
                Assert.Equal(TriggerSlope.Negative, pulse.TriggerSlope);
                Assert.Equal(3, pulse.Count);
                Assert.Equal(1000, pulse.InternalFrequency);
                Assert.Equal(0.002, pulse.InternalPeriod);
                Assert.Equal(1e-6, pulse.Delays.Delay1);
                Assert.Equal(4e-6, pulse.Delays.Delay4);
                Assert.Equal(2e-6, pulse.Widths.Width1);
                Assert.Equal(8e-6, pulse.Widths.Width4);
                Assert.Equal(0, pulse.Error);

                IIviRFSigGenPulseModulation ivi = ((IIviRFSigGen)driver).PulseModulation;
                // The IVI view reports the state set above, with the Inverted polarity mapped to
                // the IVI Inverted value.
                Assert.True(ivi.Enabled);
                Assert.Equal(PulseModulationSource.External, ivi.Source);
                Assert.Equal(PulseModulationExternalPolarity.Inverted, ivi.ExternalPolarity);
                // Writes through IVI reach the instrument-specific settings, as the three asserts
                // below show.
                ivi.Source = PulseModulationSource.Internal;
                ivi.ExternalPolarity = PulseModulationExternalPolarity.Normal;
                ivi.Enabled = false;
                Assert.Equal(ModulationSource.Internal, pulse.Source);
                Assert.Equal(PulsePolarity.Normal, pulse.Polarity);
                Assert.False(pulse.Enabled);
            }
        }

        [Fact]
        public void PulseGeneratorSingleAndDouble()
        {
            using (SigGen driver = _instrument.Open())
            {
                IIviRFSigGenPulseGenerator generator = ((IIviRFSigGen)driver).PulseGenerator;
                IMG362X1AModulationPulse pulse = driver.Modulation.Pulse;
                // 2 ms reads back as 0.002 s, compared to 12 decimal places because
                // PrecisionTimeSpan and seconds are converted.
                generator.InternalTriggerPeriod = PrecisionTimeSpan.FromMilliseconds(2);
                generator.ConfigureExternalTrigger(Slope.Negative, PrecisionTimeSpan.FromSeconds(0));
                // Turning gating on with Configure puts the pulse trigger mode into Gated.
                generator.Configure("External", PrecisionTimeSpan.FromSeconds(5e-6), true);
                Assert.Equal(0.002, generator.InternalTriggerPeriod.TotalSeconds, 12);
                Assert.Equal(5e-6, generator.Width.TotalSeconds, 12);
                Assert.True(generator.GatingEnabled);
                Assert.Equal(TriggerMode.Gated, pulse.TriggerMode);
                Assert.Equal("External", generator.TriggerSource);
                // Only the External trigger source is accepted.
                Assert.Throws<ValueNotSupportedException>(() => generator.TriggerSource = "Internal");
                Assert.Equal(Slope.Negative, generator.ExternalTriggerSlope);
                Assert.Equal(TriggerSlope.Negative, pulse.TriggerSlope);
                // With gating off and a zero trigger delay, the mode falls back to Triggered.
                generator.GatingEnabled = false;
                Assert.Equal(TriggerMode.Triggered, pulse.TriggerMode);
                generator.ExternalTriggerDelay = PrecisionTimeSpan.FromSeconds(1e-6);
                Assert.Equal(1e-6, generator.ExternalTriggerDelay.TotalSeconds, 12);
                // Gating is switched on and off again after the nonzero delay has been set, and
                // the mode then reads TriggerDelayed; the fallback mode follows the delay.
                generator.GatingEnabled = true;
                generator.GatingEnabled = false;
                Assert.Equal(TriggerMode.TriggerDelayed, pulse.TriggerMode);

                generator.Output.Configure(PulseOutputPolarity.Inverted, true);
                Assert.Equal(PulseOutputPolarity.Inverted, generator.Output.Polarity);
                Assert.True(generator.Output.Enabled);
                // The output is always on, so disabling it is refused.
                Assert.Throws<ValueNotSupportedException>(() => generator.Output.Enabled = false);

                IIviRFSigGenPulseGeneratorDouble doublePulse = generator.DoublePulse;
                Assert.False(doublePulse.Enabled);
                // Enabling a double pulse sets the pulse count to 2 and gives the second pulse the
                // generator width of 5e-6 s.
                doublePulse.Configure(true, PrecisionTimeSpan.FromSeconds(3e-6));
                Assert.True(doublePulse.Enabled);
                Assert.Equal(3e-6, doublePulse.Delay.TotalSeconds, 12);
                Assert.Equal(2, pulse.Count);
                Assert.Equal(5e-6, pulse.Widths.Width2);
                // Disabling the double pulse sets the count back to 1.
                doublePulse.Enabled = false;
                Assert.Equal(1, pulse.Count);
            }
        }
    }
}
