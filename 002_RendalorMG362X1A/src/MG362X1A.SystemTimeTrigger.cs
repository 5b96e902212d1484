/*
 * Implements the system options, system reset, system time and trigger members of the MG362X1A
 * driver as explicit interface implementations, each turning one property access or method call
 * into a SCPI command line. Every member runs the same sequence: open a using block on
 * AcquireLock, call CheckDisposed, then either serve a simulated result or talk to the instrument,
 * and finally call PollInstrumentErrors, which only the two reset methods skip. Queries send a
 * command ending in '?' with PrintfAndFlush and read the reply with Scanf; setters send the
 * command with the value substituted and read nothing back. In simulation no I/O happens:
 * LastValue properties return what was last stored with UpdateCacheValue, falling back to the
 * attribute's Default when GetCacheValue finds nothing, while ConstantValue properties return
 * their Default on every call.
 */
using System;
using Ivi.Driver;
using ZennoVex.Nimbus;
using Ivi.RFSigGen;
using Ivi.Visa;

namespace Rendalor.MG362X1A
{
    /// <summary>
    /// The Rendalor MG36221A/MG36241A/MG36271A is an RF synthesized signal generator.
    /// </summary>
    public sealed partial class MG362X1A : Driver, IMG362X1A, IMG362X1ACalibration, IMG362X1ACalibrationLowFrequencyReference, IMG362X1ACalibrationReference, IMG362X1AFrequency, IMG362X1AFrequencyCW, IMG362X1AFrequencyPresets, IMG362X1AFrequencySweep, IMG362X1AListSweep, IMG362X1AModulation, IMG362X1AModulationAM, IMG362X1AModulationFM, IMG362X1AModulationPM, IMG362X1AModulationPulse, IMG362X1AModulationPulseDelays, IMG362X1AModulationPulseWidths, IMG362X1APower, IMG362X1APowerALC, IMG362X1APowerPresets, IMG362X1APowerSweep, IMG362X1AReferenceOscillator, IMG362X1ARF, IMG362X1AStatus, IMG362X1AStatusOperation, IMG362X1AStatusQuestionable, IMG362X1AStatusStandardEvent, IMG362X1AStatusStatusByte, IIviDriver, IServiceProvider, IDisposable, IIviDriverOperation, IIviDriverIdentity, IIviComponentIdentity, IIviDriverUtility, IIviRFSigGenLFGenerator, IIviRFSigGenLFGeneratorOutput, IIviRFSigGen, IIviRFSigGenRF, IIviRFSigGenAlc, IIviRFSigGenPulseGenerator, IIviRFSigGenPulseGeneratorDouble, IIviRFSigGenPulseGeneratorOutput, IIviRFSigGenSweep, IIviRFSigGenFrequencySweep, IIviRFSigGenPowerSweep, IIviRFSigGenFrequencyStep, IIviRFSigGenPowerStep, IIviRFSigGenList, IIviRFSigGenReferenceOscillator, IIviRFSigGenAnalogModulation, IIviRFSigGenAM, IIviRFSigGenFM, IIviRFSigGenPM, IIviRFSigGenAnalogModulationSource, IIviRFSigGenPulseModulation, IIviRFSigGenDigitalModulation, IIviRFSigGenArb, IIviRFSigGenDigitalModulationBase, IIviRFSigGenTdma, IIviRFSigGenCdma, IIviRFSigGenIQ, IIviRFSigGenIQImpairment, IMG362X1ASystem, IMG362X1ASystemCommunication, IMG362X1ASystemCommunicationGpib, IMG362X1ASystemCommunicationLan, IMG362X1ASystemCommunicationLanDns, IMG362X1ASystemFirmware, IMG362X1ASystemGps, IMG362X1ASystemInstrument, IMG362X1ASystemIO, IMG362X1ASystemMemory, IMG362X1ASystemOptions, IMG362X1ASystemReset, IMG362X1ASystemTime, IMG362X1ATrigger
    {
        #region Embedded Interface Implementations
        
        // Read-only: the live path sends :SYST:OPT:CONF? and returns the whole reply line as text,
        // while simulation returns the empty string named as the attribute's Default.
        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, Default = "")]
        string IMG362X1ASystemOptions.OptionsConfiguration
        {
            [NimbusCompilerModified]
            get
            {
                // The using block disposes whatever AcquireLock returns on every exit, including
                // the early simulation return and any exception thrown by the I/O calls; each
                // member below repeats this shape.
                using (AcquireLock())
                {
                    CheckDisposed();
                    string result;
                    
                    // Simulation is checked on each call from the session's init options, so no
                    // command is written and no reply awaited, yet errors are still polled before
                    // returning.
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        result = "";
                        PollInstrumentErrors();
                        
                        return result;
                    }
                    
                    IO.FormattedIO.PrintfAndFlush(":SYST:OPT:CONF?\n");
                    // %[^\n] copies every character up to the newline into result, so a reply
                    // containing commas or spaces comes back whole instead of being split.
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    
                    return result;
                }
            }
        }

        // The null check runs before the simulation check, so a null licenseKey throws
        // ArgumentNullException in both modes.
        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1ASystemOptions.Upgrade(string licenseKey)
        {
            using (AcquireLock())
            {
                CheckDisposed();
                if (null == licenseKey)
                {
                    throw new ArgumentNullException("licenseKey");
                }
                
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return ;
                }
                
                // The key is sent as a double-quoted string argument, inserted by %s as given.
                IO.FormattedIO.PrintfAndFlush(":SYST:OPT:UPGR \"" + "%s" + "\"\n", licenseKey);
                PollInstrumentErrors();
            }
        }

        // FactoryReset and ResetAll differ from the other members: the attribute sets
        // SuppressPollInstrumentErrors and neither path calls PollInstrumentErrors, so no
        // instrument error is collected after the reset; the simulation branch simply returns.
        [DriverMethod(SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        void IMG362X1ASystemReset.FactoryReset()
        {
            using (AcquireLock())
            {
                CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                                        return ;
                }
                // No reply is read, so the method returns as soon as the command is flushed,
                // without waiting for the instrument to complete the reset.
                IO.FormattedIO.PrintfAndFlush(":SYST:DEF:RES:FACT\n");
            }
        }

        [DriverMethod(SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        void IMG362X1ASystemReset.ResetAll()
        {
            using (AcquireLock())
            {
                CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                                        return ;
                }
                // Same shape as FactoryReset, sending :SYST:DEF:RES:MAST instead.
                IO.FormattedIO.PrintfAndFlush(":SYST:DEF:RES:MAST\n");
            }
        }

        // The DataFileScope member is formatted with %s as the argument of :SYST:DEF:RES:DATA;
        // unlike the two resets above, errors are polled afterwards in both modes.
        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1ASystemReset.ResetSystemFiles(DataFileScope dataFileScope)
        {
            using (AcquireLock())
            {
                CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return ;
                }
                
                IO.FormattedIO.PrintfAndFlush(":SYST:DEF:RES:DATA %s\n", dataFileScope);
                PollInstrumentErrors();
            }
        }

        // Date and time are exposed together as one DateTime; in simulation the cached value is
        // returned, or the attribute's Default parsed by Convert.ToDateTime when nothing has been
        // cached.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "1/1/0001")]
        DateTime IMG362X1ASystemTime.DataTime
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    int year;
                    int month;
                    int day;
                    int hours;
                    int minutes;
                    int seconds;
                    DateTime result;
                    
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        
                        if (GetCacheValue(out cachedValue))
                        {
                            result = (DateTime) cachedValue;
                        }
                        else
                        {
                            result = Convert.ToDateTime("1/1/0001");
                        }
                        
                        PollInstrumentErrors();
                        
                        return result;
                    }
                    
                    // Date and time are two separate queries, each answered as three
                    // comma-separated integers: year,month,day, then hours,minutes,seconds. %*t
                    // drops the rest of each reply up to the terminator.
                    IO.FormattedIO.PrintfAndFlush("SYST:DATE?\n");
                    IO.FormattedIO.Scanf("%d,%d,%d%*t", out year, out month, out day);
                    
                    IO.FormattedIO.PrintfAndFlush("SYST:TIME?\n");
                    IO.FormattedIO.Scanf("%d,%d,%d%*t", out hours, out minutes, out seconds);
                    
                    // The DateTime constructor throws ArgumentOutOfRangeException for a field
                    // outside its range, such as month 13 or hour 24, and PollInstrumentErrors is
                    // then not reached. Example: a time reply of 13,5,9 gives 13:05:09 on the
                    // queried day.
                    result = new DateTime(year, month, day, hours, minutes, seconds);
                    PollInstrumentErrors();
                    
                    return result;
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return ;
                    }
                    
                    // Date and time go out as one compound line joined by ';'; the leading colon
                    // on :SYST:TIME restarts at the command root, so the second header is not read
                    // relative to SYST:DATE. Only whole seconds are sent: a value at 13:05:09.750
                    // sends 13,5,9, and the DateTime Kind is not sent at all.
                    IO.FormattedIO.PrintfAndFlush(("SYST:DATE " + "%d" + "," + "%d" + "," + "%d" + ";" + ":SYST:TIME " + "%d" + "," + "%d" + "," + "%d" + "\n"), value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second);
                    PollInstrumentErrors();
                }
            }
        }

        // The simulation fallback parses the literal Auto with Enum.Parse, which is case-sensitive
        // and throws ArgumentException unless TimeSyncMode has a member of exactly that name; the
        // literal must stay equal to the attribute's Default for both to agree.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "Auto")]
        TimeSyncMode IMG362X1ASystemTime.SyncMode
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    TimeSyncMode result;
                    
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        
                        if (GetCacheValue(out cachedValue))
                        {
                            result = (TimeSyncMode)cachedValue;
                        }
                        else
                        {
                            result = (TimeSyncMode)Enum.Parse(typeof(TimeSyncMode), "Auto");
                        }
                        
                        PollInstrumentErrors();
                        
                        return result;
                    }
                    
                    IO.FormattedIO.PrintfAndFlush(":SYST:TIME:SYNC?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    
                    return result;
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return ;
                    }
                    
                    // The mode is the single argument of :SYST:TIME:SYNC; no local check is made
                    // on it before sending.
                    IO.FormattedIO.PrintfAndFlush(":SYST:TIME:SYNC " + "%s" + "\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        // Read-only, with no setter; in simulation ConstantValue means the NotAvailable member is
        // parsed and returned on every call without consulting the cache.
        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, Default = "NotAvailable")]
        TimeSyncStatus IMG362X1ASystemTime.SyncStatus
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    TimeSyncStatus result;
                    
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        result = (TimeSyncStatus)Enum.Parse(typeof(TimeSyncStatus), "NotAvailable");
                        PollInstrumentErrors();
                        
                        return result;
                    }
                    
                    IO.FormattedIO.PrintfAndFlush(":SYST:TIME:SYNC:STAT?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    
                    return result;
                }
            }
        }

        // The only property here marked NullAllowed; it is sent and read back as text, and in
        // simulation whatever value is set goes into the cache like any other.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "")]
        [NullAllowed]
        String IMG362X1ASystemTime.TimeZone
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    String result;
                    
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        
                        if (GetCacheValue(out cachedValue))
                        {
                            result = (String)cachedValue;
                        }
                        else
                        {
                            result = "";
                        }
                        
                        PollInstrumentErrors();
                        
                        return result;
                    }
                    
                    IO.FormattedIO.PrintfAndFlush(":SYST:TIME:ZONE?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    
                    return result;
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return ;
                    }
                    
                    // The zone name is wrapped in double quotes when sent, while the query reply
                    // is read as a whole line, so any quotes the instrument returns stay in the
                    // result.
                    IO.FormattedIO.PrintfAndFlush(":SYST:TIME:ZONE \"" + "%s" + "\"\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        // The catalog reply is returned as one unparsed string; splitting it into separate zone
        // names is left to the caller.
        [DriverProperty]
        [Simulation(SimulationMode.ConstantValue, Default = "")]
        string IMG362X1ASystemTime.TimeZoneCatalog
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    string result;
                    
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        result = "";
                        PollInstrumentErrors();
                        
                        return result;
                    }
                    
                    IO.FormattedIO.PrintfAndFlush(":SYST:TIME:ZONE:CAT?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    
                    return result;
                }
            }
        }

        // In the SCPI trigger model these commands follow, :ABOR returns the trigger system to
        // idle, undoing the :INIT sent by Arm.
        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1ATrigger.Abort()
        {
            using (AcquireLock())
            {
                CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return ;
                }
                
                IO.FormattedIO.PrintfAndFlush(":ABOR\n");
                PollInstrumentErrors();
            }
        }

        // :INIT starts one pass of the trigger system; when InitiateContinuousEnabled is true the
        // system re-initiates by itself, so Arm is chiefly needed when continuous initiation is
        // off.
        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1ATrigger.Arm()
        {
            using (AcquireLock())
            {
                CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return ;
                }
                
                IO.FormattedIO.PrintfAndFlush(":INIT\n");
                PollInstrumentErrors();
            }
        }

        // The simulation default comes from Convert.ToBoolean on the literal True, which is
        // matched without regard to case; the live getter reads the reply line into a Boolean
        // through Scanf.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "True")]
        Boolean IMG362X1ATrigger.InitiateContinuousEnabled
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    Boolean result;
                    
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        
                        if (GetCacheValue(out cachedValue))
                        {
                            result = (Boolean)cachedValue;
                        }
                        else
                        {
                            result = Convert.ToBoolean("True");
                        }
                        
                        PollInstrumentErrors();
                        
                        return result;
                    }
                    
                    IO.FormattedIO.PrintfAndFlush(":INIT:CONT?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    
                    return result;
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return ;
                    }
                    
                    IO.FormattedIO.PrintfAndFlush(":INIT:CONT " + "%s" + "\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        // :TRIG is an immediate trigger event; per the FrequencyMode.Sweep description a sweep
        // advances on such a trigger when Source is Software, so Source should be set before
        // calling this.
        [DriverMethod]
        [NimbusCompilerModified]
        void IMG362X1ATrigger.SendSoftwareTrigger()
        {
            using (AcquireLock())
            {
                CheckDisposed();
                if (this.Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return ;
                }
                
                IO.FormattedIO.PrintfAndFlush(":TRIG\n");
                PollInstrumentErrors();
            }
        }

        // The live getter always queries :TRIG:SOUR? rather than returning the last value set, so
        // a change made outside this driver is still reflected.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "Software")]
        TriggerSource IMG362X1ATrigger.Source
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    TriggerSource result;
                    
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        
                        if (GetCacheValue(out cachedValue))
                        {
                            result = (TriggerSource)cachedValue;
                        }
                        else
                        {
                            result = (TriggerSource)Enum.Parse(typeof(TriggerSource), "Software");
                        }
                        
                        PollInstrumentErrors();
                        
                        return result;
                    }
                    
                    IO.FormattedIO.PrintfAndFlush(":TRIG:SOUR?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    
                    return result;
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return ;
                    }
                    
                    IO.FormattedIO.PrintfAndFlush(":TRIG:SOUR " + "%s" + "\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        // Shares its simulation fallback literal Auto with SyncMode but parses it into
        // TriggerType, so each Enum.Parse succeeds only if its own enum has a member named Auto.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "Auto")]
        TriggerType IMG362X1ATrigger.Type
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    TriggerType result;
                    
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        
                        if (GetCacheValue(out cachedValue))
                        {
                            result = (TriggerType)cachedValue;
                        }
                        else
                        {
                            result = (TriggerType)Enum.Parse(typeof(TriggerType), "Auto");
                        }
                        
                        PollInstrumentErrors();
                        
                        return result;
                    }
                    
                    IO.FormattedIO.PrintfAndFlush(":TRIG:TYPE?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    
                    return result;
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return ;
                    }
                    
                    IO.FormattedIO.PrintfAndFlush(":TRIG:TYPE " + "%s" + "\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        // Although declared on the trigger interface, this property is typed ListTriggerMode and
        // uses :TRIG:MODE; its simulation fallback parses the literal Sweep.
        [DriverProperty]
        [Simulation(SimulationMode.LastValue, Default = "Sweep")]
        ListTriggerMode IMG362X1ATrigger.Mode
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    ListTriggerMode result;
                    
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        object cachedValue;
                        
                        if (GetCacheValue(out cachedValue))
                        {
                            result = (ListTriggerMode)cachedValue;
                        }
                        else
                        {
                            result = (ListTriggerMode)Enum.Parse(typeof(ListTriggerMode), "Sweep");
                        }
                        
                        PollInstrumentErrors();
                        
                        return result;
                    }
                    
                    IO.FormattedIO.PrintfAndFlush(":TRIG:MODE?\n");
                    IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    PollInstrumentErrors();
                    
                    return result;
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    if (this.Session.InitOptions.SimulationEnabled)
                    {
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return ;
                    }
                    
                    // As with every setter here, the value is sent once and errors polled;
                    // UpdateCacheValue is only called in simulation branches, so the cache only
                    // ever holds values set while simulating.
                    IO.FormattedIO.PrintfAndFlush(":TRIG:MODE " + "%s" + "\n", value);
                    PollInstrumentErrors();
                }
            }
        }

        #endregion
    }
}
