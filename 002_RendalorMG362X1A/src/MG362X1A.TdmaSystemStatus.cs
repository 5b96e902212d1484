/*
 * Implements part of the MG362X1A signal generator driver: the TDMA members of the IVI RFSigGen
 * interface, which all reject the call as unsupported; accessors that hand out the driver itself
 * under narrower interfaces; and System and Status commands that talk to the instrument through
 * formatted VISA I/O. Every member first takes the driver lock and runs the disposal check, and
 * does its instrument work while holding that lock, so calls from several threads reach the
 * instrument one at a time. When Session.InitOptions.SimulationEnabled is set, nothing is sent:
 * queries return fixed defaults or a cached last value instead. Real calls write a SCPI or IEEE
 * 488.2 command, read any reply, and then, except in Shutdown and the accessors, call
 * PollInstrumentErrors. Preset and SelfTest raise the I/O timeout to at least 10 seconds around
 * their slow command and then restore it.
 */
using System;

using ZennoVex.Nimbus;
using ZennoVex.Nimbus.Constraints;
using System.Collections.Generic;
using System.Reflection;

using Ivi.Driver;
using Ivi.Visa;

using Ivi.RFSigGen;

namespace Rendalor.MG362X1A
{
    /// <summary>
    /// This class is the Ivi-defined RFSigGen Class.
    /// </summary>
    public sealed partial class MG362X1A : Driver, IMG362X1A, IMG362X1ACalibration, IMG362X1ACalibrationLowFrequencyReference, IMG362X1ACalibrationReference,
        IMG362X1AFrequency, IMG362X1AFrequencyCW, IMG362X1AFrequencyPresets, IMG362X1AFrequencySweep, IMG362X1AListSweep,
        IMG362X1AModulation, IMG362X1AModulationAM, IMG362X1AModulationFM, IMG362X1AModulationPM, IMG362X1AModulationPulse,
        IMG362X1AModulationPulseDelays, IMG362X1AModulationPulseWidths, IMG362X1APower, IMG362X1APowerALC, IMG362X1APowerPresets,
        IMG362X1APowerSweep, IMG362X1AReferenceOscillator, IMG362X1ARF, IMG362X1AStatus, IMG362X1AStatusOperation,
        IMG362X1AStatusQuestionable, IMG362X1AStatusStandardEvent, IMG362X1AStatusStatusByte,
        IIviDriver, IIviDriverOperation, IIviDriverIdentity, IIviComponentIdentity, IIviDriverUtility,
        IIviRFSigGenLFGenerator, IIviRFSigGenLFGeneratorOutput, IIviRFSigGen, IIviRFSigGenRF, IIviRFSigGenAlc,
        IIviRFSigGenPulseGenerator, IIviRFSigGenPulseGeneratorDouble, IIviRFSigGenPulseGeneratorOutput, IIviRFSigGenSweep,
        IIviRFSigGenFrequencySweep, IIviRFSigGenPowerSweep, IIviRFSigGenFrequencyStep, IIviRFSigGenPowerStep, IIviRFSigGenList,
        IIviRFSigGenReferenceOscillator, IIviRFSigGenAnalogModulation, IIviRFSigGenAM, IIviRFSigGenFM, IIviRFSigGenPM,
        IIviRFSigGenAnalogModulationSource, IIviRFSigGenPulseModulation, IIviRFSigGenDigitalModulation, IIviRFSigGenArb,
        IIviRFSigGenDigitalModulationBase, IIviRFSigGenTdma, IIviRFSigGenCdma, IIviRFSigGenIQ, IIviRFSigGenIQImpairment,
        IMG362X1ASystem, IMG362X1ASystemCommunication, IMG362X1ASystemCommunicationGpib, IMG362X1ASystemCommunicationLan,
        IMG362X1ASystemCommunicationLanDns, IMG362X1ASystemFirmware, IMG362X1ASystemGps, IMG362X1ASystemInstrument,
        IMG362X1ASystemIO, IMG362X1ASystemMemory, IMG362X1ASystemOptions, IMG362X1ASystemReset, IMG362X1ASystemTime,
        IMG362X1ATrigger
    {
        // TriggerSource is not supported. Both accessors throw the error built by
        // ErrorService.OperationNotSupported, which is given the interface and member names so the
        // caller can tell which call was rejected. The lock and disposal check still run first, so
        // the disposal check comes before the unsupported error.
        [DriverPropertyAttribute]
        [Simulation(SimulationMode.Manual)]
        string IIviRFSigGenTdma.TriggerSource 
        {
            [NimbusCompilerModified ]
            get
            {
                using (this.AcquireLock())
                {
                    // Nothing is read from the instrument or from a cache; the getter has no path
                    // that returns a value.
                    this.CheckDisposed();
            
                    throw ErrorService.OperationNotSupported("IIviRFSigGenTdma", "TriggerSource");
                }            
            }
            [NimbusCompilerModified ]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
            
                    // A null value is rejected before the unsupported error, so passing null gives
                    // ArgumentNullException rather than the not-supported error. No value, null or
                    // not, reaches the instrument.
                    if (value == null)
                    {
                        throw new ArgumentNullException("value");
                    }

                    throw ErrorService.OperationNotSupported("IIviRFSigGenTdma", "TriggerSource");
                }            
            }
        }
        // ExternalTriggerSlope is an enum, so unlike the string members there is no null check;
        // get and set both go straight from the disposal check to the unsupported error.
        [DriverPropertyAttribute]
        [Simulation(SimulationMode.Manual)]
        Slope IIviRFSigGenTdma.ExternalTriggerSlope 
        {
            [NimbusCompilerModified ]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
            
                    throw ErrorService.OperationNotSupported("IIviRFSigGenTdma", "ExternalTriggerSlope");
                }            
            }
            [NimbusCompilerModified ]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
            
                    throw ErrorService.OperationNotSupported("IIviRFSigGenTdma", "ExternalTriggerSlope");
                }            
            }
        }
        // ClockSource follows the same pattern as TriggerSource: nothing is sent to the instrument
        // and no value is cached for later reads.
        [DriverPropertyAttribute]
        [Simulation(SimulationMode.Manual)]
        string IIviRFSigGenTdma.ClockSource 
        {
            [NimbusCompilerModified ]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
            
                    throw ErrorService.OperationNotSupported("IIviRFSigGenTdma", "ClockSource");
                }            
            }
            [NimbusCompilerModified ]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
            
                    // Same ordering as TriggerSource: null fails with ArgumentNullException, and
                    // any other string fails as unsupported.
                    if (value == null)
                    {
                        throw new ArgumentNullException("value");
                    }

                    throw ErrorService.OperationNotSupported("IIviRFSigGenTdma", "ClockSource");
                }            
            }
        }
        // ExternalClockType is an enum like ExternalTriggerSlope, so it has no null check and both
        // accessors always throw the unsupported error.
        [DriverPropertyAttribute]
        [Simulation(SimulationMode.Manual)]
        TdmaExternalClockType IIviRFSigGenTdma.ExternalClockType 
        {
            [NimbusCompilerModified ]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
            
                    throw ErrorService.OperationNotSupported("IIviRFSigGenTdma", "ExternalClockType");
                }            
            }
            [NimbusCompilerModified ]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
            
                    throw ErrorService.OperationNotSupported("IIviRFSigGenTdma", "ExternalClockType");
                }            
            }
        }
        // ConfigureClockSource checks only source for null. The type argument is an enum and is
        // not validated, so any value of it, even one outside the enum's named members, ends in
        // the same unsupported error.
        [DriverMethodAttribute]
        [NimbusCompilerModified ]
        void IIviRFSigGenTdma.ConfigureClockSource(String source,TdmaExternalClockType type)
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
            
                if (source == null)
                {
                    throw new ArgumentNullException("source");
                }

                throw ErrorService.OperationNotSupported("IIviRFSigGenTdma", "ConfigureClockSource");
            }            
        }
        
        // The accessor properties here return the driver object itself, cast to a narrower
        // interface, not a separate child object. They therefore all share one set of state, one
        // lock and one I/O session, and a caller holding the returned reference keeps using this
        // same driver. The cast goes through Driver and succeeds because the class lists every one
        // of these interfaces. SuppressPollInstrumentErrors is set, and no instrument traffic
        // takes place.
        [DriverPropertyAttribute( SuppressPollInstrumentErrors = true )]
        public IMG362X1ASystem System
        {
            [NimbusCompilerModified ]
            get
            {
                IMG362X1ASystem instance;
                
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // The lock covers only the disposal check and the cast. The reference is
                    // returned after the lock is released, which costs nothing because it is this
                    // same object.
                    instance = (IMG362X1ASystem)((Driver)this);
                }
                
                return instance;
            }
        }
        
        // Status members further down (Clear, Preset and the operation-complete methods) are
        // reached through this view of the driver.
        [DriverPropertyAttribute( SuppressPollInstrumentErrors = true )]
        public IMG362X1AStatus Status
        {
            [NimbusCompilerModified ]
            get
            {
                IMG362X1AStatus instance;
                
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    instance = (IMG362X1AStatus)((Driver)this);
                }
                
                return instance;
            }
        }
        
        // Same pattern as System: a cast of this, with no I/O and no error poll.
        [DriverPropertyAttribute( SuppressPollInstrumentErrors = true )]
        public IMG362X1ACalibration Calibration
        {
            [NimbusCompilerModified ]
            get
            {
                IMG362X1ACalibration instance;
                
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    instance = (IMG362X1ACalibration)((Driver)this);
                }
                
                return instance;
            }
        }
        
        // Same pattern: this driver, seen as IMG362X1AFrequency.
        [DriverPropertyAttribute( SuppressPollInstrumentErrors = true )]
        public IMG362X1AFrequency Frequency
        {
            [NimbusCompilerModified ]
            get
            {
                IMG362X1AFrequency instance;
                
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    instance = (IMG362X1AFrequency)((Driver)this);
                }
                
                return instance;
            }
        }
        
        // Same pattern: this driver, seen as IMG362X1AListSweep.
        [DriverPropertyAttribute( SuppressPollInstrumentErrors = true )]
        public IMG362X1AListSweep ListSweep
        {
            [NimbusCompilerModified ]
            get
            {
                IMG362X1AListSweep instance;
                
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    instance = (IMG362X1AListSweep)((Driver)this);
                }
                
                return instance;
            }
        }
        
        // Same pattern: this driver, seen as IMG362X1AModulation.
        [DriverPropertyAttribute( SuppressPollInstrumentErrors = true )]
        public IMG362X1AModulation Modulation
        {
            [NimbusCompilerModified ]
            get
            {
                IMG362X1AModulation instance;
                
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    instance = (IMG362X1AModulation)((Driver)this);
                }
                
                return instance;
            }
        }
        
        // Same pattern: this driver, seen as IMG362X1APower.
        [DriverPropertyAttribute( SuppressPollInstrumentErrors = true )]
        public IMG362X1APower Power
        {
            [NimbusCompilerModified ]
            get
            {
                IMG362X1APower instance;
                
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    instance = (IMG362X1APower)((Driver)this);
                }
                
                return instance;
            }
        }
        
        // Same pattern: this driver, seen as IMG362X1AReferenceOscillator.
        [DriverPropertyAttribute( SuppressPollInstrumentErrors = true )]
        public IMG362X1AReferenceOscillator ReferenceOscillator
        {
            [NimbusCompilerModified ]
            get
            {
                IMG362X1AReferenceOscillator instance;
                
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    instance = (IMG362X1AReferenceOscillator)((Driver)this);
                }
                
                return instance;
            }
        }
        
        // Same pattern: this driver, seen as IMG362X1ARF.
        [DriverPropertyAttribute( SuppressPollInstrumentErrors = true )]
        public IMG362X1ARF RF
        {
            [NimbusCompilerModified ]
            get
            {
                IMG362X1ARF instance;
                
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    instance = (IMG362X1ARF)((Driver)this);
                }
                
                return instance;
            }
        }
        
        // Same pattern: this driver, seen as IMG362X1ATrigger.
        [DriverPropertyAttribute( SuppressPollInstrumentErrors = true )]
        public IMG362X1ATrigger Trigger
        {
            [NimbusCompilerModified ]
            get
            {
                IMG362X1ATrigger instance;
                
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    instance = (IMG362X1ATrigger)((Driver)this);
                }
                
                return instance;
            }
        }
        
        // Explicit implementation of IMG362X1ASystem.IO. Preset and SelfTest read and write
        // IOTimeout through this path by first casting this to IMG362X1ASystem.
        [DriverPropertyAttribute( SuppressPollInstrumentErrors = true )]
        IMG362X1ASystemIO IMG362X1ASystem.IO
        {
            [NimbusCompilerModified ]
            get
            {
                IMG362X1ASystemIO instance;
                
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    instance = (IMG362X1ASystemIO)((Driver)this);
                }
                
                return instance;
            }
        }
        
        /// <summary>
        /// Get the error report from the instrument.
        /// </summary>
        /// <remarks>
        /// Returns all of the error descriptions.
        /// </remarks>
     
        [DriverPropertyAttribute]
        [Simulation(SimulationMode.ConstantValue, Default="")]
        String IMG362X1ASystem.ErrorLog
        {
            [NimbusCompilerModified ]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    String result;

                    // In simulation no query is sent and an empty string is returned, the same as
                    // the ConstantValue default on the Simulation attribute.
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        result = "";
                    }
                    else
                    {
                        // The query is flushed so it reaches the instrument before the read waits
                        // for its reply.
                        IO.FormattedIO.PrintfAndFlush(":SYST:LOG:ERR?\n");
                        // %[^\n] copies the reply up to the first newline into result. %*t then
                        // reads and discards whatever remains through the end of the message, so
                        // no leftover bytes are taken as the answer to the next query. Only the
                        // first line of a multi-line reply is kept.
                        IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    }

                    // Poll for device warnings and errors
                    PollInstrumentErrors();
            
                    // PollInstrumentErrors runs before the return, so if the poll raises an error,
                    // the value just read is not returned.
                    return result;
                }
            }
        }
        
        /// <summary>
        /// Get the MAC address of the LAN board.
        /// </summary>
     
        [DriverPropertyAttribute]
        [Simulation(SimulationMode.ConstantValue, Default="")]
        String IMG362X1ASystem.MacAddress
        {
            [NimbusCompilerModified ]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    String result;

                    if (Session.InitOptions.SimulationEnabled)
                    {
                        result = "";
                    }
                    else
                    {
                        // Same query-and-read pattern as ErrorLog: one line of reply is kept and
                        // the rest of the message is discarded.
                        IO.FormattedIO.PrintfAndFlush(":SYST:MAC?\n");
                        IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    }

                    // Poll for device warnings and errors
                    PollInstrumentErrors();
            
                    return result;
                }
            }
        }
        
        /// <summary>
        /// Get Information of Module.
        /// </summary>
        /// <seealso cref="IMG362X1ASystem.SerialNumber"/>
        /// <seealso cref="IMG362X1ASystem.ScpiVersion"/>
        /// <seealso cref="IMG362X1ASystem.TotalMemory"/>
        /// <seealso cref="IMG362X1ASystem.Temperature"/>
        /// <seealso cref="IMG362X1ASystem.MacAddress"/>
     
        [DriverPropertyAttribute]
        [Simulation(SimulationMode.ConstantValue, Default="")]
        String IMG362X1ASystem.ModuleInformation
        {
            [NimbusCompilerModified ]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    String result;

                    if (Session.InitOptions.SimulationEnabled)
                    {
                        result = "";
                    }
                    else
                    {
                        // Same single-line read as the other string queries; in simulation an
                        // empty string stands in for the reply.
                        IO.FormattedIO.PrintfAndFlush(":DIAG:MOD:INFO?\n");
                        IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    }

                    // Poll for device warnings and errors
                    PollInstrumentErrors();
            
                    return result;
                }
            }
        }
        
        /// <summary>
        /// Reset the settings on an instrument to a factory preset or documented response.  This may increase setup time for some instruments.
        /// </summary>
     
        [DriverMethodAttribute( SuppressPollInstrumentErrors = true )]
        [NimbusCompilerModified ]
        void IMG362X1ASystem.Preset()
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();

                // In simulation the method returns before touching the timeout or polling, so the
                // simulated driver sees no change at all.
                if (Session.InitOptions.SimulationEnabled)
                    return;
        
                // The current timeout is saved through the IO interface so it can be put back
                // after the preset.
                PrecisionTimeSpan oldIOTimeoutValue = ((IMG362X1ASystem)this).IO.IOTimeout;
                // Only timeouts under 10 seconds are raised. With 2 s, changeIOTimeout is true,
                // the preset runs at 10 s, and 2 s is restored afterwards. With 15 s the flag is
                // false and the timeout is never rewritten.
                Boolean changeIOTimeout = oldIOTimeoutValue.TotalSeconds < 10.0;
    
                // The finally block is reached whether or not the write throws. It polls for
                // errors first and then restores the saved timeout.
                try
                {
                    // change IO timeout if necessary
                    if (changeIOTimeout)
                    {
                        ((IMG362X1ASystem)this).IO.IOTimeout = PrecisionTimeSpan.FromSeconds(10.0);
                    }

                    // :SYST:PRES has no reply, so nothing is read here; the poll in finally is
                    // what reports whether the instrument accepted it.
                    IO.FormattedIO.PrintfAndFlush(":SYST:PRES\n");
                }
                finally
                {
                    // Poll for device warnings and errors
                    PollInstrumentErrors();
        
                    // restore old IO timeout if necessary
                    if (changeIOTimeout)
                    {
                        ((IMG362X1ASystem)this).IO.IOTimeout = oldIOTimeoutValue;
                    }
                }
            }
        }
        
        /// <summary>
        /// Perform an instrument reboot.
        /// </summary>
     
        [DriverMethodAttribute]
        [NimbusCompilerModified ]
        void IMG362X1ASystem.Reboot()
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();

                // In simulation the error poll still runs even though no command is sent, keeping
                // the same poll-after-call order as a real call.
                if (Session.InitOptions.SimulationEnabled)
                {
                    
                    // Poll for device warnings and errors
                    PollInstrumentErrors();
        
                    return;
                }
        
                // No reply is read after the reboot command; only the error poll follows it.
                IO.FormattedIO.PrintfAndFlush(":SYST:REB\n");
    
                // Poll for device warnings and errors
                PollInstrumentErrors();
            }
        }
        
        /// <summary>
        /// Get the SCPI version to which the device complies.
        /// </summary>
     
        [DriverPropertyAttribute]
        [Simulation(SimulationMode.ConstantValue, Default="")]
        String IMG362X1ASystem.ScpiVersion
        {
            [NimbusCompilerModified ]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    String result;

                    if (Session.InitOptions.SimulationEnabled)
                    {
                        result = "";
                    }
                    else
                    {
                        // Same single-line string query pattern as ErrorLog.
                        IO.FormattedIO.PrintfAndFlush(":SYST:VERS?\n");
                        IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    }

                    // Poll for device warnings and errors
                    PollInstrumentErrors();
            
                    return result;
                }
            }
        }
        
        /// <summary>
        /// Get instrument serial number.
        /// </summary>
     
        [DriverPropertyAttribute]
        [Simulation(SimulationMode.ConstantValue, Default="")]
        String IMG362X1ASystem.SerialNumber
        {
            [NimbusCompilerModified ]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    String result;

                    if (Session.InitOptions.SimulationEnabled)
                    {
                        result = "";
                    }
                    else
                    {
                        // Same single-line string query pattern; in simulation the serial number
                        // is an empty string.
                        IO.FormattedIO.PrintfAndFlush(":DIAG:SNUM?\n");
                        IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    }

                    // Poll for device warnings and errors
                    PollInstrumentErrors();
            
                    return result;
                }
            }
        }
        
        /// <summary>
        /// Power off instrument. It performs the same operation as pressing the Line key on the panel of the instrument.
        /// </summary>
     
        [DriverMethodAttribute( SuppressPollInstrumentErrors = true )]
        [NimbusCompilerModified ]
        void IMG362X1ASystem.Shutdown()
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();

                // Unlike Reboot, Shutdown never polls for errors, whether simulated or not, which
                // agrees with SuppressPollInstrumentErrors on its attribute.
                if (Session.InitOptions.SimulationEnabled)
                    return;
        
                // The command is written and flushed, and the method returns with no reply read
                // and no error check.
                IO.FormattedIO.PrintfAndFlush(":SYST:SHUT\n");
            }
        }
        
        /// <summary>
        /// Get instrument internal temperature.
        /// </summary>
     
        [DriverPropertyAttribute]
        [Simulation(SimulationMode.ConstantValue, Default="75")]
        Double IMG362X1ASystem.Temperature
        {
            [NimbusCompilerModified ]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    Double result;

                    if (Session.InitOptions.SimulationEnabled)
                    {
                        // Simulation returns 75, parsed from the same text as the Simulation
                        // attribute default.
                        result = Convert.ToDouble("75");
                    }
                    else
                    {
                        IO.FormattedIO.PrintfAndFlush(":SYST:TEMP?\n");
                        // %f parses the reply as a floating-point number into result, and %*t
                        // discards the rest of the message.
                        IO.FormattedIO.Scanf("%f%*t", out result);
                    }

                    // Poll for device warnings and errors
                    PollInstrumentErrors();
            
                    return result;
                }
            }
        }
        
        /// <summary>
        /// Get instrument memory size.
        /// </summary>
     
        [DriverPropertyAttribute]
        [Simulation(SimulationMode.ConstantValue, Default="5000000")]
        Int32 IMG362X1ASystem.TotalMemory
        {
            [NimbusCompilerModified ]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    Int32 result;

                    if (Session.InitOptions.SimulationEnabled)
                    {
                        // Simulation returns 5000000, parsed from the same text as the attribute
                        // default.
                        result = Convert.ToInt32("5000000");
                    }
                    else
                    {
                        IO.FormattedIO.PrintfAndFlush(":DIAG:MEM?\n");
                        // %d reads the reply as a whole number into the Int32 result; %*t discards
                        // what follows it.
                        IO.FormattedIO.Scanf("%d%*t", out result);
                    }

                    // Poll for device warnings and errors
                    PollInstrumentErrors();
            
                    return result;
                }
            }
        }
        
        /// <summary>
        /// Gets and sets the unit name.
        /// </summary>
     
        [DriverPropertyAttribute]
        [Simulation(SimulationMode.LastValue, Default="")]
        String IMG362X1ASystem.UnitName
        {
            [NimbusCompilerModified ]
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    String result;

                    if (Session.InitOptions.SimulationEnabled)
                    {
                        // In simulation the getter returns the last value the setter stored with
                        // UpdateCacheValue. Before any set, GetCacheValue reports no value and an
                        // empty string is returned, matching the LastValue default.
                        Object cachedValue;
                        if(this.GetCacheValue(out cachedValue))
                            result = (String)cachedValue;
                        else
                            result = "";
                    }
                    else
                    {
                        IO.FormattedIO.PrintfAndFlush(":SYST:UNIT:NAM?\n");
                        // Real reads always query the instrument; the cache is used only in
                        // simulation.
                        IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    }

                    // Poll for device warnings and errors
                    PollInstrumentErrors();
            
                    return result;
                }
            }
            
            [NimbusCompilerModified ]
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
        
                    // Null is rejected before either the simulation or the I/O path, so null is
                    // never cached and never sent.
                    if (value == null)
                    {
                        throw new ArgumentNullException("value");
                    }

                    if (Session.InitOptions.SimulationEnabled)
                    {
                        // In simulation the value is only cached, so the getter can return it; the
                        // error poll still runs.
                        UpdateCacheValue(value);
                        // Poll for device warnings and errors
                        PollInstrumentErrors();
        
                        return;
                    }
        
                    // The name is sent as a quoted SCPI string, with each embedded double quote
                    // doubled. For the name Lab "A", the text sent is :SYST:UNIT:NAM "Lab ""A""",
                    // so the instrument sees one string argument and not one that ends early.
                    IO.FormattedIO.PrintfAndFlush(":SYST:UNIT:NAM \"%s\"\n", value.Replace("\"", "\"\""));
    
                    // Poll for device warnings and errors
                    PollInstrumentErrors();
                }
                
            }
        }
        
        /// <summary>
        /// Perform a self test.
        /// </summary>
     
        [DriverMethod]        
        [NimbusCompilerModified ]
        String IMG362X1ASystem.SelfTest()
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();

                String result;

                // Simulation returns string.Empty without touching the timeout; the error poll
                // below still runs.
                if (Session.InitOptions.SimulationEnabled)
                {
                    result = string.Empty;
                }
                else
                {
                    // Same timeout rule as Preset: with a 5 s timeout the self test runs at 10 s
                    // and 5 s is restored; at 10 s or more nothing changes.
                    PrecisionTimeSpan oldIOTimeoutValue = ((IMG362X1ASystem)this).IO.IOTimeout;
                    Boolean changeIOTimeout = oldIOTimeoutValue.TotalSeconds < 10.0;
    
                    // Unlike Preset, this finally block only restores the timeout. The error poll
                    // comes after the try block, so it runs only when the query and read both
                    // succeed.
                    try
                    {
                        // change IO timeout if necessary
                        if (changeIOTimeout)
                        {
                            ((IMG362X1ASystem)this).IO.IOTimeout = PrecisionTimeSpan.FromSeconds(10.0);
                        }

                        IO.FormattedIO.PrintfAndFlush(":TEST:SELF?\n");
            
                        // The read also runs under the raised timeout, so the wait for the
                        // self-test result, not just the write, gets the longer limit.
                        IO.FormattedIO.Scanf("%[^\n]%*t", out result);
                    }
                    finally
                    {
                        // restore old IO timeout if necessary
                        if (changeIOTimeout)
                        {
                            ((IMG362X1ASystem)this).IO.IOTimeout = oldIOTimeoutValue;
                        }
                    }
                }
            
                // Poll for device warnings and errors
                PollInstrumentErrors();
            
                // The result is the instrument's reply line as text; it is not parsed or checked
                // for pass or fail here.
                return result;
            }        
        }
        
        [DriverPropertyAttribute( SuppressPollInstrumentErrors = true )]
        IMG362X1ASystemCommunication IMG362X1ASystem.Communication
        {
            [NimbusCompilerModified ]
            get
            {
                IMG362X1ASystemCommunication instance;
                
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // Same pattern as the public accessors: the driver cast to a System
                    // sub-interface, with no I/O.
                    instance = (IMG362X1ASystemCommunication)((Driver)this);
                }
                
                return instance;
            }
        }
        
        [DriverPropertyAttribute( SuppressPollInstrumentErrors = true )]
        IMG362X1ASystemFirmware IMG362X1ASystem.Firmware
        {
            [NimbusCompilerModified ]
            get
            {
                IMG362X1ASystemFirmware instance;
                
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // Same pattern: this driver, seen as IMG362X1ASystemFirmware.
                    instance = (IMG362X1ASystemFirmware)((Driver)this);
                }
                
                return instance;
            }
        }
        
        [DriverPropertyAttribute( SuppressPollInstrumentErrors = true )]
        IMG362X1ASystemInstrument IMG362X1ASystem.Instrument
        {
            [NimbusCompilerModified ]
            get
            {
                IMG362X1ASystemInstrument instance;
                
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // Same pattern: this driver, seen as IMG362X1ASystemInstrument.
                    instance = (IMG362X1ASystemInstrument)((Driver)this);
                }
                
                return instance;
            }
        }
        
        [DriverPropertyAttribute( SuppressPollInstrumentErrors = true )]
        IMG362X1ASystemGps IMG362X1ASystem.Gps
        {
            [NimbusCompilerModified ]
            get
            {
                IMG362X1ASystemGps instance;
                
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // Same pattern: this driver, seen as IMG362X1ASystemGps.
                    instance = (IMG362X1ASystemGps)((Driver)this);
                }
                
                return instance;
            }
        }
        
        [DriverPropertyAttribute( SuppressPollInstrumentErrors = true )]
        IMG362X1ASystemMemory IMG362X1ASystem.Memory
        {
            [NimbusCompilerModified ]
            get
            {
                IMG362X1ASystemMemory instance;
                
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // Same pattern: this driver, seen as IMG362X1ASystemMemory.
                    instance = (IMG362X1ASystemMemory)((Driver)this);
                }
                
                return instance;
            }
        }
        
        [DriverPropertyAttribute( SuppressPollInstrumentErrors = true )]
        IMG362X1ASystemOptions IMG362X1ASystem.Options
        {
            [NimbusCompilerModified ]
            get
            {
                IMG362X1ASystemOptions instance;
                
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // Same pattern: this driver, seen as IMG362X1ASystemOptions.
                    instance = (IMG362X1ASystemOptions)((Driver)this);
                }
                
                return instance;
            }
        }
        
        [DriverPropertyAttribute( SuppressPollInstrumentErrors = true )]
        IMG362X1ASystemReset IMG362X1ASystem.Reset
        {
            [NimbusCompilerModified ]
            get
            {
                IMG362X1ASystemReset instance;
                
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // Same pattern: this driver, seen as IMG362X1ASystemReset.
                    instance = (IMG362X1ASystemReset)((Driver)this);
                }
                
                return instance;
            }
        }
        
        [DriverPropertyAttribute( SuppressPollInstrumentErrors = true )]
        IMG362X1ASystemTime IMG362X1ASystem.Time
        {
            [NimbusCompilerModified ]
            get
            {
                IMG362X1ASystemTime instance;
                
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // Same pattern: this driver, seen as IMG362X1ASystemTime.
                    instance = (IMG362X1ASystemTime)((Driver)this);
                }
                
                return instance;
            }
        }
        
        [DriverPropertyAttribute( SuppressPollInstrumentErrors = true )]
        IMG362X1AStatusOperation IMG362X1AStatus.Operation
        {
            [NimbusCompilerModified ]
            get
            {
                IMG362X1AStatusOperation instance;
                
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // Status sub-interfaces are also just casts of this driver, so they share its
                    // lock and session.
                    instance = (IMG362X1AStatusOperation)((Driver)this);
                }
                
                return instance;
            }
        }
        
        [DriverPropertyAttribute( SuppressPollInstrumentErrors = true )]
        IMG362X1AStatusQuestionable IMG362X1AStatus.Questionable
        {
            [NimbusCompilerModified ]
            get
            {
                IMG362X1AStatusQuestionable instance;
                
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // Same pattern: this driver, seen as IMG362X1AStatusQuestionable.
                    instance = (IMG362X1AStatusQuestionable)((Driver)this);
                }
                
                return instance;
            }
        }
        
        [DriverPropertyAttribute( SuppressPollInstrumentErrors = true )]
        IMG362X1AStatusStandardEvent IMG362X1AStatus.StandardEvent
        {
            [NimbusCompilerModified ]
            get
            {
                IMG362X1AStatusStandardEvent instance;
                
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // Same pattern: this driver, seen as IMG362X1AStatusStandardEvent.
                    instance = (IMG362X1AStatusStandardEvent)((Driver)this);
                }
                
                return instance;
            }
        }
        
        [DriverPropertyAttribute( SuppressPollInstrumentErrors = true )]
        IMG362X1AStatusStatusByte IMG362X1AStatus.StatusByte
        {
            [NimbusCompilerModified ]
            get
            {
                IMG362X1AStatusStatusByte instance;
                
                using (this.AcquireLock())
                {
                    this.CheckDisposed();

                    // Same pattern: this driver, seen as IMG362X1AStatusStatusByte.
                    instance = (IMG362X1AStatusStatusByte)((Driver)this);
                }
                
                return instance;
            }
        }
        
        /// <summary>
        /// Clear Error Queue, Status Byte Register, Event Register, Questionable Event Register, and Operation Event Register.
        /// </summary>
     
        [DriverMethodAttribute]
        [NimbusCompilerModified ]
        void IMG362X1AStatus.Clear()
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();

                // Like the other Status methods, simulation skips the command but still runs the
                // error poll.
                if (Session.InitOptions.SimulationEnabled)
                {
                    
                    // Poll for device warnings and errors
                    PollInstrumentErrors();
        
                    return;
                }
        
                // *CLS is the IEEE 488.2 clear-status command; it has no reply, so only the error
                // poll follows.
                IO.FormattedIO.PrintfAndFlush("*CLS\n");
    
                // Poll for device warnings and errors
                PollInstrumentErrors();
            }
        }
        
        /// <summary>
        /// Clear Questionable Event Register, Operation Event Register, Questionable Event Enable Register, Operation Event Enable Register, Power ON Status Clear, Service Request Enable Register, and Standard Event Enable Register.
        /// </summary>
     
        [DriverMethodAttribute]
        [NimbusCompilerModified ]
        void IMG362X1AStatus.Preset()
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();

                if (Session.InitOptions.SimulationEnabled)
                {
                    
                    // Poll for device warnings and errors
                    PollInstrumentErrors();
        
                    return;
                }
        
                // :STAT:PRES is sent with no reply. It is separate from System Preset, which sends
                // :SYST:PRES and raises the timeout.
                IO.FormattedIO.PrintfAndFlush(":STAT:PRES\n");
    
                // Poll for device warnings and errors
                PollInstrumentErrors();
            }
        }
        
        /// <summary>
        /// Set the OPC bit in the Standard Event Status Register when the current operation has finished.
        /// </summary>
     
        [DriverMethodAttribute]
        [NimbusCompilerModified ]
        void IMG362X1AStatus.SetOperationComplete()
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();

                if (Session.InitOptions.SimulationEnabled)
                {
                    
                    // Poll for device warnings and errors
                    PollInstrumentErrors();
        
                    return;
                }
        
                // *OPC only asks the instrument to set the OPC bit when pending operations finish;
                // this method returns right after the write and does not wait, unlike
                // WaitForOperationComplete.
                IO.FormattedIO.PrintfAndFlush("*OPC\n");
    
                // Poll for device warnings and errors
                PollInstrumentErrors();
            }
        }
        
        /// <summary>
        /// Wait until the current set of pending commands has completed.
        /// </summary>
     
        [DriverMethodAttribute]
        [NimbusCompilerModified ]
        void IMG362X1AStatus.WaitForOperationComplete()
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();

                if (Session.InitOptions.SimulationEnabled)
                {
                    
                    // Poll for device warnings and errors
                    PollInstrumentErrors();
        
                    return;
                }
        
                // *OPC? is answered only after pending operations complete, so the read below
                // blocks until then, limited by the current I/O timeout.
                IO.FormattedIO.PrintfAndFlush("*OPC?\n");
    
                // The reply is read as a whole line and parsed as a 64-bit integer.
                Int64 result = IO.FormattedIO.ReadLineInt64();
        
                // The only reply accepted is 1. Any other number, such as 0, throws the
                // UnexpectedResponse error with that number in its message, and the error poll
                // below is then skipped.
                if (result != 1)
                {
                    throw ErrorService.UnexpectedResponse("*OPC? returned an unexpected result: " + result);
                }
        
                // Poll for device warnings and errors
                PollInstrumentErrors();
            }
        }
        
        /// <summary>
        /// Wait until execution of subsequent commands has to be continued.
        /// </summary>
     
        [DriverMethodAttribute]
        [NimbusCompilerModified ]
        void IMG362X1AStatus.WaitToContinue()
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();

                if (Session.InitOptions.SimulationEnabled)
                {
                    
                    // Poll for device warnings and errors
                    PollInstrumentErrors();
        
                    return;
                }
        
                // *WAI makes the instrument hold later commands until pending ones finish. The
                // driver itself does not wait and returns after the write and the error poll.
                IO.FormattedIO.PrintfAndFlush("*WAI\n");
    
                // Poll for device warnings and errors
                PollInstrumentErrors();
            }
        }
    }
}
