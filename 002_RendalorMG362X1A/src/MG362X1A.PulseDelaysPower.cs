/*
 * Implements, as explicit interface members, the pulse trigger slope, four pulse delays, four
 * pulse widths and several output power settings of the signal generator. Every accessor follows
 * the same sequence. It takes the driver lock and checks that the driver is not disposed. It then
 * either serves the request from the simulation cache or exchanges one SCPI command or query with
 * the instrument through the formatted I/O session. Finally it polls the instrument's error queue.
 * The Width1 setter also writes Width2 on the instrument path when the _doublePulseEnabled field
 * is set.
 */
using System;
using Ivi.Driver;
using Ivi.RFSigGen;
using ZennoVex.Nimbus;

namespace Rendalor.MG362X1A
{
    /// <summary>
    /// Instrument class for the Rendalor MG3652X/MG3654X Signal Generator.
    /// </summary>
    public sealed partial class MG362X1A : ZennoVex.Nimbus.Driver,
                                        IMG362X1A,
                                        IMG362X1ACalibration,
                                        IMG362X1ACalibrationLowFrequencyReference,
                                        IMG362X1ACalibrationReference,
                                        IMG362X1AFrequency,
                                        IMG362X1AFrequencyCW,
                                        IMG362X1AFrequencyPresets,
                                        IMG362X1AFrequencySweep,
                                        IMG362X1AListSweep,
                                        IMG362X1AModulation,
                                        IMG362X1AModulationAM,
                                        IMG362X1AModulationFM,
                                        IMG362X1AModulationPM,
                                        IMG362X1AModulationPulse,
                                        IMG362X1AModulationPulseDelays,
                                        IMG362X1AModulationPulseWidths,
                                        IMG362X1APower,
                                        IMG362X1APowerALC,
                                        IMG362X1APowerPresets,
                                        IMG362X1APowerSweep,
                                        IMG362X1AReferenceOscillator,
                                        IMG362X1ARF,
                                        IMG362X1AStatus,
                                        IMG362X1AStatusOperation,
                                        IMG362X1AStatusQuestionable,
                                        IMG362X1AStatusStandardEvent,
                                        IMG362X1AStatusStatusByte,
                                        IMG362X1ASystem,
                                        IMG362X1ASystemCommunication,
                                        IMG362X1ASystemCommunicationGpib,
                                        IMG362X1ASystemCommunicationLan,
                                        IMG362X1ASystemCommunicationLanDns,
                                        IMG362X1ASystemFirmware,
                                        IMG362X1ASystemGps,
                                        IMG362X1ASystemInstrument,
                                        IMG362X1ASystemIO,
                                        IMG362X1ASystemMemory,
                                        IMG362X1ASystemOptions,
                                        IMG362X1ASystemReset,
                                        IMG362X1ASystemTime,
                                        IMG362X1ATrigger
                                        
    {
        #region IMG362X1AModulationPulse Members

        /// <summary>
        /// Get/set pulse trigger slope.
        /// </summary>
        /// <value>Type as TriggerSlope.</value>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "Positive")]
        TriggerSlope IMG362X1AModulationPulse.TriggerSlope
        { 
            // Reads the pulse trigger slope. With simulation on it never touches the instrument;
            // otherwise it sends one query and turns the one-line reply into a TriggerSlope value.
            get
            {
                // The lock is held across both the query and its reply, so no other command can be
                // sent between the write and the read and take this property's response.
                using (AcquireLock())
                {
                    // The disposal check runs after the lock is taken, so the check and the I/O
                    // that follows run within one locked section.
                    CheckDisposed();
                    // Simulation is read from the session's init options on each access, so each
                    // call picks its branch from the current setting.
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object results;
                        // With nothing cached, the fallback parses "Positive", matching the
                        // Default in the Simulation attribute. A cached object is cast straight to
                        // TriggerSlope, so it has to have been stored as that type by this
                        // property's setter.
                        var retVal = GetCacheValue(out results) ? (TriggerSlope)results : (TriggerSlope) Enum.Parse(typeof(TriggerSlope), "Positive");
                        // Errors are polled on the simulated path too, so both paths end with the
                        // same call.
                        PollInstrumentErrors();
                        return retVal;
                    }
                    // PrintfAndFlush pushes the query out at once, so the following Scanf waits
                    // for a reply to a query that has actually been sent rather than one still in
                    // the write buffer.
                    IO.FormattedIO.PrintfAndFlush(":TRIG:SEQ3:SLOP?\n");
                    TriggerSlope value;
                    // %[^\n] captures the reply up to the newline as text for conversion to the
                    // enum, and %*t discards whatever remains through the terminator so it is not
                    // left for the next read.
                    IO.FormattedIO.Scanf("%[^\n]%*t", out value);
                    // The reply is fully consumed before errors are polled, so the error query
                    // does not interleave with this property's pending response.
                    PollInstrumentErrors();
                    return value;
                }
            }
            // Writes the pulse trigger slope, or only records it when simulating.
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        // A simulated set changes only the cache, and a later simulated get
                        // returns exactly this value.
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return;
                    }
                    // The enum is passed to %s, so the text the I/O layer produces for it is what
                    // follows :TRIG:SEQ3:SLOP on the wire.
                    IO.FormattedIO.PrintfAndFlush(":TRIG:SEQ3:SLOP %s\n", value);
                    // No reply is read after a set, so a value the instrument refuses is reported
                    // only through this error poll.
                    PollInstrumentErrors();
                }
            }
        }
        #endregion
        #region IMG362X1AModulationPulseDelays Members

        ///<summary>
        /// Sets pulse 1 high delay time
        /// Range 50ns to 100ms
        /// -50ns to 99.95ms option 014
        /// Resolution 50ns
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "0")]
        double IMG362X1AModulationPulseDelays.Delay1
        { 
            // Queries the pulse 1 delay with :PULS:DEL1? and parses the returned number. In
            // simulation it returns the cached value, or 0 if none is cached.
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object results;
                        var retVal = GetCacheValue(out results) ? (double)results : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return retVal;
                    }
                    IO.FormattedIO.PrintfAndFlush(":PULS:DEL1?\n");
                    double value;
                    // %f reads one floating-point number and %*t drops the rest of the line, so a
                    // reply such as 5.0E-7 would come back as 0.0000005.
                    IO.FormattedIO.Scanf("%f%*t", out value);
                    PollInstrumentErrors();
                    return value;
                }
            }
            // Writes the pulse 1 delay. The value is passed on as given, with no rounding to a
            // step in this code.
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return;
                    }
                    // %0.15g sends up to 15 significant digits and switches to exponent form for
                    // small magnitudes. For example, 2.5e-6 goes out as 2.5e-06, so
                    // microsecond-scale delays are not cut short by fixed-point formatting.
                    IO.FormattedIO.PrintfAndFlush(":PULS:DEL1 %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }
        ///<summary>
        /// Sets pulse 2 high delay time
        /// Range 50ns to 100ms
        /// -50ns to 99.95ms option 014
        /// Resolution 50ns
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "0")]
        double IMG362X1AModulationPulseDelays.Delay2
        { 
            // Same exchange as Delay1 but for pulse 2, using :PULS:DEL2?. The simulated fallback
            // is also 0.
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object results;
                        var retVal = GetCacheValue(out results) ? (double)results : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return retVal;
                    }
                    IO.FormattedIO.PrintfAndFlush(":PULS:DEL2?\n");
                    double value;
                    IO.FormattedIO.Scanf("%f%*t", out value);
                    PollInstrumentErrors();
                    return value;
                }
            }
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return;
                    }
                    // Only the command header differs from the other delay setters; the number
                    // format is the same %0.15g.
                    IO.FormattedIO.PrintfAndFlush(":PULS:DEL2 %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }
        ///<summary>
        /// Sets pulse 3 high delay time
        /// Range 50ns to 100ms
        /// -50ns to 99.95ms option 014
        /// Resolution 50ns
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "0")]
        double IMG362X1AModulationPulseDelays.Delay3
        { 
            // Reads the pulse 3 delay with :PULS:DEL3?.
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object results;
                        var retVal = GetCacheValue(out results) ? (double)results : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return retVal;
                    }
                    IO.FormattedIO.PrintfAndFlush(":PULS:DEL3?\n");
                    double value;
                    IO.FormattedIO.Scanf("%f%*t", out value);
                    PollInstrumentErrors();
                    return value;
                }
            }
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return;
                    }
                    // Delay1 to Delay4 are written independently; setting one never sends a
                    // command for another.
                    IO.FormattedIO.PrintfAndFlush(":PULS:DEL3 %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }
        ///<summary>
        /// Sets pulse 4 high delay time
        /// Range 50ns to 100ms
        /// -50ns to 99.95ms option 014
        /// Resolution 50ns
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "0")]
        double IMG362X1AModulationPulseDelays.Delay4
        { 
            // Reads the pulse 4 delay with :PULS:DEL4?.
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object results;
                        var retVal = GetCacheValue(out results) ? (double)results : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return retVal;
                    }
                    IO.FormattedIO.PrintfAndFlush(":PULS:DEL4?\n");
                    double value;
                    IO.FormattedIO.Scanf("%f%*t", out value);
                    PollInstrumentErrors();
                    return value;
                }
            }
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return;
                    }
                    // Sends :PULS:DEL4 followed by the value, formatted like the other three
                    // delays.
                    IO.FormattedIO.PrintfAndFlush(":PULS:DEL4 %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }
        #endregion
        #region IMG362X1AModulationPulseWidths Members
        ///<summary>
        /// Sets pulse 1 high state duration
        /// Range 50ns to 100ms
        /// -50ns to 99.95ms option 014
        /// Resolution 50ns
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "0")]
        double IMG362X1AModulationPulseWidths.Width1
        { 
            // Reads the pulse 1 width with :PULS:WIDT1?. The getter does not consult
            // _doublePulseEnabled; only the setter does.
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object results;
                        var retVal = GetCacheValue(out results) ? (double)results : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return retVal;
                    }
                    IO.FormattedIO.PrintfAndFlush(":PULS:WIDT1?\n");
                    double value;
                    IO.FormattedIO.Scanf("%f%*t", out value);
                    PollInstrumentErrors();
                    return value;
                }
            }
            // Writes the pulse 1 width and, in double-pulse mode, copies it to pulse 2.
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        // In simulation only the Width1 cache entry is updated; the copy into
                        // Width2 below runs only on the instrument path.
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return;
                    }
                    // Width 1 is sent first, so the instrument receives WIDT1 before any WIDT2
                    // that the mirror step sends.
                    IO.FormattedIO.PrintfAndFlush(":PULS:WIDT1 %0.15g\n", value);
                    // When _doublePulseEnabled is set, pulse 2 gets the same width; for example,
                    // setting Width1 to 1e-6 also sends :PULS:WIDT2 1e-06. The call goes through
                    // the interface, so the nested setter runs its own lock, disposal check and
                    // error poll while this setter's lock is still held.
                    if( _doublePulseEnabled )
                    {
                        ((IMG362X1AModulationPulseWidths)this).Width2 = value;
                    }
                    // Errors are polled once more here, after the optional Width2 write has
                    // finished.
                    PollInstrumentErrors();
                }
            }
        }
        
        ///<summary>
        /// Sets pulse 2 high state duration
        /// Range 50ns to 100ms
        /// -50ns to 99.95ms option 014
        /// Resolution 50ns
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "0")]
        double IMG362X1AModulationPulseWidths.Width2
        { 
            // Reads the pulse 2 width with :PULS:WIDT2?. After a Width1 set in double-pulse mode,
            // this returns the mirrored value unless Width2 was changed afterwards.
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object results;
                        var retVal = GetCacheValue(out results) ? (double)results : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return retVal;
                    }
                    IO.FormattedIO.PrintfAndFlush(":PULS:WIDT2?\n");
                    double value;
                    IO.FormattedIO.Scanf("%f%*t", out value);
                    PollInstrumentErrors();
                    return value;
                }
            }
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return;
                    }
                    // Setting Width2 directly never changes Width1; the mirroring runs only from
                    // Width1 to Width2.
                    IO.FormattedIO.PrintfAndFlush(":PULS:WIDT2 %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }
        
        ///<summary>
        /// Sets pulse 3 high state duration
        /// Range 50ns to 100ms
        /// -50ns to 99.95ms option 014
        /// Resolution 50ns
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "0")]
        double IMG362X1AModulationPulseWidths.Width3
        { 
            // Reads the pulse 3 width with :PULS:WIDT3?. Neither Width3 nor Width4 is affected by
            // _doublePulseEnabled.
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object results;
                        var retVal = GetCacheValue(out results) ? (double)results : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return retVal;
                    }
                    IO.FormattedIO.PrintfAndFlush(":PULS:WIDT3?\n");
                    double value;
                    IO.FormattedIO.Scanf("%f%*t", out value);
                    PollInstrumentErrors();
                    return value;
                }
            }
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return;
                    }
                    // Sends :PULS:WIDT3 with the value at up to 15 significant digits.
                    IO.FormattedIO.PrintfAndFlush(":PULS:WIDT3 %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }
        
        ///<summary>
        /// Sets pulse 4 high state duration
        /// Range 50ns to 100ms
        /// -50ns to 99.95ms option 014
        /// Resolution 50ns
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "0")]
        double IMG362X1AModulationPulseWidths.Width4
        { 
            // Reads the pulse 4 width with :PULS:WIDT4?.
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object results;
                        var retVal = GetCacheValue(out results) ? (double)results : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return retVal;
                    }
                    IO.FormattedIO.PrintfAndFlush(":PULS:WIDT4?\n");
                    double value;
                    IO.FormattedIO.Scanf("%f%*t", out value);
                    PollInstrumentErrors();
                    return value;
                }
            }
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return;
                    }
                    IO.FormattedIO.PrintfAndFlush(":PULS:WIDT4 %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }
        #endregion
        #region IMG362X1APower Members

        // Sends :POW:PROT:CLE, which takes no arguments and reads no reply. In simulation the
        // method does nothing but poll errors.
        [DriverMethod]
        void IMG362X1APower.ClearProtection()
        {
            using (AcquireLock())
            {
                CheckDisposed();
                if (Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return;
                }
                // No query follows the command, so the outcome is known only from the error poll.
                IO.FormattedIO.PrintfAndFlush(":POW:PROT:CLE\n");
                PollInstrumentErrors();
            }
        }
        #endregion
        #region IMG362X1APower Members
        /// <summary>
        /// Get/set DAC Level
        /// Used for instrument level calibration.
        /// </summary>
        /// <value>Type as int.</value>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "0")]
        int IMG362X1APower.DACLevel
        { 
            // Reads the integer DAC setting with :POW:DAC?. The simulated fallback is 0, produced
            // by Convert.ToInt32.
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object results;
                        var retVal = GetCacheValue(out results) ? (int)results : Convert.ToInt32("0");
                        PollInstrumentErrors();
                        return retVal;
                    }
                    IO.FormattedIO.PrintfAndFlush(":POW:DAC?\n");
                    int value;
                    // The reply is read with %d into an int, and the rest of the line is discarded
                    // as for the floating-point properties.
                    IO.FormattedIO.Scanf("%d%*t", out value);
                    PollInstrumentErrors();
                    return value;
                }
            }
            // Writes the DAC setting as an integer, or caches it when simulating.
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return;
                    }
                    // The value is written as a plain decimal integer; for example, 1200 goes out
                    // as :POW:DAC 1200.
                    IO.FormattedIO.PrintfAndFlush(":POW:DAC %d\n", value);
                    PollInstrumentErrors();
                }
            }
        }
        #endregion
        #region IMG362X1APower Members

        /// <summary>
        /// Get/set level offset in dB.
        /// </summary>
        /// <value>Type as double.</value>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "0")]
        double IMG362X1APower.DisplayOffset
        { 
            // Reads the level offset value with :POW:DISP:OFFS?. The separate DisplayOffsetEnabled
            // property reads its on/off state.
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object results;
                        var retVal = GetCacheValue(out results) ? (double)results : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return retVal;
                    }
                    IO.FormattedIO.PrintfAndFlush(":POW:DISP:OFFS?\n");
                    double value;
                    IO.FormattedIO.Scanf("%f%*t", out value);
                    PollInstrumentErrors();
                    return value;
                }
            }
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return;
                    }
                    // An offset such as -3.5 is sent as :POW:DISP:OFFS -3.5.
                    IO.FormattedIO.PrintfAndFlush(":POW:DISP:OFFS %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }
        #endregion
        #region IMG362X1APower Members

        /// <summary>
        /// Get/set level offset enabled.
        /// </summary>
        /// <value>Type as bool.</value>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "True")]
        bool IMG362X1APower.DisplayOffsetEnabled
        { 
            // Reads the level offset state. The simulated fallback is true, from
            // Convert.ToBoolean("True"), matching the attribute Default.
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object results;
                        var retVal = GetCacheValue(out results) ? (bool)results : Convert.ToBoolean("True");
                        PollInstrumentErrors();
                        return retVal;
                    }
                    IO.FormattedIO.PrintfAndFlush(":POW:DISP:OFFS:STAT?\n");
                    bool value;
                    // The reply line is captured as text by %[^\n] and converted to bool by the
                    // formatted I/O layer, so the property returns whatever that conversion
                    // yields.
                    IO.FormattedIO.Scanf("%[^\n]%*t", out value);
                    PollInstrumentErrors();
                    return value;
                }
            }
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return;
                    }
                    // The bool is passed to %s, so the command carries the text form the I/O layer
                    // produces for it.
                    IO.FormattedIO.PrintfAndFlush(":POW:DISP:OFFS:STAT %s\n", value);
                    PollInstrumentErrors();
                }
            }
        }
        #endregion
        #region IMG362X1APower Members

        /// <summary>
        /// Get/set level in dBm.
        /// </summary>
        /// <value>Type as double.</value>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "0")]
        double IMG362X1APower.Level
        { 
            // Reads the output level with :POW?. The simulated fallback is 0.
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object results;
                        var retVal = GetCacheValue(out results) ? (double)results : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return retVal;
                    }
                    IO.FormattedIO.PrintfAndFlush(":POW?\n");
                    double value;
                    IO.FormattedIO.Scanf("%f%*t", out value);
                    PollInstrumentErrors();
                    return value;
                }
            }
            // Writes the output level, or only caches it when simulating.
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return;
                    }
                    // For example, -10 is sent as :POW -10 and 7.25 as :POW 7.25, because %g drops
                    // trailing zeros.
                    IO.FormattedIO.PrintfAndFlush(":POW %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }
        #endregion
        #region IMG362X1APower Members

        /// <summary>
        /// Get/set power limit enabled.
        /// </summary>
        /// <value>Type as bool.</value>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "True")]
        bool IMG362X1APower.LimitEnabled
        { 
            // Reads the power limit state with :POW:LIM:STAT?. The simulated default is true.
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object results;
                        var retVal = GetCacheValue(out results) ? (bool)results : Convert.ToBoolean("True");
                        PollInstrumentErrors();
                        return retVal;
                    }
                    IO.FormattedIO.PrintfAndFlush(":POW:LIM:STAT?\n");
                    bool value;
                    IO.FormattedIO.Scanf("%[^\n]%*t", out value);
                    PollInstrumentErrors();
                    return value;
                }
            }
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return;
                    }
                    // Writes :POW:LIM:STAT followed by the bool's text form.
                    IO.FormattedIO.PrintfAndFlush(":POW:LIM:STAT %s\n", value);
                    PollInstrumentErrors();
                }
            }
        }
        #endregion
        #region IMG362X1APower Members
        /// <summary>
        /// Get/set level mode.
        /// </summary>
        /// <value>Type as PowerMode.</value>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "Fixed")]
        PowerMode IMG362X1APower.Mode
        { 
            // Reads the level mode with :POW:MODE?. With nothing cached in simulation, the result
            // is PowerMode parsed from "Fixed".
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object results;
                        var retVal = GetCacheValue(out results) ? (PowerMode)results : (PowerMode) Enum.Parse(typeof(PowerMode), "Fixed");
                        PollInstrumentErrors();
                        return retVal;
                    }
                    IO.FormattedIO.PrintfAndFlush(":POW:MODE?\n");
                    PowerMode value;
                    // The reply line is captured with %[^\n] and converted into PowerMode, so the
                    // instrument's reply text has to correspond to a member of that enum.
                    IO.FormattedIO.Scanf("%[^\n]%*t", out value);
                    PollInstrumentErrors();
                    return value;
                }
            }
            // Writes the level mode, or caches it when simulating.
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return;
                    }
                    // Like the other setters, this sends the command and reads nothing back,
                    // leaving the error poll to report a refused mode.
                    IO.FormattedIO.PrintfAndFlush(":POW:MODE %s\n", value);
                    PollInstrumentErrors();
                }
            }
        }
        #endregion
    }
}
