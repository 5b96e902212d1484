using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Ivi.Driver;
using Ivi.Visa;
using ZennoVex.Nimbus;

namespace Rendalor.MG362X1A
{
    /// <summary>
    /// Ivi.RFSigGen Driver
    /// </summary>
    public sealed partial class MG362X1A : ZennoVex.Nimbus.Driver, IMG362X1A, IMG362X1ACalibration, IMG362X1ACalibrationLowFrequencyReference, IMG362X1ACalibrationReference, IMG362X1AFrequency, IMG362X1AFrequencyCW, IMG362X1AFrequencyPresets, IMG362X1AFrequencySweep, IMG362X1AListSweep, IMG362X1AModulation, IMG362X1AModulationAM, IMG362X1AModulationFM, IMG362X1AModulationPM, IMG362X1AModulationPulse, IMG362X1AModulationPulseDelays, IMG362X1AModulationPulseWidths, IMG362X1APower, IMG362X1APowerALC, IMG362X1APowerPresets, IMG362X1APowerSweep, IMG362X1AReferenceOscillator, IMG362X1ARF, IMG362X1AStatus, IMG362X1AStatusOperation, IMG362X1AStatusQuestionable, IMG362X1AStatusStandardEvent, IMG362X1AStatusStatusByte, Ivi.Driver.IIviDriver, System.IServiceProvider, System.IDisposable, Ivi.Driver.IIviDriverOperation, Ivi.Driver.IIviDriverIdentity, Ivi.Driver.IIviComponentIdentity, Ivi.Driver.IIviDriverUtility, Ivi.RFSigGen.IIviRFSigGenLFGenerator, Ivi.RFSigGen.IIviRFSigGenLFGeneratorOutput, Ivi.RFSigGen.IIviRFSigGen, Ivi.RFSigGen.IIviRFSigGenRF, Ivi.RFSigGen.IIviRFSigGenAlc, Ivi.RFSigGen.IIviRFSigGenPulseGenerator, Ivi.RFSigGen.IIviRFSigGenPulseGeneratorDouble, Ivi.RFSigGen.IIviRFSigGenPulseGeneratorOutput, Ivi.RFSigGen.IIviRFSigGenSweep, Ivi.RFSigGen.IIviRFSigGenFrequencySweep, Ivi.RFSigGen.IIviRFSigGenPowerSweep, Ivi.RFSigGen.IIviRFSigGenFrequencyStep, Ivi.RFSigGen.IIviRFSigGenPowerStep, Ivi.RFSigGen.IIviRFSigGenList, Ivi.RFSigGen.IIviRFSigGenReferenceOscillator, Ivi.RFSigGen.IIviRFSigGenAnalogModulation, Ivi.RFSigGen.IIviRFSigGenAM, Ivi.RFSigGen.IIviRFSigGenFM, Ivi.RFSigGen.IIviRFSigGenPM, Ivi.RFSigGen.IIviRFSigGenAnalogModulationSource, Ivi.RFSigGen.IIviRFSigGenPulseModulation, Ivi.RFSigGen.IIviRFSigGenDigitalModulation, Ivi.RFSigGen.IIviRFSigGenArb, Ivi.RFSigGen.IIviRFSigGenDigitalModulationBase, Ivi.RFSigGen.IIviRFSigGenTdma, Ivi.RFSigGen.IIviRFSigGenCdma, Ivi.RFSigGen.IIviRFSigGenIQ, Ivi.RFSigGen.IIviRFSigGenIQImpairment, IMG362X1ASystem, IMG362X1ASystemCommunication, IMG362X1ASystemCommunicationGpib, IMG362X1ASystemCommunicationLan, IMG362X1ASystemCommunicationLanDns, IMG362X1ASystemFirmware, IMG362X1ASystemGps, IMG362X1ASystemInstrument, IMG362X1ASystemIO, IMG362X1ASystemMemory, IMG362X1ASystemOptions, IMG362X1ASystemReset, IMG362X1ASystemTime, IMG362X1ATrigger
    {
        #region CoreAdditions 

        #region Ivi.RFSigGen.IIviRFSigGenPulseGeneratorDouble Interface Implementation 

        /// <summary>
        /// Sets the state of the delayed pulse generator signal channel of the instrument.
        /// </summary>
        /// <param name="enabled">
        /// When this parameter is set to true, the delayed signal channel is ON.
        /// Conversely, when the parameter is set to false, the output of the delayed signal channel is OFF.
        /// </param>
        /// <param name="delay">
        /// This parameter specifies the amount of delay introduced by the delayed pulse generator.
        /// This value is in seconds.
        /// </param>
        /// <remarks>
        /// None.
        /// </remarks>
        [DriverMethod]
        void Ivi.RFSigGen.IIviRFSigGenPulseGeneratorDouble.Configure(bool enabled, Ivi.Driver.PrecisionTimeSpan delay)
        {
            // The nested property setters take the same lock again while it is held here, which
            // relies on AcquireLock being re-entrant for the calling thread. Enabled is written
            // before Delay, so if the Enabled write throws, Delay keeps its previous value.
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // lock already held
                ((Ivi.RFSigGen.IIviRFSigGenPulseGeneratorDouble)this).Enabled = enabled;
                ((Ivi.RFSigGen.IIviRFSigGenPulseGeneratorDouble)this).Delay = delay;
                this.PollInstrumentErrors();
            }
        }
        #endregion

        #region Ivi.RFSigGen.IIviRFSigGenPulseGeneratorOutput Interface Implementation 

        /// <summary>
        /// Gets/sets the pulse output polarity. Does not apply to single-channel pulse generators.
        /// </summary>
        /// <remarks>
        /// This parameter returns the polarity of the pulse output signal. The polarity is specified
        /// through the PulsePolarity instrument specific property. Refer to the Configure (Double-Channel)
        /// section for a discussion of how polarity affects the actual pulse output.
        /// </remarks>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        Ivi.RFSigGen.PulseOutputPolarity Ivi.RFSigGen.IIviRFSigGenPulseGeneratorOutput.Polarity
        {
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Pulse output polarity and external pulse modulation polarity both read the
                    // same instrument pulse Polarity, so setting either one changes what the other
                    // reports.
                    PulsePolarity polarity = ((IMG362X1AModulationPulse)this).Polarity;
                    switch (polarity)
                    {
                        case PulsePolarity.Normal:
                            {
                                Ivi.RFSigGen.PulseOutputPolarity value = Ivi.RFSigGen.PulseOutputPolarity.Normal;
                                this.PollInstrumentErrors();
                                return value;
                            }
                        case PulsePolarity.Inverted:
                            {
                                Ivi.RFSigGen.PulseOutputPolarity value = Ivi.RFSigGen.PulseOutputPolarity.Inverted;
                                this.PollInstrumentErrors();
                                return value;
                            }
                        default:
                            {
                                // An instrument polarity outside Normal and Inverted is reported
                                // as an unexpected response, and no error poll follows.
                                throw ErrorService.UnexpectedResponse("Unexpected value for pulse output polarity.");
                            }
                    }
                }
            }
            // Writing here also changes IIviRFSigGenPulseModulation.ExternalPolarity, because both
            // map onto the same instrument pulse Polarity.
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    switch (value)
                    {
                        case Ivi.RFSigGen.PulseOutputPolarity.Normal:
                            {
                                ((IMG362X1AModulationPulse)this).Polarity = PulsePolarity.Normal;
                                this.PollInstrumentErrors();
                                break;
                            }
                        case Ivi.RFSigGen.PulseOutputPolarity.Inverted:
                            {
                                ((IMG362X1AModulationPulse)this).Polarity = PulsePolarity.Inverted;
                                this.PollInstrumentErrors();
                                break;
                            }
                        default:
                            {
                                // Any value outside Normal and Inverted, such as an integer cast
                                // to the enum, is rejected without touching the instrument.
                                throw ErrorService.ValueNotSupported(nameof(Ivi.RFSigGen.IIviRFSigGenPulseGeneratorOutput.Polarity), value.ToString());
                            }
                    }
                }
            }
        }
        /// <summary>
        /// Returns whether the pulse output signal channel is on or off.
        /// </summary>
        /// <remarks>
        /// Always returns true.
        /// </remarks>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        bool Ivi.RFSigGen.IIviRFSigGenPulseGeneratorOutput.Enabled
        {
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // The pulse output channel has no on/off control of its own here. It is always
                    // reported as on, and no instrument setting is read.
                    bool value = true;
                    this.PollInstrumentErrors();
                    return value;
                }
            }
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Only true is accepted, and it changes nothing on the instrument. False is
                    // rejected with ValueNotSupported.
                    if (!value)
                    {
                        throw ErrorService.ValueNotSupported(nameof(Ivi.RFSigGen.IIviRFSigGenPulseGeneratorOutput.Enabled), value.ToString());
                    }

                    // nothing else to do on set because we are on
                    this.PollInstrumentErrors();
                }
            }
        }
        /// <summary>
        /// Sets the pulse normal and pulse inverted signal polarities.
        /// </summary>
        /// <param name="polarity">
        /// This parameter specifies the polarity of the pulse output signal.
        /// </param>
        /// <param name="enabled">
        /// Always specify true.
        /// </param>
        /// <remarks>
        /// None.
        /// </remarks>
        [DriverMethod]
        void Ivi.RFSigGen.IIviRFSigGenPulseGeneratorOutput.Configure(Ivi.RFSigGen.PulseOutputPolarity polarity, bool enabled)
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // lock already held
                ((Ivi.RFSigGen.IIviRFSigGenPulseGeneratorOutput)this).Polarity = polarity;
                ((Ivi.RFSigGen.IIviRFSigGenPulseGeneratorOutput)this).Enabled = enabled;
                this.PollInstrumentErrors();
            }
        }
        #endregion

        #region Ivi.RFSigGen.IIviRFSigGenPulseModulation Interface Implementation 

        /// <summary>
        /// Enables/disables pulse modulation on the instrument.
        /// </summary>
        /// <remarks>
        /// Set this parameter to true to cause the instrument to turn pulse modulation on. Set this
        /// parameter to false to turn this mode off. If pulse modulation is disabled, the output signal
        /// is not modulated by a pulse waveform.
        /// </remarks>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        bool Ivi.RFSigGen.IIviRFSigGenPulseModulation.Enabled
        {
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    bool value = ((IMG362X1AModulationPulse)this).Enabled;
                    this.PollInstrumentErrors();
                    return value;
                }
            }
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    ((IMG362X1AModulationPulse)this).Enabled = value;
                    this.PollInstrumentErrors();
                }
            }
        }
        /// <summary>
        /// Gets/sets the source of the pulse modulation of the instrument.
        /// </summary>
        /// <remarks>
        /// Specifies whether the signal to which the output is to be modulated is the internal reference
        /// signal or is an external signal.
        /// 
        ///  When the PulseModulationSource is set to a value of External, the Rendalor MG3692C
        /// uses only its rear-panel signal connector for pulse modulation.
        /// </remarks>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        Ivi.RFSigGen.PulseModulationSource Ivi.RFSigGen.IIviRFSigGenPulseModulation.Source
        {
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Only the Internal and External instrument sources have a standard
                    // equivalent. Any other value raises an unexpected-response error.
                    ModulationSource source = ((IMG362X1AModulationPulse)this).Source;
                    switch (source)
                    {
                        case ModulationSource.Internal:
                            {
                                Ivi.RFSigGen.PulseModulationSource value = Ivi.RFSigGen.PulseModulationSource.Internal;
                                this.PollInstrumentErrors();
                                return value;
                            }
                        case ModulationSource.External:
                            {
                                Ivi.RFSigGen.PulseModulationSource value = Ivi.RFSigGen.PulseModulationSource.External;
                                this.PollInstrumentErrors();
                                return value;
                            }
                        default:
                            {
                                throw ErrorService.UnexpectedResponse(string.Format("Unexpected pulse modulation source: {0}", source));
                            }
                    }
                }
            }
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    switch (value)
                    {
                        case Ivi.RFSigGen.PulseModulationSource.Internal:
                            {
                                ((IMG362X1AModulationPulse)this).Source = ModulationSource.Internal;
                                this.PollInstrumentErrors();
                                break;
                            }
                        case Ivi.RFSigGen.PulseModulationSource.External:
                            {
                                ((IMG362X1AModulationPulse)this).Source = ModulationSource.External;
                                this.PollInstrumentErrors();
                                break;
                            }
                        default:
                            {
                                // Standard sources other than Internal and External are rejected
                                // before anything is written to the instrument.
                                throw ErrorService.ValueNotSupported(nameof(Ivi.RFSigGen.IIviRFSigGenPulseModulation.Source), value.ToString());
                            }
                    }
                }
            }
        }
        /// <summary>
        /// Specifies the polarity of the negative and positive threshold levels of the external pulse modulation signal.
        /// </summary>
        /// <remarks>
        /// This parameter specifies the polarity of the negative and positive threshold levels of
        /// the external pulse modulation signal. When this parameter is set to a value of Normal, a High TTL high level
        /// on the external input causes the modulation signal
        /// to turn ON and a low TTL low level causes the modulation signal to shut off. When this parameter is set to a value of Inverted, a
        /// low TTL signal on the external input causes the modulation signal to turn ON and a high TTL
        /// high level causes the modulation signal to shut off.
        /// </remarks>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        Ivi.RFSigGen.PulseModulationExternalPolarity Ivi.RFSigGen.IIviRFSigGenPulseModulation.ExternalPolarity
        {
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // This reads the same instrument pulse Polarity as
                    // IIviRFSigGenPulseGeneratorOutput.Polarity. Each standard enum is mapped
                    // member for member onto Normal and Inverted.
                    PulsePolarity polarity = ((IMG362X1AModulationPulse)this).Polarity;
                    switch (polarity)
                    {
                        case PulsePolarity.Normal:
                            {
                                Ivi.RFSigGen.PulseModulationExternalPolarity value = Ivi.RFSigGen.PulseModulationExternalPolarity.Normal;
                                this.PollInstrumentErrors();
                                return value;
                            }
                        case PulsePolarity.Inverted:
                            {
                                Ivi.RFSigGen.PulseModulationExternalPolarity value = Ivi.RFSigGen.PulseModulationExternalPolarity.Inverted;
                                this.PollInstrumentErrors();
                                return value;
                            }
                        default:
                            {
                                throw ErrorService.UnexpectedResponse(string.Format("Unexpected polarity: {0}", polarity));
                            }
                    }
                }
            }
            // Writing here also changes the reported pulse output polarity, because both map onto
            // the same instrument setting.
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    switch (value)
                    {
                        case Ivi.RFSigGen.PulseModulationExternalPolarity.Normal:
                            {
                                ((IMG362X1AModulationPulse)this).Polarity = PulsePolarity.Normal;
                                this.PollInstrumentErrors();
                                break;
                            }
                        case Ivi.RFSigGen.PulseModulationExternalPolarity.Inverted:
                            {
                                ((IMG362X1AModulationPulse)this).Polarity = PulsePolarity.Inverted;
                                this.PollInstrumentErrors();
                                break;
                            }
                        default:
                            {
                                throw ErrorService.ValueNotSupported(nameof(Ivi.RFSigGen.IIviRFSigGenPulseModulation.ExternalPolarity), value.ToString());
                            }
                    }
                }
            }
        }
        #endregion

        #region Ivi.RFSigGen.IIviRFSigGenReferenceOscillator Interface Implementation 

        /// <summary>
        /// Selects the source of the frequency reference between internal and external.
        /// </summary>
        /// <remarks>
        /// This operation is not supported by this driver.
        /// </remarks>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        string Ivi.RFSigGen.IIviRFSigGenReferenceOscillator.Source
        {
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Reference oscillator control is not supported, so both get and set always
                    // throw OperationNotSupported after the disposal check.
                    throw ErrorService.OperationNotSupported(nameof(Ivi.RFSigGen.IIviRFSigGenReferenceOscillator), nameof(Ivi.RFSigGen.IIviRFSigGenReferenceOscillator.Source));
                }
            }
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Null is rejected with ArgumentNullException before the not-supported error,
                    // so a caller passing null sees the argument error first.
                    if (value is null)
                    {
                        throw new System.ArgumentNullException(nameof(value));
                    }
                    throw ErrorService.OperationNotSupported(nameof(Ivi.RFSigGen.IIviRFSigGenReferenceOscillator), nameof(Ivi.RFSigGen.IIviRFSigGenReferenceOscillator.Source));
                }
            }
        }
        /// <summary>
        /// Specifies the external reference signal frequency.
        /// </summary>
        /// <remarks>
        /// This operation is not supported by this driver.
        /// </remarks>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        double Ivi.RFSigGen.IIviRFSigGenReferenceOscillator.ExternalFrequency
        {
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    throw ErrorService.OperationNotSupported(nameof(Ivi.RFSigGen.IIviRFSigGenReferenceOscillator), nameof(Ivi.RFSigGen.IIviRFSigGenReferenceOscillator.ExternalFrequency));
                }
            }
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // The external reference frequency cannot be set either; every value throws
                    // OperationNotSupported.
                    throw ErrorService.OperationNotSupported(nameof(Ivi.RFSigGen.IIviRFSigGenReferenceOscillator), nameof(Ivi.RFSigGen.IIviRFSigGenReferenceOscillator.ExternalFrequency));
                }
            }
        }
        /// <summary>
        /// Configures the Reference Oscillator source.
        /// </summary>
        /// <param name="source">
        /// This parameter specifies which reference oscillator the driver selects.
        /// </param>
        /// <param name="frequency">
        /// This parameter specifies the external reference signal frequency.
        /// </param>
        /// <remarks>
        /// This operation is not supported by this driver.
        /// </remarks>
        [DriverMethod]
        void Ivi.RFSigGen.IIviRFSigGenReferenceOscillator.Configure(string source, double frequency)
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // A null source is reported as an argument error before the operation is reported
                // as unsupported.
                if (source is null)
                {
                    throw new System.ArgumentNullException(nameof(source));
                }
                throw ErrorService.OperationNotSupported(nameof(Ivi.RFSigGen.IIviRFSigGenReferenceOscillator), nameof(Ivi.RFSigGen.IIviRFSigGenReferenceOscillator.Configure));
            }
        }
        #endregion

        #region Ivi.RFSigGen.IIviRFSigGenRF Interface Implementation 

        /// <summary>
        /// Gets/sets the CW carrier frequency of the instrument in Hertz.
        /// </summary>
        /// <remarks>
        /// When you set this parameter, this driver configures the instruments frequency mode to Fixed if not already
        /// set.
        /// </remarks>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        double Ivi.RFSigGen.IIviRFSigGenRF.Frequency
        {
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // The standard RF frequency maps onto the instrument CW frequency, in Hertz.
                    double value = ((IMG362X1AFrequencyCW)this).Frequency;
                    this.PollInstrumentErrors();
                    return value;
                }
            }
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    ((IMG362X1AFrequencyCW)this).Frequency = value;
                    // A frequency write restarts the 20 ms settling window only while the output
                    // is on. With the output off the start time stays at default, so IsSettled
                    // keeps returning false. The check goes through the standard OutputEnabled
                    // getter, which polls instrument errors once more.
                    if (((Ivi.RFSigGen.IIviRFSigGenRF)this).OutputEnabled)
                    {
                        this._settlingStartTime = global::System.DateTime.Now;
                    }
                    this.PollInstrumentErrors();
                }
            }
        }
        /// <summary>
        /// Gets/sets the power level of the instrument when the RF Output
        /// is ON and when the instrument is not sweeping. This driver sets the
        /// units to dBm.
        /// </summary>
        /// <remarks>
        /// When this driver sets the selected power to CW,
        /// at the same time it stops any existing List or swept operations.
        /// The instrument does not output the new power setting until IIviRFSigGenRF::OutputEnabled
        /// is set to true.
        /// </remarks>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        double Ivi.RFSigGen.IIviRFSigGenRF.Level
        {
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // The standard RF level maps onto the instrument power level, which this
                    // driver keeps in dBm.
                    double value = ((IMG362X1APower)this).Level;
                    this.PollInstrumentErrors();
                    return value;
                }
            }
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    ((IMG362X1APower)this).Level = value;
                    // Same rule as for frequency: a level change restarts the settling window only
                    // while the output is on.
                    if (((Ivi.RFSigGen.IIviRFSigGenRF)this).OutputEnabled)
                    {
                        this._settlingStartTime = global::System.DateTime.Now;
                    }
                    this.PollInstrumentErrors();
                }
            }
        }
        /// <summary>
        /// Enables/disables the RF Output signal
        /// state on the instrument.
        /// </summary>
        /// <remarks>
        /// Specifies the state of the ouput signal channel.
        /// </remarks>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        bool Ivi.RFSigGen.IIviRFSigGenRF.OutputEnabled
        {
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    bool value = ((IMG362X1ARF)this).OutputEnabled;
                    this.PollInstrumentErrors();
                    return value;
                }
            }
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    ((IMG362X1ARF)this).OutputEnabled = value;
                    // Turning the output on starts the settling timer only if none is running, so
                    // re-enabling an output that is already on keeps the earlier start time and
                    // does not push settling out by another 20 ms. Turning the output off clears
                    // the start time back to default, which makes IsSettled return false until the
                    // output is on again.
                    if (value)
                    {
                        // enabled
                        if (this._settlingStartTime == default(DateTime))
                        {
                            this._settlingStartTime = global::System.DateTime.Now;
                        }
                    }
                    else
                    {
                        // disabled
                        this._settlingStartTime = default(DateTime);
                    }
                    this.PollInstrumentErrors();
                }
            }
        }
        /// <summary>
        /// Configures the basic RF parameters.
        /// </summary>
        /// <param name="frequency">
        /// This parameter specifies the frequency of the RF output signal. This value is expressed in Hertz.
        /// </param>
        /// <param name="powerLevel">
        /// This parameter specifies the amplitude level of the RF output signal. The value is expressed in dBm.
        /// </param>
        /// <remarks>
        /// When this driver sets the AmplitudeLevel parameter, at the same time it stops any existing List or swept operations. The instrument
        /// does not output the new power setting until you set the OutputEnabled parameter to true.
        /// </remarks>
        [DriverMethod]
        void Ivi.RFSigGen.IIviRFSigGenRF.Configure(double frequency, double powerLevel)
        {
            using (this.AcquireLock())
            {
                // Frequency is written before level, and each write restarts the settling window
                // if the output is on. After both writes the window therefore counts from the
                // level write.
                this.CheckDisposed();
                // lock already held
                ((Ivi.RFSigGen.IIviRFSigGenRF)this).Frequency = frequency;
                ((Ivi.RFSigGen.IIviRFSigGenRF)this).Level = powerLevel;
                this.PollInstrumentErrors();
            }
        }
        /// <summary>
        /// Indicates whether or not the configured state is settled.
        /// </summary>
        /// <returns>
        /// Returns true if the configured state is settled.
        /// </returns>
        [DriverMethod]
        bool Ivi.RFSigGen.IIviRFSigGenRF.IsSettled()
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // A start time of default(DateTime) means the output is off or has never been
                // turned on, so settling is only judged while a start time is recorded. The state
                // counts as settled once 20 ms have passed since the last recorded change. For
                // example, a check 15 ms after a frequency write returns false, and a check 20 ms
                // or more after it returns true.
                if (this._settlingStartTime != default(DateTime))
                {
                    bool value = (global::System.DateTime.Now - this._settlingStartTime).TotalMilliseconds >= 20;
                    this.PollInstrumentErrors();
                    return value;
                }
                else
                {
                    // With no recorded start time the output is off, and an off output is never
                    // reported as settled, however long ago the last change was.
                    bool value = false;
                    this.PollInstrumentErrors();
                    return value;
                }
            }
        }
        /// <summary>
        /// Waits, for no longer than the specified time, until the configured state is settled.
        /// </summary>
        /// <param name="maximumTime">
        /// Specifies the maximum time to wait. This value is expressed in seconds; except for
        /// PrecisionTimeSpan.MaxValue, PrecisionTimeSpan.MinValue, and PrecisionTimeSpan.Zero which are special values.
        /// PrecisionTimeSpan.MaxValue indicates that this method can wait forever until the instrument is settled.
        /// PrecisionTimeSpan.MinValue indicates that this method can wait
        /// forever until the instrument is settled as well. PrecisionTimeSpan.Zero indicates
        /// that this method should check if settling is complete and return immediately.
        /// </param>
        [DriverMethod]
        void Ivi.RFSigGen.IIviRFSigGenRF.WaitUntilSettled(Ivi.Driver.PrecisionTimeSpan maximumTime)
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // The wait is a fixed 20 ms sleep, the same span IsSettled requires after a
                // change. It runs while the driver lock is held, so other calls on this driver
                // block for that time. If the output is off, IsSettled still returns false
                // afterwards.
                global::System.Threading.Thread.Sleep(20);
                this.PollInstrumentErrors();
            }
        }
        /// <summary>
        /// Disables all available modulation modes available on the signal generator.
        /// </summary>
        /// <remarks>
        /// This driver disables the following modulation modes: AM, FM, PM, and Pulse.
        /// </remarks>
        [DriverMethod]
        void Ivi.RFSigGen.IIviRFSigGenRF.DisableAllModulation()
        {
            using (this.AcquireLock())
            {
                // AM, FM, PM and pulse are disabled in that order, each as a separate write. If
                // one write throws, the modulations after it keep their previous state.
                this.CheckDisposed();
                ((IMG362X1AModulationAM)this).Enabled = false;
                ((IMG362X1AModulationFM)this).Enabled = false;
                ((IMG362X1AModulationPM)this).Enabled = false;
                ((IMG362X1AModulationPulse)this).Enabled = false;
                this.PollInstrumentErrors();
            }
        }
        #endregion

        #region Ivi.RFSigGen.IIviRFSigGenSweep Interface Implementation 

        /// <summary>
        /// Provides access to methods and properties for controlling frequency sweep mode. 
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        Ivi.RFSigGen.IIviRFSigGenFrequencySweep Ivi.RFSigGen.IIviRFSigGenSweep.FrequencySweep
        {
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // The driver object implements the sweep sub-interfaces itself, so each
                    // accessor returns this. No instrument I/O happens here, which is why error
                    // polling is suppressed for these properties.
                    return this;
                }
            }
        }
        /// <summary>
        /// Provides access to methods and properties for controlling power sweep mode. 
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        Ivi.RFSigGen.IIviRFSigGenPowerSweep Ivi.RFSigGen.IIviRFSigGenSweep.PowerSweep
        {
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
        /// Provides access to methods and properties for controlling frequency step mode. 
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        Ivi.RFSigGen.IIviRFSigGenFrequencyStep Ivi.RFSigGen.IIviRFSigGenSweep.FrequencyStep
        {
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
        /// Provides access to methods and properties for controlling power step mode. 
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        Ivi.RFSigGen.IIviRFSigGenPowerStep Ivi.RFSigGen.IIviRFSigGenSweep.PowerStep
        {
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
        /// Provides access to methods and properties for controlling list mode. 
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        Ivi.RFSigGen.IIviRFSigGenList Ivi.RFSigGen.IIviRFSigGenSweep.List
        {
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
        /// Returns the mode of the generator with frequency and power as a single integer.
        /// </summary>
        /// <remarks>
        /// Specifies the mode of the generator by determining the state of both the frequency
        /// and power modes.
        /// </remarks>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        Ivi.RFSigGen.SweepMode Ivi.RFSigGen.IIviRFSigGenSweep.Mode
        {
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // The standard sweep mode is derived from the pair of instrument frequency and
                    // power modes, checked in this order. Fixed/Fixed gives None. Frequency Sweep
                    // with fixed power gives FrequencySweep for analog generation and
                    // FrequencyStep otherwise. Fixed frequency with any other power mode gives
                    // PowerStep. Any list frequency mode gives List. Every other pair gives None.
                    FrequencyMode fm = ((IMG362X1AFrequency)this).Mode;
                    PowerMode pm = ((IMG362X1APower)this).Mode;
                    if (fm == FrequencyMode.Fixed && pm == PowerMode.Fixed)
                    {
                        Ivi.RFSigGen.SweepMode value = Ivi.RFSigGen.SweepMode.None;
                        this.PollInstrumentErrors();
                        return value;
                    }
                    if (fm == FrequencyMode.Sweep && pm == PowerMode.Fixed)
                    {
                        if (((IMG362X1AFrequencySweep)this).Generation == SweepGeneration.Analog)
                        {
                            Ivi.RFSigGen.SweepMode value = Ivi.RFSigGen.SweepMode.FrequencySweep;
                            this.PollInstrumentErrors();
                            return value;
                        }
                        else
                        {
                            Ivi.RFSigGen.SweepMode value = Ivi.RFSigGen.SweepMode.FrequencyStep;
                            this.PollInstrumentErrors();
                            return value;
                        }
                    }
                    // Reaching here with a fixed frequency means the power mode is not Fixed,
                    // since the Fixed/Fixed pair has already returned above.
                    if (fm == FrequencyMode.Fixed)
                    {
                        Ivi.RFSigGen.SweepMode value = Ivi.RFSigGen.SweepMode.PowerStep;
                        this.PollInstrumentErrors();
                        return value;
                    }
                    // All ten list variants of the frequency mode are reported as the single List
                    // mode, whatever the power mode, so the variant cannot be told apart through
                    // the standard interface.
                    if (fm == FrequencyMode.List1 || fm == FrequencyMode.List2 || fm == FrequencyMode.List3 ||
                        fm == FrequencyMode.List4 || fm == FrequencyMode.List5 || fm == FrequencyMode.List6 ||
                        fm == FrequencyMode.List7 || fm == FrequencyMode.List8 || fm == FrequencyMode.List9 ||
                        fm == FrequencyMode.List10)
                    {
                        Ivi.RFSigGen.SweepMode value = Ivi.RFSigGen.SweepMode.List;
                        this.PollInstrumentErrors();
                        return value;
                    }
                    // This is reached for example by frequency Sweep combined with a non-fixed
                    // power mode, and such pairs are reported as None.
                    Ivi.RFSigGen.SweepMode unknownValue = Ivi.RFSigGen.SweepMode.None;
                    this.PollInstrumentErrors();
                    return unknownValue;
                }
            }
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Each case writes the frequency mode first, then the sweep generation where
                    // it applies, then the power mode. The getter above reads these same settings
                    // back, so None, FrequencySweep, FrequencyStep and PowerStep round-trip.
                    switch (value)
                    {
                        case Ivi.RFSigGen.SweepMode.None:
                            {
                                ((IMG362X1AFrequency)this).Mode = FrequencyMode.Fixed;
                                ((IMG362X1APower)this).Mode = PowerMode.Fixed;
                                this.PollInstrumentErrors();
                                break;
                            }
                        case Ivi.RFSigGen.SweepMode.FrequencySweep:
                            {
                                ((IMG362X1AFrequency)this).Mode = FrequencyMode.Sweep;
                                ((IMG362X1AFrequencySweep)this).Generation = SweepGeneration.Analog;
                                ((IMG362X1APower)this).Mode = PowerMode.Fixed;
                                this.PollInstrumentErrors();
                                break;
                            }
                        case Ivi.RFSigGen.SweepMode.FrequencyStep:
                            {
                                ((IMG362X1AFrequency)this).Mode = FrequencyMode.Sweep;
                                ((IMG362X1AFrequencySweep)this).Generation = SweepGeneration.Stepped;
                                ((IMG362X1APower)this).Mode = PowerMode.Fixed;
                                this.PollInstrumentErrors();
                                break;
                            }
                        // Power stepping forces the frequency mode to Fixed, which the getter
                        // reads back as PowerStep.
                        case Ivi.RFSigGen.SweepMode.PowerStep:
                            {
                                ((IMG362X1AFrequency)this).Mode = FrequencyMode.Fixed;
                                ((IMG362X1APower)this).Mode = PowerMode.Sweep;
                                this.PollInstrumentErrors();
                                break;
                            }
                        case Ivi.RFSigGen.SweepMode.List:
                            {
                                this.PollInstrumentErrors();
                                break;
                            }
                        default:
                            {
                                // Values outside the listed sweep modes are rejected before any
                                // mode is written.
                                throw ErrorService.ValueNotSupported(nameof(Ivi.RFSigGen.IIviRFSigGenSweep.Mode), value.ToString());
                            }
                    }
                }
            }
        }
        /// <summary>
        /// Selects the trigger source to use in sweep and list modes.
        /// </summary>
        /// <remarks>
        /// Selects which triggering scheme to use in sweep mode, or when using the list. The driver only supports setting the
        /// trigger to immediate, software, or external. See the IVI.RFSigGen Class Driver; SignalPath TriggerSource Remarks section
        /// for more information.
        /// </remarks>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        string Ivi.RFSigGen.IIviRFSigGenSweep.TriggerSource
        {
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Single-step frequency stepping takes precedence. While it is enabled the
                    // trigger source reads as "Software", whatever the instrument trigger type is.
                    if (((Ivi.RFSigGen.IIviRFSigGenFrequencyStep)this).SingleStepEnabled)
                    {
                        string value = "Software";
                        this.PollInstrumentErrors();
                        return value;
                    }
                    // Single maps to "Software" and Auto to "Immediate", as the comments below
                    // explain. Any other instrument trigger type raises an unexpected-response
                    // error.
                    TriggerType type = ((IMG362X1ATrigger)this).Type;
                    switch (type)
                    {
                        case TriggerType.Single:
                            {
                                // Only "Software" is specified in IVI.RFSigGen. This is the correct
                                // mapping because Single tells the instrument to use bus triggering.
                                // In bus triggering, the MG3692C initiates the sweep via an
                                // IEEE 488.2 Group Execute Trigger (GET) command.
                                const string value = "Software";
                                this.PollInstrumentErrors();
                                return value;
                            }
                        case TriggerType.Auto:
                            {
                                // Only "Immediate" is specified in IVI.RFSigGen. This is the correct
                                // mapping because Auto tells the instrument to use free running mode.
                                // In free run mode a sweep continuously begins immediately when one ends.
                                const string value = "Immediate";
                                this.PollInstrumentErrors();
                                return value;
                            }
                        case TriggerType.External:
                            {
                                const string value = "External";
                                this.PollInstrumentErrors();
                                return value;
                            }
                        default:
                            {
                                throw ErrorService.UnexpectedResponse(string.Format("Unexpected trigger source: {0}", type));
                            }
                    }
                }
            }
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Null has to be rejected here because the switch below calls ToLower on the
                    // value.
                    if (value is null)
                    {
                        throw new System.ArgumentNullException(nameof(value));
                    }

                    // Matching ignores letter case, so "EXTERNAL" and "external" select the same
                    // type. The getter always returns the capitalised names "Software",
                    // "Immediate" and "External".
                    switch (value.ToLower())
                    {
                        case "software":
                            {
                                // Only "Software" is specified in IVI.RFSigGen. This is the correct
                                // mapping because Single tells the instrument to use bus triggering.
                                // In bus triggering, the MG3692C initiates the sweep via an
                                // IEEE 488.2 Group Execute Trigger (GET) command.
                                ((IMG362X1ATrigger)this).Type = TriggerType.Single;
                                this.PollInstrumentErrors();
                                break;
                            }
                        case "immediate":
                            {
                                // Only "Immediate" is specified in IVI.RFSigGen. This is the correct
                                // mapping because Auto tells the instrument to use free running mode.
                                // In free run mode a sweep continuously begins immediately when one ends.
                                ((IMG362X1ATrigger)this).Type = TriggerType.Auto;
                                this.PollInstrumentErrors();
                                break;
                            }
                        case "external":
                            {
                                ((IMG362X1ATrigger)this).Type = TriggerType.External;
                                this.PollInstrumentErrors();
                                break;
                            }
                        default:
                            {
                                // The rejected string is reported exactly as the caller passed it,
                                // not in its lowered form.
                                throw ErrorService.ValueNotSupported(nameof(Ivi.RFSigGen.IIviRFSigGenSweep.TriggerSource), value);
                            }
                    }
                }
            }
        }
        /// <summary>
        /// Configures the generator into a sweep mode (Single, Auto, or Manual) and specifies a trigger source to use during sweep.
        /// </summary>
        /// <param name="mode">
        /// determines how the instrument trigger itself between sweep cycles.
        /// </param>
        /// <param name="triggerSource">
        /// determines the source of the sweep trigger.
        /// </param>
        [DriverMethod]
        void Ivi.RFSigGen.IIviRFSigGenSweep.Configure(Ivi.RFSigGen.SweepMode mode, string triggerSource)
        {
            using (this.AcquireLock())
            {
                this.CheckDisposed();
                // The null check comes before any write, so a null trigger source leaves the sweep
                // mode unchanged. Mode is applied before TriggerSource, so an unsupported trigger
                // source string throws after the new mode is already set.
                if (triggerSource is null)
                {
                    throw new System.ArgumentNullException(nameof(triggerSource));
                }

                // lock already held
                ((Ivi.RFSigGen.IIviRFSigGenSweep)this).Mode = mode;
                ((Ivi.RFSigGen.IIviRFSigGenSweep)this).TriggerSource = triggerSource;
                this.PollInstrumentErrors();
            }
        }
        #endregion

        #region Ivi.RFSigGen.IIviRFSigGenTdma Interface Implementation 

        /// <summary>
        /// Returns a list of supported TDMA standards.
        /// </summary>
        /// <remarks>
        /// This operation is not supported by this driver.
        /// </remarks>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        System.Collections.ObjectModel.ReadOnlyCollection<string> Ivi.RFSigGen.IIviRFSigGenTdma.StandardNames
        {
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // TDMA is not supported. Every member throws OperationNotSupported after the
                    // disposal check, and the string setters check for null first.
                    throw ErrorService.OperationNotSupported(nameof(Ivi.RFSigGen.IIviRFSigGenTdma), nameof(Ivi.RFSigGen.IIviRFSigGenTdma.StandardNames));
                }
            }
        }
        /// <summary>
        /// Selects a TDMA standard to load.
        /// </summary>
        /// <remarks>
        /// This operation is not supported by this driver.
        /// </remarks>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        string Ivi.RFSigGen.IIviRFSigGenTdma.SelectedStandard
        {
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    throw ErrorService.OperationNotSupported(nameof(Ivi.RFSigGen.IIviRFSigGenTdma), nameof(Ivi.RFSigGen.IIviRFSigGenTdma.SelectedStandard));
                }
            }
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Null is rejected before the not-supported error, as in the other string
                    // setters.
                    if (value is null)
                    {
                        throw new System.ArgumentNullException(nameof(value));
                    }

                    throw ErrorService.OperationNotSupported(nameof(Ivi.RFSigGen.IIviRFSigGenTdma), nameof(Ivi.RFSigGen.IIviRFSigGenTdma.SelectedStandard));
                }
            }
        }
        /// <summary>
        /// Returns the list of available frames for the selected standard.
        /// </summary>
        /// <remarks>
        /// This operation is not supported by this driver.
        /// </remarks>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        System.Collections.ObjectModel.ReadOnlyCollection<string> Ivi.RFSigGen.IIviRFSigGenTdma.FrameNames
        {
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    throw ErrorService.OperationNotSupported(nameof(Ivi.RFSigGen.IIviRFSigGenTdma), nameof(Ivi.RFSigGen.IIviRFSigGenTdma.FrameNames));
                }
            }
        }
        /// <summary>
        /// Selects the frame from the selected standard to load.
        /// </summary>
        /// <remarks>
        /// This operation is not supported by this driver.
        /// </remarks>
        [DriverProperty]
        [Simulation(SimulationMode.Manual, new string[] { })]
        string Ivi.RFSigGen.IIviRFSigGenTdma.SelectedFrame
        {
            get
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    throw ErrorService.OperationNotSupported(nameof(Ivi.RFSigGen.IIviRFSigGenTdma), nameof(Ivi.RFSigGen.IIviRFSigGenTdma.SelectedFrame));
                }
            }
            set
            {
                using (this.AcquireLock())
                {
                    this.CheckDisposed();
                    // Null is rejected before the not-supported error, as in the other string
                    // setters.
                    if (value is null)
                    {
                        throw new System.ArgumentNullException(nameof(value));
                    }

                    throw ErrorService.OperationNotSupported(nameof(Ivi.RFSigGen.IIviRFSigGenTdma), nameof(Ivi.RFSigGen.IIviRFSigGenTdma.SelectedFrame));
                }
            }
        }
        #endregion
        #endregion
    }
}
