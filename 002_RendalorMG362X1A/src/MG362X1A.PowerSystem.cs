/*
 * Implements the explicit interface members of the MG362X1A driver for power presets L7 to L9, the
 * power sweep, the reference oscillator, RF output, GPIB, LAN and DNS settings, firmware updates,
 * GPS, installed applications, mass memory and options. Each member calls AcquireLock and
 * CheckDisposed, then checks the session's simulation flag. In simulation it returns a cached or
 * constant value, or does nothing, with no I/O; otherwise it writes a command through formatted
 * I/O and, for queries, parses the one-line reply with Scanf. Each normal return outside the three
 * view getters goes through PollInstrumentErrors last. In simulation a value is kept only through
 * GetCacheValue and UpdateCacheValue, so methods such as SetSpanToMaximum or
 * SetStaticConfiguration change nothing that a later simulated read returns, while file and
 * screenshot transfers move raw definite length blocks through ReadBlock and RawIO.
 */
using System;
using System.Collections.Generic;
using Ivi.Driver;
using ZennoVex.Nimbus;
using Ivi.RFSigGen;
using Ivi.Visa;

namespace Rendalor.MG362X1A
{
    public sealed partial class MG362X1A : Driver
    {
        #region IMG362X1APowerPresets

        // L7 to L9 follow L0 to L6: the level is sent and read back in dBm, with no unit.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "0")]
        double IMG362X1APowerPresets.L7
        {
            // Reads preset level L7. In simulation it never touches the instrument: it returns
            // what the setter last cached, or 0 when GetCacheValue reports nothing stored.
            // Otherwise it sends the query and parses the reply. On both paths
            // PollInstrumentErrors runs before the value is returned.
            [NimbusCompilerModified]
            get
            {
                // The using block disposes what AcquireLock returns on every exit, the early
                // simulation return and any exception from the I/O calls included, so the whole
                // query-and-parse sequence runs inside it.
                using (this.AcquireLock())
                {
                    // CheckDisposed runs before the simulation test, so a disposed driver is
                    // checked even on a call that would do no I/O.
                    this.CheckDisposed();
                    double result;

                    // The flag is read from the session's init options on each call rather than
                    // held in a field, so every access follows the session's current setting.
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        // Unboxing with (double) succeeds only when the cached object is a boxed
                        // double, which is what the double setter stores. The string "0" parses to
                        // 0 in any culture and matches the Simulation attribute's Default; a
                        // changed default has to be changed in both places.
                        result = GetCacheValue(out cachedValue) ? (double)cachedValue : Convert.ToDouble("0");
                        // Errors are polled on the simulation path too, so the getter has the same
                        // final step whichever branch it takes.
                        PollInstrumentErrors();
                        return result;
                    }

                    // PrintfAndFlush sends the query at once instead of leaving it buffered, so
                    // the reply Scanf waits for has actually been requested.
                    IO.FormattedIO.PrintfAndFlush(":POW:L7?\n");
                    // %f takes the leading number of the reply and %*t reads and discards the rest
                    // up to the terminator, so nothing of this reply is left for the next query to
                    // pick up. A reply of "-5.5\n" gives -5.5.
                    IO.FormattedIO.Scanf("%f%*t", out result);
                    PollInstrumentErrors();
                    return result;
                }
            }
            // In simulation the new level is only cached for the getter to return; nothing reaches
            // the instrument and nothing checks the value's range.
            [NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        // The value is cached as a boxed double, the type the getter unboxes.
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return;
                    }

                    // %0.15g writes up to 15 significant digits with trailing zeros dropped: -12.5
                    // goes out as ":POW:L7 -12.5" and 3 as ":POW:L7 3". A set reads no reply.
                    IO.FormattedIO.PrintfAndFlush(":POW:L7 %0.15g\n", value);
                    // With no reply read, this poll is the only step after the write.
                    PollInstrumentErrors();
                }
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "0")]
        double IMG362X1APowerPresets.L8
        {
            // L8 shares its parsing and simulation handling with L7 and L9; only the preset number
            // in the command differs, so a change to one preset's format belongs in all three.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    double result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        // A session that has never set L8 reads 0 here.
                        result = GetCacheValue(out cachedValue) ? (double)cachedValue : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return result;
                    }

                    // The query header names the preset directly; the level comes back as a bare
                    // number.
                    IO.FormattedIO.PrintfAndFlush(":POW:L8?\n");
                    IO.FormattedIO.Scanf("%f%*t", out result);
                    PollInstrumentErrors();
                    return result;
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
                        return;
                    }

                    // Rounding to 15 significant digits means a double such as 10.000000000000002
                    // goes out as "10", so reading the preset back may not give exactly the double
                    // that was set.
                    IO.FormattedIO.PrintfAndFlush(":POW:L8 %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "0")]
        double IMG362X1APowerPresets.L9
        {
            // In simulation the level returned is whatever was last set in this session or 0; the
            // instrument's stored presets are never read.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    double result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        result = GetCacheValue(out cachedValue) ? (double)cachedValue : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return result;
                    }

                    // The reply is read as a single floating-point value, as for the other
                    // presets.
                    IO.FormattedIO.PrintfAndFlush(":POW:L9?\n");
                    IO.FormattedIO.Scanf("%f%*t", out result);
                    PollInstrumentErrors();
                    return result;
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
                        return;
                    }

                    // The same %0.15g form as the other presets, so -20 goes out as ":POW:L9 -20".
                    IO.FormattedIO.PrintfAndFlush(":POW:L9 %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        #endregion

        #region IMG362X1APowerSweep

        // The power sweep mirrors the frequency sweep: the levels live under :POW (in dBm, no unit)
        // where the frequencies live under :FREQ, and the sweep settings under :SWE2, the power
        // sweep, where the frequency sweep uses :SWE1.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "0")]
        double IMG362X1APowerSweep.CenterPower
        {
            // The center of the power sweep. In simulation it comes only from the CenterPower
            // setter's cache or 0; nothing in this file works it out from Start, Stop or Span.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    double result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        result = GetCacheValue(out cachedValue) ? (double)cachedValue : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return result;
                    }

                    // :POW:CENT? is answered with one number, parsed as for the presets.
                    IO.FormattedIO.PrintfAndFlush(":POW:CENT?\n");
                    IO.FormattedIO.Scanf("%f%*t", out result);
                    PollInstrumentErrors();
                    return result;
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
                        return;
                    }

                    // Sends the center level with up to 15 significant digits; no reply is read.
                    IO.FormattedIO.PrintfAndFlush(":POW:CENT %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "Up")]
        SweepDirection IMG362X1APowerSweep.Direction
        {
            // The sweep direction. In simulation the default is parsed by Enum.Parse, which
            // matches member names case-sensitively and throws when SweepDirection has no member
            // named Up.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    SweepDirection result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        // The cached object must be a boxed SweepDirection, which is what the
                        // setter stores.
                        result = GetCacheValue(out cachedValue) ? (SweepDirection)cachedValue : (SweepDirection)Enum.Parse(typeof(SweepDirection), "Up");
                        PollInstrumentErrors();
                        return result;
                    }

                    IO.FormattedIO.PrintfAndFlush(":SWE2:DIR?\n");
                    // %[^\n] takes the reply text up to, not including, the line feed and Scanf
                    // converts it to SweepDirection; %*t then drops the terminator.
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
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
                        return;
                    }

                    // The enum goes out through %s with no quotes, unlike the string settings
                    // further down, which wrap %s in double quotes.
                    IO.FormattedIO.PrintfAndFlush(":SWE2:DIR %s\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        // Dwell is in seconds.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "0")]
        double IMG362X1APowerSweep.Dwell
        {
            // Dwell per power step. As with the other sweep settings, the simulated value is the
            // last one set or 0.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    double result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        result = GetCacheValue(out cachedValue) ? (double)cachedValue : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return result;
                    }

                    // The dwell time lives under the power sweep's :SWE2 branch, not under :POW.
                    IO.FormattedIO.PrintfAndFlush(":SWE2:DWEL?\n");
                    IO.FormattedIO.Scanf("%f%*t", out result);
                    PollInstrumentErrors();
                    return result;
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
                        return;
                    }

                    // %g switches to exponent form for very small values: 0.001 goes out as
                    // "0.001", but 0.00001 goes out as "1e-05".
                    IO.FormattedIO.PrintfAndFlush(":SWE2:DWEL %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, Default = "False")]
        bool IMG362X1APowerSweep.DwellAuto
        {
            // Read-only. With ConstantValue simulation the getter returns False on every call, and
            // there is no setter to change it.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    bool result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        // Convert.ToBoolean accepts "False" in any letter case, so this gives
                        // false.
                        result = Convert.ToBoolean("False");
                        PollInstrumentErrors();
                        return result;
                    }

                    // The automatic dwell state is queried from the instrument each time; nothing
                    // is cached outside simulation.
                    IO.FormattedIO.PrintfAndFlush(":SWE2:DWEL:AUTO?\n");
                    // The reply text up to the line feed is converted to bool by Scanf.
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
                }
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "0")]
        int IMG362X1APowerSweep.Points
        {
            // The number of power sweep points, an int unlike the other sweep settings.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    int result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        // The (int) unbox matches the boxed int the setter caches; a cached value
                        // of any other type would throw InvalidCastException.
                        result = GetCacheValue(out cachedValue) ? (int)cachedValue : Convert.ToInt32("0");
                        PollInstrumentErrors();
                        return result;
                    }

                    IO.FormattedIO.PrintfAndFlush(":SWE2:POIN?\n");
                    // %d reads a decimal integer, so a reply of "101\n" gives 101.
                    IO.FormattedIO.Scanf("%d%*t", out result);
                    PollInstrumentErrors();
                    return result;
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
                        return;
                    }

                    // %d writes the count with no decimal point: 101 goes out as ":SWE2:POIN 101".
                    IO.FormattedIO.PrintfAndFlush(":SWE2:POIN %d\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        // Write-only: in simulation the value is only cached.
        [DriverProperty]
        [Simulation(SimulationMode.Manual)]
        PowerSweepRange IMG362X1APowerSweep.Range
        {
            // Write-only, so in simulation the cached value cannot be read back through this
            // property.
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
                        return;
                    }

                    // The enum value goes out through %s after :SWE2:RANG with no quotes.
                    IO.FormattedIO.PrintfAndFlush(":SWE2:RANG %s\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Sets the span to full with no argument and reads no reply. In simulation it does
        /// nothing, and since it never calls UpdateCacheValue a simulated Span, Start or Stop keeps
        /// its earlier value.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1APowerSweep.SetSpanToMaximum()
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return;
                }

                // A command, not a query, so nothing follows it but the error poll.
                IO.FormattedIO.PrintfAndFlush(":POW:SPAN:FULL\n");
                PollInstrumentErrors();
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "0")]
        double IMG362X1APowerSweep.Span
        {
            // The power sweep span. In simulation it returns the Span setter's cached value or 0,
            // whatever SetSpanToMaximum was called.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    double result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        result = GetCacheValue(out cachedValue) ? (double)cachedValue : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return result;
                    }

                    // The span is read under :POW, beside Start, Stop and the center.
                    IO.FormattedIO.PrintfAndFlush(":POW:SPAN?\n");
                    IO.FormattedIO.Scanf("%f%*t", out result);
                    PollInstrumentErrors();
                    return result;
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
                        return;
                    }

                    // Sends the span with up to 15 significant digits; no reply is read.
                    IO.FormattedIO.PrintfAndFlush(":POW:SPAN %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "0")]
        double IMG362X1APowerSweep.Start
        {
            // The sweep's start level; in simulation the last value set or 0, with no check
            // against Stop.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    double result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        result = GetCacheValue(out cachedValue) ? (double)cachedValue : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return result;
                    }

                    // Parsed with %f%*t like every numeric level in this file.
                    IO.FormattedIO.PrintfAndFlush(":POW:STAR?\n");
                    IO.FormattedIO.Scanf("%f%*t", out result);
                    PollInstrumentErrors();
                    return result;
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
                        return;
                    }

                    // Sends the start level; any reply about a limit is left for
                    // PollInstrumentErrors.
                    IO.FormattedIO.PrintfAndFlush(":POW:STAR %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "0")]
        double IMG362X1APowerSweep.Step
        {
            // The step between power points, read and written under :SWE2, not :POW, unlike Start
            // and Stop.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    double result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        result = GetCacheValue(out cachedValue) ? (double)cachedValue : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return result;
                    }

                    // The step comes back as one number.
                    IO.FormattedIO.PrintfAndFlush(":SWE2:STEP?\n");
                    IO.FormattedIO.Scanf("%f%*t", out result);
                    PollInstrumentErrors();
                    return result;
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
                        return;
                    }

                    // Sends the step with up to 15 significant digits.
                    IO.FormattedIO.PrintfAndFlush(":SWE2:STEP %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "0")]
        double IMG362X1APowerSweep.SweepTime
        {
            // The time for one power sweep; simulated as the last value set or 0.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    double result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        result = GetCacheValue(out cachedValue) ? (double)cachedValue : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return result;
                    }

                    // :SWE2:TIME? returns a single number parsed with %f.
                    IO.FormattedIO.PrintfAndFlush(":SWE2:TIME?\n");
                    IO.FormattedIO.Scanf("%f%*t", out result);
                    PollInstrumentErrors();
                    return result;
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
                        return;
                    }

                    // Sets the sweep time; with %g a value such as 0.5 goes out as "0.5".
                    IO.FormattedIO.PrintfAndFlush(":SWE2:TIME %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "0")]
        double IMG362X1APowerSweep.SweepTimeLowerLimit
        {
            // The lower limit of the sweep time, cached and defaulted like the other sweep
            // numbers.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    double result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        result = GetCacheValue(out cachedValue) ? (double)cachedValue : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return result;
                    }

                    // The limit sits one level below the sweep time in the command tree,
                    // :SWE2:TIME:LLIM.
                    IO.FormattedIO.PrintfAndFlush(":SWE2:TIME:LLIM?\n");
                    IO.FormattedIO.Scanf("%f%*t", out result);
                    PollInstrumentErrors();
                    return result;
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
                        return;
                    }

                    // Sends the limit with up to 15 significant digits.
                    IO.FormattedIO.PrintfAndFlush(":SWE2:TIME:LLIM %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, Default = "False")]
        bool IMG362X1APowerSweep.SweepTimeAuto
        {
            // Read-only. In simulation it is False on every call, since ConstantValue never
            // consults a cache.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    bool result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        result = Convert.ToBoolean("False");
                        PollInstrumentErrors();
                        return result;
                    }

                    // The automatic sweep time state is read from the instrument on each call.
                    IO.FormattedIO.PrintfAndFlush(":SWE2:TIME:AUTO?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
                }
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "0")]
        double IMG362X1APowerSweep.Stop
        {
            // The sweep's stop level; in simulation the last value set or 0.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    double result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        result = GetCacheValue(out cachedValue) ? (double)cachedValue : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return result;
                    }

                    // Parsed as a single number, like Start.
                    IO.FormattedIO.PrintfAndFlush(":POW:STOP?\n");
                    IO.FormattedIO.Scanf("%f%*t", out result);
                    PollInstrumentErrors();
                    return result;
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
                        return;
                    }

                    // Sends the stop level with up to 15 significant digits.
                    IO.FormattedIO.PrintfAndFlush(":POW:STOP %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        #endregion

        #region IMG362X1AReferenceOscillator

        // The four sources are read-only and constant in simulation. The active source is answered
        // in words, for example REF INT 10.
        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, Default = "InternalFreerun10")]
        ReferenceOscillatorSource IMG362X1AReferenceOscillator.ActiveSource
        {
            // Read-only. In simulation Enum.Parse builds InternalFreerun10 on every call, and the
            // parse throws if that member name does not exist.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    ReferenceOscillatorSource result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        result = (ReferenceOscillatorSource)Enum.Parse(typeof(ReferenceOscillatorSource), "InternalFreerun10");
                        PollInstrumentErrors();
                        return result;
                    }

                    IO.FormattedIO.PrintfAndFlush(":ROSC:SOUR?\n");
                    // How the reply words become a ReferenceOscillatorSource is left to Scanf's
                    // conversion for that type.
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
                }
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, Default = "Internal")]
        LowFrequencySource IMG362X1AReferenceOscillator.LowFrequencySource
        {
            // Read-only; in simulation always Internal.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    LowFrequencySource result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        result = (LowFrequencySource)Enum.Parse(typeof(LowFrequencySource), "Internal");
                        PollInstrumentErrors();
                        return result;
                    }

                    // The low-frequency source reply is read as text up to the line feed and
                    // converted to LowFrequencySource.
                    IO.FormattedIO.PrintfAndFlush(":ROSC:LFO:SOUR?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
                }
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, Default = "Internal")]
        MultipliedSource IMG362X1AReferenceOscillator.MultipliedSource
        {
            // Read-only; in simulation always Internal.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    MultipliedSource result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        result = (MultipliedSource)Enum.Parse(typeof(MultipliedSource), "Internal");
                        PollInstrumentErrors();
                        return result;
                    }

                    // The multiplied source is queried under :ROSC:MULT.
                    IO.FormattedIO.PrintfAndFlush(":ROSC:MULT:SOUR?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
                }
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, Default = "Internal")]
        HighFrequencySource IMG362X1AReferenceOscillator.HighFrequencySource
        {
            // Read-only; in simulation always Internal.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    HighFrequencySource result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        result = (HighFrequencySource)Enum.Parse(typeof(HighFrequencySource), "Internal");
                        PollInstrumentErrors();
                        return result;
                    }

                    // The high-frequency source is queried under :ROSC:HFO.
                    IO.FormattedIO.PrintfAndFlush(":ROSC:HFO:SOUR?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
                }
            }
        }

        #endregion

        #region IMG362X1ARF

        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "True")]
        bool IMG362X1ARF.OutputBlankingEnabled
        {
            // Output blanking; a simulated session reads True until the setter caches another
            // value.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    bool result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        result = GetCacheValue(out cachedValue) ? (bool)cachedValue : Convert.ToBoolean("True");
                        PollInstrumentErrors();
                        return result;
                    }

                    // The blanking state reply is converted from its text to bool by Scanf.
                    IO.FormattedIO.PrintfAndFlush(":OUTP:BLAN?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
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
                        return;
                    }

                    // The bool goes out through %s without quotes.
                    IO.FormattedIO.PrintfAndFlush(":OUTP:BLAN %s\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        // The IVI OutputEnabled reads and writes the output through this property.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "False")]
        bool IMG362X1ARF.OutputEnabled
        {
            // A simulated session starts with the output reported off, False, until the setter
            // caches a new state.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    bool result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        result = GetCacheValue(out cachedValue) ? (bool)cachedValue : Convert.ToBoolean("False");
                        PollInstrumentErrors();
                        return result;
                    }

                    // :OUTP? asks for the output state itself, with no sub-node.
                    IO.FormattedIO.PrintfAndFlush(":OUTP?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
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
                        return;
                    }

                    // The new output state is sent with no reply read.
                    IO.FormattedIO.PrintfAndFlush(":OUTP %s\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, Default = "50")]
        double IMG362X1ARF.OutputImpedance
        {
            // Read-only. In simulation the impedance is the constant 50; on an instrument it is
            // read fresh each call.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    double result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        result = Convert.ToDouble("50");
                        PollInstrumentErrors();
                        return result;
                    }

                    // The impedance comes back as a number and is parsed with %f.
                    IO.FormattedIO.PrintfAndFlush(":OUTP:IMP?\n");
                    IO.FormattedIO.Scanf("%f%*t", out result);
                    PollInstrumentErrors();
                    return result;
                }
            }
        }

        #endregion

        #region IMG362X1ASystemCommunication

        // Like the other views, Gpib, Lan and Dns return the driver itself and do no I/O.
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IMG362X1ASystemCommunicationGpib IMG362X1ASystemCommunication.Gpib
        {
            // No I/O is done, and PollInstrumentErrors is neither called nor wanted here, so
            // getting the view costs only the lock and the disposal check.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    return this;
                }
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IMG362X1ASystemCommunicationLan IMG362X1ASystemCommunication.Lan
        {
            // Returns the driver as its LAN view, again with no instrument traffic.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    return this;
                }
            }
        }

        #endregion

        #region IMG362X1ASystemCommunicationGpib

        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "0")]
        byte IMG362X1ASystemCommunicationGpib.Address
        {
            // The GPIB address. In simulation the cached byte is returned directly and the int
            // result is never used.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    int result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        // The (byte) unbox matches the byte the setter caches; an int stored in
                        // the cache would throw InvalidCastException.
                        byte cached = GetCacheValue(out cachedValue) ? (byte)cachedValue : Convert.ToByte("0");
                        PollInstrumentErrors();
                        return cached;
                    }

                    // The address travels as a plain integer, read and sent as int.
                    IO.FormattedIO.PrintfAndFlush(":SYST:COMM:GPIB:ADDR?\n");
                    // Scanf fills an int here, which is then narrowed to the byte the interface
                    // returns.
                    IO.FormattedIO.Scanf("%d%*t", out result);
                    PollInstrumentErrors();
                    // In the default unchecked context the cast keeps only the low 8 bits, so a
                    // reply of 300 would become 44.
                    return (byte)result;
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
                        return;
                    }

                    // Widening to int lets %d print the address as plain decimal: 18 goes out as
                    // ":SYST:COMM:GPIB:ADDR 18".
                    IO.FormattedIO.PrintfAndFlush(":SYST:COMM:GPIB:ADDR %d\n", (int)value);
                    PollInstrumentErrors();
                }
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "LineFeed")]
        LineTermination IMG362X1ASystemCommunicationGpib.Termination
        {
            // The GPIB line termination; in simulation LineFeed until a value is cached.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    LineTermination result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        // Enum.Parse builds the LineFeed default on each simulated read that finds
                        // no cached value.
                        result = GetCacheValue(out cachedValue) ? (LineTermination)cachedValue : (LineTermination)Enum.Parse(typeof(LineTermination), "LineFeed");
                        PollInstrumentErrors();
                        return result;
                    }

                    // The termination setting is read as text and converted to LineTermination.
                    IO.FormattedIO.PrintfAndFlush(":SYST:COMM:GPIB:TERM?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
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
                        return;
                    }

                    // The enum goes out through %s without quotes.
                    IO.FormattedIO.PrintfAndFlush(":SYST:COMM:GPIB:TERM %s\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        #endregion

        #region IMG362X1ASystemCommunicationLan

        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "True")]
        bool IMG362X1ASystemCommunicationLan.DhcpEnabled
        {
            // DHCP on the LAN interface; a simulated session reads True until set.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    bool result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        result = GetCacheValue(out cachedValue) ? (bool)cachedValue : Convert.ToBoolean("True");
                        PollInstrumentErrors();
                        return result;
                    }

                    // The DHCP state reply is converted from text to bool.
                    IO.FormattedIO.PrintfAndFlush(":SYST:COMM:LAN:DHCP?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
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
                        return;
                    }

                    // Sends the new state with no reply read.
                    IO.FormattedIO.PrintfAndFlush(":SYST:COMM:LAN:DHCP %s\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        // The current configuration is what the interface uses now, static or from DHCP; the
        // static one is what SetStaticConfiguration stored.
        [DriverMethod]
        [NimbusCompilerModified]
        string IMG362X1ASystemCommunicationLan.GetCurrentConfiguration()
        {
            // In simulation this returns an empty string on every call; nothing is cached for it.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                string result;

                if (this.Session.InitOptions.SimulationEnabled)
                {
                    result = "";
                    PollInstrumentErrors();
                    return result;
                }

                // The whole configuration line comes back as one unparsed string.
                IO.FormattedIO.PrintfAndFlush(":SYST:COMM:LAN:CONF?\n");
                IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                PollInstrumentErrors();
                return result;
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        string IMG362X1ASystemCommunicationLan.GetStaticConfiguration()
        {
            // In simulation this returns an empty string even after SetStaticConfiguration, which
            // stores nothing while simulating.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                string result;

                if (this.Session.InitOptions.SimulationEnabled)
                {
                    result = "";
                    PollInstrumentErrors();
                    return result;
                }

                // The reply up to the line feed is returned as it is, unsplit.
                IO.FormattedIO.PrintfAndFlush(":SYST:COMM:LAN:STAT?\n");
                IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                PollInstrumentErrors();
                return result;
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "")]
        string IMG362X1ASystemCommunicationLan.Hostname
        {
            // The host name; in simulation the last value set or an empty string.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    string result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        result = GetCacheValue(out cachedValue) ? (string)cachedValue : "";
                        PollInstrumentErrors();
                        return result;
                    }

                    // The host name is returned as read, without any quote removal.
                    IO.FormattedIO.PrintfAndFlush(":SYST:COMM:LAN:HOST?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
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
                        return;
                    }

                    // The name is wrapped in double quotes: lab1 goes out as :SYST:COMM:LAN:HOST
                    // "lab1".
                    IO.FormattedIO.PrintfAndFlush(":SYST:COMM:LAN:HOST \"%s\"\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1ASystemCommunicationLan.SetStaticConfiguration(string ip, string gateway, string subnet)
        {
            // Sets the static IP, gateway and subnet in one command; in simulation nothing is sent
            // or cached.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return;
                }

                // The three arguments go out quoted, in the order IP, gateway, subnet, which the
                // command's positions depend on.
                IO.FormattedIO.PrintfAndFlush(":SYST:COMM:LAN:STAT \"%s\",\"%s\",\"%s\"\n", ip, gateway, subnet);
                PollInstrumentErrors();
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IMG362X1ASystemCommunicationLanDns IMG362X1ASystemCommunicationLan.Dns
        {
            // Returns the driver as its DNS view, with no I/O and no error poll.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    return this;
                }
            }
        }

        #endregion

        #region IMG362X1ASystemCommunicationLanDns

        // AddServers and RemoveServers change the server list that ServerList reads.
        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1ASystemCommunicationLanDns.AddServers(string servers)
        {
            // Adds servers; in simulation this does nothing, so ServerList keeps its cached value.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return;
                }

                // servers is sent as one quoted argument, exactly as given.
                IO.FormattedIO.PrintfAndFlush(":SYST:COMM:LAN:DNS:ADD \"%s\"\n", servers);
                PollInstrumentErrors();
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1ASystemCommunicationLanDns.Configure(string hostname, string username, string password)
        {
            // Sends host name, user name and password as three quoted arguments; in simulation
            // nothing is sent.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return;
                }

                // The password is placed in the command text as given, in the third position.
                IO.FormattedIO.PrintfAndFlush(":SYST:COMM:LAN:DNS:CONF \"%s\",\"%s\",\"%s\"\n", hostname, username, password);
                PollInstrumentErrors();
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        string IMG362X1ASystemCommunicationLanDns.GetConfiguration()
        {
            // In simulation this returns an empty string on every call.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                string result;

                if (this.Session.InitOptions.SimulationEnabled)
                {
                    result = "";
                    PollInstrumentErrors();
                    return result;
                }

                // The DNS configuration comes back as one unparsed line.
                IO.FormattedIO.PrintfAndFlush(":SYST:COMM:LAN:DNS:CONF?\n");
                IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                PollInstrumentErrors();
                return result;
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1ASystemCommunicationLanDns.RemoveServers(string servers)
        {
            // Removes servers; in simulation this does nothing.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return;
                }

                // servers goes out as a single quoted argument, like AddServers.
                IO.FormattedIO.PrintfAndFlush(":SYST:COMM:LAN:DNS:REM \"%s\"\n", servers);
                PollInstrumentErrors();
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "")]
        string IMG362X1ASystemCommunicationLanDns.ServerList
        {
            // The server list; in simulation only what this property's setter cached, or an empty
            // string.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    string result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        result = GetCacheValue(out cachedValue) ? (string)cachedValue : "";
                        PollInstrumentErrors();
                        return result;
                    }

                    // The list is returned as one string, not split into servers.
                    IO.FormattedIO.PrintfAndFlush(":SYST:COMM:LAN:DNS:SERV?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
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
                        return;
                    }

                    // The new list is sent quoted as a single argument.
                    IO.FormattedIO.PrintfAndFlush(":SYST:COMM:LAN:DNS:SERV \"%s\"\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        #endregion

        #region IMG362X1ASystemFirmware

        // The reply names the package of an available update; it is empty or "" when the
        // firmware is up to date. In simulation there is never an update.
        [DriverMethod]
        [NimbusCompilerModified]
        bool IMG362X1ASystemFirmware.CheckForUpdates(out string package)
        {
            // In simulation package is set to an empty string and false returned, so callers need
            // no instrument to take the up-to-date path.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    package = "";
                    PollInstrumentErrors();
                    return false;
                }

                IO.FormattedIO.PrintfAndFlush(":SYST:FIRM:UPD:CHEC?\n");
                // Scanf fills package with the reply up to the line feed.
                IO.FormattedIO.Scanf("%[^\n]%*t", out package);
                PollInstrumentErrors();
                package = package.Trim().Trim('"');
                // package is trimmed of white space and then of any leading or trailing double
                // quotes: a reply of "pkgA" in quotes becomes pkgA and gives true, while a reply
                // of two quotes alone becomes empty and gives false.
                return package.Length > 0;
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        string IMG362X1ASystemFirmware.GetUsbPackageList()
        {
            // In simulation the USB package list is an empty string.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                string result;

                if (this.Session.InitOptions.SimulationEnabled)
                {
                    result = "";
                    PollInstrumentErrors();
                    return result;
                }

                // The catalog of USB packages comes back as one unparsed line.
                IO.FormattedIO.PrintfAndFlush(":SYST:FIRM:UPD:USB:CAT?\n");
                IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                PollInstrumentErrors();
                return result;
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1ASystemFirmware.RefreshRemotePackageList()
        {
            // Asks the instrument to refresh its remote package list; no reply is read, and in
            // simulation nothing happens.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return;
                }

                IO.FormattedIO.PrintfAndFlush(":SYST:FIRM:UPD:REM:REFR\n");
                PollInstrumentErrors();
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "")]
        string IMG362X1ASystemFirmware.RemoteSource
        {
            // The remote update source; in simulation the last value set or an empty string.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    string result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        result = GetCacheValue(out cachedValue) ? (string)cachedValue : "";
                        PollInstrumentErrors();
                        return result;
                    }

                    // The source is returned as read, quotes and all if the instrument sends any.
                    IO.FormattedIO.PrintfAndFlush(":SYST:FIRM:UPD:REM:SOUR?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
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
                        return;
                    }

                    // The source is sent wrapped in double quotes.
                    IO.FormattedIO.PrintfAndFlush(":SYST:FIRM:UPD:REM:SOUR \"%s\"\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1ASystemFirmware.Update(string filename, string device)
        {
            // Starts an update from a file on a device; in simulation nothing is sent.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return;
                }

                // File name first, then device, both quoted.
                IO.FormattedIO.PrintfAndFlush(":SYST:FIRM:UPD \"%s\",\"%s\"\n", filename, device);
                PollInstrumentErrors();
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "False")]
        bool IMG362X1ASystemFirmware.UpdateCheckEnabled
        {
            // Whether the instrument checks for updates; a simulated session reads False until
            // set.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    bool result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        result = GetCacheValue(out cachedValue) ? (bool)cachedValue : Convert.ToBoolean("False");
                        PollInstrumentErrors();
                        return result;
                    }

                    // The check state is converted from the reply text to bool.
                    IO.FormattedIO.PrintfAndFlush(":SYST:FIRM:UPD:CHEC:STAT?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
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
                        return;
                    }

                    // The bool goes out through %s without quotes.
                    IO.FormattedIO.PrintfAndFlush(":SYST:FIRM:UPD:CHEC:STAT %s\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1ASystemFirmware.UpdateFromRemote(string package)
        {
            // Starts an update from a remote package; in simulation nothing is sent.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return;
                }

                // The package name is sent as one quoted argument.
                IO.FormattedIO.PrintfAndFlush(":SYST:FIRM:UPD:REM \"%s\"\n", package);
                PollInstrumentErrors();
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, Default = "")]
        string IMG362X1ASystemFirmware.Version
        {
            // Read-only. In simulation the firmware version is an empty string on every call.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    string result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        result = "";
                        PollInstrumentErrors();
                        return result;
                    }

                    // The version is returned as the raw reply line.
                    IO.FormattedIO.PrintfAndFlush(":SYST:FIRM:VERS?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
                }
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, Default = "")]
        string IMG362X1ASystemFirmware.RemotePackageList
        {
            // Read-only. In simulation an empty string on every call, and RefreshRemotePackageList
            // changes nothing there.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    string result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        result = "";
                        PollInstrumentErrors();
                        return result;
                    }

                    // The remote package catalog is returned as one unparsed line.
                    IO.FormattedIO.PrintfAndFlush(":SYST:FIRM:UPD:REM:CAT?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
                }
            }
        }

        #endregion

        #region IMG362X1ASystemGps

        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, Default = "")]
        string IMG362X1ASystemGps.Basic
        {
            // Read-only GPS summary; an empty string in simulation.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    string result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        result = "";
                        PollInstrumentErrors();
                        return result;
                    }

                    // The summary is returned as the raw reply line.
                    IO.FormattedIO.PrintfAndFlush(":SYST:GPS:BAS?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
                }
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, Default = "")]
        string IMG362X1ASystemGps.Full
        {
            // Read-only full GPS report; an empty string in simulation.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    string result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        result = "";
                        PollInstrumentErrors();
                        return result;
                    }

                    // The full report is read only up to its first line feed.
                    IO.FormattedIO.PrintfAndFlush(":SYST:GPS:FULL?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
                }
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "False")]
        bool IMG362X1ASystemGps.Enabled
        {
            // GPS on or off; a simulated session reads False until set.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    bool result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        result = GetCacheValue(out cachedValue) ? (bool)cachedValue : Convert.ToBoolean("False");
                        PollInstrumentErrors();
                        return result;
                    }

                    // The reply text is converted to bool by Scanf.
                    IO.FormattedIO.PrintfAndFlush(":SYST:GPS:STAT?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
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
                        return;
                    }

                    // The bool goes out through %s without quotes.
                    IO.FormattedIO.PrintfAndFlush(":SYST:GPS:STAT %s\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        #endregion

        #region IMG362X1ASystemInstrument

        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, Default = "")]
        string IMG362X1ASystemInstrument.ActiveApplications
        {
            // Read-only list of active applications; an empty string in simulation.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    string result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        result = "";
                        PollInstrumentErrors();
                        return result;
                    }

                    // The list is returned as one unparsed line.
                    IO.FormattedIO.PrintfAndFlush(":SYST:INST:APPL:ACT?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
                }
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, Default = "")]
        string IMG362X1ASystemInstrument.AvailableApplications
        {
            // Read-only list of available applications; an empty string in simulation.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    string result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        result = "";
                        PollInstrumentErrors();
                        return result;
                    }

                    // The catalog is returned as the raw reply line.
                    IO.FormattedIO.PrintfAndFlush(":SYST:INST:APPL:CAT?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
                }
            }
        }

        #endregion

        #region IMG362X1ASystemMemory

        // Every file and directory goes out as a quoted path followed by its quoted device.
        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1ASystemMemory.Copy(string sourceFilePath, string sourceDevice, string destinationFilePath, string destinationDevice)
        {
            // Copies a file between devices; in simulation nothing is sent.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return;
                }

                // Source path, source device, destination path, destination device, in that order,
                // each quoted.
                IO.FormattedIO.PrintfAndFlush(":MMEM:COPY \"%s\",\"%s\",\"%s\",\"%s\"\n", sourceFilePath, sourceDevice, destinationFilePath, destinationDevice);
                PollInstrumentErrors();
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1ASystemMemory.CreateDirectory(string directory, string device)
        {
            // Creates a directory on a device; in simulation nothing happens.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return;
                }

                // Directory first, then device.
                IO.FormattedIO.PrintfAndFlush(":MMEM:MDIR \"%s\",\"%s\"\n", directory, device);
                PollInstrumentErrors();
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "")]
        string IMG362X1ASystemMemory.DefaultDevice
        {
            // The default storage device; in simulation the last value set or an empty string.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    string result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        result = GetCacheValue(out cachedValue) ? (string)cachedValue : "";
                        PollInstrumentErrors();
                        return result;
                    }

                    // The device name is returned as read.
                    IO.FormattedIO.PrintfAndFlush(":MMEM:MSIS?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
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
                        return;
                    }

                    // The device is sent as one quoted argument.
                    IO.FormattedIO.PrintfAndFlush(":MMEM:MSIS \"%s\"\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "")]
        string IMG362X1ASystemMemory.DefaultDirectory
        {
            // The default directory; in simulation the last value set or an empty string.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    string result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        result = GetCacheValue(out cachedValue) ? (string)cachedValue : "";
                        PollInstrumentErrors();
                        return result;
                    }

                    // The directory is returned as read.
                    IO.FormattedIO.PrintfAndFlush(":MMEM:CDIR?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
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
                        return;
                    }

                    // The directory is sent as one quoted argument.
                    IO.FormattedIO.PrintfAndFlush(":MMEM:CDIR \"%s\"\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1ASystemMemory.DeleteDirectory(string directory, string device)
        {
            // Removes a directory; in simulation nothing is sent.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return;
                }

                // Directory first, then device, both quoted.
                IO.FormattedIO.PrintfAndFlush(":MMEM:RDIR \"%s\",\"%s\"\n", directory, device);
                PollInstrumentErrors();
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1ASystemMemory.DeleteFile(string filePath, string device)
        {
            // Deletes a file; in simulation nothing is sent.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return;
                }

                // File path first, then device, both quoted.
                IO.FormattedIO.PrintfAndFlush(":MMEM:DEL \"%s\",\"%s\"\n", filePath, device);
                PollInstrumentErrors();
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1ASystemMemory.Eject(string device)
        {
            // Ejects a device; in simulation nothing happens.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return;
                }

                // The device is the only argument.
                IO.FormattedIO.PrintfAndFlush(":MMEM:EJEC \"%s\"\n", device);
                PollInstrumentErrors();
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        string IMG362X1ASystemMemory.GetDirectory(string directory, string device)
        {
            // Lists a directory; in simulation an empty string.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                string result;

                if (this.Session.InitOptions.SimulationEnabled)
                {
                    result = "";
                    PollInstrumentErrors();
                    return result;
                }

                // The query takes quoted arguments of its own, and the listing comes back as one
                // line of text.
                IO.FormattedIO.PrintfAndFlush(":MMEM:CAT? \"%s\",\"%s\"\n", directory, device);
                IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                PollInstrumentErrors();
                return result;
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        int IMG362X1ASystemMemory.GetDirectorySize(string directory, string device)
        {
            // The size of a directory; in simulation 0.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                int result;

                if (this.Session.InitOptions.SimulationEnabled)
                {
                    result = 0;
                    PollInstrumentErrors();
                    return result;
                }

                IO.FormattedIO.PrintfAndFlush(":MMEM:CAT:SIZE? \"%s\",\"%s\"\n", directory, device);
                // %d reads the size as an int.
                IO.FormattedIO.Scanf("%d%*t", out result);
                PollInstrumentErrors();
                return result;
            }
        }

        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, Default = "")]
        string IMG362X1ASystemMemory.Devices
        {
            // Read-only list of storage devices; an empty string in simulation.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    string result;

                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        result = "";
                        PollInstrumentErrors();
                        return result;
                    }

                    // The device catalog is returned as one unparsed line.
                    IO.FormattedIO.PrintfAndFlush(":MMEM:MSIS:CAT?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    return result;
                }
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1ASystemMemory.LoadState(string filePath, string device)
        {
            // Loads an instrument state from a file; in simulation nothing is sent.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return;
                }

                // File path first, then device, both quoted.
                IO.FormattedIO.PrintfAndFlush(":MMEM:LOAD:STAT \"%s\",\"%s\"\n", filePath, device);
                PollInstrumentErrors();
            }
        }

        // The file comes back as a definite length block; an empty array in simulation.
        [DriverMethod]
        [NimbusCompilerModified]
        byte[] IMG362X1ASystemMemory.ReadFile(string filePath, string device)
        {
            // Reads a file's bytes; in simulation an empty array, so callers need not test for
            // null.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                byte[] result;

                if (this.Session.InitOptions.SimulationEnabled)
                {
                    result = new byte[0];
                    PollInstrumentErrors();
                    return result;
                }

                IO.FormattedIO.PrintfAndFlush(":MMEM:READ? \"%s\",\"%s\"\n", filePath, device);
                // ReadBlock is used instead of Scanf because the file bytes may hold line feeds
                // that would end a text read early.
                result = ReadBlock();
                PollInstrumentErrors();
                return result;
            }
        }

        // The data goes out as a definite length block, #<digits><length><data>, after the quoted
        // path and device; it is written raw so that any byte value may cross.
        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1ASystemMemory.SendFile(string filePath, string device, byte[] data)
        {
            // Writes bytes to a file on the instrument; in simulation nothing is sent.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return;
                }

                // The length is counted in decimal digits for the header: a 1234-byte array gives
                // "1234", so the header is #41234; an empty array gives #10.
                string length = data.Length.ToString();
                // The header is built by concatenation and written raw, so a % in the path or
                // device is sent as it is and never read as a format specifier.
                IO.RawIO.Write(":MMEM:DATA \"" + filePath + "\",\"" + device + "\",#" + length.Length + length);
                IO.RawIO.Write(data);
                // The line feed goes after the data to end the command.
                IO.RawIO.Write("\n");
                PollInstrumentErrors();
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1ASystemMemory.SaveState(string filePath, string device)
        {
            // Saves the instrument state to a file; in simulation nothing is sent.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return;
                }

                // File path first, then device, both quoted.
                IO.FormattedIO.PrintfAndFlush(":MMEM:STOR:STAT \"%s\",\"%s\"\n", filePath, device);
                PollInstrumentErrors();
            }
        }

        // The image comes back as a definite length block, like ReadFile.
        [DriverMethod]
        [NimbusCompilerModified]
        byte[] IMG362X1ASystemMemory.TakeScreenshotAndReturnData()
        {
            // Returns a screenshot's bytes; an empty array in simulation.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                byte[] result;

                if (this.Session.InitOptions.SimulationEnabled)
                {
                    result = new byte[0];
                    PollInstrumentErrors();
                    return result;
                }

                IO.FormattedIO.PrintfAndFlush(":MMEM:SCR?\n");
                // The image is read by ReadBlock, since its bytes are binary.
                result = ReadBlock();
                PollInstrumentErrors();
                return result;
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1ASystemMemory.TakeScreenshotAndStore()
        {
            // Stores a screenshot on the instrument; no reply is read, and in simulation nothing
            // happens.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return;
                }

                IO.FormattedIO.PrintfAndFlush(":MMEM:SCR\n");
                PollInstrumentErrors();
            }
        }

        // Reads an IEEE 488.2 definite length block: '#', one digit n, n digits giving the length,
        // the data, then the line terminator. A read may stop at a data byte that equals the
        // terminator, so reads go on until the whole block is in.
        private byte[] ReadBlock()
        {
            // The first read is copied into a list so later reads can be appended; index 0 is
            // taken to be the '#' and is not examined.
            List<byte> received = new List<byte>(IO.RawIO.Read());
            // The single ASCII digit after '#' gives the count of length digits: '3' gives 3.
            int digits = received[1] - '0';
            int length = 0;
            for (int i = 0; i < digits; i++)
            {
                // The length is built from its ASCII digits, most significant first: "120" gives
                // 1, then 12, then 120.
                length = length * 10 + (received[2 + i] - '0');
            }

            // end is the index just past the data: with 3 length digits and 120 data bytes it is 2
            // + 3 + 120 = 125.
            int end = 2 + digits + length;
            while (received.Count < end)
            {
                // Reads are appended until the data is all in: 50 bytes and then 76 make 126,
                // which is past 125, and the loop stops.
                received.AddRange(IO.RawIO.Read());
            }

            // Unless the last read brought the terminator too, it is still waiting: read it.
            if (received.Count == end)
            {
                // When exactly end bytes have arrived, the terminator is still unread; this read
                // takes it and discards it so the next query does not see it.
                IO.RawIO.Read();
            }

            // Only the data is kept: header and terminator, and any bytes past the data, are
            // dropped.
            return received.GetRange(2 + digits, length).ToArray();
        }

        #endregion

        #region IMG362X1ASystemOptions

        // Answers one comma-separated line, one entry per active option; none in simulation.
        [DriverMethod]
        [NimbusCompilerModified]
        string[] IMG362X1ASystemOptions.GetOptions()
        {
            // Lists the installed options; in simulation an empty array.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                string result;

                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return new string[0];
                }

                // *OPT? is a common command, without the colon-led header of the other queries.
                IO.FormattedIO.PrintfAndFlush("*OPT?\n");
                IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                PollInstrumentErrors();
                // Split does no trimming, so a reply "A, B" gives "A" and " B"; an empty reply
                // gives one empty entry, unlike the zero entries returned in simulation.
                return result.Split(',');
            }
        }

        #endregion
    }
}
