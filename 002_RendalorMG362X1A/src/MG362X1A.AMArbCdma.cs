using System;
using System.Collections.ObjectModel;
using ZennoVex.Nimbus;
using Ivi.Driver;
using Ivi.RFSigGen;

namespace Rendalor.MG362X1A
{
	public sealed partial class MG362X1A : Driver, Ivi.RFSigGen.IIviRFSigGenAM, Ivi.RFSigGen.IIviRFSigGenFM, Ivi.RFSigGen.IIviRFSigGenPM, Ivi.RFSigGen.IIviRFSigGenPulseModulation, Ivi.RFSigGen.IIviRFSigGenAnalogModulation, Ivi.RFSigGen.IIviRFSigGenAnalogModulationSource, Ivi.RFSigGen.IIviRFSigGenArb, Ivi.RFSigGen.IIviRFSigGenDigitalModulationBase, Ivi.RFSigGen.IIviRFSigGenDigitalModulation, Ivi.RFSigGen.IIviRFSigGenTdma, Ivi.RFSigGen.IIviRFSigGenCdma, Ivi.RFSigGen.IIviRFSigGenIQImpairment, Ivi.RFSigGen.IIviRFSigGenIQ, Ivi.RFSigGen.IIviRFSigGenList, Ivi.RFSigGen.IIviRFSigGenReferenceOscillator, Ivi.RFSigGen.IIviRFSigGenSweep, Ivi.RFSigGen.IIviRFSigGenFrequencyStep, Ivi.RFSigGen.IIviRFSigGenPowerStep, Ivi.RFSigGen.IIviRFSigGenFrequencySweep, Ivi.RFSigGen.IIviRFSigGenPowerSweep, Ivi.RFSigGen.IIviRFSigGen, Ivi.RFSigGen.IIviRFSigGenLFGenerator, Ivi.RFSigGen.IIviRFSigGenPulseGenerator, Ivi.RFSigGen.IIviRFSigGenRF, Ivi.RFSigGen.IIviRFSigGenAlc, Ivi.RFSigGen.IIviRFSigGenPulseGeneratorDouble, Ivi.RFSigGen.IIviRFSigGenLFGeneratorOutput, Ivi.RFSigGen.IIviRFSigGenPulseGeneratorOutput, IMG362X1A, IMG362X1ACalibration, IMG362X1ACalibrationLowFrequencyReference, IMG362X1ACalibrationReference, IMG362X1AFrequency, IMG362X1AFrequencyCW, IMG362X1AFrequencyPresets, IMG362X1AFrequencySweep, IMG362X1AListSweep, IMG362X1AModulation, IMG362X1AModulationAM, IMG362X1AModulationFM, IMG362X1AModulationPM, IMG362X1AModulationPulse, IMG362X1AModulationPulseDelays, IMG362X1AModulationPulseWidths, IMG362X1APower, IMG362X1APowerALC, IMG362X1APowerPresets, IMG362X1APowerSweep, IMG362X1AReferenceOscillator, IMG362X1ARF, IMG362X1AStatus, IMG362X1AStatusOperation, IMG362X1AStatusQuestionable, IMG362X1AStatusStandardEvent, IMG362X1AStatusStatusByte, IMG362X1ASystem, IMG362X1ASystemCommunication, IMG362X1ASystemCommunicationGpib, IMG362X1ASystemCommunicationLan, IMG362X1ASystemCommunicationLanDns, IMG362X1ASystemFirmware, IMG362X1ASystemGps, IMG362X1ASystemInstrument, IMG362X1ASystemIO, IMG362X1ASystemMemory, IMG362X1ASystemOptions, IMG362X1ASystemReset, IMG362X1ASystemTime, IMG362X1ATrigger
	{
		//------------------------------IIviRFSigGenAM------------------------------

		/// <summary>Specifies the amplitude modulation scaling type.</summary>
		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		AMScaling IIviRFSigGenAM.Scaling
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					// Scaling is not cached by the driver. It is derived from the instrument's AM
					// mode on every read, so there is no separate copy to keep in step.
					AMMode mode = ((IMG362X1AModulationAM)this).Mode;
					switch (mode)
					{
						case AMMode.Linear:
							AMScaling retVal_linear = AMScaling.Linear;
							// Errors are polled after the mode read and before returning. If the
							// poll throws, the value already read is not returned.
							PollInstrumentErrors();
							return retVal_linear;
						case AMMode.Logarithmic:
							AMScaling retVal_logarithmic = AMScaling.Logarithmic;
							PollInstrumentErrors();
							return retVal_logarithmic;
						default:
							// A mode other than Linear or Logarithmic has no AMScaling equivalent.
							// It is reported as an unexpected response rather than mapped to a
							// default.
							throw ErrorService.UnexpectedResponse(string.Format("Unexpected AM mode: {0}", mode));
					}
				}
			}
			[NimbusCompilerModified]
			set
			{
				using (AcquireLock())
				{
					CheckDisposed();
					// Each scaling maps one-to-one onto an AM mode. Enum values outside the two
					// named ones are rejected before anything is written.
					switch (value)
					{
						case AMScaling.Linear:
							((IMG362X1AModulationAM)this).Mode = AMMode.Linear;
							PollInstrumentErrors();
							break;
						case AMScaling.Logarithmic:
							((IMG362X1AModulationAM)this).Mode = AMMode.Logarithmic;
							PollInstrumentErrors();
							break;
						default:
							throw ErrorService.ValueNotSupported("Scaling", value.ToString());
					}
				}
			}
		}

		/// <summary>Specifies the amplitude modulation (if AMScaling is Linear) or amplitude deviation (if AMScaling is Log dB) percentage.</summary>
		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		double IIviRFSigGenAM.Depth
		{
			[NimbusCompilerModified]
			get
			{
				// Source and Scaling each take the lock again while it is already held here, so
				// this path relies on AcquireLock being re-entrant for the same thread.
				using (AcquireLock())
				{
					CheckDisposed();

					// Depth is routed to one of four instrument properties, chosen by the source
					// and scaling read back here. For example, source "External" with Logarithmic
					// scaling reads ExternalSensitivitydB, and "internal" with Linear reads
					// InternalDepthPercent.
					string source = ((IIviRFSigGenAM)this).Source;
					// Source names are matched ignoring case, so "INTERNAL" and "internal" take
					// the same branch.
					if (source.Equals("internal", StringComparison.OrdinalIgnoreCase))
					{
						if (((IIviRFSigGenAM)this).Scaling == AMScaling.Linear)
						{
							double retVal_internal_linear = ((IMG362X1AModulationAM)this).InternalDepthPercent;
							PollInstrumentErrors();
							return retVal_internal_linear;
						}
						else
						{
							double retVal_internal_logarithmic = ((IMG362X1AModulationAM)this).InternalDepthdB;
							PollInstrumentErrors();
							return retVal_internal_logarithmic;
						}
					}
					else if (source.Equals("external", StringComparison.OrdinalIgnoreCase))
					{
						if (((IIviRFSigGenAM)this).Scaling == AMScaling.Linear)
						{
							double retVal_external_linear = ((IMG362X1AModulationAM)this).ExternalSensitivityPercent;
							PollInstrumentErrors();
							return retVal_external_linear;
						}
						else
						{
							double retVal_external_logarithmic = ((IMG362X1AModulationAM)this).ExternalSensitivitydB;
							PollInstrumentErrors();
							return retVal_external_logarithmic;
						}
					}
					else
					{
						// A source other than internal or external has no matching depth property,
						// so the read fails instead of guessing one.
						throw ErrorService.UnexpectedResponse("Unexpected AM source: " + source);
					}
				}
			}
			[NimbusCompilerModified]
			set
			{
				string source;

				using (AcquireLock())
				{
					CheckDisposed();
					// The value is written in the units of the scaling active right now. A value
					// of 30 means 30 percent under Linear but 30 dB under Logarithmic, so set the
					// scaling before the depth or the number lands in the wrong instrument
					// property.
					source = ((IIviRFSigGenAM)this).Source;
					if (source.Equals("internal", StringComparison.OrdinalIgnoreCase))
					{
						if (((IIviRFSigGenAM)this).Scaling == AMScaling.Linear)
						{
							((IMG362X1AModulationAM)this).InternalDepthPercent = value;
							PollInstrumentErrors();
						}
						else
						{
							((IMG362X1AModulationAM)this).InternalDepthdB = value;
							PollInstrumentErrors();
						}
					}
					else if (source.Equals("external", StringComparison.OrdinalIgnoreCase))
					{
						if (((IIviRFSigGenAM)this).Scaling == AMScaling.Linear)
						{
							((IMG362X1AModulationAM)this).ExternalSensitivityPercent = value;
							PollInstrumentErrors();
						}
						else
						{
							((IMG362X1AModulationAM)this).ExternalSensitivitydB = value;
							PollInstrumentErrors();
						}
					}
					else
					{
						// The same rule applies on write: an unknown source throws and no depth
						// property is touched.
						throw ErrorService.UnexpectedResponse("Unexpected AM source: " + source);
					}
				}
			}
		}

		/// <summary>Specifies the nominal external source voltage that represents 100 percent modulation.</summary>
		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		double IIviRFSigGenAM.NominalVoltage
		{
			[NimbusCompilerModified]
			get
			{
				double result;
				using (AcquireLock())
				{
					CheckDisposed();
					// The nominal voltage is a fixed 1.0 and is never queried from the instrument.
					// There is no setter.
					result = 1.0;
					PollInstrumentErrors();
				}
				return result;
			}
		}

		/// <summary>Enables or disables AM. ON enables AM. OFF disables AM.</summary>
		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		bool IIviRFSigGenAM.Enabled
		{
			[NimbusCompilerModified]
			get
			{
				bool result;
				using (AcquireLock())
				{
					CheckDisposed();
					result = ((IMG362X1AModulationAM)this).Enabled;
					PollInstrumentErrors();
				}
				return result;
			}
			[NimbusCompilerModified]
			set
			{
				using (AcquireLock())
				{
					CheckDisposed();
					((IMG362X1AModulationAM)this).Enabled = value;
					PollInstrumentErrors();
				}
			}
		}

		/// <summary>Specifies whether the external input is DC or AC coupled.</summary>
		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		ExternalCoupling IIviRFSigGenAM.ExternalCoupling
		{
			[NimbusCompilerModified]
			get
			{
				ExternalCoupling result;
				using (AcquireLock())
				{
					CheckDisposed();
					// Coupling is always reported as DC without an instrument query.
					result = ExternalCoupling.DC;
					PollInstrumentErrors();
				}
				return result;
			}
			[NimbusCompilerModified]
			set
			{
				using (AcquireLock())
				{
					CheckDisposed();
					// Only DC is accepted. Setting DC sends no command to the instrument, so it
					// succeeds without changing anything there. Any other coupling value throws.
					if (value != ExternalCoupling.DC)
						throw ErrorService.ValueNotSupported("ExternalCoupling", value.ToString());
					PollInstrumentErrors();
				}
			}
		}

		/// <summary> Configures the common amplitude modulation attributes. Additional attributes in the derived classes need to be configured separately</summary>
		/// <param name="source">Specifies the default external source for the AM.
        /// Allowed values: "internal", "external".</param>
		/// <param name="scaling">Specifies the scaling type of the amplitude modulation.
        /// AMScaling.Linear,
        /// AMScaling.Logarithmic.</param>
		/// <param name="depth">Specifies the amplitude modulation (if scaling is Linear) or amplitude deviation (if scaling is Logarithmic) percentage.</param>
		[DriverMethod]
		[NimbusCompilerModified]
		void IIviRFSigGenAM.Configure(string source, AMScaling scaling, double depth)
		{
			// The three writes must stay in this order. Depth picks its target property from the
			// current source and scaling, so writing it before them would store it under the
			// previous settings.
			using (AcquireLock())
			{
				CheckDisposed();
				// Null is rejected before any property is written, so a null source leaves the
				// instrument unchanged.
				if (source == null) 
					throw new ArgumentNullException("source");
				((IIviRFSigGenAM)this).Source = source;
				((IIviRFSigGenAM)this).Scaling = scaling;
				((IIviRFSigGenAM)this).Depth = depth;
				// Errors are polled once more after all three writes, on top of the polls each
				// property already does.
				PollInstrumentErrors();
			}
		}
		/// <summary>Contains the properties and methods that control instrument amplitude modulation.</summary>
		[DriverProperty(SuppressPollInstrumentErrors = true)]
		IIviRFSigGenAM IIviRFSigGenAnalogModulation.AM
		{
			[NimbusCompilerModified]
			get
			{
				IIviRFSigGenAM result;
				using (AcquireLock())
				{
					CheckDisposed();
					// This class implements every sub-interface, so the accessor hands back the
					// driver itself. No instrument I/O happens here, which is why error polling is
					// suppressed. The FM, PM and Source accessors below follow the same pattern.
					result = this;
				}
				return result;
			}
		}

		/// <summary>Contains the properties and methods that control instrument frequency modulation.</summary>
		[DriverProperty(SuppressPollInstrumentErrors = true)]
		IIviRFSigGenFM IIviRFSigGenAnalogModulation.FM
		{
			[NimbusCompilerModified]
			get
			{
				IIviRFSigGenFM result;
				using (AcquireLock())
				{
					CheckDisposed();
					result = this;
				}
				return result;
			}
		}

		/// <summary>Contains the properties and methods that control instrument phase modulation.</summary>
		[DriverProperty(SuppressPollInstrumentErrors = true)]
		IIviRFSigGenPM IIviRFSigGenAnalogModulation.PM
		{
			[NimbusCompilerModified]
			get
			{
				IIviRFSigGenPM result;
				using (AcquireLock())
				{
					CheckDisposed();
					result = this;
				}
				return result;
			}
		}


		//------------------------------IIviRFSigGenAnalogModulationSource------------------------------

		[DriverProperty(SuppressPollInstrumentErrors = true)]
		IIviRFSigGenAnalogModulationSource IIviRFSigGenAnalogModulation.Source
		{
			[NimbusCompilerModified]
			get
			{
				IIviRFSigGenAnalogModulationSource result;
				using (AcquireLock())
				{
					CheckDisposed();
					result = this;
				}
				return result;
			}
		}

		/// <summary>Returns the number of supported analog modulation sources (internal and external).</summary>
		[DriverProperty(SuppressPollInstrumentErrors = true)]
		int IIviRFSigGenAnalogModulationSource.Count
		{
			[NimbusCompilerModified]
			get
			{
				int result;
				using (AcquireLock())
				{
					CheckDisposed();
					// The count comes from the physical names of the AnalogModulationSource
					// repeated capability, not from an instrument query.
					result = ParameterStyleRepCaps["AnalogModulationSource"].PhysicalNames.Count;
				}
				return result;
			}
		}

		/// <summary>Returns the source name for the specified index.</summary>
		/// <param name="index">Specifies the index of the analog modulation source.</param>
		/// <returns>The name of the source.</returns>
		[DriverMethod(SuppressPollInstrumentErrors = true)]
		[NimbusCompilerModified]
		string IIviRFSigGenAnalogModulationSource.GetName(int index)
		{
			string result;
			using (AcquireLock())
			{
				CheckDisposed();
				// The index goes straight to the PhysicalNames collection with no range check
				// here. The exported name of that entry is returned.
				result = ParameterStyleRepCaps["AnalogModulationSource"].PhysicalNames[index].ExportedName;
			}
			return result;
		}

		//------------------------------IIviRFSigGenArb------------------------------

		/// <summary>Selects which currently configured arb waveform is played when the RF Generation Initiate method is called.</summary>
		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		string IIviRFSigGenArb.SelectedWaveform
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					// The arbitrary-waveform group is unsupported. Every member throws
					// OperationNotSupported after the disposal check.
					throw ErrorService.OperationNotSupported("IIviRFSigGenArb", "SelectedWaveform");
				}
			}
			[NimbusCompilerModified]
			set
			{
				using (AcquireLock())
				{
					CheckDisposed();
					// A null value is reported as ArgumentNullException ahead of the not-supported
					// error, so argument validation is seen first.
					if (value == null) 
						throw new ArgumentNullException("value");
					throw ErrorService.OperationNotSupported("IIviRFSigGenArb", "SelectedWaveform");
				}
			}
		}

		/// <summary>Specifies the frequency of the source clock.</summary>
		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		double IIviRFSigGenArb.ClockFrequency
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					throw ErrorService.OperationNotSupported("IIviRFSigGenArb", "ClockFrequency");
				}
			}
			[NimbusCompilerModified]
			set
			{
				using (AcquireLock())
				{
					CheckDisposed();
					throw ErrorService.OperationNotSupported("IIviRFSigGenArb", "ClockFrequency");
				}
			}
		}

		/// <summary>Specifies the frequency of the internal baseband filter.</summary>
		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		double IIviRFSigGenArb.FilterFrequency
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					throw ErrorService.OperationNotSupported("IIviRFSigGenArb", "FilterFrequency");
				}
			}
			[NimbusCompilerModified]
			set
			{
				using (AcquireLock())
				{
					CheckDisposed();
					throw ErrorService.OperationNotSupported("IIviRFSigGenArb", "FilterFrequency");
				}
			}
		}

		/// <summary>Returns the maximum number of arb waveforms that can be configured on the generator.</summary>
		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		int IIviRFSigGenArb.MaxNumberWaveforms
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					throw ErrorService.OperationNotSupported("IIviRFSigGenArb", "MaxNumberWaveforms");
				}
			}
		}

		/// <summary>Returns the number of points that determine the number of points for a valid arbitrary waveform. An arbitrary waveform must be configured with a multiple of this number of reference IQ points.</summary>
		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		int IIviRFSigGenArb.WaveformQuantum
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					throw ErrorService.OperationNotSupported("IIviRFSigGenArb", "WaveformQuantum");
				}
			}
		}

		/// <summary>Returns the minimum numbers of IQ pairs in an arbitrary waveform.</summary>
		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		int IIviRFSigGenArb.WaveformSizeMin
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					throw ErrorService.OperationNotSupported("IIviRFSigGenArb", "WaveformSizeMin");
				}
			}
		}

		/// <summary>Returns the maximum numbers of IQ pairs in an arbitrary waveform.</summary>
		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		int IIviRFSigGenArb.WaveformSizeMax
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					throw ErrorService.OperationNotSupported("IIviRFSigGenArb", "WaveformSizeMax");
				}
			}
		}

		/// <summary>Specifies the source of the arb trigger.</summary>
		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		string IIviRFSigGenArb.TriggerSource
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					throw ErrorService.OperationNotSupported("IIviRFSigGenArb", "TriggerSource");
				}
			}
			[NimbusCompilerModified]
			set
			{
				using (AcquireLock())
				{
					CheckDisposed();
					if (value == null) 
						throw new ArgumentNullException("value");
					throw ErrorService.OperationNotSupported("IIviRFSigGenArb", "TriggerSource");
				}
			}
		}

		/// <summary>Specifies whether the external arb trigger slope is positive or negative.</summary>
		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		Slope IIviRFSigGenArb.ExternalTriggerSlope
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					throw ErrorService.OperationNotSupported("IIviRFSigGenArb", "ExternalTriggerSlope");
				}
			}
			[NimbusCompilerModified]
			set
			{
				using (AcquireLock())
				{
					CheckDisposed();
					throw ErrorService.OperationNotSupported("IIviRFSigGenArb", "ExternalTriggerSlope");
				}
			}
		}

		/// <summary>Configures the instrument for arb waveform generation.</summary>
		/// <param name="clockFrequency">Specifies the frequency of the source clock. For more information on valid values, refer to the specific instrument documentation.</param>
		/// <param name="filterFrequency">Specifies the frequency of the internal baseband filter in Hertz. For more information on valid values, refer to the specific instrument documentation.</param>
		[DriverMethod]
		[NimbusCompilerModified]
		void IIviRFSigGenArb.Configure(double clockFrequency, double filterFrequency)
		{
			using (AcquireLock())
			{
				CheckDisposed();
				// Configure is rejected in the same way as the individual clock and filter
				// properties, so nothing is sent to the instrument.
				throw ErrorService.OperationNotSupported("IIviRFSigGenArb", "Configure");
			}
		}

		/// <summary>Stores the name, I data, and Q data of an arb waveform.</summary>
		/// <param name="name">Specifies the waveform name.</param>
		/// <param name="iData">Specifies the value, in volts, that represent the in-phase (I) portion of the waveform.</param>
		/// <param name="qData">Specifies the value, in volts, that represent the quadrature (Q) portion of the waveform.</param>
		/// <param name="moreDataPending">Specifies whether more waveform data follows.</param>
		[DriverMethod]
		[NimbusCompilerModified]
		void IIviRFSigGenArb.WriteWaveform(string name, double[] iData, double[] qData, bool moreDataPending)
		{
			using (AcquireLock())
			{
				CheckDisposed();
				// Arguments are checked in the order qData, iData, name, so when several are null
				// the exception names qData. Once all are non-null the call still ends in the
				// not-supported error.
				if (qData == null) 
					throw new ArgumentNullException("qData");
				if (iData == null) 
					throw new ArgumentNullException("iData");
				if (name == null)
					throw new ArgumentNullException("name");
				throw ErrorService.OperationNotSupported("IIviRFSigGenArb", "WriteWaveform");
			}
		}

		/// <summary>Clears all named waveforms from the instrument.</summary>
		[DriverMethod]
		[NimbusCompilerModified]
		void IIviRFSigGenArb.ClearAllWaveforms()
		{
			using (AcquireLock())
			{
				CheckDisposed();
				throw ErrorService.OperationNotSupported("IIviRFSigGenArb", "ClearAllWaveforms");
			}
		}

		//------------------------------IIviRFSigGenCdma------------------------------

		/// <summary>Returns a collection of CDMA standards supported by the instrument.</summary>
		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		ReadOnlyCollection<string> IIviRFSigGenCdma.StandardNames
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					// CDMA features are unsupported. Each member throws OperationNotSupported
					// after the disposal check, and setters check for null first.
					throw ErrorService.OperationNotSupported("IIviRFSigGenCdma", "StandardNames");
				}
			}
		}

		/// <summary>Specifies the CDMA standard being simulated.</summary>
		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		string IIviRFSigGenCdma.SelectedStandard
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					throw ErrorService.OperationNotSupported("IIviRFSigGenCdma", "SelectedStandard");
				}
			}
			[NimbusCompilerModified]
			set
			{
				using (AcquireLock())
				{
					CheckDisposed();
					if (value == null) 
						throw new ArgumentNullException("value");
					throw ErrorService.OperationNotSupported("IIviRFSigGenCdma", "SelectedStandard");
				}
			}
		}

		/// <summary>Returns a collection of CDMA test model names supported by the instrument.</summary>
		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		ReadOnlyCollection<string> IIviRFSigGenCdma.TestModelNames
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					throw ErrorService.OperationNotSupported("IIviRFSigGenCdma", "TestModelNames");
				}
			}
		}

		/// <summary>Specifies the CDMA test model to use.</summary>
		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		string IIviRFSigGenCdma.SelectedTestModel
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					throw ErrorService.OperationNotSupported("IIviRFSigGenCdma", "SelectedTestModel");
				}
			}
			[NimbusCompilerModified]
			set
			{
				using (AcquireLock())
				{
					CheckDisposed();
					if (value == null) 
						throw new ArgumentNullException("value");
					throw ErrorService.OperationNotSupported("IIviRFSigGenCdma", "SelectedTestModel");
				}
			}
		}

		/// <summary>Specifies the trigger source for the next trigger.</summary>
		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		string IIviRFSigGenCdma.TriggerSource
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					throw ErrorService.OperationNotSupported("IIviRFSigGenCdma", "TriggerSource");
				}
			}
			[NimbusCompilerModified]
			set
			{
				using (AcquireLock())
				{
					CheckDisposed();
					if (value == null) 
						throw new ArgumentNullException("value");
					throw ErrorService.OperationNotSupported("IIviRFSigGenCdma", "TriggerSource");
				}
			}
		}

		/// <summary>Specifies whether the external CDMA trigger slope is positive or negative.</summary>
		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		Slope IIviRFSigGenCdma.ExternalTriggerSlope
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					throw ErrorService.OperationNotSupported("IIviRFSigGenCdma", "ExternalTriggerSlope");
				}
			}
			[NimbusCompilerModified]
			set
			{
				using (AcquireLock())
				{
					CheckDisposed();
					throw ErrorService.OperationNotSupported("IIviRFSigGenCdma", "ExternalTriggerSlope");
				}
			}
		}

		/// <summary>Specifies the source of the clock.</summary>
		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		string IIviRFSigGenCdma.ClockSource
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					throw ErrorService.OperationNotSupported("IIviRFSigGenCdma", "ClockSource");
				}
			}
			[NimbusCompilerModified]
			set
			{
				using (AcquireLock())
				{
					CheckDisposed();
					if (value == null) 
						throw new ArgumentNullException("value");
					throw ErrorService.OperationNotSupported("IIviRFSigGenCdma", "ClockSource");
				}
			}
		}

		//------------------------------IIviRFSigGenDigitalModulation------------------------------

		[DriverProperty(SuppressPollInstrumentErrors = true)]
		IIviRFSigGenArb IIviRFSigGenDigitalModulation.Arb
		{
			[NimbusCompilerModified]
			get
			{
				IIviRFSigGenArb result;
				using (AcquireLock())
				{
					CheckDisposed();
					// Arb, Base, Tdma and Cdma all resolve to this driver. The Arb and Cdma
					// members, and the base StandardNames, throw not-supported.
					result = this;
				}
				return result;
			}
		}

		[DriverProperty(SuppressPollInstrumentErrors = true)]
		IIviRFSigGenDigitalModulationBase IIviRFSigGenDigitalModulation.Base
		{
			[NimbusCompilerModified]
			get
			{
				IIviRFSigGenDigitalModulationBase result;
				using (AcquireLock())
				{
					CheckDisposed();
					result = this;
				}
				return result;
			}
		}

		[DriverProperty(SuppressPollInstrumentErrors = true)]
		IIviRFSigGenTdma IIviRFSigGenDigitalModulation.Tdma
		{
			[NimbusCompilerModified]
			get
			{
				IIviRFSigGenTdma result;
				using (AcquireLock())
				{
					CheckDisposed();
					result = this;
				}
				return result;
			}
		}

		[DriverProperty(SuppressPollInstrumentErrors = true)]
		IIviRFSigGenCdma IIviRFSigGenDigitalModulation.Cdma
		{
			[NimbusCompilerModified]
			get
			{
				IIviRFSigGenCdma result;
				using (AcquireLock())
				{
					CheckDisposed();
					result = this;
				}
				return result;
			}
		}

		//------------------------------IIviRFSigGenDigitalModulationBase------------------------------

		/// <summary>Returns a collection of digital standards supported by the instrument.</summary>
		[DriverProperty]
		[Simulation(SimulationMode.Manual)]
		ReadOnlyCollection<string> IIviRFSigGenDigitalModulationBase.StandardNames
		{
			[NimbusCompilerModified]
			get
			{
				using (AcquireLock())
				{
					CheckDisposed();
					// Digital modulation standards are not supported. No list is returned, not
					// even an empty one.
					throw ErrorService.OperationNotSupported("IIviRFSigGenDigitalModulationBase", "StandardNames");
				}
			}
		}
	}
}
