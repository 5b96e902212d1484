/*
 * Implements the power-level settings of the signal generator driver as explicit interface members
 * on the partial driver class. These cover step size, limit, trip state, ALC attenuation, range,
 * source and attenuator mode, a search action, and seven numbered preset levels L0 to L6. Each
 * value accessor and the search method follow one sequence: take the driver lock, check disposal,
 * and then either use the simulation cache or send a colon-separated command through the formatted
 * I/O channel and parse the reply. The instrument error queue is then polled before the lock is
 * released. The ALC, Presets and Sweep getters return the driver itself, so those nested interface
 * groups are reached with no instrument traffic.
 */
#region Using directives

using System;

#endregion

namespace Rendalor.MG362X1A
{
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
        #region Power.Selected Preset Level

        /// <summary>
        /// Reads or writes the choice sent with :POW:SEL. In simulation the last written value is
        /// kept, and before any write the getter parses the default name L0 into the enum.
        /// </summary>
        [ZennoVex.Nimbus.DriverProperty]
        [ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.LastValue, Default="L0")]
        PowerLevelPreset IMG362X1APower.SelectedPresetLevel
        {
            // Queries with :POW:SEL? and reads the whole reply line, so turning that text into a
            // PowerLevelPreset is left to the Scanf overload for that type.
            [ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                PowerLevelPreset retrieveVal;
                
                // The lock is held across the command and its reply so another caller cannot slip
                // a write in between this query and its read; the using block releases it even
                // when the I/O throws.
                using (AcquireLock())
                {
                    // Checked inside the lock so a concurrent dispose cannot happen between the
                    // check and the I/O that follows.
                    CheckDisposed();

                    // The branch is chosen from the session's init options; in the simulation
                    // branch nothing is sent to the instrument.
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object cachedVal;
                        // An empty cache means no setter has run yet in simulation, so the
                        // attribute's default applies; the unboxing cast works because the setter
                        // stores a PowerLevelPreset.
                        if (this.GetCacheValue(out cachedVal))
                        { retrieveVal = (PowerLevelPreset)cachedVal; }
                        else
                        { retrieveVal = (PowerLevelPreset)Enum.Parse(typeof(PowerLevelPreset), "L0"); }
                    }
                    else
                    {
                        // Command and newline go out in one flushed write, so the query has
                        // reached the instrument before Scanf waits for the answer.
                        this.IO.FormattedIO.PrintfAndFlush(":POW:SEL?\n");

                        { this.IO.FormattedIO.Scanf("%[^\n]%*t", out retrieveVal); }
                    }

                    // Polled while the lock is still held so a reported error belongs to this
                    // exchange; it runs in simulation too.
                    this.PollInstrumentErrors();
                }

                // retrieveVal is assigned on every branch above, so it is always set by the time
                // it is returned after the lock is released.
                return retrieveVal;
            }

            // No validation happens here. In simulation any enum value is cached as is; otherwise
            // it is handed to the %s conversion and the instrument receives its text form as the
            // formatter renders it.
            [ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                // The same lock guards writes, so a write cannot land between another caller's
                // query and its reply.
                using (AcquireLock())
                {
                    CheckDisposed();

                    if (Session.InitOptions.SimulationEnabled)
                        this.UpdateCacheValue(value);
                    else
                        this.IO.FormattedIO.PrintfAndFlush(":POW:SEL " + "%s" + "\n", new object[] { value });

                    // A value the instrument rejects shows up only through this poll, after the
                    // command has already been sent.
                    this.PollInstrumentErrors();
                }
            }
        }

        #endregion
        #region Power.Step

        [ZennoVex.Nimbus.DriverProperty]
        [ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.LastValue, Default="0")]
        double IMG362X1APower.Step
        {
            // %f parses the numeric reply, and %*t reads the rest of the response up to its
            // terminator without storing it, so leftover text does not stay behind for the next
            // read.
            [ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                double retrieveVal;
                
                using (AcquireLock())
                {
                    CheckDisposed();

                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object cachedVal;
                        // Unboxing with (double) needs a boxed double exactly; the setter stores
                        // its double argument, so the cache and the cast agree.
                        if (this.GetCacheValue(out cachedVal))
                        { retrieveVal = (double)cachedVal; }
                        else
                        { retrieveVal = Convert.ToDouble("0"); }
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":POW:STEP?\n");

                        { this.IO.FormattedIO.Scanf("%f%*t", out retrieveVal); }
                    }

                    this.PollInstrumentErrors();
                }

                // Returned after the lock is released; callers get a copy of the double and hold
                // no reference to driver state.
                return retrieveVal;
            }

            // %0.15g writes at most 15 significant digits, so 0.25 goes out as :POW:STEP 0.25.
            // Very large or very small magnitudes switch to exponent notation.
            [ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    if (Session.InitOptions.SimulationEnabled)
                        this.UpdateCacheValue(value);
                    else
                        this.IO.FormattedIO.PrintfAndFlush(":POW:STEP " + "%0.15g" + "\n", new object[] { value });

                    this.PollInstrumentErrors();
                }
            }
        }

        #endregion
        #region Power.Tripped

        /// <summary>
        /// Read-only state from :POW:PROT:TRIP?. Its simulation mode is ConstantValue, so there is
        /// no setter and no cache lookup.
        /// </summary>
        [ZennoVex.Nimbus.DriverProperty]
        [ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.ConstantValue, Default="False")]
        bool IMG362X1APower.Tripped
        {
            [ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                bool retrieveVal;
                
                using (AcquireLock())
                {
                    CheckDisposed();

                    // In simulation the result is always false from the literal, regardless of any
                    // other calls, so a trip can only be seen with a real instrument.
                    if (Session.InitOptions.SimulationEnabled)
                        { retrieveVal = Convert.ToBoolean("False"); }
                    else
                    {
                        // The full reply line is read into a bool; how the instrument's text maps
                        // to true or false depends on the Scanf overload for bool.
                        this.IO.FormattedIO.PrintfAndFlush(":POW:PROT:TRIP?\n");

                        { this.IO.FormattedIO.Scanf("%[^\n]%*t", out retrieveVal); }
                    }

                    this.PollInstrumentErrors();
                }

                return retrieveVal;
            }
        }

        #endregion
        #region Power.ALC

        /// <summary>
        /// Returns the driver itself typed as the ALC interface, which is how the ALC members
        /// further down are reached. No command is sent, and the attribute disables error polling,
        /// matching the absence of a PollInstrumentErrors call here.
        /// </summary>
        [ZennoVex.Nimbus.DriverProperty(SuppressPollInstrumentErrors=true)]
        IMG362X1APowerALC IMG362X1APower.ALC
        {
            [ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                IMG362X1APowerALC retrieveVal;
                
                using (AcquireLock())
                {
                    // A disposed driver is rejected before the group is handed out, even though
                    // nothing is sent.
                    CheckDisposed();
                    retrieveVal = this;
                }

                return retrieveVal;
            }
        }

        #endregion
        #region Power.Presets

        /// <summary>
        /// Same pattern as ALC: the preset group is this object, so L0 to L6 share its lock,
        /// session and simulation state.
        /// </summary>
        [ZennoVex.Nimbus.DriverProperty(SuppressPollInstrumentErrors=true)]
        IMG362X1APowerPresets IMG362X1APower.Presets
        {
            [ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                IMG362X1APowerPresets retrieveVal;
                
                using (AcquireLock())
                {
                    CheckDisposed();
                    // Assigned under the lock only so the disposal check and the handout happen
                    // together.
                    retrieveVal = this;
                }

                return retrieveVal;
            }
        }

        #endregion
        #region Power.Sweep

        /// <summary>
        /// Returns the driver as the power sweep group, with the same lock and disposal check and
        /// no instrument traffic.
        /// </summary>
        [ZennoVex.Nimbus.DriverProperty(SuppressPollInstrumentErrors=true)]
        IMG362X1APowerSweep IMG362X1APower.Sweep
        {
            [ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                IMG362X1APowerSweep retrieveVal;
                
                using (AcquireLock())
                {
                    CheckDisposed();
                    retrieveVal = this;
                }

                return retrieveVal;
            }
        }

        #endregion
        #region Power.Limit

        /// <summary>
        /// Numeric limit for :POW:LIM with default 0. As with Step, the setter does no bounds
        /// check, so any double, including NaN or infinity, reaches the formatter.
        /// </summary>
        [ZennoVex.Nimbus.DriverProperty]
        [ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.LastValue, Default="0")]
        double IMG362X1APower.Limit
        {
            [ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                double retrieveVal;
                
                using (AcquireLock())
                {
                    CheckDisposed();

                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object cachedVal;
                        if (this.GetCacheValue(out cachedVal))
                        { retrieveVal = (double)cachedVal; }
                        else
                        { retrieveVal = Convert.ToDouble("0"); }
                    }
                    else
                    {
                        // Query and parse work as for Step: one flushed query, then %f with the
                        // rest of the reply discarded.
                        this.IO.FormattedIO.PrintfAndFlush(":POW:LIM?\n");

                        { this.IO.FormattedIO.Scanf("%f%*t", out retrieveVal); }
                    }

                    this.PollInstrumentErrors();
                }

                return retrieveVal;
            }

            [ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // In simulation the limit is only stored in the cache and returned by the next
                    // read.
                    if (Session.InitOptions.SimulationEnabled)
                        this.UpdateCacheValue(value);
                    else
                        this.IO.FormattedIO.PrintfAndFlush(":POW:LIM " + "%0.15g" + "\n", new object[] { value });

                    this.PollInstrumentErrors();
                }
            }
        }

        #endregion
        #region Power.ALC.Attenuation

        /// <summary>
        /// Attenuation for :POW:ATT, read and written as a double with default 0.
        /// </summary>
        [ZennoVex.Nimbus.DriverProperty]
        [ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.LastValue, Default="0")]
        double IMG362X1APowerALC.Attenuation
        {
            [ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                double retrieveVal;
                
                using (AcquireLock())
                {
                    CheckDisposed();

                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object cachedVal;
                        if (this.GetCacheValue(out cachedVal))
                        { retrieveVal = (double)cachedVal; }
                        else
                        { retrieveVal = Convert.ToDouble("0"); }
                    }
                    else
                    {
                        // The query sits directly under :POW and not under :POW:ALC, even though
                        // the member belongs to the ALC group.
                        this.IO.FormattedIO.PrintfAndFlush(":POW:ATT?\n");

                        { this.IO.FormattedIO.Scanf("%f%*t", out retrieveVal); }
                    }

                    this.PollInstrumentErrors();
                }

                return retrieveVal;
            }

            [ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // A value of 10 is sent as :POW:ATT 10, with up to 15 significant digits for
                    // fractional values.
                    if (Session.InitOptions.SimulationEnabled)
                        this.UpdateCacheValue(value);
                    else
                        this.IO.FormattedIO.PrintfAndFlush(":POW:ATT " + "%0.15g" + "\n", new object[] { value });

                    this.PollInstrumentErrors();
                }
            }
        }

        #endregion
        #region Power.ALC.Manual Range

        /// <summary>
        /// Enum choice for :POW:RANG. The default High is parsed by name, so renaming that AlcRange
        /// member would make Enum.Parse throw ArgumentException on the first simulated read before
        /// any write.
        /// </summary>
        [ZennoVex.Nimbus.DriverProperty]
        [ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.LastValue, Default="High")]
        AlcRange IMG362X1APowerALC.ManualRange
        {
            [ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                AlcRange retrieveVal;
                
                using (AcquireLock())
                {
                    CheckDisposed();

                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object cachedVal;
                        if (this.GetCacheValue(out cachedVal))
                        { retrieveVal = (AlcRange)cachedVal; }
                        else
                        { retrieveVal = (AlcRange)Enum.Parse(typeof(AlcRange), "High"); }
                    }
                    else
                    {
                        // The range is read back as the whole reply line and converted to AlcRange
                        // by Scanf.
                        this.IO.FormattedIO.PrintfAndFlush(":POW:RANG?\n");

                        { this.IO.FormattedIO.Scanf("%[^\n]%*t", out retrieveVal); }
                    }

                    this.PollInstrumentErrors();
                }

                return retrieveVal;
            }

            [ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // Writes go straight through; the value is not checked against the defined
                    // AlcRange members before %s formats it.
                    if (Session.InitOptions.SimulationEnabled)
                        this.UpdateCacheValue(value);
                    else
                        this.IO.FormattedIO.PrintfAndFlush(":POW:RANG " + "%s" + "\n", new object[] { value });

                    this.PollInstrumentErrors();
                }
            }
        }

        #endregion
        #region Power.ALC.Search

        /// <summary>
        /// Action with no value. Outside simulation it sends :POW:ALC:SEAR:LNO and reads no reply,
        /// so a failure appears only through the error poll.
        /// </summary>
        [ZennoVex.Nimbus.DriverMethod]
        [ZennoVex.Nimbus.NimbusCompilerModified]
        void IMG362X1APowerALC.Search()
        {
            using (AcquireLock())
            {
                CheckDisposed();

                // The empty block makes simulation a no-op that still takes the lock, checks
                // disposal and polls errors.
                if (Session.InitOptions.SimulationEnabled)
                    { }
                else
                    this.IO.FormattedIO.PrintfAndFlush(":POW:ALC:SEAR:LNO\n");

                // This is the only feedback the search gives; the method returns nothing to the
                // caller.
                this.PollInstrumentErrors();
            }
        }

        #endregion
        #region Power.ALC.Source

        /// <summary>
        /// Enum choice for :POW:ALC:SOUR. When the simulation cache is empty, the default name
        /// Internal is parsed.
        /// </summary>
        [ZennoVex.Nimbus.DriverProperty]
        [ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.LastValue, Default="Internal")]
        AlcSource IMG362X1APowerALC.Source
        {
            [ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                AlcSource retrieveVal;
                
                using (AcquireLock())
                {
                    CheckDisposed();

                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object cachedVal;
                        if (this.GetCacheValue(out cachedVal))
                        { retrieveVal = (AlcSource)cachedVal; }
                        else
                        { retrieveVal = (AlcSource)Enum.Parse(typeof(AlcSource), "Internal"); }
                    }
                    else
                    {
                        // Read back as the whole reply line, with the conversion to AlcSource left
                        // to Scanf.
                        this.IO.FormattedIO.PrintfAndFlush(":POW:ALC:SOUR?\n");

                        { this.IO.FormattedIO.Scanf("%[^\n]%*t", out retrieveVal); }
                    }

                    this.PollInstrumentErrors();
                }

                return retrieveVal;
            }

            [ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // Same write-through as the other enum setters; in simulation a later read
                    // returns exactly this value.
                    if (Session.InitOptions.SimulationEnabled)
                        this.UpdateCacheValue(value);
                    else
                        this.IO.FormattedIO.PrintfAndFlush(":POW:ALC:SOUR " + "%s" + "\n", new object[] { value });

                    this.PollInstrumentErrors();
                }
            }
        }

        #endregion
        #region Power.ALC.Step Attenuator Auto Enabled

        /// <summary>
        /// Boolean for :POW:ATT:AUTO. Unlike Tripped it uses LastValue, so simulation starts at
        /// true and then returns whatever was last written.
        /// </summary>
        [ZennoVex.Nimbus.DriverProperty]
        [ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.LastValue, Default="True")]
        bool IMG362X1APowerALC.StepAttenuatorAutoEnabled
        {
            [ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                bool retrieveVal;
                
                using (AcquireLock())
                {
                    CheckDisposed();

                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object cachedVal;
                        // Convert.ToBoolean accepts True without regard to case, giving true
                        // before any simulated write.
                        if (this.GetCacheValue(out cachedVal))
                        { retrieveVal = (bool)cachedVal; }
                        else
                        { retrieveVal = Convert.ToBoolean("True"); }
                    }
                    else
                    {
                        // The reply is read as a whole line into a bool, leaving the mapping from
                        // text to bool to Scanf.
                        this.IO.FormattedIO.PrintfAndFlush(":POW:ATT:AUTO?\n");

                        { this.IO.FormattedIO.Scanf("%[^\n]%*t", out retrieveVal); }
                    }

                    this.PollInstrumentErrors();
                }

                return retrieveVal;
            }

            [ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // The bool goes out through %s, so the instrument receives whatever text the
                    // formatter produces for it.
                    if (Session.InitOptions.SimulationEnabled)
                        this.UpdateCacheValue(value);
                    else
                        this.IO.FormattedIO.PrintfAndFlush(":POW:ATT:AUTO " + "%s" + "\n", new object[] { value });

                    this.PollInstrumentErrors();
                }
            }
        }

        #endregion
        #region Power.Presets.L0

        /// <summary>
        /// First of seven numbered preset levels, each a double on its own command from :POW:L0 to
        /// :POW:L6, with default 0 in simulation.
        /// </summary>
        [ZennoVex.Nimbus.DriverProperty]
        [ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.LastValue, Default="0")]
        double IMG362X1APowerPresets.L0
        {
            [ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                double retrieveVal;
                
                using (AcquireLock())
                {
                    CheckDisposed();

                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object cachedVal;
                        if (this.GetCacheValue(out cachedVal))
                        { retrieveVal = (double)cachedVal; }
                        else
                        { retrieveVal = Convert.ToDouble("0"); }
                    }
                    else
                    {
                        // Numeric query, parsed by %f with the rest of the reply discarded.
                        this.IO.FormattedIO.PrintfAndFlush(":POW:L0?\n");

                        { this.IO.FormattedIO.Scanf("%f%*t", out retrieveVal); }
                    }

                    this.PollInstrumentErrors();
                }

                return retrieveVal;
            }

            [ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // Setting -3.5 sends :POW:L0 -3.5. Outside simulation nothing is stored
                    // locally, so the next read asks the instrument again.
                    if (Session.InitOptions.SimulationEnabled)
                        this.UpdateCacheValue(value);
                    else
                        this.IO.FormattedIO.PrintfAndFlush(":POW:L0 " + "%0.15g" + "\n", new object[] { value });

                    this.PollInstrumentErrors();
                }
            }
        }

        #endregion
        #region Power.Presets.L1

        /// <summary>
        /// Same accessor shape as L0, differing only in the command name :POW:L1. Any edit must
        /// change both the query string and the write string.
        /// </summary>
        [ZennoVex.Nimbus.DriverProperty]
        [ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.LastValue, Default="0")]
        double IMG362X1APowerPresets.L1
        {
            [ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                double retrieveVal;
                
                using (AcquireLock())
                {
                    CheckDisposed();

                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object cachedVal;
                        if (this.GetCacheValue(out cachedVal))
                        { retrieveVal = (double)cachedVal; }
                        else
                        { retrieveVal = Convert.ToDouble("0"); }
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":POW:L1?\n");

                        { this.IO.FormattedIO.Scanf("%f%*t", out retrieveVal); }
                    }

                    this.PollInstrumentErrors();
                }

                return retrieveVal;
            }

            [ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    if (Session.InitOptions.SimulationEnabled)
                        this.UpdateCacheValue(value);
                    else
                        this.IO.FormattedIO.PrintfAndFlush(":POW:L1 " + "%0.15g" + "\n", new object[] { value });

                    this.PollInstrumentErrors();
                }
            }
        }

        #endregion
        #region Power.Presets.L2

        /// <summary>
        /// Preset level 2 on :POW:L2, with the same default, formatting and locking as the other
        /// levels.
        /// </summary>
        [ZennoVex.Nimbus.DriverProperty]
        [ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.LastValue, Default="0")]
        double IMG362X1APowerPresets.L2
        {
            [ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                double retrieveVal;
                
                using (AcquireLock())
                {
                    CheckDisposed();

                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object cachedVal;
                        if (this.GetCacheValue(out cachedVal))
                        { retrieveVal = (double)cachedVal; }
                        else
                        { retrieveVal = Convert.ToDouble("0"); }
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":POW:L2?\n");

                        { this.IO.FormattedIO.Scanf("%f%*t", out retrieveVal); }
                    }

                    this.PollInstrumentErrors();
                }

                return retrieveVal;
            }

            [ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    if (Session.InitOptions.SimulationEnabled)
                        this.UpdateCacheValue(value);
                    else
                        this.IO.FormattedIO.PrintfAndFlush(":POW:L2 " + "%0.15g" + "\n", new object[] { value });

                    this.PollInstrumentErrors();
                }
            }
        }

        #endregion
        #region Power.Presets.L3

        [ZennoVex.Nimbus.DriverProperty]
        [ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.LastValue, Default="0")]
        double IMG362X1APowerPresets.L3
        {
            [ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                double retrieveVal;
                
                using (AcquireLock())
                {
                    CheckDisposed();

                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object cachedVal;
                        if (this.GetCacheValue(out cachedVal))
                        { retrieveVal = (double)cachedVal; }
                        else
                        { retrieveVal = Convert.ToDouble("0"); }
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":POW:L3?\n");

                        { this.IO.FormattedIO.Scanf("%f%*t", out retrieveVal); }
                    }

                    this.PollInstrumentErrors();
                }

                return retrieveVal;
            }

            [ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // Because of the 15-digit limit, a value such as 0.1 is sent as 0.1 rather
                    // than its full binary expansion.
                    if (Session.InitOptions.SimulationEnabled)
                        this.UpdateCacheValue(value);
                    else
                        this.IO.FormattedIO.PrintfAndFlush(":POW:L3 " + "%0.15g" + "\n", new object[] { value });

                    this.PollInstrumentErrors();
                }
            }
        }

        #endregion
        #region Power.Presets.L4

        /// <summary>
        /// Preset level 4 on :POW:L4, following the same pattern.
        /// </summary>
        [ZennoVex.Nimbus.DriverProperty]
        [ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.LastValue, Default="0")]
        double IMG362X1APowerPresets.L4
        {
            [ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                double retrieveVal;
                
                using (AcquireLock())
                {
                    CheckDisposed();

                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object cachedVal;
                        if (this.GetCacheValue(out cachedVal))
                        { retrieveVal = (double)cachedVal; }
                        else
                        { retrieveVal = Convert.ToDouble("0"); }
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":POW:L4?\n");

                        { this.IO.FormattedIO.Scanf("%f%*t", out retrieveVal); }
                    }

                    this.PollInstrumentErrors();
                }

                return retrieveVal;
            }

            [ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    if (Session.InitOptions.SimulationEnabled)
                        this.UpdateCacheValue(value);
                    else
                        this.IO.FormattedIO.PrintfAndFlush(":POW:L4 " + "%0.15g" + "\n", new object[] { value });

                    this.PollInstrumentErrors();
                }
            }
        }

        #endregion
        #region Power.Presets.L5

        /// <summary>
        /// Preset level 5 on :POW:L5. The getter returns the parsed double unchanged, with no unit
        /// conversion.
        /// </summary>
        [ZennoVex.Nimbus.DriverProperty]
        [ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.LastValue, Default="0")]
        double IMG362X1APowerPresets.L5
        {
            [ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                double retrieveVal;
                
                using (AcquireLock())
                {
                    CheckDisposed();

                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object cachedVal;
                        if (this.GetCacheValue(out cachedVal))
                        { retrieveVal = (double)cachedVal; }
                        else
                        { retrieveVal = Convert.ToDouble("0"); }
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":POW:L5?\n");

                        { this.IO.FormattedIO.Scanf("%f%*t", out retrieveVal); }
                    }

                    this.PollInstrumentErrors();
                }

                return retrieveVal;
            }

            [ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    if (Session.InitOptions.SimulationEnabled)
                        this.UpdateCacheValue(value);
                    else
                        this.IO.FormattedIO.PrintfAndFlush(":POW:L5 " + "%0.15g" + "\n", new object[] { value });

                    this.PollInstrumentErrors();
                }
            }
        }

        #endregion
        #region Power.Presets.L6

        /// <summary>
        /// Preset level 6, the last of the numbered levels.
        /// </summary>
        [ZennoVex.Nimbus.DriverProperty]
        [ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.LastValue, Default="0")]
        double IMG362X1APowerPresets.L6
        {
            [ZennoVex.Nimbus.NimbusCompilerModified]
            get
            {
                double retrieveVal;
                
                using (AcquireLock())
                {
                    CheckDisposed();

                    if (Session.InitOptions.SimulationEnabled)
                    {
                        object cachedVal;
                        if (this.GetCacheValue(out cachedVal))
                        { retrieveVal = (double)cachedVal; }
                        else
                        { retrieveVal = Convert.ToDouble("0"); }
                    }
                    else
                    {
                        // The query string is built from two pieces, but the text sent is the same
                        // :POW:L6? followed by a newline as for the other levels.
                        this.IO.FormattedIO.PrintfAndFlush(":POW:L6?" + "\n");

                        { this.IO.FormattedIO.Scanf("%f%*t", out retrieveVal); }
                    }

                    this.PollInstrumentErrors();
                }

                return retrieveVal;
            }

            [ZennoVex.Nimbus.NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // Formatted like the other levels, for example 7 becomes :POW:L6 7.
                    if (Session.InitOptions.SimulationEnabled)
                        this.UpdateCacheValue(value);
                    else
                        this.IO.FormattedIO.PrintfAndFlush(":POW:L6 " + "%0.15g" + "\n", new object[] { value });

                    this.PollInstrumentErrors();
                }
            }
        }

        #endregion
    }
}
