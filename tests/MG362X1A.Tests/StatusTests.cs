/*
 * Checks the status subsystem, clear, preset and operation complete, and the two calibration
 * references against the Instrument fixture. Driver writes are checked by querying the instrument
 * over the fixture's own connection. Instrument-side changes made through Raw are checked by
 * reading them with the driver. Commands with no reply are checked through the server's record of
 * received headers.
 */
using System;
using Rendalor.MG362X1A;
using Xunit;
using SigGen = Rendalor.MG362X1A.MG362X1A;

namespace MG362X1A.Tests
{
    /// <summary>
    /// Status registers (enable and transition registers, conditions, events), clear, preset,
    /// operation complete and wait, and the two calibration references.
    /// </summary>
    public class StatusTests : IClassFixture<Instrument>
    {
        private readonly Instrument _instrument;

        public StatusTests(Instrument instrument)
        {
            _instrument = instrument;
        }

        [Fact]
        public void RegistersReadBackAndReportWhatTheInstrumentHolds()
        {
            using (SigGen driver = _instrument.Open())
            {
                IMG362X1AStatus status = driver.Status;
                IMG362X1AStatusOperation operation = status.Operation;
                IMG362X1AStatusQuestionable questionable = status.Questionable;
                operation.EnableRegister = 40;
                operation.PositiveTransitionRegister = 8;
                operation.NegativeTransitionRegister = 32;
                questionable.EnableRegister = 128;
                questionable.PositiveTransitionRegister = 512;
                questionable.NegativeTransitionRegister = 8;
                status.StandardEvent.EnableRegister = 61;
                status.StatusByte.EnableRegister = 48;
                // One message queries all eight registers, and the replies come back joined by
                // semicolons in the order asked.
                Assert.Equal("40;8;32;128;512;8;61;48",
                    _instrument.Raw("STAT:OPER:ENAB?;STAT:OPER:PTR?;STAT:OPER:NTR?;STAT:QUES:ENAB?;STAT:QUES:PTR?;STAT:QUES:NTR?;*ESE?;*SRE?"));
                Assert.Equal(40, operation.EnableRegister);
                Assert.Equal(8, operation.PositiveTransitionRegister);
                Assert.Equal(32, operation.NegativeTransitionRegister);
                Assert.Equal(128, questionable.EnableRegister);
                Assert.Equal(512, questionable.PositiveTransitionRegister);
                Assert.Equal(8, questionable.NegativeTransitionRegister);
                Assert.Equal(61, status.StandardEvent.EnableRegister);
                Assert.Equal(48, status.StatusByte.EnableRegister);

                // These registers are set on the instrument directly, so the driver's values below
                // come from its queries. For example, *ESR 33 reads back as OperationComplete
                // together with CommandError.
                _instrument.Raw("STAT:OPER:COND 8;STAT:OPER 32;STAT:QUES:COND 8;STAT:QUES:EVEN 32;*ESR 33;*STB 64");
                Assert.Equal(OperationStatusFlags.Sweeping, operation.ConditionRegister);
                Assert.Equal(OperationStatusFlags.WaitingForTrigger, operation.EventRegister);
                Assert.Equal(QuestionableStatusFlags.RFUnleveled, questionable.ConditionRegister);
                Assert.Equal(QuestionableStatusFlags.RFUnlocked, questionable.EventRegister);
                Assert.Equal(StandardEventStatusFlags.OperationComplete | StandardEventStatusFlags.CommandError, status.StandardEvent.EventRegister);
                Assert.Equal(StatusByteFlags.MSS, status.StatusByte.EventRegister);
            }
        }

        [Fact]
        public void ClearPresetAndOperationCompleteReachTheInstrument()
        {
            using (SigGen driver = _instrument.Open())
            {
                // None of these calls returns a value, so each is checked through the header the
                // server received.
                driver.Status.Clear();
                driver.Status.Preset();
                driver.Status.SetOperationComplete();
                driver.Status.WaitToContinue();
                // *OPC? is answered 1; any other reply or none would throw.
                driver.Status.WaitForOperationComplete();
                foreach (string header in new[] { "*CLS", "STAT:PRES", "*OPC", "*WAI" })
                {
                    Assert.True(_instrument.Server.Received(header), header);
                }
            }
        }

        [Fact]
        public void CalibrationReferencesStartAbortAndReport()
        {
            using (SigGen driver = _instrument.Open())
            {
                IMG362X1ACalibrationReference reference = driver.Calibration.Reference;
                IMG362X1ACalibrationLowFrequencyReference lowFrequency = driver.Calibration.LowFrequencyReference;
                // With no date recorded, LastCalibrationDate is default(DateTime) and the status
                // reads IDLE.
                Assert.Equal(default(DateTime), reference.LastCalibrationDate);
                Assert.Equal("IDLE", reference.Status);
                // Only the low-frequency reference is changed; its status text, which contains a
                // space, comes back whole.
                _instrument.Raw("DIAG:CAL:REF:LFR:DATE 2024-03-15;DIAG:CAL:REF:LFR:STAT IN PROGRESS");
                Assert.Equal(new DateTime(2024, 3, 15), lowFrequency.LastCalibrationDate);
                Assert.Equal("IN PROGRESS", lowFrequency.Status);

                // Start and Abort on each reference send their own headers, checked in the loop
                // below.
                reference.Start();
                reference.Abort();
                lowFrequency.Start();
                lowFrequency.Abort();
                foreach (string header in new[] { "DIAG:CAL:REF:INIT", "DIAG:CAL:REF:ABOR", "DIAG:CAL:REF:LFR:INIT", "DIAG:CAL:REF:LFR:ABOR" })
                {
                    Assert.True(_instrument.Server.Received(header), header);
                }
            }
        }
    }
}
