/*
 * Maps the driver's calibration-reference and frequency settings onto text commands for the
 * instrument, written as explicit interface members of one partial driver class. Most members
 * follow the same order: take the driver lock, call CheckDisposed, then either answer from
 * simulation or send a command through IO.FormattedIO, and finally call PollInstrumentErrors
 * before leaving the lock. In simulation, calibration members return fixed constants, while
 * frequency members keep the last value written through UpdateCacheValue and return it through
 * GetCacheValue. The CW, Presets and Sweep accessors return the same object under a narrower
 * interface, so every group shares this instance's lock, session and cache.
 */
using System;
using ZennoVex.Nimbus;

namespace Rendalor.MG362X1A
{
    public sealed partial class MG362X1A : Driver, IMG362X1A, IMG362X1ACalibration, IMG362X1ACalibrationLowFrequencyReference, IMG362X1ACalibrationReference, IMG362X1AFrequency, IMG362X1AFrequencyCW, IMG362X1AFrequencyPresets, IMG362X1AFrequencySweep, IMG362X1AListSweep, IMG362X1AModulation, IMG362X1AModulationAM, IMG362X1AModulationFM, IMG362X1AModulationPM, IMG362X1AModulationPulse, IMG362X1AModulationPulseDelays, IMG362X1AModulationPulseWidths, IMG362X1APower, IMG362X1APowerALC, IMG362X1APowerPresets, IMG362X1APowerSweep, IMG362X1AReferenceOscillator, IMG362X1ARF, IMG362X1AStatus, IMG362X1AStatusOperation, IMG362X1AStatusQuestionable, IMG362X1AStatusStandardEvent, IMG362X1AStatusStatusByte
    {
        #region Interface IMG362X1ACalibrationReference
        /// <summary>
        /// Reads the date of the last reference calibration. An "UNKNOWN" reply and simulation mode
        /// both give January 1 of year 1, so a caller cannot tell them apart by value alone.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, new string[] { }, Default = "1/1/0001")]
        DateTime IMG362X1ACalibrationReference.LastCalibrationDate
        {
            [NimbusCompilerModified()]
            get
            {
                // The lock is held for the whole exchange, so a query and its reply cannot be
                // interleaved with another thread's command. The using block releases it even when
                // parsing below throws.
                using (AcquireLock())
                {
                    // Runs after the lock is taken, so a driver disposed by another thread is seen
                    // before any I/O starts.
                    CheckDisposed();
                    
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        // "1/1/0001" reads as January 1 of year 1 whether month or day comes
                        // first, the same value as default(DateTime) on the UNKNOWN path below. It
                        // is a constant and does not use the cache, so repeated simulated reads
                        // always return it.
                        DateTime lastCalibrationDateValue =  Convert.ToDateTime("1/1/0001");
                        // Errors are polled on the simulated path too, so both paths end the same
                        // way.
                        PollInstrumentErrors();
                        return lastCalibrationDateValue;
                    }

                    IO.FormattedIO.PrintfAndFlush(":DIAG:CAL:REF:DATE?\n");
                    // Trim strips the line terminator and any padding, so both the UNKNOWN
                    // comparison and DateTime.Parse see the bare reply text.
                    string responseString = IO.FormattedIO.ReadLine().Trim();
                    // The comparison is ordinal and ignores case, so "unknown" or "Unknown" also
                    // takes this branch instead of reaching DateTime.Parse, which would not accept
                    // that text.
                    if (0 == String.Compare("UNKNOWN", responseString, StringComparison.OrdinalIgnoreCase))
                    {
                        DateTime unknownDateValue = default(DateTime);
                        PollInstrumentErrors();
                        return unknownDateValue;
                    }
                    else
                    {
                        // DateTime.Parse uses the current culture. A reply it cannot read throws
                        // FormatException, which leaves the getter before PollInstrumentErrors
                        // runs; the lock is still released by the using block.
                        DateTime lastCalibrationDateValue = DateTime.Parse(responseString);
                        PollInstrumentErrors();
                        return lastCalibrationDateValue;
                    }
                }
            }
        }

        /// <summary>
        /// Starts the reference calibration. It returns once the command is sent, and nothing here
        /// waits for the calibration to finish; Status is the member in this group that reads its
        /// state.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified()]
        void IMG362X1ACalibrationReference.Start()
        {
            using (AcquireLock())
            {
                CheckDisposed();
                
                // In simulation no command is sent and nothing is cached, so Status and
                // LastCalibrationDate keep their constant simulated values after Start.
                if (Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return;
                }

                IO.FormattedIO.PrintfAndFlush(":DIAG:CAL:REF:INIT\n");
                PollInstrumentErrors();
            }
        }

        /// <summary>
        /// Returns the instrument's reference calibration status as raw text, with no parsing or
        /// mapping to an enum.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, new string[] { }, Default = "")]
        string IMG362X1ACalibrationReference.Status
        {
            [NimbusCompilerModified()]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        // Simulation always gives an empty string here, whatever Start was called
                        // before.
                        string simulatedStatusValue = "";
                        PollInstrumentErrors();
                        return simulatedStatusValue;
                    }

                    IO.FormattedIO.PrintfAndFlush(":DIAG:CAL:REF:STAT?\n");
                    string responseString;
                    // "%[^\n]" copies every character up to the newline into the string, so spaces
                    // inside the status stay in it. "%*t" then reads and discards the rest of the
                    // response up to its terminator, so no leftover bytes remain for the next
                    // query to read.
                    IO.FormattedIO.Scanf("%[^\n]%*t", out responseString);
                    string statusValue = responseString;
                    PollInstrumentErrors();
                    return statusValue;
                }
            }
        }
        #endregion


        #region Interface IMG362X1ACalibrationLowFrequencyReference
        /// <summary>
        /// Aborts a low-frequency reference calibration. Like the other command-only members, it
        /// reads no reply and relies on PollInstrumentErrors to surface any rejection.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified()]
        void IMG362X1ACalibrationLowFrequencyReference.Abort()
        {
            using (AcquireLock())
            {
                CheckDisposed();
                
                if (Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return;
                }

                IO.FormattedIO.PrintfAndFlush(":DIAG:CAL:REF:LFR:ABOR\n");
                PollInstrumentErrors();
            }
        }

        /// <summary>
        /// Starts the low-frequency reference calibration with the same send-and-return behavior as
        /// the main reference Start. Both start commands share the ":DIAG:CAL:REF" prefix, but this
        /// one adds ":LFR".
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified()]
        void IMG362X1ACalibrationLowFrequencyReference.Start()
        {
            using (AcquireLock())
            {
                CheckDisposed();
                
                if (Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return;
                }

                IO.FormattedIO.PrintfAndFlush(":DIAG:CAL:REF:LFR:INIT\n");
                PollInstrumentErrors();
            }
        }

        /// <summary>
        /// Same parsing rules as the main reference date: "UNKNOWN" in any case gives
        /// default(DateTime), and any other reply goes through DateTime.Parse with the current
        /// culture.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, new string[] { }, Default = "1/1/0001")]
        DateTime IMG362X1ACalibrationLowFrequencyReference.LastCalibrationDate
        {
            [NimbusCompilerModified()]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        DateTime lastCalibrationDateValue =  Convert.ToDateTime("1/1/0001");
                        PollInstrumentErrors();
                        return lastCalibrationDateValue;
                    }

                    // Only the ":LFR" node separates this query from the main reference date
                    // query, so the two getters must keep distinct command strings.
                    IO.FormattedIO.PrintfAndFlush(":DIAG:CAL:REF:LFR:DATE?\n");
                    string responseString = IO.FormattedIO.ReadLine().Trim();
                    if (0 == String.Compare("UNKNOWN", responseString, StringComparison.OrdinalIgnoreCase))
                    {
                        DateTime unknownDateValue = default(DateTime);
                        PollInstrumentErrors();
                        return unknownDateValue;
                    }
                    else
                    {
                        DateTime lastCalibrationDateValue = DateTime.Parse(responseString);
                        PollInstrumentErrors();
                        return lastCalibrationDateValue;
                    }
                }
            }
        }

        /// <summary>
        /// Low-frequency counterpart of the reference Status: raw reply text in hardware mode, an
        /// empty string in simulation.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, new string[] { }, Default = "")]
        string IMG362X1ACalibrationLowFrequencyReference.Status
        {
            [NimbusCompilerModified()]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        string simulatedStatusValue = "";
                        PollInstrumentErrors();
                        return simulatedStatusValue;
                    }

                    IO.FormattedIO.PrintfAndFlush(":DIAG:CAL:REF:LFR:STAT?\n");
                    string responseString;
                    // Reads the whole line and then discards the rest of the response, the same
                    // pattern as the main reference Status.
                    IO.FormattedIO.Scanf("%[^\n]%*t", out responseString);
                    string statusValue = responseString;
                    PollInstrumentErrors();
                    return statusValue;
                }
            }
        }
        #endregion


        #region Interface IMG362X1AFrequency
        /// <summary>
        /// Gets or sets the frequency mode. In simulation it works as a last-value store: a set
        /// writes to the cache, and a get returns that value or "Fixed" if nothing has been set
        /// yet.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "Fixed")]
        FrequencyMode IMG362X1AFrequency.Mode
        {
            [NimbusCompilerModified()]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object value;
                        // GetCacheValue reports whether UpdateCacheValue has stored a value. When
                        // it has, the stored object is cast back to the property type, so it must
                        // hold a FrequencyMode.
                        bool cacheExists = GetCacheValue(out value);
                        // The fallback comes from Enum.Parse on the text "Fixed", so FrequencyMode
                        // must keep a member with exactly that name, or the first simulated read
                        // throws.
                        FrequencyMode simulatedModeValue = cacheExists ? (FrequencyMode)value : (FrequencyMode)Enum.Parse(typeof(FrequencyMode), "Fixed");
                        PollInstrumentErrors();
                        return simulatedModeValue;
                    }

                    IO.FormattedIO.PrintfAndFlush(":FREQ:MODE?\n");
                    FrequencyMode modeValue;
                    // The reply line is scanned straight into the enum-typed out parameter. The
                    // formatted I/O layer converts the text, and this code does no checking of its
                    // own.
                    IO.FormattedIO.Scanf("%[^\n]%*t", out modeValue);
                    PollInstrumentErrors();
                    return modeValue;
                }
            }
            [NimbusCompilerModified()]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    if (Session.InitOptions.SimulationEnabled)
                    {
                        // Simulation only records the value. No range or mode check happens, so
                        // any FrequencyMode value can be read back unchanged.
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return;
                    }

                    // The enum value is formatted with %s and sent as the argument of
                    // ":FREQ:MODE". The reply is not read back; errors are picked up by the poll
                    // that follows.
                    IO.FormattedIO.PrintfAndFlush(":FREQ:MODE %s\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the frequency multiplier as a plain number. In simulation it reads back the
        /// last value set, with 0 when none has been stored.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AFrequency.Multiplier
        {
            [NimbusCompilerModified()]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object value;
                        bool cacheExists = GetCacheValue(out value);
                        double simulatedMultiplierValue = cacheExists ? (double)value : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return simulatedMultiplierValue;
                    }

                    IO.FormattedIO.PrintfAndFlush(":FREQ:MULT?\n");
                    double multiplierValue;
                    // "%f" parses the numeric reply into a double, and "%*t" discards anything
                    // left up to the response terminator.
                    IO.FormattedIO.Scanf("%f%*t", out multiplierValue);
                    PollInstrumentErrors();
                    return multiplierValue;
                }
            }
            [NimbusCompilerModified()]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    if (Session.InitOptions.SimulationEnabled)
                    {
                        // The cached value is the double exactly as passed in, with none of the
                        // 15-digit rounding the hardware path applies when formatting.
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return;
                    }

                    // %0.15g sends up to 15 significant digits. The multiplier is a plain number
                    // and goes out with no unit: for example, 2.5 goes out as "2.5".
                    IO.FormattedIO.PrintfAndFlush(":FREQ:MULT %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gives the CW frequency settings as a view of this same driver object.
        /// SuppressPollInstrumentErrors matches the body, which calls no PollInstrumentErrors, so
        /// moving between interfaces never queries the instrument.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IMG362X1AFrequencyCW IMG362X1AFrequency.CW
        {
            [NimbusCompilerModified()]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    // Returning this means the CW interface shares this instance's lock, session
                    // and simulation cache. Nothing new is created, and disposing the driver
                    // disposes every view at once.
                    return this;
                }
            }
        }

        /// <summary>
        /// Same view pattern as CW, exposing the stored preset frequencies F0 to F5.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IMG362X1AFrequencyPresets IMG362X1AFrequency.Presets
        {
            [NimbusCompilerModified()]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    return this;
                }
            }
        }

        /// <summary>
        /// Same view pattern for sweep settings; the returned object is this driver again.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IMG362X1AFrequencySweep IMG362X1AFrequency.Sweep
        {
            [NimbusCompilerModified()]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    return this;
                }
            }
        }
        #endregion


        #region Interface IMG362X1AFrequencyCW
        /// <summary>
        /// Gets or sets the CW output frequency in hertz, with a cached last value and a default of
        /// 0 in simulation.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AFrequencyCW.Frequency
        {
            [NimbusCompilerModified()]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object value;
                        bool cacheExists = GetCacheValue(out value);
                        double simulatedFrequencyValue = cacheExists ? (double)value : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return simulatedFrequencyValue;
                    }

                    // The bare ":FREQ?" query reads the CW frequency; the reply is taken as a
                    // number in hertz through "%f".
                    IO.FormattedIO.PrintfAndFlush(":FREQ?\n");
                    double frequencyValue;
                    IO.FormattedIO.Scanf("%f%*t", out frequencyValue);
                    PollInstrumentErrors();
                    return frequencyValue;
                }
            }
            [NimbusCompilerModified()]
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

                    // The value always goes out with an explicit HZ suffix, so the instrument
                    // reads it as hertz whatever its default unit is. For example, 2.4e9 formats
                    // with %0.15g as "2400000000", giving ":FREQ 2400000000 HZ".
                    IO.FormattedIO.PrintfAndFlush(":FREQ %0.15g HZ\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Gets or sets the CW frequency step size, using the same hertz convention and simulation
        /// cache as Frequency.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AFrequencyCW.Step
        {
            [NimbusCompilerModified()]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object value;
                        bool cacheExists = GetCacheValue(out value);
                        double simulatedStepValue = cacheExists ? (double)value : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return simulatedStepValue;
                    }

                    IO.FormattedIO.PrintfAndFlush(":FREQ:STEP?\n");
                    double stepValue;
                    IO.FormattedIO.Scanf("%f%*t", out stepValue);
                    PollInstrumentErrors();
                    return stepValue;
                }
            }
            [NimbusCompilerModified()]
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

                    // The step is also sent in hertz with a unit suffix. For example, 1e6 goes out
                    // as ":FREQ:STEP 1000000 HZ".
                    IO.FormattedIO.PrintfAndFlush(":FREQ:STEP %0.15g HZ\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Chooses which stored preset, from F0 upward, is the selected CW frequency. In simulation
        /// it starts at F0 until a value is set.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "F0")]
        FrequencyPreset IMG362X1AFrequencyCW.SelectedPresetFrequency
        {
            [NimbusCompilerModified()]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object value;
                        bool cacheExists = GetCacheValue(out value);
                        // The fallback is parsed from the name "F0", so FrequencyPreset must keep
                        // a member with that exact name for the first simulated read to work.
                        FrequencyPreset simulatedFrequencyValue = cacheExists ? (FrequencyPreset)value : (FrequencyPreset)Enum.Parse(typeof(FrequencyPreset), "F0");
                        PollInstrumentErrors();
                        return simulatedFrequencyValue;
                    }

                    IO.FormattedIO.PrintfAndFlush(":FREQ:SEL?\n");
                    FrequencyPreset frequencyValue;
                    // The preset name is read as a whole line into the enum out parameter, the
                    // same way Mode is read.
                    IO.FormattedIO.Scanf("%[^\n]%*t", out frequencyValue);
                    PollInstrumentErrors();
                    return frequencyValue;
                }
            }
            [NimbusCompilerModified()]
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

                    // Only the preset name is sent here. The frequency held in that preset is set
                    // separately through the Presets properties.
                    IO.FormattedIO.PrintfAndFlush(":FREQ:SEL %s\n", value);
                    PollInstrumentErrors();
                }
            }
        }
        #endregion


        #region Interface IMG362X1AFrequencyPresets
        /// <summary>
        /// Stored preset frequency F0; the five properties after it repeat this pattern with only
        /// the command node changed.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AFrequencyPresets.F0
        {
            [NimbusCompilerModified()]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object value;
                        bool cacheExists = GetCacheValue(out value);
                        // Each preset has its own simulated default of 0 until a set stores a
                        // value through UpdateCacheValue.
                        double simulatedF0Value = cacheExists ? (double)value : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return simulatedF0Value;
                    }

                    IO.FormattedIO.PrintfAndFlush(":FREQ:F0?\n");
                    double f0Value;
                    // The preset reply is parsed as a plain number with "%f"; this code applies no
                    // unit conversion.
                    IO.FormattedIO.Scanf("%f%*t", out f0Value);
                    PollInstrumentErrors();
                    return f0Value;
                }
            }
            [NimbusCompilerModified()]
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

                    // Preset values go out with no unit suffix, unlike the CW Frequency setter.
                    // For example, 1.5e9 is sent as ":FREQ:F0 1500000000", leaving the unit to the
                    // instrument.
                    IO.FormattedIO.PrintfAndFlush(":FREQ:F0 %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Stored preset frequency F1; get, set and simulation behave as for F0.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AFrequencyPresets.F1
        {
            [NimbusCompilerModified()]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object value;
                        bool cacheExists = GetCacheValue(out value);
                        double simulatedF1Value = cacheExists ? (double)value : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return simulatedF1Value;
                    }

                    // The query node is ":FREQ:F1?", and it must match the node used by this
                    // property's setter.
                    IO.FormattedIO.PrintfAndFlush(":FREQ:F1?\n");
                    double f1Value;
                    IO.FormattedIO.Scanf("%f%*t", out f1Value);
                    PollInstrumentErrors();
                    return f1Value;
                }
            }
            [NimbusCompilerModified()]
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

                    // As with F0, the value goes out at up to 15 significant digits with no unit
                    // suffix.
                    IO.FormattedIO.PrintfAndFlush(":FREQ:F1 %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Stored preset frequency F2, following the same pattern as F0.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AFrequencyPresets.F2
        {
            [NimbusCompilerModified()]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object value;
                        bool cacheExists = GetCacheValue(out value);
                        double simulatedF2Value = cacheExists ? (double)value : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return simulatedF2Value;
                    }

                    // The query node ":FREQ:F2?" must match the ":FREQ:F2" node in the setter
                    // below.
                    IO.FormattedIO.PrintfAndFlush(":FREQ:F2?\n");
                    double f2Value;
                    IO.FormattedIO.Scanf("%f%*t", out f2Value);
                    PollInstrumentErrors();
                    return f2Value;
                }
            }
            [NimbusCompilerModified()]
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

                    // Sent without a unit; for example, 3e6 goes out as ":FREQ:F2 3000000".
                    IO.FormattedIO.PrintfAndFlush(":FREQ:F2 %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Stored preset frequency F3, following the same pattern as F0.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AFrequencyPresets.F3
        {
            [NimbusCompilerModified()]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object value;
                        bool cacheExists = GetCacheValue(out value);
                        // The simulated default is 0 until F3 is set in simulation mode.
                        double simulatedF3Value = cacheExists ? (double)value : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return simulatedF3Value;
                    }

                    IO.FormattedIO.PrintfAndFlush(":FREQ:F3?\n");
                    double f3Value;
                    IO.FormattedIO.Scanf("%f%*t", out f3Value);
                    PollInstrumentErrors();
                    return f3Value;
                }
            }
            [NimbusCompilerModified()]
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

                    // Sent without a unit at up to 15 significant digits; the setter reads nothing
                    // back.
                    IO.FormattedIO.PrintfAndFlush(":FREQ:F3 %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Stored preset frequency F4, following the same pattern as F0.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AFrequencyPresets.F4
        {
            [NimbusCompilerModified()]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object value;
                        bool cacheExists = GetCacheValue(out value);
                        double simulatedF4Value = cacheExists ? (double)value : Convert.ToDouble("0");
                        PollInstrumentErrors();
                        return simulatedF4Value;
                    }

                    IO.FormattedIO.PrintfAndFlush(":FREQ:F4?\n");
                    double f4Value;
                    // "%*t" discards any trailing response text, so the next query starts from a
                    // clean read.
                    IO.FormattedIO.Scanf("%f%*t", out f4Value);
                    PollInstrumentErrors();
                    return f4Value;
                }
            }
            [NimbusCompilerModified()]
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

                    // Sent without a unit; for example, 10.5e6 goes out as ":FREQ:F4 10500000".
                    IO.FormattedIO.PrintfAndFlush(":FREQ:F4 %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Stored preset frequency F5, the last preset handled by this group. It follows the same
        /// pattern as F0.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AFrequencyPresets.F5
        {
            [NimbusCompilerModified()]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object value;
                        bool cacheExists = GetCacheValue(out value);
                        double simulatedF5Value = cacheExists ? (double)value : Convert.ToDouble("0");
                        // The poll runs even on the cached simulation path, matching every other
                        // simulated read in this group.
                        PollInstrumentErrors();
                        return simulatedF5Value;
                    }

                    IO.FormattedIO.PrintfAndFlush(":FREQ:F5?\n");
                    double f5Value;
                    IO.FormattedIO.Scanf("%f%*t", out f5Value);
                    PollInstrumentErrors();
                    return f5Value;
                }
            }
            [NimbusCompilerModified()]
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

                    // Sent without a unit; any error the instrument reports, such as a value out
                    // of range, comes out only through the PollInstrumentErrors call that follows.
                    IO.FormattedIO.PrintfAndFlush(":FREQ:F5 %0.15g\n", value);
                    PollInstrumentErrors();
                }
            }
        }
        #endregion
    }
}
