/*
 * Checks frequency and power sweeps, frequency and power steps, the sweep mode and trigger source,
 * and list sweeps. Each test writes through the instrument-specific or the IVI interface and reads
 * the state back through the other, or queries the instrument directly. The IVI step, sweep and
 * list objects have no storage of their own: they map onto the frequency and power sweep settings,
 * the trigger type and the numbered instrument lists, and the asserts trace each mapping.
 */
using Ivi.Driver;
using Ivi.RFSigGen;
using Rendalor.MG362X1A;
using Xunit;
using SigGen = Rendalor.MG362X1A.MG362X1A;

namespace MG362X1A.Tests
{
    /// <summary>
    /// Frequency and power sweeps and steps, the sweep mode and trigger source, and list sweeps,
    /// through the instrument-specific and the IVI interfaces, against the instrument stand-in.
    /// </summary>
    public class SweepTests : IClassFixture<Instrument>
    {
        private readonly Instrument _instrument;

        public SweepTests(Instrument instrument)
        {
            _instrument = instrument;
        }

        [Fact]
        public void FrequencySweep()
        {
            using (SigGen driver = _instrument.Open())
            {
                IMG362X1AFrequencySweep sweep = driver.Frequency.Sweep;
                // The values agree with each other: a start of 1e9 and a stop of 2e9 give a centre
                // of 1.5e9 and a span of 1e9.
                sweep.Start = 1e9;
                sweep.Stop = 2e9;
                sweep.CenterFrequency = 1.5e9;
                sweep.Span = 1e9;
                sweep.Delta = 1e6;
                sweep.Direction = SweepDirection.Down;
                sweep.Generation = SweepGeneration.Stepped;
                sweep.Spacing = SweepSpacing.Logarithmic;
                sweep.Dwell = 0.01;
                sweep.Points = 101;
                sweep.Step = 1e7;
                sweep.SweepTime = 0.5;
                sweep.SweepTimeLowerLimit = 0.05;
                sweep.Range = FrequencySweepRange.F3_F4;
                sweep.SetSpanToMaximum();
                Assert.Equal(1e9, sweep.Start);
                Assert.Equal(2e9, sweep.Stop);
                Assert.Equal(1.5e9, sweep.CenterFrequency);
                Assert.Equal(1e9, sweep.Span);
                Assert.Equal(1e6, sweep.Delta);
                Assert.Equal(SweepDirection.Down, sweep.Direction);
                Assert.Equal(SweepGeneration.Stepped, sweep.Generation);
                Assert.Equal(SweepSpacing.Logarithmic, sweep.Spacing);
                Assert.Equal(0.01, sweep.Dwell);
                Assert.Equal(101, sweep.Points);
                Assert.Equal(1e7, sweep.Step);
                Assert.Equal(0.5, sweep.SweepTime);
                Assert.Equal(0.05, sweep.SweepTimeLowerLimit);
                // DwellAuto and SweepTimeAuto read false after explicit Dwell and SweepTime values
                // were set.
                Assert.False(sweep.DwellAuto);
                Assert.False(sweep.SweepTimeAuto);
                // The range value F3_F4 is sent to the instrument as F3F4.
                Assert.Equal("F3F4", _instrument.Raw(":SWE1:RANG?"));

                IIviRFSigGenFrequencySweep ivi = ((IIviRFSigGen)driver).Sweep.FrequencySweep;
                // Centre 5e9 with span 2e9 gives 5e9 minus and plus 1e9, so a start of 4e9 and a
                // stop of 6e9.
                ivi.ConfigureCenterSpan(5e9, 2e9);
                Assert.Equal(4e9, ivi.Start);
                Assert.Equal(6e9, ivi.Stop);
                ivi.ConfigureStartStop(2e9, 3e9);
                Assert.Equal(2e9, sweep.Start);
                Assert.Equal(3e9, sweep.Stop);
                // 250 ms reaches SweepTime as 0.25 s.
                ivi.Time = PrecisionTimeSpan.FromMilliseconds(250);
                Assert.Equal(0.25, sweep.SweepTime);
                Assert.Equal(250, ivi.Time.TotalMilliseconds, 9);
            }
        }

        [Fact]
        public void FrequencyStep()
        {
            using (SigGen driver = _instrument.Open())
            {
                IIviRFSigGenFrequencyStep step = ((IIviRFSigGen)driver).Sweep.FrequencyStep;
                // On an instrument just reset, with nothing set yet.
                step.Reset();
                // Logarithmic scaling and a size of 1e8 land in the frequency sweep's Spacing and
                // Step, as the asserts below show.
                step.ConfigureStartStop(1e9, 2e9, FrequencyStepScaling.Logarithmic, 1e8);
                step.ConfigureDwell(true, PrecisionTimeSpan.FromMilliseconds(20));
                Assert.Equal(1e9, step.Start);
                Assert.Equal(2e9, step.Stop);
                Assert.Equal(FrequencyStepScaling.Logarithmic, step.Scaling);
                Assert.Equal(1e8, step.Size);
                // Single-step enabled maps to a Manual trigger type, and turning it off sets Auto.
                Assert.True(step.SingleStepEnabled);
                Assert.Equal(20, step.Dwell.TotalMilliseconds, 9);
                Assert.Equal(SweepSpacing.Logarithmic, driver.Frequency.Sweep.Spacing);
                Assert.Equal(1e8, driver.Frequency.Sweep.Step);
                Assert.Equal(TriggerType.Manual, driver.Trigger.Type);
                step.SingleStepEnabled = false;
                Assert.Equal(TriggerType.Auto, driver.Trigger.Type);
                // With continuous initiation off, Reset also sends INIT, which PowerStep checks.
                driver.Trigger.InitiateContinuousEnabled = false;
                step.Reset();
            }
        }

        [Fact]
        public void PowerSweep()
        {
            using (SigGen driver = _instrument.Open())
            {
                IMG362X1APowerSweep sweep = driver.Power.Sweep;
                sweep.Start = -20;
                sweep.Stop = 0;
                // Start -20 and stop 0 give a centre of -10 and a span of 20.
                sweep.CenterPower = -10;
                sweep.Span = 20;
                sweep.Direction = SweepDirection.Down;
                sweep.Dwell = 0.02;
                sweep.Points = 21;
                sweep.Step = 1;
                sweep.SweepTime = 0.4;
                sweep.SweepTimeLowerLimit = 0.04;
                sweep.Range = PowerSweepRange.L9_L0;
                sweep.SetSpanToMaximum();
                Assert.Equal(-20, sweep.Start);
                Assert.Equal(0, sweep.Stop);
                Assert.Equal(-10, sweep.CenterPower);
                Assert.Equal(20, sweep.Span);
                Assert.Equal(SweepDirection.Down, sweep.Direction);
                Assert.Equal(0.02, sweep.Dwell);
                Assert.Equal(21, sweep.Points);
                Assert.Equal(1, sweep.Step);
                Assert.Equal(0.4, sweep.SweepTime);
                Assert.Equal(0.04, sweep.SweepTimeLowerLimit);
                Assert.False(sweep.DwellAuto);
                Assert.False(sweep.SweepTimeAuto);
                // The range value L9_L0 is sent as L9L0.
                Assert.Equal("L9L0", _instrument.Raw(":SWE2:RANG?"));
                // The frequency sweep keeps its own values under the same names.
                driver.Frequency.Sweep.Start = 1e9;
                Assert.Equal(-20, sweep.Start);

                // The instrument has no analog power sweep for the IVI interface.
                IIviRFSigGenPowerSweep ivi = ((IIviRFSigGen)driver).Sweep.PowerSweep;
                // Reading, setting the time and Configure are all refused.
                Assert.Throws<OperationNotSupportedException>(() => ivi.Start);
                Assert.Throws<OperationNotSupportedException>(() => ivi.Time = PrecisionTimeSpan.FromSeconds(1));
                Assert.Throws<OperationNotSupportedException>(() => ivi.ConfigureStartStop(-10, 0));
            }
        }

        [Fact]
        public void PowerStep()
        {
            using (SigGen driver = _instrument.Open())
            {
                IIviRFSigGenPowerStep step = ((IIviRFSigGen)driver).Sweep.PowerStep;
                // On an instrument just reset, with nothing set yet.
                step.Reset();
                // Start, stop and size map onto the power sweep's Start, Stop and Step.
                step.ConfigureStartStop(-30, -10, 2);
                step.ConfigureDwell(true, PrecisionTimeSpan.FromMilliseconds(5));
                Assert.Equal(-30, step.Start);
                Assert.Equal(-10, step.Stop);
                Assert.Equal(2, step.Size);
                Assert.True(step.SingleStepEnabled);
                Assert.Equal(5, step.Dwell.TotalMilliseconds, 9);
                Assert.Equal(-30, driver.Power.Sweep.Start);
                Assert.Equal(2, driver.Power.Sweep.Step);
                // A dwell of 5 ms reaches the power sweep Dwell as 0.005 s.
                Assert.Equal(0.005, driver.Power.Sweep.Dwell);
                driver.Trigger.InitiateContinuousEnabled = false;
                step.Reset();
                // Reset with continuous initiation off sends INIT.
                Assert.True(_instrument.Server.Received("INIT"));
            }
        }

        [Fact]
        public void SweepModeAndTriggerSource()
        {
            using (SigGen driver = _instrument.Open())
            {
                IIviRFSigGenSweep sweep = ((IIviRFSigGen)driver).Sweep;
                // A frequency sweep selects Sweep frequency mode with Analog generation, and the
                // External trigger source selects the External trigger type.
                sweep.Configure(SweepMode.FrequencySweep, "External");
                Assert.Equal(SweepMode.FrequencySweep, sweep.Mode);
                Assert.Equal("External", sweep.TriggerSource);
                Assert.Equal(FrequencyMode.Sweep, driver.Frequency.Mode);
                Assert.Equal(SweepGeneration.Analog, driver.Frequency.Sweep.Generation);
                Assert.Equal(TriggerType.External, driver.Trigger.Type);
                sweep.Mode = SweepMode.FrequencyStep;
                Assert.Equal(SweepMode.FrequencyStep, sweep.Mode);
                // A power step puts the power mode into Sweep.
                sweep.Mode = SweepMode.PowerStep;
                Assert.Equal(SweepMode.PowerStep, sweep.Mode);
                Assert.Equal(PowerMode.Sweep, driver.Power.Mode);
                sweep.Mode = SweepMode.None;
                Assert.Equal(SweepMode.None, sweep.Mode);
                // Trigger source names are matched without regard to case and read back as
                // Immediate, which maps to Auto; Software maps to Single.
                sweep.TriggerSource = "immediate";
                Assert.Equal("Immediate", sweep.TriggerSource);
                Assert.Equal(TriggerType.Auto, driver.Trigger.Type);
                sweep.TriggerSource = "Software";
                Assert.Equal("Software", sweep.TriggerSource);
                Assert.Equal(TriggerType.Single, driver.Trigger.Type);
                Assert.Throws<ValueNotSupportedException>(() => sweep.TriggerSource = "Manual");
                // Manual and an analog power sweep have no match on this instrument and are
                // refused.
                Assert.Throws<ValueNotSupportedException>(() => sweep.Mode = SweepMode.PowerSweep);
            }
        }

        [Fact]
        public void ListSweepCreateSelectDwellAndReset()
        {
            using (SigGen driver = _instrument.Open())
            {
                IIviRFSigGenList list = ((IIviRFSigGen)driver).Sweep.List;
                driver.Power.Level = -5;
                // Lists take instrument numbers in creation order, so freq, power and both become
                // LIST1, LIST2 and LIST3.
                list.CreateFrequency("freq", new[] { 1e9, 2e9, 3e9 });
                list.CreatePower("power", new[] { -10.0, -20.0 });
                list.CreateFrequencyPower("both", new[] { 4e9, 5e9 }, new[] { 1.0, 2.0 });
                // Each list is written from index 0; the one not given takes the present CW
                // frequency or level.
                Assert.Equal("0,1000000000,2000000000,3000000000", _instrument.Raw(":LIST1:FREQ:UPD?"));
                Assert.Equal("0,-5,-5,-5", _instrument.Raw(":LIST1:POW:UPD?"));
                Assert.Equal("0,1000000000,1000000000", _instrument.Raw(":LIST2:FREQ:UPD?"));
                Assert.Equal("0,-10,-20", _instrument.Raw(":LIST2:POW:UPD?"));
                Assert.Equal("0,4000000000,5000000000", _instrument.Raw(":LIST3:FREQ:UPD?"));
                Assert.Equal("0,1,2", _instrument.Raw(":LIST3:POW:UPD?"));

                // Selecting the second list sets frequency mode List2 and IVI sweep mode List.
                list.SelectedList = "power";
                Assert.Equal("power", list.SelectedList);
                Assert.Equal(FrequencyMode.List2, driver.Frequency.Mode);
                Assert.Equal(SweepMode.List, ((IIviRFSigGen)driver).Sweep.Mode);
                // The counts are those of the selected list, each counted apart.
                driver.ListSweep.SetFrequencies(2, new[] { 1e9, 2e9, 3e9, 4e9 });
                Assert.Equal(4, driver.ListSweep.NumberOfFrequencyPoints);
                Assert.Equal(2, driver.ListSweep.NumberOfPowerPoints);

                // 15 ms reaches the list dwell as 0.015 s, and the true flag sets single-step.
                list.ConfigureDwell(true, PrecisionTimeSpan.FromMilliseconds(15));
                Assert.True(list.SingleStepEnabled);
                Assert.Equal(15, list.Dwell.TotalMilliseconds, 9);
                Assert.Equal(0.015, driver.ListSweep.Dwell);

                // Index 1 is set on list 2 so that Reset has something to return to 0.
                driver.ListSweep.SetIndex(2, 1);
                list.Reset();
                Assert.Equal(0, driver.ListSweep.GetIndex(2));

                // After ClearAll, numbering restarts, so the next list created takes LIST1 again.
                list.ClearAll();
                list.CreateFrequency("again", new[] { 6e9 });
                Assert.Equal("0,6000000000", _instrument.Raw(":LIST1:FREQ:UPD?"));
            }
        }
    }
}
