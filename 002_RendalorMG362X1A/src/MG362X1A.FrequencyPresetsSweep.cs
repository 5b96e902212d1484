/*
 * Exposes four frequency presets and the frequency-sweep settings of the signal generator as
 * explicit interface members on the driver class, and each member maps to one instrument command.
 * Every accessor follows the same sequence: it takes the object from AcquireLock, calls
 * CheckDisposed, then branches. If the session's init options enable simulation, it uses the
 * driver's value cache. Otherwise it exchanges text with the instrument through the VISA formatted
 * I/O. It always finishes with PollInstrumentErrors. Setters format numbers with %0.15g, and
 * getters parse one reply line with Scanf. Nothing in these members checks ranges, so values pass
 * through as given.
 */
using System;
using ZennoVex.Nimbus;
using Ivi.RFSigGen;
using Ivi.Visa;

namespace Rendalor.MG362X1A
{
    public sealed partial class MG362X1A : Driver
                                     , Ivi.RFSigGen.IIviRFSigGenLFGenerator
                                     , Ivi.RFSigGen.IIviRFSigGenLFGeneratorOutput
                                     , Ivi.RFSigGen.IIviRFSigGen
                                     , Ivi.RFSigGen.IIviRFSigGenRF
                                     , Ivi.RFSigGen.IIviRFSigGenAlc
                                     , Ivi.RFSigGen.IIviRFSigGenPulseGenerator
                                     , Ivi.RFSigGen.IIviRFSigGenPulseGeneratorDouble
                                     , Ivi.RFSigGen.IIviRFSigGenPulseGeneratorOutput
                                     , Ivi.RFSigGen.IIviRFSigGenSweep
                                     , Ivi.RFSigGen.IIviRFSigGenFrequencySweep
                                     , Ivi.RFSigGen.IIviRFSigGenPowerSweep
                                     , Ivi.RFSigGen.IIviRFSigGenFrequencyStep
                                     , Ivi.RFSigGen.IIviRFSigGenPowerStep
                                     , Ivi.RFSigGen.IIviRFSigGenList
                                     , Ivi.RFSigGen.IIviRFSigGenReferenceOscillator
                                     , Ivi.RFSigGen.IIviRFSigGenAnalogModulation
                                     , Ivi.RFSigGen.IIviRFSigGenAM
                                     , Ivi.RFSigGen.IIviRFSigGenFM
                                     , Ivi.RFSigGen.IIviRFSigGenPM
                                     , Ivi.RFSigGen.IIviRFSigGenAnalogModulationSource
                                     , Ivi.RFSigGen.IIviRFSigGenPulseModulation
                                     , Ivi.RFSigGen.IIviRFSigGenDigitalModulation
                                     , Ivi.RFSigGen.IIviRFSigGenArb
                                     , Ivi.RFSigGen.IIviRFSigGenDigitalModulationBase
                                     , Ivi.RFSigGen.IIviRFSigGenTdma
                                     , Ivi.RFSigGen.IIviRFSigGenCdma
                                     , Ivi.RFSigGen.IIviRFSigGenIQ
                                     , Ivi.RFSigGen.IIviRFSigGenIQImpairment
                                    , IMG362X1A
                                     , IMG362X1ACalibration
                                     , IMG362X1ACalibrationLowFrequencyReference
                                     , IMG362X1ACalibrationReference
                                     , IMG362X1AFrequency
                                     , IMG362X1AFrequencyCW
                                     , IMG362X1AFrequencyPresets
                                     , IMG362X1AFrequencySweep
                                     , IMG362X1AListSweep
                                     , IMG362X1AModulation
                                     , IMG362X1AModulationAM
                                     , IMG362X1AModulationFM
                                     , IMG362X1AModulationPM
                                     , IMG362X1AModulationPulse
                                     , IMG362X1AModulationPulseDelays
                                     , IMG362X1AModulationPulseWidths
                                     , IMG362X1APower
                                     , IMG362X1APowerALC
                                     , IMG362X1APowerPresets
                                     , IMG362X1APowerSweep
                                     , IMG362X1AReferenceOscillator
                                     , IMG362X1ARF
                                     , IMG362X1AStatus
                                     , IMG362X1AStatusOperation
                                     , IMG362X1AStatusQuestionable
                                     , IMG362X1AStatusStandardEvent
                                     , IMG362X1AStatusStatusByte
                                     , IMG362X1ASystem
                                     , IMG362X1ASystemCommunication
                                     , IMG362X1ASystemCommunicationGpib
                                     , IMG362X1ASystemCommunicationLan
                                     , IMG362X1ASystemCommunicationLanDns
                                     , IMG362X1ASystemFirmware
                                     , IMG362X1ASystemGps
                                     , IMG362X1ASystemInstrument
                                     , IMG362X1ASystemIO
                                     , IMG362X1ASystemMemory
                                     , IMG362X1ASystemOptions
                                     , IMG362X1ASystemReset
                                     , IMG362X1ASystemTime
                                     , IMG362X1ATrigger
    {
        #region Implementation of IMG362X1AFrequencyPresets's double-valued properties

        // Preset F6 is a plain double. The LastValue mode and Default of "0" in the Simulation
        // attribute match the simulated branch of the getter below: it returns a cached value if
        // one exists, and otherwise zero.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AFrequencyPresets.F6
        {
            // Reads preset F6 either from the cache when simulating, or by sending the :FREQ:F6?
            // query and parsing a single floating-point reply.
            [NimbusCompilerModified]
            get
            {
                // Declared before the using block so that both branches can assign it ahead of the
                // shared return. Definite assignment requires each branch to set it.
                double value;
                // The object returned by AcquireLock is disposed when this block exits, whether by
                // the return inside it or by an exception. The query, the reply and the error poll
                // therefore all run before it is released.
                using (this.AcquireLock())
                {
                    // Called after the lock is taken, so the disposed check and the I/O that
                    // follows happen inside the same locked region.
                    this.CheckDisposed();
                    // Simulation is decided on every call from the session's init options. This
                    // branch performs no instrument I/O at all.
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        // If GetCacheValue reports no entry, the attribute default "0" is parsed,
                        // giving 0.0. If an entry exists it is unboxed, which throws
                        // InvalidCastException unless the stored object is a boxed double.
                        value = this.GetCacheValue(out cachedValue) ? (double)cachedValue : Convert.ToDouble("0");
                        // Errors are polled in the simulated branch too, so both branches end with
                        // the same call.
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // PrintfAndFlush writes the query and flushes the write buffer. The
                        // instrument therefore has the whole command before Scanf starts waiting
                        // for the answer.
                        this.IO.FormattedIO.PrintfAndFlush(":FREQ:F6?\n");
                        // %f parses the numeric reply into value, and %*t reads and discards
                        // everything up to the terminator, so nothing is left over for the next
                        // read. A reply of "1.5E+09" followed by a newline gives 1500000000.
                        this.IO.FormattedIO.Scanf("%f%*t", out value);
                        PollInstrumentErrors();
                    }
                    // Returning inside the using block still disposes the lock object, after value
                    // has been evaluated.
                    return value;
                }
            }

            // Sends a new F6 preset. In simulation it instead stores the value through
            // UpdateCacheValue for the getter to read back.
            [NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        // Only the cache is touched here. Nothing checks the value, so NaN,
                        // infinities or negative numbers are accepted in simulation.
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // %0.15g writes up to 15 significant digits: 2.5e9 is sent as 2500000000,
                        // and 1234567890.123456 is rounded to 1234567890.12346. No unit suffix is
                        // appended to preset values.
                        this.IO.FormattedIO.PrintfAndFlush(":FREQ:F6 %0.15g\n", value);
                        // Runs right after the write, still inside the locked block, so the poll
                        // happens before any other command issued through the same lock.
                        PollInstrumentErrors();
                    }
                }
            }
        }

        // F7 repeats the F6 pattern exactly: the same cache branch with a default of zero, and the
        // same float reply parse. Only the :FREQ:F7 mnemonic differs.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AFrequencyPresets.F7
        {
            [NimbusCompilerModified]
            get
            {
                double value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        // Same unboxing rule as F6: a cached entry must be a boxed double, and a
                        // missing entry yields 0.0.
                        value = this.GetCacheValue(out cachedValue) ? (double)cachedValue : Convert.ToDouble("0");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // Query and reply run back to back under the lock, so no other accessor's
                        // command can fall between them.
                        this.IO.FormattedIO.PrintfAndFlush(":FREQ:F7?\n");
                        this.IO.FormattedIO.Scanf("%f%*t", out value);
                        PollInstrumentErrors();
                    }
                    return value;
                }
            }

            [NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // Same unit-less %0.15g formatting as F6, so F7 is sent as a bare number.
                        this.IO.FormattedIO.PrintfAndFlush(":FREQ:F7 %0.15g\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        // F8 follows the F6 and F7 pattern, using the :FREQ:F8 mnemonic.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AFrequencyPresets.F8
        {
            [NimbusCompilerModified]
            get
            {
                double value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        value = this.GetCacheValue(out cachedValue) ? (double)cachedValue : Convert.ToDouble("0");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // The query is flushed before Scanf reads, and the reply's trailing
                        // characters are discarded by %*t.
                        this.IO.FormattedIO.PrintfAndFlush(":FREQ:F8?\n");
                        this.IO.FormattedIO.Scanf("%f%*t", out value);
                        PollInstrumentErrors();
                    }
                    return value;
                }
            }

            [NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // The value is written without a unit, with up to 15 significant digits.
                        this.IO.FormattedIO.PrintfAndFlush(":FREQ:F8 %0.15g\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        // F9, the last preset here, shares the same lock, disposed check, simulation branch and
        // error poll sequence as F6 through F8.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AFrequencyPresets.F9
        {
            [NimbusCompilerModified]
            get
            {
                double value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        value = this.GetCacheValue(out cachedValue) ? (double)cachedValue : Convert.ToDouble("0");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // Parses one floating-point number from the :FREQ:F9? reply and discards
                        // the rest of the line.
                        this.IO.FormattedIO.PrintfAndFlush(":FREQ:F9?\n");
                        this.IO.FormattedIO.Scanf("%f%*t", out value);
                        PollInstrumentErrors();
                    }
                    return value;
                }
            }

            [NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // As with the other presets, no unit is added and no range check is made
                        // before sending.
                        this.IO.FormattedIO.PrintfAndFlush(":FREQ:F9 %0.15g\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        #endregion

        #region Implementation of IMG362X1AFrequencySweep

        // Center frequency of the sweep. Unlike the preset setters, this setter appends an HZ unit
        // to the number.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AFrequencySweep.CenterFrequency
        {
            [NimbusCompilerModified]
            get
            {
                double value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        // In simulation the center is read only from its own cache entry, and it
                        // is never computed from Start or Span.
                        value = this.GetCacheValue(out cachedValue) ? (double)cachedValue : Convert.ToDouble("0");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // The :FREQ:CENT? reply is parsed as a bare float, and the getter does no
                        // unit handling on it.
                        this.IO.FormattedIO.PrintfAndFlush(":FREQ:CENT?\n");
                        this.IO.FormattedIO.Scanf("%f%*t", out value);
                        PollInstrumentErrors();
                    }
                    return value;
                }
            }

            [NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        // Only this one cache entry is updated. No other simulated property, such
                        // as Start, Span or Delta, changes here.
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // The HZ suffix makes the unit explicit: setting 1e9 sends ":FREQ:CENT
                        // 1000000000 HZ".
                        this.IO.FormattedIO.PrintfAndFlush(":FREQ:CENT %0.15g HZ\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        // Frequency delta, read from :FREQ:DELT? and written with an HZ suffix, following the same
        // locked sequence as CenterFrequency.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AFrequencySweep.Delta
        {
            [NimbusCompilerModified]
            get
            {
                double value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        // With no cached entry the simulated delta is 0.0.
                        value = this.GetCacheValue(out cachedValue) ? (double)cachedValue : Convert.ToDouble("0");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":FREQ:DELT?\n");
                        this.IO.FormattedIO.Scanf("%f%*t", out value);
                        PollInstrumentErrors();
                    }
                    return value;
                }
            }

            [NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // For example, a delta of 1.25e6 is sent as ":FREQ:DELT 1250000 HZ".
                        this.IO.FormattedIO.PrintfAndFlush(":FREQ:DELT %0.15g HZ\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        // Enum-valued sweep direction. When the simulation cache has no entry, the default "Up" is
        // produced through Enum.Parse.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "Up")]
        SweepDirection IMG362X1AFrequencySweep.Direction
        {
            [NimbusCompilerModified]
            get
            {
                SweepDirection value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        // The cached object must be a boxed SweepDirection. Enum.Parse throws
                        // ArgumentException if SweepDirection has no member named Up.
                        value = this.GetCacheValue(out cachedValue) ? (SweepDirection)cachedValue : (SweepDirection)Enum.Parse(typeof(SweepDirection), "Up");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // :SWE1:DIR? addresses sweep 1. %[^\n] takes every character up to the
                        // newline into the SweepDirection out parameter, and %*t discards the
                        // terminator.
                        this.IO.FormattedIO.PrintfAndFlush(":SWE1:DIR?\n");
                        this.IO.FormattedIO.Scanf("%[^\n]%*t", out value);
                        PollInstrumentErrors();
                    }
                    return value;
                }
            }

            [NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        // Stores the enum value itself in the cache, which is what the getter's
                        // cast expects.
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // %s places the enum argument into the command as a string.
                        this.IO.FormattedIO.PrintfAndFlush(":SWE1:DIR %s\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        // Dwell time of sweep 1, cached as a double with a default of zero in simulation.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AFrequencySweep.Dwell
        {
            [NimbusCompilerModified]
            get
            {
                double value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        value = this.GetCacheValue(out cachedValue) ? (double)cachedValue : Convert.ToDouble("0");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // Parses the :SWE1:DWEL? reply as a float and discards the rest of the
                        // line.
                        this.IO.FormattedIO.PrintfAndFlush(":SWE1:DWEL?\n");
                        this.IO.FormattedIO.Scanf("%f%*t", out value);
                        PollInstrumentErrors();
                    }
                    return value;
                }
            }

            [NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        // Cache-only update in simulation. The DwellAuto getter does not see this
                        // value.
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // Unlike the frequency setters, this one sends the number with a trailing
                        // space and no unit: 0.01 is sent as ":SWE1:DWEL 0.01 ".
                        this.IO.FormattedIO.PrintfAndFlush(":SWE1:DWEL %0.15g \n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        // Read-only through this interface. Because the simulation mode is ConstantValue, the
        // getter never consults the cache.
        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, new string[] { }, Default = "False")]
        bool IMG362X1AFrequencySweep.DwellAuto
        {
            [NimbusCompilerModified]
            get
            {
                bool value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        // Convert.ToBoolean("False") yields false on every simulated read,
                        // whatever Dwell was set to.
                        value = Convert.ToBoolean("False");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":SWE1:DWEL:AUTO?\n");
                        // The whole reply line is read with %[^\n] into the bool out parameter, so
                        // the parse depends on the text the instrument returns.
                        this.IO.FormattedIO.Scanf("%[^\n]%*t", out value);
                        PollInstrumentErrors();
                    }
                    return value;
                }
            }
        }

        // Sweep generation mode for sweep 1. In simulation it defaults to the Analog member when
        // nothing is cached.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "Analog")]
        SweepGeneration IMG362X1AFrequencySweep.Generation
        {
            [NimbusCompilerModified]
            get
            {
                SweepGeneration value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        // The cached object must be a boxed SweepGeneration. Otherwise the name
                        // "Analog" is parsed into the enum.
                        value = this.GetCacheValue(out cachedValue) ? (SweepGeneration)cachedValue : (SweepGeneration)Enum.Parse(typeof(SweepGeneration), "Analog");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":SWE1:GEN?\n");
                        // Reads the reply as one line of text into the enum out parameter, as the
                        // Direction getter does.
                        this.IO.FormattedIO.Scanf("%[^\n]%*t", out value);
                        PollInstrumentErrors();
                    }
                    return value;
                }
            }

            [NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // The enum argument is written into :SWE1:GEN with %s.
                        this.IO.FormattedIO.PrintfAndFlush(":SWE1:GEN %s\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        // Number of sweep points for sweep 1, held as an int.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        int IMG362X1AFrequencySweep.Points
        {
            [NimbusCompilerModified]
            get
            {
                int value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        // A cached entry must be a boxed int, because a boxed double would throw
                        // here. A missing entry gives 0 points.
                        value = this.GetCacheValue(out cachedValue) ? (int)cachedValue : Convert.ToInt32("0");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":SWE1:POIN?\n");
                        // %d parses an integer reply, and %*t drops the rest of the line.
                        this.IO.FormattedIO.Scanf("%d%*t", out value);
                        PollInstrumentErrors();
                    }
                    return value;
                }
            }

            [NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // %d writes the count with no unit. Zero or negative counts are sent
                        // unchanged, since nothing here checks them.
                        this.IO.FormattedIO.PrintfAndFlush(":SWE1:POIN %d\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        // Write-only: only a setter exists. Manual simulation mode carries no Default, and no
        // member in this file reads the cached range back.
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        FrequencySweepRange IMG362X1AFrequencySweep.Range
        {
            [NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        // The range is cached in simulation even though no getter in this file
                        // reads it.
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // The FrequencySweepRange argument is written into :SWE1:RANG with %s.
                        this.IO.FormattedIO.PrintfAndFlush(":SWE1:RANG %s\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        // Sends :FREQ:SPAN:FULL with no arguments and no reply to read.
        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1AFrequencySweep.SetSpanToMaximum()
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    // Only errors are polled in simulation. No cache entry is changed, so the
                    // simulated Span, Start and CenterFrequency keep their earlier values.
                    PollInstrumentErrors();
                }
                else
                {
                    // The command expects no reply, so no Scanf follows. The error poll comes
                    // straight after the flush.
                    this.IO.FormattedIO.PrintfAndFlush(":FREQ:SPAN:FULL\n");
                    PollInstrumentErrors();
                }
            }
        }

        // Sweep spacing, defaulting to Linear. Its commands use :SWE: without the 1 suffix that
        // Direction, Dwell, Generation, Points and Range use.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "Linear")]
        SweepSpacing IMG362X1AFrequencySweep.Spacing
        {
            [NimbusCompilerModified]
            get
            {
                SweepSpacing value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        // The cached object must be a boxed SweepSpacing. Otherwise "Linear" is
                        // parsed into the enum.
                        value = this.GetCacheValue(out cachedValue) ? (SweepSpacing)cachedValue : (SweepSpacing)Enum.Parse(typeof(SweepSpacing), "Linear");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":SWE:SPAC?\n");
                        // The reply line is read as text into the SweepSpacing out parameter.
                        this.IO.FormattedIO.Scanf("%[^\n]%*t", out value);
                        PollInstrumentErrors();
                    }
                    return value;
                }
            }

            [NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // The enum argument is placed into :SWE:SPAC with %s.
                        this.IO.FormattedIO.PrintfAndFlush(":SWE:SPAC %s\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        // Frequency span, read from :FREQ:SPAN? and written with an HZ suffix.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AFrequencySweep.Span
        {
            [NimbusCompilerModified]
            get
            {
                double value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        value = this.GetCacheValue(out cachedValue) ? (double)cachedValue : Convert.ToDouble("0");
                        // The simulated span is independent of the Start and CenterFrequency
                        // caches and defaults to 0.0.
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":FREQ:SPAN?\n");
                        this.IO.FormattedIO.Scanf("%f%*t", out value);
                        PollInstrumentErrors();
                    }
                    return value;
                }
            }

            [NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // For example, a span of 5e8 is sent as ":FREQ:SPAN 500000000 HZ".
                        this.IO.FormattedIO.PrintfAndFlush(":FREQ:SPAN %0.15g HZ\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        // Start frequency of the sweep, using the same locked read and write pattern and HZ suffix
        // as Span.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AFrequencySweep.Start
        {
            [NimbusCompilerModified]
            get
            {
                double value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        value = this.GetCacheValue(out cachedValue) ? (double)cachedValue : Convert.ToDouble("0");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":FREQ:STAR?\n");
                        // Parses the :FREQ:STAR? reply as a float and discards the rest of the
                        // line.
                        this.IO.FormattedIO.Scanf("%f%*t", out value);
                        PollInstrumentErrors();
                    }
                    return value;
                }
            }

            [NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // A start of 1e7 is sent as ":FREQ:STAR 10000000 HZ". Values above 15
                        // significant digits are rounded.
                        this.IO.FormattedIO.PrintfAndFlush(":FREQ:STAR %0.15g HZ\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        // Sweep step size, accessed through :SWE:STEP without a sweep number. In simulation it
        // defaults to zero.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AFrequencySweep.Step
        {
            [NimbusCompilerModified]
            get
            {
                double value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        value = this.GetCacheValue(out cachedValue) ? (double)cachedValue : Convert.ToDouble("0");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":SWE:STEP?\n");
                        // The step is parsed as a bare float from the reply.
                        this.IO.FormattedIO.Scanf("%f%*t", out value);
                        PollInstrumentErrors();
                    }
                    return value;
                }
            }

            [NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // The step is written with an HZ suffix, so 1e5 is sent as ":SWE:STEP
                        // 100000 HZ", and the error poll follows under the same lock.
                        this.IO.FormattedIO.PrintfAndFlush(":SWE:STEP %0.15g HZ\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        #endregion
    }
}
