/*
 * Implements frequency-sweep timing, list sweeps and AM, FM, PM and pulse modulation settings on
 * one driver object by sending text commands to the instrument and parsing its replies. Each
 * interface member takes the driver lock, checks disposal, and then follows one of two branches.
 * In simulation, settable values are kept in a per-property cache, and read-only values come from
 * fixed defaults. Otherwise a command or query is formatted, flushed and read back through the
 * formatted I/O. Both branches end by calling PollInstrumentErrors. List writes share
 * PrintfAndFlushList to build one comma-separated command from an array.
 */
using System;
using ZennoVex.Nimbus;
using Ivi.RFSigGen;
using Ivi.Visa;

namespace Rendalor.MG362X1A
{
    public sealed partial class MG362X1A : Driver
    {
        #region Implementation of IMG362X1AFrequencySweep (continued)

        /// <summary>
        /// Stop is written in hertz with an explicit HZ suffix and read back as a plain number. In
        /// simulation it starts at 0 until something is written, and this cache is separate from
        /// any other sweep value.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AFrequencySweep.Stop
        {
            // The getter shows the pattern that most getters in this file repeat: lock, disposal
            // check, then either the cached value or a query, then error polling. Later getters
            // differ only in command text, scan format and default.
            [NimbusCompilerModified]
            get
            {
                double value;
                // The using block releases the lock when the block exits, including the return
                // inside it and any exception from the I/O. Other callers therefore cannot slip a
                // command between this query and the reply it reads.
                using (this.AcquireLock())
                {
                    // The disposal check runs after the lock is held, so a disposed driver is
                    // rejected before any cache access or I/O.
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        // GetCacheValue returns false until the setter has stored something. The
                        // fallback then parses "0", which matches the Default on the Simulation
                        // attribute. The (double) unbox works because the setter stores the double
                        // it receives.
                        value = this.GetCacheValue(out cachedValue) ? (double)cachedValue : Convert.ToDouble("0");
                        // Error polling also runs in simulation, so both branches end the same way
                        // and callers see the same sequence whether or not hardware is attached.
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // PrintfAndFlush pushes the query out at once. Without the flush, the
                        // following Scanf could wait for a reply to a query the instrument never
                        // received.
                        this.IO.FormattedIO.PrintfAndFlush(":FREQ:STOP?\n");
                        // %f parses the numeric reply, and %*t reads and discards whatever remains
                        // of the response through its end. Without it, leftover characters would
                        // be picked up by the next read.
                        this.IO.FormattedIO.Scanf("%f%*t", out value);
                        PollInstrumentErrors();
                    }
                    return value;
                }
            }

            // Neither branch checks the range. The value goes to the cache or the instrument
            // exactly as given, and rejection, if any, comes only from the instrument side.
            [NimbusCompilerModified]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        // Storing the value here is what lets the next simulated get return it
                        // instead of the "0" default.
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // %0.15g keeps up to 15 significant digits and drops trailing zeros. For
                        // example, 2.5e9 is sent as ":FREQ:STOP 2500000000 HZ", and
                        // 1234567890.12345678 becomes "1234567890.12346".
                        this.IO.FormattedIO.PrintfAndFlush(":FREQ:STOP %0.15g HZ\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        // Sweep time, its lower limit and the auto flag sit beside the dwell settings under SWE1,
        // and go out in seconds without a unit suffix, like Dwell.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AFrequencySweep.SweepTime
        {
            // Reads :SWE1:TIME? and parses one number. In simulation it returns the last value
            // written, or 0 if nothing has been written yet.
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
                        this.IO.FormattedIO.PrintfAndFlush(":SWE1:TIME?\n");
                        // The same %f plus %*t read as Stop, so any trailing text after the number
                        // is consumed here.
                        this.IO.FormattedIO.Scanf("%f%*t", out value);
                        PollInstrumentErrors();
                    }
                    return value;
                }
            }

            // With no unit suffix, the number reaches the instrument as written. For example, 0.05
            // is sent as ":SWE1:TIME 0.05".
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
                        this.IO.FormattedIO.PrintfAndFlush(":SWE1:TIME %0.15g\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// The lower limit has its own cache entry, separate from SweepTime, so in simulation
        /// nothing keeps the two values in any order relative to each other.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AFrequencySweep.SweepTimeLowerLimit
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
                        this.IO.FormattedIO.PrintfAndFlush(":SWE1:TIME:LLIM?\n");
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
                        // Formats the same way as SweepTime, with a bare number and no suffix. For
                        // example, 0.001 goes out as ":SWE1:TIME:LLIM 0.001".
                        this.IO.FormattedIO.PrintfAndFlush(":SWE1:TIME:LLIM %0.15g\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        // Read-only like DwellAuto, and simulated the same way.
        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, new string[] { }, Default = "False")]
        bool IMG362X1AFrequencySweep.SweepTimeAuto
        {
            // This member has only a getter. Because its simulation mode is ConstantValue, it
            // reads no cache and returns False whatever other properties have been set.
            [NimbusCompilerModified]
            get
            {
                bool value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        value = Convert.ToBoolean("False");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":SWE1:TIME:AUTO?\n");
                        // %[^\n] takes the whole reply line up to the newline as text for
                        // conversion to bool, instead of a numeric field. %*t then drops the rest.
                        this.IO.FormattedIO.Scanf("%[^\n]%*t", out value);
                        PollInstrumentErrors();
                    }
                    return value;
                }
            }
        }

        #endregion

        #region Implementation of IMG362X1AListSweep

        /// <summary>
        /// Copy sends a command with no arguments and reads no reply. In simulation nothing is
        /// sent, but error polling still runs.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1AListSweep.Copy()
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                }
                else
                {
                    this.IO.FormattedIO.PrintfAndFlush(":LIST:COPY\n");
                    PollInstrumentErrors();
                }
            }
        }

        // Dwell, like the point counts below, carries no list number: the instrument applies it
        // to its selected list.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AListSweep.Dwell
        {
            // List dwell is cached on its own in simulation, separate from any sweep dwell or
            // sweep time value.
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
                        this.IO.FormattedIO.PrintfAndFlush(":LIST:DWEL?\n");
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
                        // Goes out as a bare number with no unit suffix. For example, 0.002 is
                        // sent as ":LIST:DWEL 0.002".
                        this.IO.FormattedIO.PrintfAndFlush(":LIST:DWEL %0.15g\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        // The list-numbered members address list n as LISTn, the same numbers FrequencyMode.List1
        // to List10 select. In simulation the queries return 0 and the commands send nothing.
        [DriverMethod]
        [NimbusCompilerModified]
        double IMG362X1AListSweep.GetFrequency(int list)
        {
            // The list number is passed to %d without any range check. For example, list 3 sends
            // ":LIST3:FREQ?". In simulation this returns 0 whatever SetFrequencies was given,
            // because list values are never cached.
            double value;
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    value = Convert.ToDouble("0");
                    PollInstrumentErrors();
                }
                else
                {
                    // One numeric reply is parsed with the same %f plus %*t read as the scalar
                    // properties.
                    this.IO.FormattedIO.PrintfAndFlush(":LIST%d:FREQ?\n", list);
                    this.IO.FormattedIO.Scanf("%f%*t", out value);
                    PollInstrumentErrors();
                }
                return value;
            }
        }

        /// <summary>
        /// In simulation the array is not read at all, so a null or empty array passes silently. In
        /// instrument mode the whole list goes out in a single command.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1AListSweep.SetFrequencies(int list, double[] frequencies)
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                }
                else
                {
                    // The list number fills the %d in the prefix, and each element follows. For
                    // example, list 1 with {1e9, 2e9} sends ":LIST1:FREQ 1000000000,2000000000".
                    // An empty array sends just ":LIST1:FREQ " and a newline. A null array throws
                    // NullReferenceException inside PrintfAndFlushList.
                    PrintfAndFlushList(":LIST%d:FREQ ", frequencies, list);
                    PollInstrumentErrors();
                }
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        int IMG362X1AListSweep.GetIndex(int list)
        {
            // The index is parsed with %d as an integer. In simulation it is 0 regardless of what
            // SetIndex was given.
            int value;
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    value = Convert.ToInt32("0");
                    PollInstrumentErrors();
                }
                else
                {
                    this.IO.FormattedIO.PrintfAndFlush(":LIST%d:IND?\n", list);
                    this.IO.FormattedIO.Scanf("%d%*t", out value);
                    PollInstrumentErrors();
                }
                return value;
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1AListSweep.SetIndex(int list, int index)
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                }
                else
                {
                    // Both numbers are formatted with %d. For example, list 2 and index 7 send
                    // ":LIST2:IND 7".
                    this.IO.FormattedIO.PrintfAndFlush(":LIST%d:IND %d\n", list, index);
                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Same query shape as GetFrequency, with POW in place of FREQ. In simulation it returns 0
        /// and nothing is cached.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        double IMG362X1AListSweep.GetPowerLevel(int list)
        {
            double value;
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    value = Convert.ToDouble("0");
                    PollInstrumentErrors();
                }
                else
                {
                    this.IO.FormattedIO.PrintfAndFlush(":LIST%d:POW?\n", list);
                    this.IO.FormattedIO.Scanf("%f%*t", out value);
                    PollInstrumentErrors();
                }
                return value;
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1AListSweep.SetPowerLevels(int list, double[] levels)
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                }
                else
                {
                    // Power levels use the same helper and the same %0.15g formatting as
                    // frequencies, with no unit suffix added.
                    PrintfAndFlushList(":LIST%d:POW ", levels, list);
                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// The query carries no list number, and in simulation the result is the constant 0. The
        /// count therefore does not follow the length of any array passed to SetFrequencies.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, new string[] { }, Default = "0")]
        int IMG362X1AListSweep.NumberOfFrequencyPoints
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
                        value = Convert.ToInt32("0");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        // The count is read with %d and any trailing text is discarded.
                        this.IO.FormattedIO.PrintfAndFlush(":LIST:FREQ:POIN?\n");
                        this.IO.FormattedIO.Scanf("%d%*t", out value);
                        PollInstrumentErrors();
                    }
                    return value;
                }
            }
        }

        /// <summary>
        /// Works like NumberOfFrequencyPoints with the POW node. In simulation it is likewise fixed
        /// at 0.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, new string[] { }, Default = "0")]
        int IMG362X1AListSweep.NumberOfPowerPoints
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
                        value = Convert.ToInt32("0");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":LIST:POW:POIN?\n");
                        this.IO.FormattedIO.Scanf("%d%*t", out value);
                        PollInstrumentErrors();
                    }
                    return value;
                }
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        int IMG362X1AListSweep.GetStart(int list)
        {
            // Start and stop are integer positions read with %d. In simulation both getters return
            // 0, independent of SetStart and SetStop.
            int value;
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    value = Convert.ToInt32("0");
                    PollInstrumentErrors();
                }
                else
                {
                    this.IO.FormattedIO.PrintfAndFlush(":LIST%d:STAR?\n", list);
                    this.IO.FormattedIO.Scanf("%d%*t", out value);
                    PollInstrumentErrors();
                }
                return value;
            }
        }

        [DriverMethod]
        [NimbusCompilerModified]
        int IMG362X1AListSweep.GetStop(int list)
        {
            int value;
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    value = Convert.ToInt32("0");
                    PollInstrumentErrors();
                }
                else
                {
                    // The same query shape as GetStart, with STOP in place of STAR.
                    this.IO.FormattedIO.PrintfAndFlush(":LIST%d:STOP?\n", list);
                    this.IO.FormattedIO.Scanf("%d%*t", out value);
                    PollInstrumentErrors();
                }
                return value;
            }
        }

        /// <summary>
        /// No check relates start to stop or to the number of points. Each setter sends its index
        /// unchanged.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1AListSweep.SetStart(int list, int index)
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                }
                else
                {
                    // For example, list 4 and index 0 send ":LIST4:STAR 0".
                    this.IO.FormattedIO.PrintfAndFlush(":LIST%d:STAR %d\n", list, index);
                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Called on its own, it does not read or adjust the start index. For example, list 4 and
        /// index 9 send ":LIST4:STOP 9".
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1AListSweep.SetStop(int list, int index)
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                }
                else
                {
                    this.IO.FormattedIO.PrintfAndFlush(":LIST%d:STOP %d\n", list, index);
                    PollInstrumentErrors();
                }
            }
        }

        // The start index goes first, then the points that overwrite the list from there on.
        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1AListSweep.UpdateFrequencies(int list, int startIndex, double[] frequencies)
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                }
                else
                {
                    // The list number and start index fill the two %d placeholders before the
                    // values. For example, list 3, start 5 and {1e9, 2e9} send ":LIST3:FREQ:UPD
                    // 5,1000000000,2000000000". An empty array leaves the trailing comma after the
                    // index.
                    PrintfAndFlushList(":LIST%d:FREQ:UPD %d,", frequencies, list, startIndex);
                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Mirrors UpdateFrequencies with the POW node. In simulation nothing is sent and the array
        /// is not read.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1AListSweep.UpdatePowerLevels(int list, int startIndex, double[] levels)
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                }
                else
                {
                    // For example, list 2, start 0 and {-3.5} send ":LIST2:POW:UPD 0,-3.5".
                    PrintfAndFlushList(":LIST%d:POW:UPD %d,", levels, list, startIndex);
                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Sends format followed by values as one comma-separated list, each value written with
        /// %0.15g like a single double setting; args fill the placeholders in format itself. For
        /// example (":LIST%d:POW ", {-10, -5}, 2) sends ":LIST2:POW -10,-5".
        /// </summary>
        private void PrintfAndFlushList(string format, double[] values, params object[] args)
        {
            // Holds the prefix arguments first and then one slot per value, matching the order in
            // which placeholders appear in the final format string.
            var allArgs = new object[args.Length + values.Length];
            // Copying args first is what makes the %d placeholders in format take the list number
            // and start index. If values came first, the first value would fill %d.
            args.CopyTo(allArgs, 0);
            // Array.Copy boxes each double into its object slot, so the formatted I/O receives
            // them as ordinary arguments after the prefix ones.
            Array.Copy(values, 0, allArgs, args.Length, values.Length);
            // ConvertAll makes one "%0.15g" per element, and Join separates them with commas. For
            // example, two values give "%0.15g,%0.15g", so the placeholder count always equals
            // allArgs.Length. With no values, the join is empty and only format plus the newline
            // is sent.
            this.IO.FormattedIO.PrintfAndFlush(format + string.Join(",", Array.ConvertAll(values, v => "%0.15g")) + "\n", allArgs);
        }

        #endregion

        #region Implementation of IMG362X1AModulation

        // AM, FM, PM and Pulse return this driver seen through the sub-interface, like
        // IMG362X1AFrequency.CW: no I/O, so error polling is suppressed.
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IMG362X1AModulationAM IMG362X1AModulation.AM
        {
            // Returning this means settings reached through AM share the same lock, session and
            // simulation cache as the rest of the driver.
            [NimbusCompilerModified]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // The lock is released as the using block exits on return, so holding the
                    // returned reference does not keep the lock.
                    return this;
                }
            }
        }

        /// <summary>
        /// Same as AM: returns this driver through the FM sub-interface without I/O.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IMG362X1AModulationFM IMG362X1AModulation.FM
        {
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

        /// <summary>
        /// Same as AM: returns this driver through the PM sub-interface.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IMG362X1AModulationPM IMG362X1AModulation.PM
        {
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

        /// <summary>
        /// Same as AM: returns this driver through the Pulse sub-interface. Delays and Widths
        /// further down reach the same object.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IMG362X1AModulationPulse IMG362X1AModulation.Pulse
        {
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

        #region Implementation of IMG362X1AModulationAM

        /// <summary>
        /// AM enabled state. In simulation it starts as False and then follows the last value
        /// written. Its cache is separate from FM, PM and pulse Enabled.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "False")]
        bool IMG362X1AModulationAM.Enabled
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
                        object cachedValue;
                        value = this.GetCacheValue(out cachedValue) ? (bool)cachedValue : Convert.ToBoolean("False");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":AM:STAT?\n");
                        // The reply line is read as text up to the newline and converted to bool,
                        // as in SweepTimeAuto.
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
                        // The bool is passed to the %s placeholder, so the text sent is the
                        // formatted I/O's rendering of the bool value.
                        this.IO.FormattedIO.PrintfAndFlush(":AM:STAT %s\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        // The error status is read as one integer and handed back as the raw byte.
        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, new string[] { }, Default = "0")]
        byte IMG362X1AModulationAM.Error
        {
            // The error status has no setter. Because of ConstantValue, simulation returns 0 with
            // no cache involved.
            [NimbusCompilerModified]
            get
            {
                byte value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        value = Convert.ToByte("0");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":AM:ERR?\n");
                        // ReadLineInt64 reads the whole reply line as one integer instead of using
                        // a Scanf format. The cast then narrows it to a byte.
                        value = (byte)this.IO.FormattedIO.ReadLineInt64();
                        PollInstrumentErrors();
                    }
                    return value;
                }
            }
        }

        // The dB and percent pairs are kept apart by the :LOG and :LIN nodes, named like the
        // AMMode texts LOGarithmic and LINear that make each pair valid.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AModulationAM.ExternalSensitivitydB
        {
            // In simulation the dB and percent values sit in separate cache entries, so writing
            // one does not change what the other returns.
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
                        this.IO.FormattedIO.PrintfAndFlush(":AM:EXT:SENS:LOG?\n");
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
                        // Goes out as a bare number with no dB suffix. For example, -3 is sent as
                        // ":AM:EXT:SENS:LOG -3".
                        this.IO.FormattedIO.PrintfAndFlush(":AM:EXT:SENS:LOG %0.15g\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// The percent counterpart of ExternalSensitivitydB. It queries the LIN node and is cached
        /// separately in simulation.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AModulationAM.ExternalSensitivityPercent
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
                        this.IO.FormattedIO.PrintfAndFlush(":AM:EXT:SENS:LIN?\n");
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
                        // For example, 50 is sent as ":AM:EXT:SENS:LIN 50", with no percent sign
                        // or suffix.
                        this.IO.FormattedIO.PrintfAndFlush(":AM:EXT:SENS:LIN %0.15g\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// Internal depth in dB, under the INT:DEPT node rather than EXT:SENS. Like its external
        /// counterpart, it is kept separate from the percent value.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AModulationAM.InternalDepthdB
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
                        this.IO.FormattedIO.PrintfAndFlush(":AM:INT:DEPT:LOG?\n");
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
                        // Goes out as a bare number. For example, 6 is sent as ":AM:INT:DEPT:LOG
                        // 6".
                        this.IO.FormattedIO.PrintfAndFlush(":AM:INT:DEPT:LOG %0.15g\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// The percent form of internal depth. It queries the LIN node and has its own cache entry
        /// in simulation.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AModulationAM.InternalDepthPercent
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
                        this.IO.FormattedIO.PrintfAndFlush(":AM:INT:DEPT:LIN?\n");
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
                        this.IO.FormattedIO.PrintfAndFlush(":AM:INT:DEPT:LIN %0.15g\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        // The internal frequencies of AM, FM, PM and pulse go out in hertz with HZ, like the sweep
        // frequencies.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AModulationAM.InternalFrequency
        {
            // In simulation the AM internal frequency is cached separately from the FM, PM and
            // pulse internal frequencies, so each starts at 0 on its own.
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
                        this.IO.FormattedIO.PrintfAndFlush(":AM:INT:FREQ?\n");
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
                        // For example, 1000 is sent as ":AM:INT:FREQ 1000 HZ", and 1.5e6 as
                        // ":AM:INT:FREQ 1500000 HZ".
                        this.IO.FormattedIO.PrintfAndFlush(":AM:INT:FREQ %0.15g HZ\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// Default "Sine" must name a member of InternalWaveform. Enum.Parse throws
        /// ArgumentException otherwise, but only on a simulated read before any value is cached.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "Sine")]
        InternalWaveform IMG362X1AModulationAM.InternalWaveform
        {
            [NimbusCompilerModified]
            get
            {
                InternalWaveform value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        // The cached value is unboxed as InternalWaveform, which matches what the
                        // setter stores.
                        value = this.GetCacheValue(out cachedValue) ? (InternalWaveform)cachedValue : (InternalWaveform)Enum.Parse(typeof(InternalWaveform), "Sine");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":AM:INT:WAV?\n");
                        // The reply line is read as text and converted to the enum by the
                        // formatted I/O. The conversion of each reply text is not done in this
                        // file.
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
                        // The enum value itself is passed to %s, so the text sent is what the
                        // formatted I/O produces for that value.
                        this.IO.FormattedIO.PrintfAndFlush(":AM:INT:WAV %s\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// A measurement query, not a stored setting. In simulation it returns 0 every time,
        /// because nothing is cached for it.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        double IMG362X1AModulationAM.MeasureDepth()
        {
            double value;
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    value = Convert.ToDouble("0");
                    PollInstrumentErrors();
                }
                else
                {
                    // One numeric reading is parsed from the :AM:MEAS? reply.
                    this.IO.FormattedIO.PrintfAndFlush(":AM:MEAS?\n");
                    this.IO.FormattedIO.Scanf("%f%*t", out value);
                    PollInstrumentErrors();
                }
                return value;
            }
        }

        /// <summary>
        /// In simulation the default is Linear. Changing Mode does not touch the cached dB or
        /// percent values; they stay as last written.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "Linear")]
        AMMode IMG362X1AModulationAM.Mode
        {
            [NimbusCompilerModified]
            get
            {
                AMMode value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        value = this.GetCacheValue(out cachedValue) ? (AMMode)cachedValue : (AMMode)Enum.Parse(typeof(AMMode), "Linear");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":AM:MODE?\n");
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
                        this.IO.FormattedIO.PrintfAndFlush(":AM:MODE %s\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// The source setting has a separate cache per modulation type, so in simulation setting
        /// the AM source leaves the FM, PM and pulse sources at their own values.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "Internal")]
        ModulationSource IMG362X1AModulationAM.Source
        {
            [NimbusCompilerModified]
            get
            {
                ModulationSource value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        value = this.GetCacheValue(out cachedValue) ? (ModulationSource)cachedValue : (ModulationSource)Enum.Parse(typeof(ModulationSource), "Internal");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":AM:SOUR?\n");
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
                        // Like Mode and the waveform setters, the enum goes through %s without
                        // explicit conversion here.
                        this.IO.FormattedIO.PrintfAndFlush(":AM:SOUR %s\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        #endregion

        #region Implementation of IMG362X1AModulationFM

        /// <summary>
        /// FM enabled state. It reads and writes like AM Enabled, under the FM node, with its own
        /// cache entry.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "False")]
        bool IMG362X1AModulationFM.Enabled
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
                        object cachedValue;
                        value = this.GetCacheValue(out cachedValue) ? (bool)cachedValue : Convert.ToBoolean("False");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":FM:STAT?\n");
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
                        this.IO.FormattedIO.PrintfAndFlush(":FM:STAT %s\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// Read exactly like AM Error: ReadLineInt64 narrowed to a byte, and constant 0 in
        /// simulation.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, new string[] { }, Default = "0")]
        byte IMG362X1AModulationFM.Error
        {
            [NimbusCompilerModified]
            get
            {
                byte value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        value = Convert.ToByte("0");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":FM:ERR?\n");
                        value = (byte)this.IO.FormattedIO.ReadLineInt64();
                        PollInstrumentErrors();
                    }
                    return value;
                }
            }
        }

        /// <summary>
        /// FM has a single external sensitivity with no LOG/LIN split. Its value goes out as a bare
        /// number, for example ":FM:EXT:SENS 2".
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AModulationFM.ExternalSensitivity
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
                        this.IO.FormattedIO.PrintfAndFlush(":FM:EXT:SENS?\n");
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
                        this.IO.FormattedIO.PrintfAndFlush(":FM:EXT:SENS %0.15g\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// The FM internal deviation is written with HZ. For example, 25000 is sent as ":FM:INT:DEV
        /// 25000 HZ".
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AModulationFM.InternalDeviation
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
                        this.IO.FormattedIO.PrintfAndFlush(":FM:INT:DEV?\n");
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
                        this.IO.FormattedIO.PrintfAndFlush(":FM:INT:DEV %0.15g HZ\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the measured FM deviation. In simulation it is always 0, and the cached
        /// InternalDeviation is not consulted.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        double IMG362X1AModulationFM.MeasureDeviation()
        {
            double value;
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    value = Convert.ToDouble("0");
                    PollInstrumentErrors();
                }
                else
                {
                    this.IO.FormattedIO.PrintfAndFlush(":FM:MEAS?\n");
                    this.IO.FormattedIO.Scanf("%f%*t", out value);
                    PollInstrumentErrors();
                }
                return value;
            }
        }

        /// <summary>
        /// Same layout as AM InternalFrequency under the FM node, with HZ on write and a separate
        /// cache entry.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AModulationFM.InternalFrequency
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
                        this.IO.FormattedIO.PrintfAndFlush(":FM:INT:FREQ?\n");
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
                        this.IO.FormattedIO.PrintfAndFlush(":FM:INT:FREQ %0.15g HZ\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// Shares the InternalWaveform type and the "Sine" default with AM and PM, but keeps its
        /// own cached value.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "Sine")]
        InternalWaveform IMG362X1AModulationFM.InternalWaveform
        {
            [NimbusCompilerModified]
            get
            {
                InternalWaveform value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        value = this.GetCacheValue(out cachedValue) ? (InternalWaveform)cachedValue : (InternalWaveform)Enum.Parse(typeof(InternalWaveform), "Sine");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":FM:INT:WAV?\n");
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
                        this.IO.FormattedIO.PrintfAndFlush(":FM:INT:WAV %s\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// FM mode defaults to Locked in simulation. Enum.Parse needs that member to exist in
        /// FMMode.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "Locked")]
        FMMode IMG362X1AModulationFM.Mode
        {
            [NimbusCompilerModified]
            get
            {
                FMMode value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        value = this.GetCacheValue(out cachedValue) ? (FMMode)cachedValue : (FMMode)Enum.Parse(typeof(FMMode), "Locked");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":FM:MODE?\n");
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
                        this.IO.FormattedIO.PrintfAndFlush(":FM:MODE %s\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// FM source. Its own cache entry starts at Internal.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "Internal")]
        ModulationSource IMG362X1AModulationFM.Source
        {
            [NimbusCompilerModified]
            get
            {
                ModulationSource value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        value = this.GetCacheValue(out cachedValue) ? (ModulationSource)cachedValue : (ModulationSource)Enum.Parse(typeof(ModulationSource), "Internal");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":FM:SOUR?\n");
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
                        this.IO.FormattedIO.PrintfAndFlush(":FM:SOUR %s\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// The high-pass filter setting starts at DC in simulation. It is read as a text line and
        /// written through %s like the other enums.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "DC")]
        FMHighPassFilter IMG362X1AModulationFM.HighPassFilter
        {
            [NimbusCompilerModified]
            get
            {
                FMHighPassFilter value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        value = this.GetCacheValue(out cachedValue) ? (FMHighPassFilter)cachedValue : (FMHighPassFilter)Enum.Parse(typeof(FMHighPassFilter), "DC");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":FM:FILT?\n");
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
                        this.IO.FormattedIO.PrintfAndFlush(":FM:FILT %s\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        #endregion

        #region Implementation of IMG362X1AModulationPM

        /// <summary>
        /// Returns a fresh PM deviation reading each call. In simulation it is 0 and unrelated to
        /// InternalDeviation.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        double IMG362X1AModulationPM.MeasureDeviation()
        {
            double value;
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    value = Convert.ToDouble("0");
                    PollInstrumentErrors();
                }
                else
                {
                    this.IO.FormattedIO.PrintfAndFlush(":PM:MEAS?\n");
                    this.IO.FormattedIO.Scanf("%f%*t", out value);
                    PollInstrumentErrors();
                }
                return value;
            }
        }

        /// <summary>
        /// PM enabled state. Its cache is separate from AM, FM and pulse Enabled.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "False")]
        bool IMG362X1AModulationPM.Enabled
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
                        object cachedValue;
                        value = this.GetCacheValue(out cachedValue) ? (bool)cachedValue : Convert.ToBoolean("False");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":PM:STAT?\n");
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
                        this.IO.FormattedIO.PrintfAndFlush(":PM:STAT %s\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// Read and simulated the same way as AM and FM Error.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, new string[] { }, Default = "0")]
        byte IMG362X1AModulationPM.Error
        {
            [NimbusCompilerModified]
            get
            {
                byte value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        value = Convert.ToByte("0");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":PM:ERR?\n");
                        value = (byte)this.IO.FormattedIO.ReadLineInt64();
                        PollInstrumentErrors();
                    }
                    return value;
                }
            }
        }

        /// <summary>
        /// Like FM ExternalSensitivity but under the PM node, sent as a bare number with no suffix.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AModulationPM.ExternalSensitivity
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
                        this.IO.FormattedIO.PrintfAndFlush(":PM:EXT:SENS?\n");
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
                        this.IO.FormattedIO.PrintfAndFlush(":PM:EXT:SENS %0.15g\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// Unlike FM InternalDeviation, this value goes out without a unit suffix. For example, 1.5
        /// is sent as ":PM:INT:DEV 1.5".
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AModulationPM.InternalDeviation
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
                        this.IO.FormattedIO.PrintfAndFlush(":PM:INT:DEV?\n");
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
                        this.IO.FormattedIO.PrintfAndFlush(":PM:INT:DEV %0.15g\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// Written with HZ like the other internal frequencies. For example, 400 is sent as
        /// ":PM:INT:FREQ 400 HZ".
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AModulationPM.InternalFrequency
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
                        this.IO.FormattedIO.PrintfAndFlush(":PM:INT:FREQ?\n");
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
                        this.IO.FormattedIO.PrintfAndFlush(":PM:INT:FREQ %0.15g HZ\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// PM mode defaults to Narrow in simulation. The value is parsed from the reply text and
        /// sent through %s.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "Narrow")]
        PMMode IMG362X1AModulationPM.Mode
        {
            [NimbusCompilerModified]
            get
            {
                PMMode value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        value = this.GetCacheValue(out cachedValue) ? (PMMode)cachedValue : (PMMode)Enum.Parse(typeof(PMMode), "Narrow");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":PM:MODE?\n");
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
                        this.IO.FormattedIO.PrintfAndFlush(":PM:MODE %s\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// PM source, with the same Internal default as the other sources but its own cache entry.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "Internal")]
        ModulationSource IMG362X1AModulationPM.Source
        {
            [NimbusCompilerModified]
            get
            {
                ModulationSource value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        value = this.GetCacheValue(out cachedValue) ? (ModulationSource)cachedValue : (ModulationSource)Enum.Parse(typeof(ModulationSource), "Internal");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":PM:SOUR?\n");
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
                        this.IO.FormattedIO.PrintfAndFlush(":PM:SOUR %s\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// PM waveform, with the same Sine default as AM and FM but its own cache entry.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "Sine")]
        InternalWaveform IMG362X1AModulationPM.InternalWaveform
        {
            [NimbusCompilerModified]
            get
            {
                InternalWaveform value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        value = this.GetCacheValue(out cachedValue) ? (InternalWaveform)cachedValue : (InternalWaveform)Enum.Parse(typeof(InternalWaveform), "Sine");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":PM:INT:WAV?\n");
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
                        this.IO.FormattedIO.PrintfAndFlush(":PM:INT:WAV %s\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        #endregion

        #region Implementation of IMG362X1AModulationPulse (all but TriggerSlope)

        // Simulation starts from one pulse per trigger, the count with double pulse off.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "1")]
        int IMG362X1AModulationPulse.Count
        {
            // The count is an integer on both paths: %d on read and write, and an int unbox from
            // the cache.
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
                        value = this.GetCacheValue(out cachedValue) ? (int)cachedValue : Convert.ToInt32("1");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":PULS:TRIG:COUN?\n");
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
                        // For example, 2 is sent as ":PULS:TRIG:COUN 2". No range check is made
                        // here.
                        this.IO.FormattedIO.PrintfAndFlush(":PULS:TRIG:COUN %d\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// Pulse enabled state. It is read and written like the other Enabled members, under the
        /// PULS node.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "False")]
        bool IMG362X1AModulationPulse.Enabled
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
                        object cachedValue;
                        value = this.GetCacheValue(out cachedValue) ? (bool)cachedValue : Convert.ToBoolean("False");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":PULS:STAT?\n");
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
                        this.IO.FormattedIO.PrintfAndFlush(":PULS:STAT %s\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// Pulse error status, read like the other Error members and constant 0 in simulation.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, new string[] { }, Default = "0")]
        byte IMG362X1AModulationPulse.Error
        {
            [NimbusCompilerModified]
            get
            {
                byte value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        value = Convert.ToByte("0");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":PULS:ERR?\n");
                        value = (byte)this.IO.FormattedIO.ReadLineInt64();
                        PollInstrumentErrors();
                    }
                    return value;
                }
            }
        }

        // Frequency and period are cached apart in simulation, so simulated values need not be
        // reciprocals.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AModulationPulse.InternalFrequency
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
                        this.IO.FormattedIO.PrintfAndFlush(":PULS:FREQ?\n");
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
                        // For example, 1000 is sent as ":PULS:FREQ 1000 HZ".
                        this.IO.FormattedIO.PrintfAndFlush(":PULS:FREQ %0.15g HZ\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// The period goes out as a bare number with no unit suffix. For example, 0.001 is sent as
        /// ":PULS:PER 0.001". The frequency value is not recomputed from it in simulation.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
        double IMG362X1AModulationPulse.InternalPeriod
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
                        this.IO.FormattedIO.PrintfAndFlush(":PULS:PER?\n");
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
                        this.IO.FormattedIO.PrintfAndFlush(":PULS:PER %0.15g\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// The trigger mode starts at Freerun in simulation. The text reply is converted to
        /// TriggerMode on read, and the enum is sent through %s on write.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "Freerun")]
        TriggerMode IMG362X1AModulationPulse.TriggerMode
        {
            [NimbusCompilerModified]
            get
            {
                TriggerMode value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        value = this.GetCacheValue(out cachedValue) ? (TriggerMode)cachedValue : (TriggerMode)Enum.Parse(typeof(TriggerMode), "Freerun");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":PULS:TRIG:MODE?\n");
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
                        this.IO.FormattedIO.PrintfAndFlush(":PULS:TRIG:MODE %s\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// The polarity starts at Normal in simulation and uses the same text read and %s write as
        /// the other enums.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "Normal")]
        PulsePolarity IMG362X1AModulationPulse.Polarity
        {
            [NimbusCompilerModified]
            get
            {
                PulsePolarity value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        value = this.GetCacheValue(out cachedValue) ? (PulsePolarity)cachedValue : (PulsePolarity)Enum.Parse(typeof(PulsePolarity), "Normal");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":PULS:POL?\n");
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
                        this.IO.FormattedIO.PrintfAndFlush(":PULS:POL %s\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// Pulse source, with the Internal default shared by all four modulation types but a
        /// separate cache entry.
        /// </summary>
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, new string[] { }, Default = "Internal")]
        ModulationSource IMG362X1AModulationPulse.Source
        {
            [NimbusCompilerModified]
            get
            {
                ModulationSource value;
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        value = this.GetCacheValue(out cachedValue) ? (ModulationSource)cachedValue : (ModulationSource)Enum.Parse(typeof(ModulationSource), "Internal");
                        PollInstrumentErrors();
                    }
                    else
                    {
                        this.IO.FormattedIO.PrintfAndFlush(":PULS:SOUR?\n");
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
                        this.IO.FormattedIO.PrintfAndFlush(":PULS:SOUR %s\n", value);
                        PollInstrumentErrors();
                    }
                }
            }
        }

        /// <summary>
        /// Returns this driver as the delays sub-interface, with no I/O and error polling
        /// suppressed like the modulation getters.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IMG362X1AModulationPulseDelays IMG362X1AModulationPulse.Delays
        {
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

        /// <summary>
        /// Returns this driver as the widths sub-interface, so width settings share the same lock,
        /// session and cache as everything above.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IMG362X1AModulationPulseWidths IMG362X1AModulationPulse.Widths
        {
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
    }
}
