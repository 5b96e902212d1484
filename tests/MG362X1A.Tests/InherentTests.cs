/*
 * Covers the inherent IVI capabilities: option-string parsing, identity, reset and disable, self
 * test, the error queue, and the session lock. Most tests open through Instrument.Open with id
 * query and reset. Some construct the driver directly with Simulate=true. Errors are raised either
 * by explicit ErrorQuery calls or by status polling after each driver call, depending on
 * QueryInstrumentStatus.
 */
using System;
using System.Threading;
using Ivi.Driver;
using Rendalor.MG362X1A;
using Xunit;
using SigGen = Rendalor.MG362X1A.MG362X1A;

namespace MG362X1A.Tests
{
    /// <summary>
    /// The inherent IVI capabilities: options, identity, reset, self test, error query and the lock.
    /// </summary>
    public class InherentTests : IClassFixture<Instrument>
    {
        private readonly Instrument _instrument;

        public InherentTests(Instrument instrument)
        {
            _instrument = instrument;
        }

        [Fact]
        public void OptionsAreReflectedInDriverOperation()
        {
            // The option string sets each flag; the DriverSetup value keeps its own "=", so it
            // reads back as "Trace=on".
            using (SigGen driver = new SigGen("TCPIP0::127.0.0.1::1::SOCKET", false, false,
                "Simulate=true, Cache=false, RangeCheck=false, QueryInstrumentStatus=true, DriverSetup=Trace=on"))
            {
                IIviDriverOperation operation = driver.DriverOperation;
                Assert.True(operation.Simulate);
                Assert.False(operation.Cache);
                Assert.False(operation.RangeCheck);
                Assert.True(operation.QueryInstrumentStatus);
                Assert.Equal("Trace=on", operation.DriverSetup);
                Assert.Equal("TCPIP0::127.0.0.1::1::SOCKET", operation.IOResourceDescriptor);
                // QueryInstrumentStatus stays writable after construction.
                operation.QueryInstrumentStatus = false;
                Assert.False(operation.QueryInstrumentStatus);
            }
            // With an empty option string the defaults apply: not simulated, cache and range
            // checking on, status polling off.
            using (SigGen driver = _instrument.Open(""))
            {
                Assert.False(driver.DriverOperation.Simulate);
                Assert.True(driver.DriverOperation.Cache);
                Assert.True(driver.DriverOperation.RangeCheck);
                Assert.False(driver.DriverOperation.QueryInstrumentStatus);
            }
            // An unknown option name makes the constructor throw ArgumentException.
            Assert.Throws<ArgumentException>(() => new SigGen(_instrument.ResourceName, false, false, "Bogus=true"));
        }

        [Fact]
        public void CloseEndsTheSession()
        {
            // No using block is needed, since Close ends the session, and any later access must
            // throw ObjectDisposedException.
            SigGen driver = _instrument.Open();
            driver.Close();
            Assert.Throws<ObjectDisposedException>(() => ((Ivi.RFSigGen.IIviRFSigGen)driver).RF.Frequency);
        }

        [Fact]
        public void IdentityComesFromIdnAndTheDriver()
        {
            using (SigGen driver = _instrument.Open())
            {
                IIviDriverIdentity identity = driver.Identity;
                // Manufacturer, model and firmware come from the instrument's identity reply.
                // Identifier, vendor, description and revision come from the driver.
                Assert.Equal("Rendalor", identity.InstrumentManufacturer);
                Assert.Equal("MG36221A", identity.InstrumentModel);
                Assert.Equal("1.00", identity.InstrumentFirmwareRevision);
                Assert.Equal(new[] { "MG36221A", "MG36241A", "MG36271A" }, identity.GetSupportedInstrumentModels());
                Assert.Equal("MG362X1A", identity.Identifier);
                Assert.Equal("Rendalor", identity.Vendor);
                Assert.False(string.IsNullOrEmpty(identity.Description));
                Assert.StartsWith("1.0", identity.Revision);
                Assert.Contains("IviRFSigGen", identity.GetGroupCapabilities());
                Assert.Contains("IviRFSigGenList", identity.GetGroupCapabilities());
            }
            using (SigGen driver = new SigGen("TCPIP0::127.0.0.1::1::SOCKET", true, true, "Simulate=true"))
            {
                // With Simulate=true, the model and manufacturer still read MG36221A and Rendalor.
                Assert.Equal("MG36221A", driver.Identity.InstrumentModel);
                Assert.Equal("Rendalor", driver.Identity.InstrumentManufacturer);
            }
        }

        [Fact]
        public void ResetReturnsThePowerOnStateAndDisableTurnsTheOutputOff()
        {
            using (SigGen driver = _instrument.Open())
            {
                IMG362X1AFrequencyCW cw = driver.Frequency.CW;
                cw.Frequency = 3e9;
                driver.Utility.Reset();
                // Reset returns the CW frequency to its power-on value of 1e9 Hz, and
                // ResetWithDefaults does the same.
                Assert.Equal(1e9, cw.Frequency);
                cw.Frequency = 4e9;
                driver.Utility.ResetWithDefaults();
                Assert.Equal(1e9, cw.Frequency);
                driver.RF.OutputEnabled = true;
                driver.Utility.Disable();
                // Disable turns the RF output off.
                Assert.False(driver.RF.OutputEnabled);
                // None of these calls leave an error in the queue.
                Assert.Equal(0, driver.Utility.ErrorQuery().Code);
            }
        }

        [Fact]
        public void SelfTestReportsTheInstrumentResult()
        {
            using (SigGen driver = _instrument.Open())
            {
                // "*TST 1" is sent through the fixture before the self test, and the self test
                // must then report code 1 with its message.
                _instrument.Raw("*TST 1");
                SelfTestResult result = driver.Utility.SelfTest();
                Assert.Equal(1, result.Code);
                Assert.Equal("Self test failed.", result.Message);
            }
        }

        [Fact]
        public void ErrorQueryReadsTheInstrumentErrorQueue()
        {
            using (SigGen driver = _instrument.Open())
            {
                // ErrorQueryResult is compared by value, code and message together.
                Assert.Equal(new ErrorQueryResult(0, "No error"), driver.Utility.ErrorQuery());
                // A raw write through System.IO with an undefined header queues a -113 error.
                driver.System.IO.WriteString(":NO:SUCH:HEADER?\n");
                ErrorQueryResult error = driver.Utility.ErrorQuery();
                Assert.Equal(-113, error.Code);
                Assert.Equal("Undefined header", error.Message);
                // Reading the error removes it from the queue, so the next query reports code 0.
                Assert.Equal(0, driver.Utility.ErrorQuery().Code);
            }
        }

        [Fact]
        public void ErrorPollingFollowsQueryInstrumentStatus()
        {
            // Status polling is off, so the queued error does not stop the frequency write that
            // follows.
            using (SigGen driver = _instrument.Open("QueryInstrumentStatus=false"))
            {
                driver.System.IO.WriteString(":NO:SUCH:HEADER?\n");
                driver.Frequency.CW.Frequency = 2e9;
                driver.DriverOperation.QueryInstrumentStatus = true;
                driver.System.IO.WriteString(":NO:SUCH:HEADER?\n");
                // The first error is still queued: polling reports it.
                InstrumentStatusException error = Assert.Throws<InstrumentStatusException>(() => driver.Frequency.CW.Frequency = 2e9);
                Assert.Contains("-113", error.Message);
                // The second is read out here; then calls go through again.
                Assert.Equal(-113, driver.Utility.ErrorQuery().Code);
                // Both errors have been read out by now, so polling finds nothing and the write
                // succeeds.
                driver.Frequency.CW.Frequency = 2e9;
            }
        }

        [Fact]
        public void LockHoldsOffOtherThreadsUntilReleased()
        {
            using (SigGen driver = _instrument.Open())
            {
                // These locals are written by the worker threads and checked only on the test
                // thread. Exceptions and assertions inside a thread would not fail the test.
                Exception timedOut = null;
                double frequency = 0;
                ManualResetEventSlim read = new ManualResetEventSlim();
                Thread reader;
                // Taken before the lock: the Utility accessor itself waits for the lock.
                IIviDriverUtility utility = driver.Utility;
                using (utility.Lock())
                {
                    // Re-entrant on the holding thread.
                    driver.Frequency.CW.Frequency = 2e9;
                    // From another thread, a lock attempt with a 100 ms timeout must time out
                    // while the test thread holds the lock.
                    Thread prober = new Thread(() =>
                    {
                        try
                        {
                            utility.Lock(PrecisionTimeSpan.FromMilliseconds(100)).Dispose();
                        }
                        catch (Exception e)
                        {
                            timedOut = e;
                        }
                    });
                    prober.Start();
                    // Joining here ensures the timeout has already happened while the lock is
                    // still held.
                    prober.Join();
                    reader = new Thread(() =>
                    {
                        frequency = driver.Frequency.CW.Frequency;
                        read.Set();
                    });
                    reader.Start();
                    // The reader must still be blocked after 300 ms, because its driver call waits
                    // for the lock.
                    Assert.False(read.Wait(300));
                }
                // Once the lock is released, the reader must finish within five seconds.
                Assert.True(read.Wait(5000));
                reader.Join();
                Assert.IsType<TimeoutException>(timedOut);
                // The reader sees the 2e9 Hz value written while the lock was held.
                Assert.Equal(2e9, frequency);
            }
        }
    }
}
