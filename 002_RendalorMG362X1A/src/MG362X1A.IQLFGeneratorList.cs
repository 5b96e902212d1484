using System;
using System.Collections.Generic;
using ZennoVex.Nimbus;
using Ivi.RFSigGen;
using Ivi.Driver;

namespace Rendalor.MG362X1A
{
    /// <summary>
    ///  The Rendalor IVI driver for the MG3621A and MG3622A RF Signal Generators.
    /// </summary>
    public sealed partial class MG362X1A : Driver, 
            // The driver officially supports the following generic interfaces.
            IMG362X1A, IMG362X1ACalibration, IMG362X1ACalibrationLowFrequencyReference, IMG362X1ACalibrationReference, IMG362X1AFrequency, IMG362X1AFrequencyCW, IMG362X1AFrequencyPresets, IMG362X1AFrequencySweep, IMG362X1AListSweep, IMG362X1AModulation, IMG362X1AModulationAM, IMG362X1AModulationFM, IMG362X1AModulationPM, IMG362X1AModulationPulse, IMG362X1AModulationPulseDelays, IMG362X1AModulationPulseWidths, IMG362X1APower, IMG362X1APowerALC, IMG362X1APowerPresets, IMG362X1APowerSweep, IMG362X1AReferenceOscillator, IMG362X1ARF, IMG362X1AStatus, IMG362X1AStatusOperation, IMG362X1AStatusQuestionable, IMG362X1AStatusStandardEvent, IMG362X1AStatusStatusByte
            // The driver has access to the capabilities of the following generic interfaces.
            // Do not access capabilities of other IVI specifications since they were not registered with the driver.
            // Any registered capabilities will appear as virtual channels within the driver.
            , IIviRFSigGenLFGenerator, IIviRFSigGenLFGeneratorOutput, IIviRFSigGen, IIviRFSigGenRF, IIviRFSigGenAlc, IIviRFSigGenPulseGenerator, IIviRFSigGenPulseGeneratorDouble, IIviRFSigGenPulseGeneratorOutput, IIviRFSigGenSweep, IIviRFSigGenFrequencySweep, IIviRFSigGenPowerSweep, IIviRFSigGenFrequencyStep, IIviRFSigGenPowerStep, IIviRFSigGenList, IIviRFSigGenReferenceOscillator, IIviRFSigGenAnalogModulation, IIviRFSigGenAM, IIviRFSigGenFM, IIviRFSigGenPM, IIviRFSigGenAnalogModulationSource, IIviRFSigGenPulseModulation, IIviRFSigGenDigitalModulation, IIviRFSigGenArb, IIviRFSigGenDigitalModulationBase, IIviRFSigGenTdma, IIviRFSigGenCdma, IIviRFSigGenIQ, IIviRFSigGenIQImpairment
    {
        #region IIviRFSigGenIQ

        /// <summary>
        ///  Gets and sets whether or not the UV-110 Baseband Generator's output is enabled.  This property is not supported.
        /// </summary>
        [CustomImplementation]
        bool IIviRFSigGenIQ.Enabled
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // The lock is taken and disposal checked before reporting unsupported, as in
                    // every member of this driver.
                    throw ErrorService.OperationNotSupported("IIviRFSigGenIQ", "Enabled");
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    throw ErrorService.OperationNotSupported("IIviRFSigGenIQ", "Enabled");
                }
            }
        }
        
        /// <summary>
        /// This method is not supported.  The MG3622 has hard-wired I and Q connections to the modulator.  The MG3621 requires an external IQ source.
        /// </summary>
        /// <param name="source">This parameter is not used.</param>
        /// <param name="swapEnabled">This parameter is not used.</param>
        [CustomImplementation]
        [NimbusCompilerModified]
        void IIviRFSigGenIQ.Configure( IQSource source, bool swapEnabled )
        {
            using (AcquireLock())
            {
                CheckDisposed();

                // The IQ path cannot be configured. On one model it is fixed to the modulator and
                // on the other it comes from an external source, so there is nothing for the
                // driver to set.
                throw ErrorService.OperationNotSupported("IIviRFSigGenIQ", "Configure");
            }
        }

        /// <summary>
        /// Calibration support is beyond the scope of this driver at this time.     
        /// </summary>
        [CustomImplementation]
        [NimbusCompilerModified]
        void IIviRFSigGenIQ.Calibrate()
        {
            using (AcquireLock())
            {
                CheckDisposed();

                throw ErrorService.OperationNotSupported("IIviRFSigGenIQ", "Calibrate");
            }
        }

        #endregion

        #region IIviRFSigGenIQImpairment

        /// <summary>
        /// This property is not supported
        /// </summary>
        [CustomImplementation]
        bool IIviRFSigGenIQImpairment.Enabled
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    throw ErrorService.OperationNotSupported("IIviRFSigGenIQImpairment", "Enabled");
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    throw ErrorService.OperationNotSupported("IIviRFSigGenIQImpairment", "Enabled");
                }
            }
        }

        /// <summary>
        /// This property is not supported
        /// </summary>
        [CustomImplementation]
        double IIviRFSigGenIQImpairment.IOffset
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    throw ErrorService.OperationNotSupported("IIviRFSigGenIQImpairment", "IOffset");
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    throw ErrorService.OperationNotSupported("IIviRFSigGenIQImpairment", "IOffset");
                }
            }
        }


        /// <summary>
        /// This property is not supported
        /// </summary>
        [CustomImplementation]
        double IIviRFSigGenIQImpairment.QOffset
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    throw ErrorService.OperationNotSupported("IIviRFSigGenIQImpairment", "QOffset");
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    throw ErrorService.OperationNotSupported("IIviRFSigGenIQImpairment", "QOffset");
                }
            }
        }


        /// <summary>
        /// This property is not supported
        /// </summary>
        [CustomImplementation]
        double IIviRFSigGenIQImpairment.Ratio
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    throw ErrorService.OperationNotSupported("IIviRFSigGenIQImpairment", "Ratio");
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    throw ErrorService.OperationNotSupported("IIviRFSigGenIQImpairment", "Ratio");
                }
            }
        }


        /// <summary>
        /// This property is not supported
        /// </summary>
        [CustomImplementation]
        double IIviRFSigGenIQImpairment.Skew
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    throw ErrorService.OperationNotSupported("IIviRFSigGenIQImpairment", "Skew");
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    throw ErrorService.OperationNotSupported("IIviRFSigGenIQImpairment", "Skew");
                }
            }
        }


        /// <summary>
        /// This method is not supported
        /// </summary>
        /// <param name="iOffset">Not used</param>
        /// <param name="qOffset">Not used</param>
        /// <param name="ratio">Not used</param>
        /// <param name="skew">Not used</param>
        [CustomImplementation]
        [NimbusCompilerModified]
        void IIviRFSigGenIQImpairment.Configure( double iOffset, double qOffset, double ratio, double skew )
        {
            using (AcquireLock())
            {
                CheckDisposed();

                throw ErrorService.OperationNotSupported("IIviRFSigGenIQImpairment", "Configure");
            }
        }

        #endregion

        #region IIviRFSigGenLFGenerator

        /// <summary>
        ///  Gets the Output repeated capability container for the virtual instrument.
        /// </summary>
        [CustomImplementation]
        IIviRFSigGenLFGeneratorOutput IIviRFSigGenLFGenerator.Output
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // The driver object serves as its own Output container. Output members resolve
                    // to the IIviRFSigGenLFGeneratorOutput implementations below, which all report
                    // unsupported.
                    return this;
                }
            }
        }
        
        /// <summary>
        ///  Gets and sets the frequency of the low frequency generator output signal.
        /// </summary>
        [CustomImplementation]
        double IIviRFSigGenLFGenerator.Frequency
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // In simulation the instrument is not contacted. A read before any write
                    // returns 0, and later reads return the last value set.
                    if (Session.InitOptions.SimulationEnabled)
                    {
                        double retVal;

                        object cacheVal;
                        if (!GetCacheValue(out cacheVal))
                        {
                            // No cached value yet, so simulation reports zero.
                            retVal = Convert.ToDouble("0");  // Could be specified in the driver template.
                        }
                        else
                        {
                            retVal = (double)cacheVal;
                        }

                        
                        // Errors are polled even in simulation, which keeps the call sequence the
                        // same as with hardware.
                        PollInstrumentErrors();
                        return retVal;
                    }

                    
                    // There is no separate LF generator. Each of AM, FM and PM has its own
                    // internal source, and the active selector decides whose internal frequency is
                    // read.
                    string activeLFGenName = GetActiveLFGeneratorPhysicalName();

                    switch (activeLFGenName)
                    {
                        case "AM":
                            var retAmVal = ((IMG362X1AModulationAM)this).InternalFrequency;
                            PollInstrumentErrors();
                            return retAmVal;
                        case "FM":
                            var retFmVal = ((IMG362X1AModulationFM)this).InternalFrequency;
                            PollInstrumentErrors();
                            return retFmVal;
                        case "PM":
                            var retPmVal = ((IMG362X1AModulationPM)this).InternalFrequency;
                            PollInstrumentErrors();
                            return retPmVal;
                        default:
                            // The SCPI Driver told us the selector was permitted.
                            // Since we didn't handle it above, this driver must be written incorrectly.
                            // This is really more of a programmer error than driver error.
                            throw ErrorService.UnexpectedResponse();
                    }
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    if (Session.InitOptions.SimulationEnabled)
                    {
                        // In simulation a write only updates the cache, and the next simulated
                        // read returns it.
                        UpdateCacheValue(value);
                        PollInstrumentErrors();
                        return;
                    }

                    
                    // A write changes only the internal frequency of the active source. The other
                    // two sources keep their values.
                    string activeLFGenName = GetActiveLFGeneratorPhysicalName();
                    switch (activeLFGenName)
                    {
                        case "AM":
                            ((IMG362X1AModulationAM)this).InternalFrequency = value;
                            PollInstrumentErrors();
                            return;
                        case "FM":
                            ((IMG362X1AModulationFM)this).InternalFrequency = value;
                            PollInstrumentErrors();
                            return;
                        case "PM":
                            ((IMG362X1AModulationPM)this).InternalFrequency = value;
                            PollInstrumentErrors();
                            return;
                    }

                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        ///  For internal use only.  Not an IVI property or method.
        /// </summary>
        /// <returns>The physical name of the high level selector (e.g. "AM").</returns>
        /// <exception cref="UnknownPhysicalNameException">The instrument has never seen this virtual name.</exception>
        string GetActiveLFGeneratorPhysicalName()
        {
            // This reads the selector through the property that skips error polling. Callers can
            // therefore poll once at the end, so this must not poll either.
            string activeVirtualName = ((IIviRFSigGenLFGenerator)this).ActiveLFGenerator;
            var activePhysicalName = Session.TranslateVirtualName(activeVirtualName);
            // Only the three modulation sources are accepted. Any other physical name, or a
            // virtual name that translates to something else, ends in UnknownPhysicalName carrying
            // both names.
            if (activePhysicalName == "AM" || activePhysicalName == "FM" || activePhysicalName == "PM")
            {
                return activePhysicalName;
            }
            throw ErrorService.UnknownPhysicalName(Session.ResourceDescriptor, "LFGenerator", activeVirtualName, activePhysicalName);
        }

        /// <summary>
        ///  Gets and sets the local oscillator's internal waveform.
        /// </summary>
        [CustomImplementation]
        LFGeneratorWaveform IIviRFSigGenLFGenerator.Waveform
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // Unlike Frequency, Waveform has no simulation branch, so it always reads
                    // through the active modulation interface.
                    string activeLFGenName = GetActiveLFGeneratorPhysicalName();
                    InternalWaveform internalWaveform;
                    switch (activeLFGenName)
                    {
                        case "AM":
                            internalWaveform = ((IMG362X1AModulationAM)this).InternalWaveform;
                            break;
                        case "FM":
                            internalWaveform = ((IMG362X1AModulationFM)this).InternalWaveform;
                            break;
                        case "PM":
                            internalWaveform = ((IMG362X1AModulationPM)this).InternalWaveform;
                            break;
                        default:
                            // The SCPI Driver told us the selector was permitted.
                            // Since we didn't handle it above, this driver must be written incorrectly.
                            // This is really more of a programmer error than driver error.
                            throw ErrorService.UnexpectedResponse();
                    }
                    // The instrument's ramp names map by slope: NegativeRamp is RampDown and
                    // PositiveRamp is RampUp. The setter uses the same pairing in reverse.
                    switch (internalWaveform)
                    {
                        case InternalWaveform.Sine:
                            {
                                PollInstrumentErrors();
                                return LFGeneratorWaveform.Sine;
                            }
                        case InternalWaveform.NegativeRamp:
                            {
                                PollInstrumentErrors();
                                return LFGeneratorWaveform.RampDown;
                            }
                        case InternalWaveform.PositiveRamp:
                            {
                                PollInstrumentErrors();
                                return LFGeneratorWaveform.RampUp;
                            }
                        case InternalWaveform.Square:
                            {
                                PollInstrumentErrors();
                                return LFGeneratorWaveform.Square;
                            }
                        case InternalWaveform.Triangle:
                            {
                                PollInstrumentErrors();
                                return LFGeneratorWaveform.Triangle;
                            }
                        default:
                            // Any instrument waveform outside the five with an IVI counterpart is
                            // reported as an unexpected response.
                            throw ErrorService.UnexpectedResponse($"Unexpected internal waveform: {internalWaveform}");
                    }
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();


                    InternalWaveform wfm;
                    // The waveform is mapped before the active source is looked up. An unsupported
                    // value is rejected without touching the instrument.
                    switch (value)
                    {
                        case LFGeneratorWaveform.Sine:
                            wfm = InternalWaveform.Sine;
                            break;
                        case LFGeneratorWaveform.Square:
                            wfm = InternalWaveform.Square;
                            break;
                        case LFGeneratorWaveform.Triangle:
                            wfm = InternalWaveform.Triangle;
                            break;
                        case LFGeneratorWaveform.RampUp:
                            wfm = InternalWaveform.PositiveRamp;
                            break;
                        case LFGeneratorWaveform.RampDown:
                            wfm = InternalWaveform.NegativeRamp;
                            break;
                        default:
                            throw ErrorService.ValueNotSupported("Waveform", value.ToString());
                    }
                    string activeLFGenName = GetActiveLFGeneratorPhysicalName();
                    switch (activeLFGenName)
                    {
                        case "AM":
                            ((IMG362X1AModulationAM)this).InternalWaveform = wfm;
                            PollInstrumentErrors();
                            return;
                        case "FM":
                            ((IMG362X1AModulationFM)this).InternalWaveform = wfm;
                            PollInstrumentErrors();
                            return;
                        case "PM":
                            ((IMG362X1AModulationPM)this).InternalWaveform = wfm;
                            PollInstrumentErrors();
                            return;
                    }
                    // This is reached only if the selected source is none of AM, FM or PM.
                    // GetActiveLFGeneratorPhysicalName already rejects such names.
                    throw ErrorService.UnexpectedResponse();
                }
            }
        }

        /// <summary>
        /// Gets and sets the active low frequency generator.
        /// </summary>
        [CustomImplementation]
        [NullAllowed]
        string IIviRFSigGenLFGenerator.ActiveLFGenerator
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // The selector is driver-side state held in the LFGenerator repeated
                    // capability, not an instrument query.
                    return SelectorStyleRepCaps["LFGenerator"].ActiveSelector;
                    // Note: do not add PollInstrumentErrors here since some of the property getters call this.
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // Setting the selector only changes driver state. Later Frequency and Waveform
                    // calls route to the source it names.
                    SelectorStyleRepCaps["LFGenerator"].ActiveSelector = value;
                }
            }
        }

        /// <summary>
        /// Gets the number of virtual LFGenerator selectors supported by the instrument.
        /// </summary>
        [CustomImplementation]
        int IIviRFSigGenLFGenerator.Count
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // The count is the number of physical names registered for LFGenerator, not a
                    // query to the instrument.
                    return SelectorStyleRepCaps["LFGenerator"].PhysicalNames.Count;
                }
            }
        }

        /// <summary>
        /// Configures the most commonly used low frequency generator properties, including the frequency, and the waveform type.
        /// </summary>
        /// <param name="frequency">
        /// The frequency of the output signal, in Hertz.
        /// 
        /// Units:  Hertz.  Maps to the Frequency property.
        /// </param>
        /// <param name="waveform">
        /// Specifies the waveform shape that the LF generator produces.
        /// 
        /// Maps to the Waveform property.
        /// </param>
        [CustomImplementation]
        [NimbusCompilerModified]
        void IIviRFSigGenLFGenerator.Configure( double frequency, LFGeneratorWaveform waveform )
        {
            // Frequency is applied before waveform, and both go to the same active source. A
            // failing frequency write leaves the waveform unchanged.
            using (AcquireLock())
            {
                CheckDisposed();

                ((IIviRFSigGenLFGenerator)this).Frequency = frequency;
                ((IIviRFSigGenLFGenerator)this).Waveform = waveform;
                
                PollInstrumentErrors();
            }
        }

        /// <summary>
        ///  Gets the hardware LF generator channel name that is indexed by the Index parameter.
        /// </summary>
        /// <param name="index">
        /// This parameter specifies an LF generator instrument channel name. The Name Index values are zero-based. Name Index 0 specifies the input_name, Name Index 1 specifies the first instrument channel name, Name Index 2 specifies the second channel name, and so on. Instrument channels have one or more physical signal paths associated with them depending on the capabilities of the instrument.
        /// 
        /// Units: N/A
        /// 
        /// Related Values: None
        /// </param>
        /// <returns>
        /// This parameter represents an LF generator virtual name. A typical instrument IVI-specfic driver has one or more LF generators that have virtual names defined by IVI or by an IVI.3 class driver RepCap table defined by the driver. Instruments with multiple LF generators cascade the signal paths to create the desired output level.
        /// 
        /// Units: N/A
        /// 
        /// Related Values: LF generators should have a virtual name defined by IVI or defined by an IVI.3 class driver RepCap table.
        /// </returns>
        [CustomImplementation]
        [NimbusCompilerModified]
        string IIviRFSigGenLFGenerator.GetName( int index )
        {
            using (AcquireLock())
            {
                CheckDisposed();

                // The index is zero-based into the registered physical names. The exported name
                // comes back, which is the form ActiveLFGenerator accepts.
                return SelectorStyleRepCaps["LFGenerator"].PhysicalNames[ index].ExportedName;
            }
        }
        #endregion

        #region IIviRFSigGenLFGeneratorOutput

        /// <summary>
        ///  Sets the Enabled property value. This property is not supported.
        /// </summary>
        [CustomImplementation]
        bool IIviRFSigGenLFGeneratorOutput.Enabled
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    throw ErrorService.OperationNotSupported("IIviRFSigGenLFGeneratorOutput", "Enabled");
                }
            }

            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    throw ErrorService.OperationNotSupported("IIviRFSigGenLFGeneratorOutput", "Enabled");
                }
            }
        }

        /// <summary>
        ///  Gets and sets the absolute amplitude of the low frequency generator output signal. This property is not supported.
        /// </summary>
        [CustomImplementation]
        double IIviRFSigGenLFGeneratorOutput.Amplitude
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    throw ErrorService.OperationNotSupported("IIviRFSigGenLFGeneratorOutput", "Amplitude");
                }
            }

            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    throw ErrorService.OperationNotSupported("IIviRFSigGenLFGeneratorOutput", "Amplitude");
                }
            }
        }

        /// <summary>
        /// Configures the properties most commonly used to configure the low frequency generator output. This method is not supported.
        /// </summary>
        /// <param name="amplitude">
        /// Specifies the output voltage of the LF generator in Vpk. 
        /// Maps to the Amplitude property.
        /// </param>
        /// <param name="enabled">
        /// Specifies the desired state of the signal generator LF output (the <b>True</b> value enables output and the <b>False</b> value disables output), which makes the signal generator the active LF generator. 
        /// Valid Values: <b>True</b>, <b>False</b>
        /// Maps to the Enabled property.
        /// </param>
        /// <exception cref="Ivi.Driver.OperationNotSupportedException">
        /// This exception is thrown when the instrument or signal generator type does not support the specified operation for the specified object.
        /// 
        /// The driver class maps this exception to IVIRFSIGGEN_ERROR_OPERATION_NOT_SUPPORTED.
        /// 
        /// Specific drivers may provide additional, more complete descriptions for this exception.          
        /// </exception>
        /// <exception cref="Ivi.Driver.ValueNotSupportedException">
        /// This exception is thrown when an attempt is made to select an invalid value.
        /// 
        /// For example, if the instrument manufacturer decides that the valid values to use for the Amplitude property are 4m, 20m, 40m, 200m, 400m, 2, and 4, then a usage such as Amplitude = 100m will produce a ValueNotSupportedException.
        /// 
        /// The driver class maps this exception to IVIRFSIGGEN_ERROR_VALUE_NOT_SUPPORTED.
        /// 
        /// Specific drivers may provide additional, more complete descriptions for this exception.
        /// </exception>
        [CustomImplementation]
        [NimbusCompilerModified]
        void IIviRFSigGenLFGeneratorOutput.Configure( double amplitude, bool enabled )
        {
            using (AcquireLock())
            {
                CheckDisposed();

                throw ErrorService.OperationNotSupported("IIviRFSigGenLFGeneratorOutput", "Configure");
            }
        }
        #endregion

        #region IIviRFSigGenList

        /// <summary>
        ///  Controls if the instrument stays at each step or arms a trigger at each step. Maps to the standard Single Step Enabled property.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// An attempt is made to use an instrument's method or property when the instrument is in a state that will not support the given method or property. For example, using an HP 8640B signal generator to perform a frequency step function while the instrument is in Amplitude Modulation (AM) mode will cause an IVIRFSIGGEN_ERROR_INVALID_INSTRUMENT_STATE error.
        /// </exception>
        [CustomImplementation]
        bool IIviRFSigGenList.SingleStepEnabled
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // Single-step is expressed through the trigger type. Manual reads as true and
                    // any other type reads as false.
                    bool retVal = ((IMG362X1ATrigger)this).Type == TriggerType.Manual;
                    PollInstrumentErrors();
                    return retVal;
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    ((IMG362X1ATrigger)this).Type = value ? TriggerType.Manual : TriggerType.Auto;
                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Specifies the amount of time that the instrument remains at each step.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// An attempt is made to use an instrument's method or property when the instrument is in a state that will not support the given method or property. For example, using an HP 8640B signal generator to perform a frequency step function while the instrument is in Amplitude Modulation (AM) mode will cause an IVIRFSIGGEN_ERROR_INVALID_INSTRUMENT_STATE error.
        /// </exception>
        [CustomImplementation]
        PrecisionTimeSpan IIviRFSigGenList.Dwell
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // The instrument dwell is a plain number of seconds. For example, 0.0015
                    // becomes a span of 1.5 ms.
                    var retVal = PrecisionTimeSpan.FromSeconds(((IMG362X1AListSweep)this).Dwell);
                    PollInstrumentErrors();
                    return retVal;
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    ((IMG362X1AListSweep)this).Dwell = value.TotalSeconds;
                    PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Indicates the name of the selected list.
        /// </summary>
        [CustomImplementation]
        string IIviRFSigGenList.SelectedList
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // This returns the name last stored by the setter, not an instrument query.
                    // ClearAll does not change it.
                    string retVal = _selectedListName;
                    PollInstrumentErrors();
                    return retVal;
                }
            }
            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();

                    // A null name is rejected before the map lookup.
                    if (value == null)
                    {
                        throw new ArgumentNullException(nameof(value));
                    }

                    int index;
                    // Only names created through this driver and not cleared since are known.
                    // Lists already on the instrument cannot be selected by name.
                    bool isExistingMember = _mapListSweepNameToIndex.TryGetValue(value, out index);
                    if (isExistingMember == false)
                    {
                        throw new ListUnknownException("The specified name is not mapped to an instrument list.");
                    }

                    // The name is stored before the mode write. If that write throws, SelectedList
                    // already reports the new name.
                    _selectedListName = value;

                    // Slots come only from AddListSweepName, which gives out 1 to 10. Each maps to
                    // the FrequencyMode list of the same number, so selecting a list switches the
                    // instrument's frequency mode to that list.
                    switch (index)
                    {
                        case 1:
                        {
                            ((IMG362X1AFrequency)this).Mode = FrequencyMode.List1;
                            PollInstrumentErrors();
                            return;
                        }
                        case 2:
                        {
                            ((IMG362X1AFrequency)this).Mode = FrequencyMode.List2;
                            PollInstrumentErrors();
                            return;
                        }
                        case 3:
                        {
                            ((IMG362X1AFrequency)this).Mode = FrequencyMode.List3;
                            PollInstrumentErrors();
                            return;
                        }
                        case 4:
                        {
                            ((IMG362X1AFrequency)this).Mode = FrequencyMode.List4;
                            PollInstrumentErrors();
                            return;
                        }
                        case 5:
                        {
                            ((IMG362X1AFrequency)this).Mode = FrequencyMode.List5;
                            PollInstrumentErrors();
                            return;
                        }
                        case 6:
                        {
                            ((IMG362X1AFrequency)this).Mode = FrequencyMode.List6;
                            PollInstrumentErrors();
                            return;
                        }
                        case 7:
                        {
                            ((IMG362X1AFrequency)this).Mode = FrequencyMode.List7;
                            PollInstrumentErrors();
                            return;
                        }
                        case 8:
                        {
                            ((IMG362X1AFrequency)this).Mode = FrequencyMode.List8;
                            PollInstrumentErrors();
                            return;
                        }
                        case 9:
                        {
                            ((IMG362X1AFrequency)this).Mode = FrequencyMode.List9;
                            PollInstrumentErrors();
                            return;
                        }
                        case 10:
                        {
                            ((IMG362X1AFrequency)this).Mode = FrequencyMode.List10;
                            PollInstrumentErrors();
                            return;
                        }
                        default:
                            throw new ArgumentException($"Unexpected list index: {index}");
                    }
                }
            }
        }
         
        /// <summary>
        ///  Configures the properties most commonly used to configure the step behavior of the instrument. This includes whether or not the instrument stays at each step with the SingleStepEnabled property, as well as the amount of time the instrument remains at each step specified using the Dwell property.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// An attempt is made to use an instrument's method or property when the instrument is in a state that will not support the given method or property. For example, using an HP 8640B signal generator to perform a frequency step function while the instrument is in Amplitude Modulation (AM) mode will cause an IVIRFSIGGEN_ERROR_INVALID_INSTRUMENT_STATE error.
        /// </exception>
        [CustomImplementation]
        [NimbusCompilerModified]
        void IIviRFSigGenList.ConfigureDwell( bool singleStepEnabled, PrecisionTimeSpan dwell )
        {
            using (AcquireLock())
            {
                CheckDisposed();

                ((IIviRFSigGenList)this).SingleStepEnabled = singleStepEnabled;
                ((IIviRFSigGenList)this).Dwell = dwell;
                PollInstrumentErrors();
            }
        }

        /// <summary>
        ///  Clears all list names managed by the driver.
        /// </summary>
        [CustomImplementation]
        [NimbusCompilerModified]
        void IIviRFSigGenList.ClearAll()
        {
            using (AcquireLock())
            {
                CheckDisposed();

                // This clears only the driver's name-to-slot map and sends nothing to the
                // instrument. Afterwards all ten slots count as free, and the next create reuses
                // slot 1 and overwrites its contents.
                _mapListSweepNameToIndex.Clear();
                PollInstrumentErrors();
            }
        }
        
        /// <summary>
        ///  Creates additional lists on the signal generator using the frequency values.
        /// </summary>
        /// <param name="name">The name of the list.</param>
        /// <param name="frequency">Sets additional values for frequency within one list.</param>
        /// <exception cref="System.ArgumentNullException">
        /// Commonly occurs because one of the array parameters is null or empty.
        /// The driver class maps this exception to IVIRFSIGGEN_ERROR_PARAMETER1.
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// Typically occurs when an invalid parameter value is passed, or when some other error condition outside that of an invalid parameter state occurs.
        /// </exception>
        /// <exception cref="ListTooLargeException">
        /// Occurs when the value of NumberOfPoints exceeds the number of points supported for the list type on the instrument. 
        /// The driver class maps this exception to IVIRFSIGGEN_ERROR_LIST_TOO_LARGE.
        /// </exception>
        [CustomImplementation]
        [NimbusCompilerModified]
        void IIviRFSigGenList.CreateFrequency( string name, double[] frequency )
        {
            using (AcquireLock())
            {
                CheckDisposed();

                if (frequency == null)
                {
                    throw new ArgumentNullException(nameof(frequency));
                }

                if (name == null)
                {
                    throw new ArgumentNullException(nameof(name));
                }

                // The 4,000-point limit is checked before a slot is reserved. An oversized list
                // therefore never takes up a slot or a name.
                if (frequency.Length > 4000)
                {
                    throw new ArgumentException("List can have at most 4,000 points.");
                }
                
                // The slot number also serves as the list index in the instrument writes. Both
                // lists are written from offset 0.
                var listIndex = AddListSweepName(name);
                ((IMG362X1AListSweep)this).UpdateFrequencies(listIndex, 0, frequency);

                // The instrument list carries a frequency and a power per point. The power list is
                // filled with the present power level, one entry per frequency, so both lists have
                // the same length. For example, three frequencies at level -10 give power levels
                // {-10, -10, -10}.
                var powerLevel = ((IMG362X1APower)this).Level;
                var powerLevels = new List<double>();
                for (int i = 0; i < frequency.Length; i++)
                {
                    powerLevels.Add(powerLevel);
                }

                ((IMG362X1AListSweep)this).UpdatePowerLevels(listIndex, 0, powerLevels.ToArray());
                
                PollInstrumentErrors();
            }
        }

        /// <summary>
        /// Hands out the lowest list slot from 1 to 10 that no name holds yet. For example, with
        /// slots 1 and 3 taken the new name gets 2. The free slot is found before the name is
        /// added, so when all ten are taken the InvalidOperationException leaves the map unchanged.
        /// </summary>
        private int AddListSweepName(string name)
        {
            int GetNextAvailableListIndex()
            {
                // Slot numbers run from 1 to 10 to match FrequencyMode.List1 through List10 in the
                // SelectedList setter. A slot 0 or 11 would have no case there.
                for (int i = 1; i <= 10; i++)
                {
                    bool isThisNumberInDictionary = false;
                    foreach (KeyValuePair<string, int> kvp in _mapListSweepNameToIndex)
                    {
                        if (kvp.Value == i)
                        {
                            isThisNumberInDictionary = true;
                            break;
                        }
                    }

                    if (isThisNumberInDictionary == false)
                    {
                        return i;
                    }
                }
                throw new InvalidOperationException("A maximum of 10 lists can be managed at one time.");
            }

            int availableListIndex = GetNextAvailableListIndex();
            _mapListSweepNameToIndex.Add(name, availableListIndex);
            return availableListIndex;
        }

        /// <summary>
        ///  Creates additional lists on the signal generator using the ampltitude values.
        /// </summary>
        /// <param name="name">The name of the list.</param>
        /// <param name="power">Sets additional values for power within one list.</param>
        /// <exception cref="System.ArgumentNullException">
        /// Commonly occurs because one of the array parameters is null or empty.
        /// The driver class maps this exception to IVIRFSIGGEN_ERROR_PARAMETER1.
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// Typically occurs when an invalid parameter value is passed, or when some other error condition outside that of an invalid parameter state occurs.
        /// </exception>
        /// <exception cref="ListTooLargeException">
        /// Occurs when the value of NumberOfPoints exceeds the number of points supported for the list type on the instrument. 
        /// The driver class maps this exception to IVIRFSIGGEN_ERROR_LIST_TOO_LARGE.
        /// </exception>
        [CustomImplementation]
        [NimbusCompilerModified]
        void IIviRFSigGenList.CreatePower( string name, double[] power )
        {
            using (AcquireLock())
            {
                CheckDisposed();

                if (power == null)
                {
                    throw new ArgumentNullException(nameof(power));
                }

                if (name == null)
                {
                    throw new ArgumentNullException(nameof(name));
                }

                if (power.Length > 4000)
                {
                    throw new ArgumentException("List can have at most 4,000 points.");
                }
                
                // The slot is reserved before the power levels are written at offset 0.
                var listIndex = AddListSweepName(name);

                ((IMG362X1AListSweep)this).UpdatePowerLevels(listIndex, 0, power);

                // This mirrors CreateFrequency. Every point gets the present CW frequency, so the
                // frequency list has as many entries as the power list.
                var frequency = ((IMG362X1AFrequency)this).CW.Frequency;
                var frequencies = new List<double>();
                for(int i = 0; i < power.Length; i++)
                {
                    frequencies.Add(frequency);
                }

                ((IMG362X1AListSweep)this).UpdateFrequencies(listIndex, 0, frequencies.ToArray());

                PollInstrumentErrors();
            }
        }

        /// <summary>
        ///  Creates additional lists on the signal generator using specified frequency and ampltitude values.
        /// </summary>
        /// <param name="name">The name of the list.</param>
        /// <param name="frequency">Sets additional values for frequency.</param>
        /// <param name="power">Sets additional values for power.</param>
        /// <exception cref="System.ArgumentNullException">
        /// Commonly occurs because one of the array parameters is null or empty.
        /// The driver class maps this exception to IVIRFSIGGEN_ERROR_PARAMETER1.
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// Typically occurs when an invalid parameter value is passed, or when some other error condition outside that of an invalid parameter state occurs.
        /// </exception>
        /// <exception cref="ListTooLargeException">
        /// Occurs when the value of NumberOfPoints exceeds the number of points supported for the list type on the instrument. 
        /// The driver class maps this exception to IVIRFSIGGEN_ERROR_LIST_TOO_LARGE.
        /// </exception>
        [CustomImplementation]
        [NimbusCompilerModified]
        void IIviRFSigGenList.CreateFrequencyPower( string name, double[] frequency, double[] power )
        {
            using (AcquireLock())
            {
                CheckDisposed();

                if (power == null)
                {
                    throw new ArgumentNullException(nameof(power));
                }

                if (frequency == null)
                {
                    throw new ArgumentNullException(nameof(frequency));
                }

                if (name == null)
                {
                    throw new ArgumentNullException(nameof(name));
                }

                if (power.Length > 4000)
                {
                    throw new ArgumentException("List can have at most 4,000 points.");
                }

                // Each point has one frequency and one power level, so the lists must match.
                if (frequency.Length != power.Length)
                {
                    throw new ArgumentException("Frequency and power lists must have the same length.");
                }

                // The slot is reserved first. Frequencies and then power levels are written from
                // offset 0.
                var listIndex = AddListSweepName( name );
                
                ((IMG362X1AListSweep)this).UpdateFrequencies(listIndex, 0, frequency);
                ((IMG362X1AListSweep)this).UpdatePowerLevels(listIndex, 0 , power );

                PollInstrumentErrors();
            }
        }
#endregion
         }
}
