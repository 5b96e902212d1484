/*
 * Maps the IVI class interfaces for FM, frequency step, frequency sweep, digital modulation base
 * and IQ onto the driver's own instrument interfaces, reached by casting this to
 * IMG362X1AModulationFM, IMG362X1AFrequencySweep and IMG362X1ATrigger. Every member takes the
 * driver lock and checks disposal first. Supported members then read or write through those
 * interfaces and, apart from the Impairment getter, call PollInstrumentErrors afterwards, while
 * the digital modulation base and IQ members end by throwing OperationNotSupported. FM deviation
 * goes to internal deviation or external sensitivity depending on the current FM source. Step and
 * sweep start and stop share the same sweep values, so writing one group changes what the other
 * reads. The composite Configure methods call the class setters in a fixed order, so when a later
 * setter fails, the earlier values have already been written.
 */
namespace Rendalor.MG362X1A
{
    using ZennoVex.Nimbus;
    using Ivi.Driver;
    using Ivi.RFSigGen;

    public sealed partial class MG362X1A : ZennoVex.Nimbus.Driver, Ivi.RFSigGen.IIviRFSigGen, Ivi.RFSigGen.IIviRFSigGenDigitalModulationBase, Ivi.RFSigGen.IIviRFSigGenFM, Ivi.RFSigGen.IIviRFSigGenFrequencyStep, Ivi.RFSigGen.IIviRFSigGenFrequencySweep, Ivi.RFSigGen.IIviRFSigGenIQ, Ivi.RFSigGen.IIviRFSigGenIQImpairment
    {
        /// <summary>
        /// Every DigitalModulationBase member from here to ConfigureClockSource only validates its
        /// arguments and then throws OperationNotSupported. The instrument is never contacted, and
        /// get and set behave alike.
        /// </summary>
        [global::ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.Manual, new string[] {})]
        [global::ZennoVex.Nimbus.DriverProperty]
        string Ivi.RFSigGen.IIviRFSigGenDigitalModulationBase.SelectedStandard
        {
            get
            {
                // The lock and disposal check come before the throw, so on a disposed driver the
                // caller gets the CheckDisposed error rather than OperationNotSupported.
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviRFSigGenDigitalModulationBase", "SelectedStandard");
                }
            }
            set
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    // The null check runs before the unsupported-operation throw, so a null value
                    // reports ArgumentNullException instead of OperationNotSupported.
                    if (value == null) {throw new global::System.ArgumentNullException("value");}
                    
                    throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviRFSigGenDigitalModulationBase", "SelectedStandard");
                }
            }
        }
        
        /// <summary>
        /// Enum-typed members have no argument check, so every call that passes the disposal check
        /// ends in OperationNotSupported.
        /// </summary>
        [global::ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.Manual, new string[] {})]
        [global::ZennoVex.Nimbus.DriverProperty]
        Ivi.RFSigGen.DigitalModulationBaseDataSource Ivi.RFSigGen.IIviRFSigGenDigitalModulationBase.DataSource
        {
            get
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviRFSigGenDigitalModulationBase", "DataSource");
                }
            }
            set
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviRFSigGenDigitalModulationBase", "DataSource");
                }
            }
        }
        
        [global::ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.Manual, new string[] {})]
        [global::ZennoVex.Nimbus.DriverProperty]
        Ivi.RFSigGen.DigitalModulationBasePrbsType Ivi.RFSigGen.IIviRFSigGenDigitalModulationBase.PrbsType
        {
            get
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviRFSigGenDigitalModulationBase", "PrbsType");
                }
            }
            set
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviRFSigGenDigitalModulationBase", "PrbsType");
                }
            }
        }
        
        [global::ZennoVex.Nimbus.DriverMethod]
        void Ivi.RFSigGen.IIviRFSigGenDigitalModulationBase.CreateBitSequence(string name, int bitCount, byte[] sequence, bool moreDataPending)
        {
            using (AcquireLock())
            {
                this.CheckDisposed();
                // The null checks run in a fixed order, sequence before name, so when both are
                // null the exception names sequence.
                if (sequence == null) {throw new global::System.ArgumentNullException("sequence");}
                if (name == null) {throw new global::System.ArgumentNullException("name");}
                            
                throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviRFSigGenDigitalModulationBase", "CreateBitSequence");
            }
        }
        
        /// <summary>
        /// With no arguments to check, this throws OperationNotSupported straight after the
        /// disposal check.
        /// </summary>
        [global::ZennoVex.Nimbus.DriverMethod]
        void Ivi.RFSigGen.IIviRFSigGenDigitalModulationBase.ClearAllBitSequences()
        {
            using (AcquireLock())
            {
                this.CheckDisposed();
                throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviRFSigGenDigitalModulationBase", "ClearAllBitSequences");
            }
        }
        
        [global::ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.Manual, new string[] {})]
        [global::ZennoVex.Nimbus.DriverProperty]
        string Ivi.RFSigGen.IIviRFSigGenDigitalModulationBase.SelectedBitSequence
        {
            get
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviRFSigGenDigitalModulationBase", "SelectedBitSequence");
                }
            }
            set
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    if (value == null) {throw new global::System.ArgumentNullException("value");}
                    
                    throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviRFSigGenDigitalModulationBase", "SelectedBitSequence");
                }
            }
        }
        
        [global::ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.Manual, new string[] {})]
        [global::ZennoVex.Nimbus.DriverProperty]
        string Ivi.RFSigGen.IIviRFSigGenDigitalModulationBase.ClockSource
        {
            get
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviRFSigGenDigitalModulationBase", "ClockSource");
                }
            }
            set
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    if (value == null) {throw new global::System.ArgumentNullException("value");}
                    
                    throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviRFSigGenDigitalModulationBase", "ClockSource");
                }
            }
        }
        
        [global::ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.Manual, new string[] {})]
        [global::ZennoVex.Nimbus.DriverProperty]
        Ivi.RFSigGen.DigitalModulationBaseExternalClockType Ivi.RFSigGen.IIviRFSigGenDigitalModulationBase.ExternalClockType
        {
            get
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviRFSigGenDigitalModulationBase", "ExternalClockType");
                }
            }
            set
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviRFSigGenDigitalModulationBase", "ExternalClockType");
                }
            }
        }
        
        [global::ZennoVex.Nimbus.DriverMethod]
        void Ivi.RFSigGen.IIviRFSigGenDigitalModulationBase.ConfigureClockSource(string source, Ivi.RFSigGen.DigitalModulationBaseExternalClockType type)
        {
            using (AcquireLock())
            {
                this.CheckDisposed();
                // A null source is rejected before the unsupported-operation error, and the clock
                // type is not checked at all.
                if (source == null) {throw new global::System.ArgumentNullException("source");}
                            
                throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviRFSigGenDigitalModulationBase", "ConfigureClockSource");
            }
        }
        
        /// <summary>
        /// The FM source is exposed as a string, while the instrument interface uses the
        /// ModulationSource enum, so both accessors translate between the two.
        /// </summary>
        [global::ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.Manual, new string[] {})]
        [global::ZennoVex.Nimbus.DriverProperty]
        string Ivi.RFSigGen.IIviRFSigGenFM.Source
        {
            get
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    // Reads the FM source from the instrument interface and maps its two known
                    // members to the class strings Internal and External. Any other enum value is
                    // treated as a bad instrument reply.
                    ModulationSource modulationSource = ((Rendalor.MG362X1A.IMG362X1AModulationFM)this).Source;

                    switch (modulationSource)
                    {
                        case ModulationSource.Internal:
                        {
                            string output = "Internal";
                            // The error poll runs only after a successful mapping. The default
                            // branch throws without polling.
                            PollInstrumentErrors();
                            return output;
                        }
                        case ModulationSource.External:
                        {
                            string output = "External";
                            PollInstrumentErrors();
                            return output;
                        }
                        default:
                        {
                            // The message includes the enum value that was read, so an unmapped
                            // member shows up in the error text.
                            throw ZennoVex.Nimbus.ErrorService.UnexpectedResponse(global::System.String.Format("Unexpected FM source: {0}", modulationSource));
                        }
                    }

                }
            }
            set
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    if (value == null) {throw new global::System.ArgumentNullException("value");}
                                
                    // Matching uses the lowercased value, so "INTERNAL", "internal" and "Internal"
                    // all select the internal source. The getter returns only the capitalized
                    // forms.
                    switch (value.ToLower())
                    {
                        case "internal":
                        {
                            ((Rendalor.MG362X1A.IMG362X1AModulationFM)this).Source = ModulationSource.Internal;
                            PollInstrumentErrors();
                            return;
                        }
                        case "external":
                        {
                            ((Rendalor.MG362X1A.IMG362X1AModulationFM)this).Source = ModulationSource.External;
                            PollInstrumentErrors();
                            return;
                        }
                        default:
                        {
                            // Any other string, including an empty one, is refused before anything
                            // is written to the instrument.
                            throw ZennoVex.Nimbus.ErrorService.ValueNotSupported("Source", value);
                        }
                    }
                                            
                }
            }
        }
        
        [global::ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.Manual, new string[] {})]
        [global::ZennoVex.Nimbus.DriverProperty]
        double Ivi.RFSigGen.IIviRFSigGenFM.Deviation
        {
            get
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    // The class Deviation has one meaning per source. With Internal it is the
                    // internal deviation, and with any other source it is the external
                    // sensitivity, so the number returned depends on the source set at the moment
                    // of the call.
                    if (((Rendalor.MG362X1A.IMG362X1AModulationFM)this).Source == ModulationSource.Internal)
                    {
                        double output = ((Rendalor.MG362X1A.IMG362X1AModulationFM)this).InternalDeviation;
                        PollInstrumentErrors();
                        return output;
                    }
                    else
                    {
                        double output = ((Rendalor.MG362X1A.IMG362X1AModulationFM)this).ExternalSensitivity;
                        PollInstrumentErrors();
                        return output;
                    }                                        
                }
            }
            set
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    // The source is read first to pick which instrument value receives the write.
                    // Changing Source afterwards leaves the written number attached to the setting
                    // of the previous source.
                    if (((Rendalor.MG362X1A.IMG362X1AModulationFM)this).Source == ModulationSource.Internal)
                    {
                        ((Rendalor.MG362X1A.IMG362X1AModulationFM)this).InternalDeviation = value;
                        PollInstrumentErrors();
                    }
                    else
                    {
                        ((Rendalor.MG362X1A.IMG362X1AModulationFM)this).ExternalSensitivity = value;
                        PollInstrumentErrors();
                    }
                }
            }
        }
        
        [global::ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.Manual, new string[] {})]
        [global::ZennoVex.Nimbus.DriverProperty]
        double Ivi.RFSigGen.IIviRFSigGenFM.NominalVoltage
        {
            get
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    {
                        // Nominal voltage is a constant 1 with no instrument query. The error poll
                        // still runs.
                        double output = 1;
                        PollInstrumentErrors();
                        return output;
                    }
                }
            }
        }
        
        [global::ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.Manual, new string[] {})]
        [global::ZennoVex.Nimbus.DriverProperty]
        bool Ivi.RFSigGen.IIviRFSigGenFM.Enabled
        {
            get
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    // FM enable state passes straight through to the instrument FM interface with
                    // no mapping.
                    bool enabled = ((Rendalor.MG362X1A.IMG362X1AModulationFM)this).Enabled;
                    PollInstrumentErrors();
                    return enabled;
                }
            }
            set
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    ((Rendalor.MG362X1A.IMG362X1AModulationFM)this).Enabled = value;
                    PollInstrumentErrors();
                }
            }
        }
        
        [global::ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.Manual, new string[] {})]
        [global::ZennoVex.Nimbus.DriverProperty]
        Ivi.RFSigGen.ExternalCoupling Ivi.RFSigGen.IIviRFSigGenFM.ExternalCoupling
        {
            get
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    {
                        // Coupling is always reported as DC without asking the instrument,
                        // matching the setter, which accepts DC alone.
                        global::Ivi.RFSigGen.ExternalCoupling output = Ivi.RFSigGen.ExternalCoupling.DC;
                        PollInstrumentErrors();
                        return output;
                    }
                }
            }
            set
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    // Any coupling other than DC throws ValueNotSupported. DC is accepted, but no
                    // command is sent for it.
                    if (value != global::Ivi.RFSigGen.ExternalCoupling.DC)
                    {
                        throw ZennoVex.Nimbus.ErrorService.ValueNotSupported("ExternalCoupling", value.ToString());
                    }
                    
                    PollInstrumentErrors();
                }
            }
        }
        
        [global::ZennoVex.Nimbus.DriverMethod]
        void Ivi.RFSigGen.IIviRFSigGenFM.Configure(string source, double deviation)
        {
            using (AcquireLock())
            {
                this.CheckDisposed();
                // Source must be written before Deviation, because the Deviation setter reads the
                // FM source to choose between internal deviation and external sensitivity.
                // Reversing the order would route the deviation by the old source. An unsupported
                // source string throws before any deviation is written.
                if (source == null) {throw new global::System.ArgumentNullException("source");}
                            
                ((Ivi.RFSigGen.IIviRFSigGenFM)this).Source = source;
                ((Ivi.RFSigGen.IIviRFSigGenFM)this).Deviation = deviation;
                PollInstrumentErrors();
            }
        }
        
        /// <summary>
        /// Step Start, Stop, Size and Dwell use the same IMG362X1AFrequencySweep values as the
        /// sweep group further down. Setting a step start of 1e9 therefore also makes the sweep
        /// Start read back 1e9.
        /// </summary>
        [global::ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.Manual, new string[] {})]
        [global::ZennoVex.Nimbus.DriverProperty]
        double Ivi.RFSigGen.IIviRFSigGenFrequencyStep.Start
        {
            get
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    double output = ((Rendalor.MG362X1A.IMG362X1AFrequencySweep)this).Start;
                    PollInstrumentErrors();
                    return output;
                }
            }
            set
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    ((Rendalor.MG362X1A.IMG362X1AFrequencySweep)this).Start = value;
                    PollInstrumentErrors();
                }
            }
        }
        
        [global::ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.Manual, new string[] {})]
        [global::ZennoVex.Nimbus.DriverProperty]
        double Ivi.RFSigGen.IIviRFSigGenFrequencyStep.Stop
        {
            get
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    double output = ((Rendalor.MG362X1A.IMG362X1AFrequencySweep)this).Stop;
                    PollInstrumentErrors();
                    return output;
                }
            }
            set
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    ((Rendalor.MG362X1A.IMG362X1AFrequencySweep)this).Stop = value;
                    PollInstrumentErrors();
                }
            }
        }
        
        [global::ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.Manual, new string[] {})]
        [global::ZennoVex.Nimbus.DriverProperty]
        Ivi.RFSigGen.FrequencyStepScaling Ivi.RFSigGen.IIviRFSigGenFrequencyStep.Scaling
        {
            get
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    // Only Linear and Logarithmic spacing have a class scaling counterpart. Any
                    // other spacing value from the instrument interface throws UnexpectedResponse.
                    SweepSpacing sweepSpacing = ((Rendalor.MG362X1A.IMG362X1AFrequencySweep)this).Spacing;
                    switch (sweepSpacing)
                    {
                        case SweepSpacing.Linear:
                        {
                            global::Ivi.RFSigGen.FrequencyStepScaling output = FrequencyStepScaling.Linear;
                            PollInstrumentErrors();
                            return output;
                        }
                        case SweepSpacing.Logarithmic:
                        {
                            global::Ivi.RFSigGen.FrequencyStepScaling output = FrequencyStepScaling.Logarithmic;
                            PollInstrumentErrors();
                            return output;
                        }
                        default:
                        {
                            throw ZennoVex.Nimbus.ErrorService.UnexpectedResponse(global::System.String.Format("Unexpected frequency sweep spacing: {0}", sweepSpacing));
                        }
                    }

                }
            }
            set
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    // Enum values other than Linear and Logarithmic, such as a cast integer, fall
                    // to the default branch and are refused before any write.
                    switch (value)
                    {
                        case FrequencyStepScaling.Linear:
                        {
                            ((Rendalor.MG362X1A.IMG362X1AFrequencySweep)this).Spacing = SweepSpacing.Linear;
                            PollInstrumentErrors();
                            break;
                        }
                        case FrequencyStepScaling.Logarithmic:
                        {
                            ((Rendalor.MG362X1A.IMG362X1AFrequencySweep)this).Spacing = SweepSpacing.Logarithmic;
                            PollInstrumentErrors();
                            break;
                        }
                        default:
                        {
                            throw ZennoVex.Nimbus.ErrorService.ValueNotSupported("Scaling", value.ToString());
                        }
                    }
                }
            }
        }
        
        [global::ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.Manual, new string[] {})]
        [global::ZennoVex.Nimbus.DriverProperty]
        double Ivi.RFSigGen.IIviRFSigGenFrequencyStep.Size
        {
            get
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    // The class step size maps to the instrument sweep Step value one to one, with
                    // no conversion.
                    double output = ((Rendalor.MG362X1A.IMG362X1AFrequencySweep)this).Step;
                    PollInstrumentErrors();
                    return output;
                }
            }
            set
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    ((Rendalor.MG362X1A.IMG362X1AFrequencySweep)this).Step = value;
                    PollInstrumentErrors();
                }
            }
        }
        
        [global::ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.Manual, new string[] {})]
        [global::ZennoVex.Nimbus.DriverProperty]
        bool Ivi.RFSigGen.IIviRFSigGenFrequencyStep.SingleStepEnabled
        {
            get
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    // Single-step mode is represented purely by the trigger type being Manual. A
                    // false reading means any non-manual type, not necessarily Auto.
                    bool enabled = ((Rendalor.MG362X1A.IMG362X1ATrigger)this).Type == TriggerType.Manual;
                    PollInstrumentErrors();
                    return enabled;
                }
            }
            set
            {
                using (AcquireLock())
                {
                    // True selects the Manual trigger type, and false always selects Auto. Turning
                    // single step off therefore replaces any earlier non-manual type with Auto,
                    // even if it was neither.
                    this.CheckDisposed();
                    
                    ((Rendalor.MG362X1A.IMG362X1ATrigger)this).Type = value ? TriggerType.Manual : TriggerType.Auto;
                    PollInstrumentErrors();
                }
            }
        }
        
        [global::ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.Manual, new string[] {})]
        [global::ZennoVex.Nimbus.DriverProperty]
        Ivi.Driver.PrecisionTimeSpan Ivi.RFSigGen.IIviRFSigGenFrequencyStep.Dwell
        {
            get
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    // The instrument interface holds dwell as a number of seconds, which is
                    // wrapped in a PrecisionTimeSpan here, so a stored 0.005 comes back as 5 ms.
                    Ivi.Driver.PrecisionTimeSpan output = Ivi.Driver.PrecisionTimeSpan.FromSeconds(((Rendalor.MG362X1A.IMG362X1AFrequencySweep)this).Dwell);
                    PollInstrumentErrors();
                    return output;
                }
            }
            set
            {
                using (AcquireLock())
                {
                    // TotalSeconds turns the span back into seconds before the write, so a 2 ms
                    // dwell is stored as 0.002.
                    this.CheckDisposed();
                    
                    ((Rendalor.MG362X1A.IMG362X1AFrequencySweep)this).Dwell = value.TotalSeconds;
                    PollInstrumentErrors();
                }
            }
        }
        
        [global::ZennoVex.Nimbus.DriverMethod]
        void Ivi.RFSigGen.IIviRFSigGenFrequencyStep.ConfigureStartStop(double start, double stop, Ivi.RFSigGen.FrequencyStepScaling scaling, double stepSize)
        {
            using (AcquireLock())
            {
                // Start, stop, scaling and size are then written in that order through the class
                // step setters. If scaling is refused, start and stop have already been changed on
                // the instrument.
                this.CheckDisposed();
                ((Ivi.RFSigGen.IIviRFSigGenFrequencyStep)this).Start = start;
                ((Ivi.RFSigGen.IIviRFSigGenFrequencyStep)this).Stop = stop;
                ((Ivi.RFSigGen.IIviRFSigGenFrequencyStep)this).Scaling = scaling;
                ((Ivi.RFSigGen.IIviRFSigGenFrequencyStep)this).Size = stepSize;
                // This final poll comes after each setter has already polled on its own.
                PollInstrumentErrors();
            }
        }
        
        [global::ZennoVex.Nimbus.DriverMethod]
        void Ivi.RFSigGen.IIviRFSigGenFrequencyStep.ConfigureDwell(bool singleStepEnabled, Ivi.Driver.PrecisionTimeSpan dwell)
        {
            using (AcquireLock())
            {
                // Single step is set before dwell, so if the dwell write fails the trigger type
                // has already been changed.
                this.CheckDisposed();
                ((Ivi.RFSigGen.IIviRFSigGenFrequencyStep)this).SingleStepEnabled = singleStepEnabled;
                ((Ivi.RFSigGen.IIviRFSigGenFrequencyStep)this).Dwell = dwell;
                PollInstrumentErrors();
            }
        }
        
        [global::ZennoVex.Nimbus.DriverMethod]
        void Ivi.RFSigGen.IIviRFSigGenFrequencyStep.Reset()
        {
            using (AcquireLock())
            {
                this.CheckDisposed();
                
                // In simulation no command is sent, and only the error poll runs.
                if (Session.InitOptions.SimulationEnabled)
                {
                    PollInstrumentErrors();
                    return;
                }
                
                // The command depends on continuous initiation. With it on, only ABOR is sent.
                // With it off, ABOR;INIT is sent, so an initiate follows the abort.
                if (((Rendalor.MG362X1A.IMG362X1ATrigger)this).InitiateContinuousEnabled)
                {
                    // PrintfAndFlush sends the command at once instead of leaving it in the
                    // formatted I/O write buffer.
                    IO.FormattedIO.PrintfAndFlush("ABOR\n");
                    PollInstrumentErrors();
                }
                else
                {
                    // The abort and the initiate are joined by a semicolon and go out as a single
                    // line.
                    IO.FormattedIO.PrintfAndFlush("ABOR;INIT\n");
                    PollInstrumentErrors();
                }
            }
        }
        
        /// <summary>
        /// Sweep Start and Stop share their stored values with the step Start and Stop above, so
        /// changing either group changes both.
        /// </summary>
        [global::ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.Manual, new string[] {})]
        [global::ZennoVex.Nimbus.DriverProperty]
        double Ivi.RFSigGen.IIviRFSigGenFrequencySweep.Start
        {
            get
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    double output = ((Rendalor.MG362X1A.IMG362X1AFrequencySweep)this).Start;
                    PollInstrumentErrors();
                    return output;
                }
            }
            set
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    ((Rendalor.MG362X1A.IMG362X1AFrequencySweep)this).Start = value;
                    PollInstrumentErrors();
                }
            }
        }
        
        [global::ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.Manual, new string[] {})]
        [global::ZennoVex.Nimbus.DriverProperty]
        double Ivi.RFSigGen.IIviRFSigGenFrequencySweep.Stop
        {
            get
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    double output = ((Rendalor.MG362X1A.IMG362X1AFrequencySweep)this).Stop;
                    PollInstrumentErrors();
                    return output;
                }
            }
            set
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    ((Rendalor.MG362X1A.IMG362X1AFrequencySweep)this).Stop = value;
                    PollInstrumentErrors();
                }
            }
        }
        
        [global::ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.Manual, new string[] {})]
        [global::ZennoVex.Nimbus.DriverProperty]
        Ivi.Driver.PrecisionTimeSpan Ivi.RFSigGen.IIviRFSigGenFrequencySweep.Time
        {
            get
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    // Sweep time is stored in seconds on the instrument interface and converted to
                    // and from PrecisionTimeSpan here, so a stored 0.1 reads back as 100 ms.
                    Ivi.Driver.PrecisionTimeSpan output = Ivi.Driver.PrecisionTimeSpan.FromSeconds(((Rendalor.MG362X1A.IMG362X1AFrequencySweep)this).SweepTime);
                    PollInstrumentErrors();
                    return output;
                }
            }
            set
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    ((Rendalor.MG362X1A.IMG362X1AFrequencySweep)this).SweepTime = value.TotalSeconds;
                    PollInstrumentErrors();
                }
            }
        }
        
        [global::ZennoVex.Nimbus.DriverMethod]
        void Ivi.RFSigGen.IIviRFSigGenFrequencySweep.ConfigureCenterSpan(double center, double span)
        {
            using (AcquireLock())
            {
                this.CheckDisposed();
                // Start and stop sit half a span on either side of center, so center 2e9 with span
                // 1e9 gives 1.5e9 and 2.5e9. A negative span gives a start above the stop, which
                // is passed on unchanged. The result goes through the class ConfigureStartStop,
                // which takes the lock again while this method still holds it.
                double start = center-0.5*span;
                double stop = center+0.5*span;
                ((Ivi.RFSigGen.IIviRFSigGenFrequencySweep)this).ConfigureStartStop(start, stop);
                PollInstrumentErrors();
            }
        }
        
        [global::ZennoVex.Nimbus.DriverMethod]
        void Ivi.RFSigGen.IIviRFSigGenFrequencySweep.ConfigureStartStop(double start, double stop)
        {
            using (AcquireLock())
            {
                // Start is written before stop, so if the stop write fails, the new start is
                // already in place.
                this.CheckDisposed();
                ((Ivi.RFSigGen.IIviRFSigGenFrequencySweep)this).Start = start;
                ((Ivi.RFSigGen.IIviRFSigGenFrequencySweep)this).Stop = stop;
                PollInstrumentErrors();
            }
        }
        
        /// <summary>
        /// The impairment group is this same object, which also implements
        /// IIviRFSigGenIQImpairment. The getter returns it without contacting the instrument and
        /// without an error poll.
        /// </summary>
        [global::ZennoVex.Nimbus.DriverProperty(SuppressPollInstrumentErrors=true)]
        Ivi.RFSigGen.IIviRFSigGenIQImpairment Ivi.RFSigGen.IIviRFSigGenIQ.Impairment
        {
            get
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    return this;
                }
            }
        }
        
        /// <summary>
        /// The IQ Source, SwapEnabled and NominalVoltage members only check disposal and then throw
        /// OperationNotSupported.
        /// </summary>
        [global::ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.Manual, new string[] {})]
        [global::ZennoVex.Nimbus.DriverProperty]
        Ivi.RFSigGen.IQSource Ivi.RFSigGen.IIviRFSigGenIQ.Source
        {
            get
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviRFSigGenIQ", "Source");
                }
            }
            set
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviRFSigGenIQ", "Source");
                }
            }
        }
        
        [global::ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.Manual, new string[] {})]
        [global::ZennoVex.Nimbus.DriverProperty]
        bool Ivi.RFSigGen.IIviRFSigGenIQ.SwapEnabled
        {
            get
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviRFSigGenIQ", "SwapEnabled");
                }
            }
            set
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviRFSigGenIQ", "SwapEnabled");
                }
            }
        }
        
        /// <summary>
        /// NominalVoltage has no setter in this group, so reading it is the only way to reach this
        /// error.
        /// </summary>
        [global::ZennoVex.Nimbus.Simulation(ZennoVex.Nimbus.SimulationMode.Manual, new string[] {})]
        [global::ZennoVex.Nimbus.DriverProperty]
        double Ivi.RFSigGen.IIviRFSigGenIQ.NominalVoltage
        {
            get
            {
                using (AcquireLock())
                {
                    this.CheckDisposed();
                    
                    throw ZennoVex.Nimbus.ErrorService.OperationNotSupported("IIviRFSigGenIQ", "NominalVoltage");
                }
            }
        }
    }
}
