/*
 * Maps the standard IVI RF signal generator interfaces for list reset, phase modulation, power
 * step, power sweep, pulse generator and double pulse onto the driver's own instrument interfaces,
 * reached by casting this to the IMG362X1A interfaces. Nearly every accessor follows the same
 * pattern: it takes AcquireLock, calls CheckDisposed, delegates or converts, then calls
 * PollInstrumentErrors so instrument errors surface from the same call. A few values are fixed
 * instead of read: nominal voltage 1.0, DC coupling and an External trigger source. Every power
 * sweep member throws OperationNotSupported. The list name map and the _doublePulseEnabled field
 * are state shared with the rest of the class, and the Configure methods call the IVI setters in
 * an order those setters depend on.
 */
using System;
using Ivi.Driver;
using Ivi.RFSigGen;
using Ivi.Visa;
using ZennoVex.Nimbus;

namespace Rendalor.MG362X1A
{
    /// <include file='Include\Comments.xml' path='Comments/class[@name="MG362X1A"]/docstring[@name="Summary"]/*'/>
    public sealed partial class MG362X1A : Driver, IMG362X1A
    {
        #region IIviRFSigGenList Members

        /// <include file='Include\RFSigGen\RFSigGenList.Comments.xml' path='Comments/comment[@name="Reset"]/*' />
		[DriverMethod]
        void IIviRFSigGenList.Reset()
        {
			// Moves the selected list back to its first entry. The selected name is looked up in
			// _mapListSweepNameToIndex and SetIndex(listIndex, 0) is sent, so a name mapped to 3
			// produces SetIndex(3, 0).
			using (AcquireLock())
			{
				CheckDisposed();

				// A null or empty name means no list is selected, so no list command is written.
				if(!string.IsNullOrEmpty(_selectedListName))
				{
					int listIndex;
					// A name that is selected but has no entry in the map raises
					// ListUnknownException before anything is sent to the instrument.
					if (!_mapListSweepNameToIndex.TryGetValue(_selectedListName, out listIndex))
						throw new Ivi.RFSigGen.ListUnknownException("The currently selected name " + _selectedListName + " is not mapped to an instrument list.");

					((IMG362X1AListSweep)this).SetIndex(listIndex, 0);
					PollInstrumentErrors();
				}
				else
				{
					// The error queue is still polled, even though nothing was written on this
					// path.
					PollInstrumentErrors();
				}
			}
        }

        #endregion

        #region IIviRFSigGenPM Members

        /// <include file='Include\RFSigGen\RFSigGenPM.Comments.xml' path='Comments/comment[@name="Source"]/*' />
		[DriverProperty, Simulation(SimulationMode.Manual)]
        string Ivi.RFSigGen.IIviRFSigGenPM.Source
        {
            // Translates the instrument enum into the IVI strings "Internal" or "External". Any
            // other enum value is reported as an unexpected response and no string is returned.
            get
            {
				using (AcquireLock())
				{
					CheckDisposed();

					ModulationSource source = ((IMG362X1AModulationPM)this).Source;
					
					string value;
					switch (source)
					{
						case ModulationSource.Internal:
							value = "Internal";
							PollInstrumentErrors();
							break;

						case ModulationSource.External:
							value = "External";
							PollInstrumentErrors();
							break;

						default:
							throw ZennoVex.Nimbus.ErrorService.UnexpectedResponse(String.Format("Unexpected PM source: {0}", source));
					}

					return value;
				}
            }
            set
            {
				using (AcquireLock())
				{
					CheckDisposed();

					// Null is rejected here because the ToLower call below would otherwise fail
					// with a NullReferenceException.
					if (value == null)
						throw new ArgumentNullException("value");

					// The match ignores case, so "INTERNAL" and "Internal" both select Internal.
					// Any other text, including an empty string, raises ValueNotSupported and
					// nothing is written.
					switch (value.ToLower())
					{
						case "internal":
							((IMG362X1AModulationPM)this).Source = ModulationSource.Internal;
							PollInstrumentErrors();
							break;

						case "external":
							((IMG362X1AModulationPM)this).Source = ModulationSource.External;
							PollInstrumentErrors();
							break;

						default:
							throw ErrorService.ValueNotSupported("Source", value);
					}
				}
            }
        }

        /// <include file='Include\RFSigGen\RFSigGenPM.Comments.xml' path='Comments/comment[@name="Deviation"]/*' />
		[DriverProperty, Simulation(SimulationMode.Manual)]
        double Ivi.RFSigGen.IIviRFSigGenPM.Deviation
        {
            // The single IVI deviation maps to one of two instrument properties, chosen by the
            // source that is active now: Internal reads InternalDeviation, and any other source
            // reads ExternalSensitivity. Each read therefore queries the source first.
            get
            {
				double deviation;

				using (AcquireLock())
				{
					CheckDisposed();

					ModulationSource source = ((IMG362X1AModulationPM)this).Source;

					switch (source)
					{
						default:	// ModulationSource.External and ModulationSource.Internal
							if (source == ModulationSource.Internal)
							{
								deviation = ((IMG362X1AModulationPM)this).InternalDeviation;
							}
							else
							{
								deviation = ((IMG362X1AModulationPM)this).ExternalSensitivity;
							}
							PollInstrumentErrors();
							break;
					}
				}
				return deviation;
            }
            set
            {
				using (AcquireLock())
				{
					CheckDisposed();

					// The value goes to whichever property matches the source at the moment of the
					// call. Changing the source later does not move the value across, so the
					// source must be set first.
					ModulationSource source = ((IMG362X1AModulationPM)this).Source;

					switch (source)
					{
						default:	// ModulationSource.External and ModulationSource.Internal
							if (source == ModulationSource.Internal)
							{
								((IMG362X1AModulationPM)this).InternalDeviation = value;
							}
							else
							{
								((IMG362X1AModulationPM)this).ExternalSensitivity = value;
							}
							PollInstrumentErrors();
							break;
					}
				}
            }
        }
    
        /// <include file='Include\RFSigGen\RFSigGenPM.Comments.xml' path='Comments/comment[@name="NominalVoltage"]/*' />
		[DriverProperty, Simulation(SimulationMode.Manual)]
        double Ivi.RFSigGen.IIviRFSigGenPM.NominalVoltage
        {
            // Returns the constant 1.0 without querying the instrument. There is no setter, so the
            // property is read-only.
            get
            {
				double voltage;
				using (AcquireLock())
				{
					CheckDisposed();
					voltage = 1.0;
					PollInstrumentErrors();
				}
				return voltage;
            }
        }
        
        /// <include file='Include\RFSigGen\RFSigGenPM.Comments.xml' path='Comments/comment[@name="Enabled"]/*' />
		[DriverProperty, Simulation(SimulationMode.Manual)]
        bool Ivi.RFSigGen.IIviRFSigGenPM.Enabled
        {
            get
            {
				bool enabled;
				using (AcquireLock())
				{
					CheckDisposed();
					enabled = ((IMG362X1AModulationPM)this).Enabled;
					PollInstrumentErrors();
				}
				return enabled;
            }
            set
            {
				using (AcquireLock())
				{
					CheckDisposed();
					((IMG362X1AModulationPM)this).Enabled = value;
					PollInstrumentErrors();
				}
            }
        }
        
        /// <include file='Include\RFSigGen\RFSigGenPM.Comments.xml' path='Comments/comment[@name="ExternalCoupling"]/*' />
		[DriverProperty, Simulation(SimulationMode.Manual)]
        Ivi.RFSigGen.ExternalCoupling Ivi.RFSigGen.IIviRFSigGenPM.ExternalCoupling
        {
            get 
            {
				Ivi.RFSigGen.ExternalCoupling ext;

				using (AcquireLock())
				{
					CheckDisposed();

					// determines whether external signal generator should be used AC coupled or DC coupled.
					// this fuctionality is not supported by this instrument, so return a safe default
					ext = Ivi.RFSigGen.ExternalCoupling.DC;
					PollInstrumentErrors();
				}
				return ext;
            }
            set
            {
				using (AcquireLock())
				{
					CheckDisposed();
					// Only DC is accepted, which matches the value the getter returns. AC raises
					// ValueNotSupported and nothing is sent.
					if (value != Ivi.RFSigGen.ExternalCoupling.DC)
						throw ErrorService.ValueNotSupported("ExternalCoupling", value.ToString());

					PollInstrumentErrors();
				}
            }
        }
        
        /// <include file='Include\RFSigGen\RFSigGenPM.Comments.xml' path='Comments/method[@name="Configure"]/*' />
		[DriverMethod]
        void Ivi.RFSigGen.IIviRFSigGenPM.Configure(string source, double deviation)
        {
			// Source is set before Deviation so that the deviation setter routes the value to the
			// property for the new source. A null source is rejected before either setter runs, so
			// nothing changes. Each setter takes the lock again while this call still holds it.
			using (AcquireLock())
			{
				CheckDisposed();
				if (source == null)
					throw new ArgumentNullException("source");
				((IIviRFSigGenPM)this).Source = source;
				((IIviRFSigGenPM)this).Deviation = deviation;
				PollInstrumentErrors();
			}
        }

        #endregion


        #region IIviRFSigGenPowerStep Members

        /// <include file='Include\RFSigGen\RFSigGenPowerStep.Comments.xml' path='Comments/comment[@name="Start"]/*' />
		[DriverProperty, Simulation(SimulationMode.Manual)]
        double Ivi.RFSigGen.IIviRFSigGenPowerStep.Start
        {
            // IVI power step is carried by the instrument's power sweep properties. Start, Stop,
            // Size and Dwell each map one to one onto Start, Stop, Step and Dwell.
            get
            {
				using (AcquireLock())
				{
					CheckDisposed();
					double value = ((IMG362X1APowerSweep)this).Start;
					PollInstrumentErrors();
					return value;
				}
            }
            set
            {
				using (AcquireLock())
				{
					CheckDisposed();
					((IMG362X1APowerSweep)this).Start = value;
					PollInstrumentErrors();
				}
            }
        }

        /// <include file='Include\RFSigGen\RFSigGenPowerStep.Comments.xml' path='Comments/comment[@name="Stop"]/*' />
		[DriverProperty, Simulation(SimulationMode.Manual)]
        double Ivi.RFSigGen.IIviRFSigGenPowerStep.Stop
        {
            get
            {
				using (AcquireLock())
				{
					CheckDisposed();
					double value = ((IMG362X1APowerSweep)this).Stop;
					PollInstrumentErrors();
					return value;
				}
            }
            set
            {
				using (AcquireLock())
				{
					CheckDisposed();
					((IMG362X1APowerSweep)this).Stop = value;
					PollInstrumentErrors();
				}
            }
        }

        /// <include file='Include\RFSigGen\RFSigGenPowerStep.Comments.xml' path='Comments/comment[@name="StepSize"]/*' />
		[DriverProperty, Simulation(SimulationMode.Manual)]
        double Ivi.RFSigGen.IIviRFSigGenPowerStep.Size
        {
            get
            {
				using (AcquireLock())
				{
					CheckDisposed();
					double value = ((IMG362X1APowerSweep)this).Step;
					PollInstrumentErrors();
					return value;
				}
            }
            set
            {
				using (AcquireLock())
				{
					CheckDisposed();
					((IMG362X1APowerSweep)this).Step = value;
					PollInstrumentErrors();
				}
            }
        }

        /// <include file='Include\RFSigGen\RFSigGenPowerStep.Comments.xml' path='Comments/comment[@name="SingleStepEnabled"]/*' />
		[DriverProperty, Simulation(SimulationMode.Manual)]
        bool Ivi.RFSigGen.IIviRFSigGenPowerStep.SingleStepEnabled
        {
            // Reads true only when the trigger type is Manual. Any other trigger type reads false,
            // not just Auto.
            get
            {
				using (AcquireLock())
				{
					CheckDisposed();
					bool enabled = ((IMG362X1ATrigger)this).Type == TriggerType.Manual;
					PollInstrumentErrors();
					return enabled;
				}
            }
            set
            {
				using (AcquireLock())
				{
					// Turning single step off writes Auto and replaces whatever trigger type
					// was set before.
					CheckDisposed();
					((IMG362X1ATrigger)this).Type = value ? TriggerType.Manual : TriggerType.Auto;
					PollInstrumentErrors();
				}
            }
        }

        /// <include file='Include\RFSigGen\RFSigGenPowerStep.Comments.xml' path='Comments/comment[@name="DwellTime"]/*' />
		[DriverProperty, Simulation(SimulationMode.Manual)]
        PrecisionTimeSpan Ivi.RFSigGen.IIviRFSigGenPowerStep.Dwell
        {
            // The instrument keeps dwell as a double in seconds, which is wrapped in a
            // PrecisionTimeSpan here.
            get
            {
				using (AcquireLock())
				{
					CheckDisposed();
					var time = PrecisionTimeSpan.FromSeconds(((IMG362X1APowerSweep)this).Dwell);
					PollInstrumentErrors();
					return time;
				}
            }
            // Sends TotalSeconds, so a 25 ms span is written as 0.025.
            set
            {
				using (AcquireLock())
				{
					CheckDisposed();
					((IMG362X1APowerSweep)this).Dwell = value.TotalSeconds;
					PollInstrumentErrors();
				}
            }
        }

        /// <include file='Include\RFSigGen\RFSigGenPowerStep.Comments.xml' path='Comments/method[@name="ConfigureStartStop"]/*' />
		[DriverMethod]
        void Ivi.RFSigGen.IIviRFSigGenPowerStep.ConfigureStartStop(double start, double stop, double stepSize)
        {
			// Writes start, stop and step in that order, and each setter polls for errors. If the
			// stop write throws, the start value has already been written.
			using (AcquireLock())
			{
				CheckDisposed();
				((IIviRFSigGenPowerStep)this).Start = start;
				((IIviRFSigGenPowerStep)this).Stop = stop;
				((IIviRFSigGenPowerStep)this).Size = stepSize;
				PollInstrumentErrors();
			}
        }

        /// <include file='Include\RFSigGen\RFSigGenPowerStep.Comments.xml' path='Comments/method[@name="ConfigureDwell"]/*' />
        [DriverMethod]
        void Ivi.RFSigGen.IIviRFSigGenPowerStep.ConfigureDwell(bool singleStepEnabled, PrecisionTimeSpan dwell)
        {
			// Sets the trigger type before the dwell. Passing false writes Auto, replacing any
			// other trigger type that was set.
			using (AcquireLock())
			{
				CheckDisposed();
				((IIviRFSigGenPowerStep)this).SingleStepEnabled = singleStepEnabled;
				((IIviRFSigGenPowerStep)this).Dwell = dwell;
				PollInstrumentErrors();
			}
        }

        /// <include file='Include\RFSigGen\RFSigGenPowerStep.Comments.xml' path='Comments/method[@name="Reset"]/*' />
        [DriverMethod]
        void Ivi.RFSigGen.IIviRFSigGenPowerStep.Reset()
        {
			// When simulation is enabled, no command is sent and only the error queue is polled.
			using (AcquireLock())
			{
				CheckDisposed();

				if (this.Session.InitOptions.SimulationEnabled)
				{
					PollInstrumentErrors();
				}
				else
				{ 
					// Under SCPI, continuous initiation re-arms the trigger system on its own
					// after ABOR. When it is off, INIT follows ABOR in the same message so the
					// step sequence is armed again from its start.
					if (((IMG362X1ATrigger)this).InitiateContinuousEnabled)
					{
						// The trailing newline ends the command, and PrintfAndFlush sends it
						// immediately instead of buffering it.
						IO.FormattedIO.PrintfAndFlush("ABOR\n");
					}
					else
					{ 
						IO.FormattedIO.PrintfAndFlush("ABOR;INIT\n");
					}
					PollInstrumentErrors();
				}
			}
        }

        #endregion

        #region IIviRFSigGenPowerSweep Members

        /// <include file='Include\RFSigGen\RFSigGenPowerSweep.Comments.xml' path='Comments/comment[@name="Start"]/*' />
		[DriverProperty, Simulation(SimulationMode.Manual)]
        double Ivi.RFSigGen.IIviRFSigGenPowerSweep.Start
        {
            // Every power sweep member throws OperationNotSupported. Because CheckDisposed runs
            // first, a disposed driver reports disposal rather than the unsupported operation.
            get
            {
				using (AcquireLock())
				{
					CheckDisposed();
					throw ErrorService.OperationNotSupported("IIviRFSigGenPowerSweep", "Start");
				}
            }
            set
            {
				using (AcquireLock())
				{
					CheckDisposed();
					throw ErrorService.OperationNotSupported("IIviRFSigGenPowerSweep", "Start");
				}
            }
        }

        /// <include file='Include\RFSigGen\RFSigGenPowerSweep.Comments.xml' path='Comments/comment[@name="Stop"]/*' />
		[DriverProperty, Simulation(SimulationMode.Manual)]
        double Ivi.RFSigGen.IIviRFSigGenPowerSweep.Stop
        {
            get
            {
				using (AcquireLock())
				{
					CheckDisposed();
					throw ErrorService.OperationNotSupported("IIviRFSigGenPowerSweep", "Stop");
				}
            }
            set
            {
				using (AcquireLock())
				{
					CheckDisposed();
					throw ErrorService.OperationNotSupported("IIviRFSigGenPowerSweep", "Stop");
				}
            }
        }

        /// <include file='Include\RFSigGen\RFSigGenPowerSweep.Comments.xml' path='Comments/comment[@name="Time"]/*' />
		[DriverProperty, Simulation(SimulationMode.Manual)]
        PrecisionTimeSpan Ivi.RFSigGen.IIviRFSigGenPowerSweep.Time
        {
            get
            {
				using (AcquireLock())
				{
					CheckDisposed();
					throw ErrorService.OperationNotSupported("IIviRFSigGenPowerSweep", "Time");
				}
            }
            set
            {
				using (AcquireLock())
				{
					CheckDisposed();
					throw ErrorService.OperationNotSupported("IIviRFSigGenPowerSweep", "Time");
				}
            }
        }

        /// <include file='Include\RFSigGen\RFSigGenPowerSweep.Comments.xml' path='Comments/method[@name="ConfigureStartStop"]/*' />
		[DriverMethod]
        void Ivi.RFSigGen.IIviRFSigGenPowerSweep.ConfigureStartStop(double start, double stop)
        {
			using (AcquireLock())
			{
				CheckDisposed();
				// Throws even when start and stop are valid, because power sweep is not offered
				// through this interface.
				throw ErrorService.OperationNotSupported("IIviRFSigGenPowerSweep", "ConfigureStartStop");
			}
        }

        #endregion

        #region IIviRFSigGenPulseGenerator Members

        /// <include file='Include\RFSigGen\RFSigGenPulseGenerator.Comments.xml' path='Comments/comment[@name="DoublePulse"]/*' />
		[DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviRFSigGenPulseGeneratorDouble Ivi.RFSigGen.IIviRFSigGenPulseGenerator.DoublePulse
        {
            // Returns the driver object itself, which implements the double pulse interface. Error
            // polling is suppressed because no instrument I/O happens here.
            get
            {
            	using (AcquireLock())
            	{
            		CheckDisposed();
					return this;
            	}
			}
        }

        /// <include file='Include\RFSigGen\RFSigGenPulseGenerator.Comments.xml' path='Comments/comment[@name="Output"]/*' />
		[DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviRFSigGenPulseGeneratorOutput Ivi.RFSigGen.IIviRFSigGenPulseGenerator.Output
        {
            // Returns the driver itself, as DoublePulse does, without touching the instrument.
            get
            {
            	using (AcquireLock())
            	{
            		CheckDisposed();
					return this;
            	}
			}
        }



        /// <include file='Include\RFSigGen\RFSigGenPulseGenerator.Comments.xml' path='Comments/comment[@name="InternalTriggerPeriod"]/*' />
		[DriverProperty, Simulation(SimulationMode.Manual)]
        PrecisionTimeSpan Ivi.RFSigGen.IIviRFSigGenPulseGenerator.InternalTriggerPeriod
        {
            // The instrument's internal pulse period in seconds is converted to and from a
            // PrecisionTimeSpan.
            get
            {
            	using (AcquireLock())
            	{
					CheckDisposed();
					PrecisionTimeSpan time = PrecisionTimeSpan.FromSeconds(((IMG362X1AModulationPulse)this).InternalPeriod);
					PollInstrumentErrors();
					return time;
            	}
			}
            set
            {
            	using (AcquireLock())
            	{
					CheckDisposed();
					((IMG362X1AModulationPulse)this).InternalPeriod = value.TotalSeconds;
					PollInstrumentErrors();
            	}
			}
        }

        /// <include file='Include\RFSigGen\RFSigGenPulseGenerator.Comments.xml' path='Comments/comment[@name="Width"]/*' />
		[DriverProperty, Simulation(SimulationMode.Manual)]
        PrecisionTimeSpan Ivi.RFSigGen.IIviRFSigGenPulseGenerator.Width
        {
            // Maps to Width1. The double pulse setter copies Width1 into Width2, so a width set
            // here also sets the second pulse when double pulse is enabled later.
            get
            {
            	using (AcquireLock())
            	{
					CheckDisposed();
					PrecisionTimeSpan value = PrecisionTimeSpan.FromSeconds(((IMG362X1AModulationPulseWidths)this).Width1);
					PollInstrumentErrors();
					return value;
            	}
			}
            set
            {
            	using (AcquireLock())
            	{
					CheckDisposed();
					((IMG362X1AModulationPulseWidths)this).Width1 = value.TotalSeconds;
					PollInstrumentErrors();
            	}
			}
        }

        /// <include file='Include\RFSigGen\RFSigGenPulseGenerator.Comments.xml' path='Comments/comment[@name="GatingEnabled"]/*' />
		[DriverProperty, Simulation(SimulationMode.Manual)]
        bool Ivi.RFSigGen.IIviRFSigGenPulseGenerator.GatingEnabled
        {
            // Reads true only when the pulse trigger mode is Gated.
            get
            {
            	using (AcquireLock())
            	{
					CheckDisposed();
					bool value = ((IMG362X1AModulationPulse)this).TriggerMode == TriggerMode.Gated;
					PollInstrumentErrors();
					return value;
            	}
			}
            // Setting true writes Gated. Setting false changes the mode only when it is currently
            // Gated; if the mode is Triggered or TriggerDelayed, nothing is written.
            set
            {
            	using (AcquireLock())
            	{
					CheckDisposed();
					if (value)
					{
						((IMG362X1AModulationPulse)this).TriggerMode = TriggerMode.Gated;
						PollInstrumentErrors();
						return;
					}
					if (((IMG362X1AModulationPulse)this).TriggerMode == TriggerMode.Gated)
					{
						// The delay is read through the IVI property, which takes the lock again
						// and polls errors. A delay of 1 µs leads to TriggerDelayed, and a delay
						// of 0 leads to Triggered.
						PrecisionTimeSpan time = ((IIviRFSigGenPulseGenerator)this).ExternalTriggerDelay;
						if (time.TotalSeconds > 0.0)
						{
							((IMG362X1AModulationPulse)this).TriggerMode = TriggerMode.TriggerDelayed;
							PollInstrumentErrors();
							return;
						}
						((IMG362X1AModulationPulse)this).TriggerMode = TriggerMode.Triggered;
					}
					PollInstrumentErrors();
            	}
			}
        }

        /// <include file='Include\RFSigGen\RFSigGenPulseGenerator.Comments.xml' path='Comments/comment[@name="TriggerSource"]/*' />
		[DriverProperty, Simulation(SimulationMode.Manual)]
        string Ivi.RFSigGen.IIviRFSigGenPulseGenerator.TriggerSource
        {
            // Always reports External without a query, because it is the only source this driver
            // accepts.
            get
            {
            	using (AcquireLock())
            	{
					CheckDisposed();
					string value = "External";
					PollInstrumentErrors();
					return value;
            	}
			}
            set
            {
            	using (AcquireLock())
            	{
					CheckDisposed();
					if (value == null)
					{
						throw new ArgumentNullException("value");
					}
					// The comparison ignores case, so "external" is accepted. Any other text,
					// including an empty string, raises ValueNotSupported and nothing is written.
					if (!value.Equals("External", StringComparison.OrdinalIgnoreCase))
					{
						throw ZennoVex.Nimbus.ErrorService.ValueNotSupported("TriggerSource", value);
					}
					PollInstrumentErrors();
            	}
			}
        }

        /// <include file='Include\RFSigGen\RFSigGenPulseGenerator.Comments.xml' path='Comments/comment[@name="ExternalTriggerSlope"]/*' />
		[DriverProperty, Simulation(SimulationMode.Manual)]
        Ivi.RFSigGen.Slope Ivi.RFSigGen.IIviRFSigGenPulseGenerator.ExternalTriggerSlope
        {
            // Maps the instrument slope one to one onto the IVI slope. Any other value raises an
            // unexpected response.
            get
            {
				Ivi.RFSigGen.Slope value;

            	using (AcquireLock())
            	{
					CheckDisposed();
					TriggerSlope externalTriggerSlope = ((IMG362X1AModulationPulse)this).TriggerSlope;
					switch (externalTriggerSlope)
					{
						case TriggerSlope.Positive:
							value = Ivi.RFSigGen.Slope.Positive;
							PollInstrumentErrors();
							break;

						case TriggerSlope.Negative:
							value = Ivi.RFSigGen.Slope.Negative;
							PollInstrumentErrors();
							break;

						default:
							throw ErrorService.UnexpectedResponse(
								String.Format("Unexpected external trigger slope: {0}", externalTriggerSlope));
					}

					return value;
            	}
			}
            set
            {
            	using (AcquireLock())
            	{
					CheckDisposed();
	                
					switch (value)
					{
						case Ivi.RFSigGen.Slope.Positive: // Positive
							((IMG362X1AModulationPulse)this).TriggerSlope = TriggerSlope.Positive;
							PollInstrumentErrors();
							break;

						case Ivi.RFSigGen.Slope.Negative: // Negative
							((IMG362X1AModulationPulse)this).TriggerSlope = TriggerSlope.Negative;
							PollInstrumentErrors();
							break;

						// Reached by integer values cast into Slope that are neither Positive nor
						// Negative. These are rejected before any write.
						default: 
							throw ErrorService.ValueNotSupported("ExternalTriggerSlope", value.ToString());
					}
            	}
			}
        }

        /// <include file='Include\RFSigGen\RFSigGenPulseGenerator.Comments.xml' path='Comments/comment[@name="ExternalTriggerDelay"]/*' />
		[DriverProperty, Simulation(SimulationMode.Manual)]
        PrecisionTimeSpan Ivi.RFSigGen.IIviRFSigGenPulseGenerator.ExternalTriggerDelay
        {
            // Maps to Delay1, the same value the GatingEnabled setter reads to choose between
            // TriggerDelayed and Triggered.
            get
            {
			    PrecisionTimeSpan value;
            	using (AcquireLock())
            	{
					CheckDisposed();
					value = PrecisionTimeSpan.FromSeconds(((IMG362X1AModulationPulseDelays)this).Delay1);
					PollInstrumentErrors();
					return value;
            	}
			}
            set
            {
            	using (AcquireLock())
            	{
					CheckDisposed();
					((IMG362X1AModulationPulseDelays)this).Delay1 = value.TotalSeconds;
					PollInstrumentErrors();
            	}
			}
        }



        /// <include file='Include\RFSigGen\RFSigGenPulseGenerator.Comments.xml' path='Comments/method[@name="Configure"]/*' />
		[DriverMethod]
        void Ivi.RFSigGen.IIviRFSigGenPulseGenerator.Configure(string pulseTriggerSource, PrecisionTimeSpan pulseWidth, bool gatingEnabled)
        {
            // Sets TriggerSource, Width and GatingEnabled in that order. An unsupported source
            // throws before the width is written.
            using (AcquireLock())
            {
				CheckDisposed();
				if (pulseTriggerSource == null)
					throw new ArgumentNullException("pulseTriggerSource");
				((IIviRFSigGenPulseGenerator)this).TriggerSource = pulseTriggerSource;
				((IIviRFSigGenPulseGenerator)this).Width = pulseWidth;
				((IIviRFSigGenPulseGenerator)this).GatingEnabled = gatingEnabled;
				PollInstrumentErrors();
            }
        }

        /// <include file='Include\RFSigGen\RFSigGenPulseGenerator.Comments.xml' path='Comments/method[@name="ConfigureExternalTrigger"]/*' />
        [DriverMethod]
        void Ivi.RFSigGen.IIviRFSigGenPulseGenerator.ConfigureExternalTrigger(Ivi.RFSigGen.Slope slope, PrecisionTimeSpan delay)
        {
			// Sets the slope, then the delay. Turning gating off picks its trigger mode from the
			// delay at that moment, so this should run before gating is disabled if the delay
			// should count.
			using (AcquireLock())
			{
				CheckDisposed();
				((IIviRFSigGenPulseGenerator)this).ExternalTriggerSlope = slope;
				((IIviRFSigGenPulseGenerator)this).ExternalTriggerDelay = delay;
				PollInstrumentErrors();
			}
        }

        #endregion

        #region IIviRFSigGenPulseGeneratorDouble Members
        
        /// <include file='Include\RFSigGen\RFSigGenPulseGeneratorDouble.Comments.xml' path='Comments/comment[@name="Enabled"]/*' />
		[DriverProperty, Simulation(SimulationMode.Manual)]
        bool Ivi.RFSigGen.IIviRFSigGenPulseGeneratorDouble.Enabled
        {
            // Reads the _doublePulseEnabled field instead of querying the instrument, so it
            // reflects only what was last written through this setter.
            get
            {
            	using (AcquireLock())
            	{
					CheckDisposed();
					bool value = _doublePulseEnabled;
					PollInstrumentErrors();
					return value;
            	}
			}
            set
            {
            	using (AcquireLock())
            	{
					CheckDisposed();
					// The field is updated before the instrument writes. If the Count write
					// throws, the field already holds the new value.
					_doublePulseEnabled = value;
					((IMG362X1AModulationPulse)this).Count = _doublePulseEnabled ? 2 : 1;
					// Copies Width1 into Width2 so both pulses have the same width, for example 10
					// µs each. Disabling double pulse leaves Width2 unchanged.
					if (_doublePulseEnabled)
					{
						((IMG362X1AModulationPulseWidths)this).Width2 = ((IMG362X1AModulationPulseWidths)this).Width1;
					}
					PollInstrumentErrors();
            	}
			}
        }
        
        /// <include file='Include\RFSigGen\RFSigGenPulseGeneratorDouble.Comments.xml' path='Comments/comment[@name="Delay"]/*' />
		[DriverProperty, Simulation(SimulationMode.Manual)]
        PrecisionTimeSpan Ivi.RFSigGen.IIviRFSigGenPulseGeneratorDouble.Delay
        {
            // Maps to Delay2, while ExternalTriggerDelay uses Delay1. Both are converted between
            // seconds and PrecisionTimeSpan in the same way.
            get
            {
            	using (AcquireLock())
            	{
					CheckDisposed();
					PrecisionTimeSpan time = PrecisionTimeSpan.FromSeconds(((IMG362X1AModulationPulseDelays)this).Delay2);
					PollInstrumentErrors();
					return time;
            	}
			}
            set
            {
            	using (AcquireLock())
            	{
					CheckDisposed();
					((IMG362X1AModulationPulseDelays)this).Delay2 = value.TotalSeconds;
					PollInstrumentErrors();
            	}
			}
        }

        #endregion
    }
}
