/*
 * Implements the instrument's status registers, raw I/O access and calibration-reference members
 * as explicit interface members on the driver class. Every member takes the driver lock and checks
 * for disposal before doing anything else. It then either serves a simulated result or sends an
 * IEEE 488.2 or SCPI command through the formatted I/O session and parses the reply. Members
 * without SuppressPollInstrumentErrors then call PollInstrumentErrors while the lock is still
 * held. In simulation, writable registers echo back the last value written through the cache,
 * read-only flag registers always report None, and the I/O members throw. The calibration
 * accessors simply return this same driver object.
 */
using System;
using ZennoVex.Nimbus;
using Ivi.Driver;
using InstrumentSpecific = Rendalor.MG362X1A;
using Ivi.Visa;
using Ivi.RFSigGen;

namespace Rendalor.MG362X1A
{
	#region MG362X1A
	/// <summary>Defines the members of the the MG362X1A class.</summary>
	public sealed partial class MG362X1A : ZennoVex.Nimbus.Driver, InstrumentSpecific.IMG362X1A, InstrumentSpecific.IMG362X1ACalibration, InstrumentSpecific.IMG362X1ACalibrationLowFrequencyReference, InstrumentSpecific.IMG362X1ACalibrationReference, InstrumentSpecific.IMG362X1AFrequency, InstrumentSpecific.IMG362X1AFrequencyCW, InstrumentSpecific.IMG362X1AFrequencyPresets, InstrumentSpecific.IMG362X1AFrequencySweep, InstrumentSpecific.IMG362X1AListSweep, InstrumentSpecific.IMG362X1AModulation, InstrumentSpecific.IMG362X1AModulationAM, InstrumentSpecific.IMG362X1AModulationFM, InstrumentSpecific.IMG362X1AModulationPM, InstrumentSpecific.IMG362X1AModulationPulse, InstrumentSpecific.IMG362X1AModulationPulseDelays, InstrumentSpecific.IMG362X1AModulationPulseWidths, InstrumentSpecific.IMG362X1APower, InstrumentSpecific.IMG362X1APowerALC, InstrumentSpecific.IMG362X1APowerPresets, InstrumentSpecific.IMG362X1APowerSweep, InstrumentSpecific.IMG362X1AReferenceOscillator, InstrumentSpecific.IMG362X1ARF, InstrumentSpecific.IMG362X1AStatus, InstrumentSpecific.IMG362X1AStatusOperation, InstrumentSpecific.IMG362X1AStatusQuestionable, InstrumentSpecific.IMG362X1AStatusStandardEvent, InstrumentSpecific.IMG362X1AStatusStatusByte, Ivi.Driver.IIviDriver, System.IServiceProvider, System.IDisposable, Ivi.Driver.IIviDriverOperation, Ivi.Driver.IIviDriverIdentity, Ivi.Driver.IIviComponentIdentity, Ivi.Driver.IIviDriverUtility, Ivi.RFSigGen.IIviRFSigGenLFGenerator, Ivi.RFSigGen.IIviRFSigGenLFGeneratorOutput, Ivi.RFSigGen.IIviRFSigGen, Ivi.RFSigGen.IIviRFSigGenRF, Ivi.RFSigGen.IIviRFSigGenAlc, Ivi.RFSigGen.IIviRFSigGenPulseGenerator, Ivi.RFSigGen.IIviRFSigGenPulseGeneratorDouble, Ivi.RFSigGen.IIviRFSigGenPulseGeneratorOutput, Ivi.RFSigGen.IIviRFSigGenSweep, Ivi.RFSigGen.IIviRFSigGenFrequencySweep, Ivi.RFSigGen.IIviRFSigGenPowerSweep, Ivi.RFSigGen.IIviRFSigGenFrequencyStep, Ivi.RFSigGen.IIviRFSigGenPowerStep, Ivi.RFSigGen.IIviRFSigGenList, Ivi.RFSigGen.IIviRFSigGenReferenceOscillator, Ivi.RFSigGen.IIviRFSigGenAnalogModulation, Ivi.RFSigGen.IIviRFSigGenAM, Ivi.RFSigGen.IIviRFSigGenFM, Ivi.RFSigGen.IIviRFSigGenPM, Ivi.RFSigGen.IIviRFSigGenAnalogModulationSource, Ivi.RFSigGen.IIviRFSigGenPulseModulation, Ivi.RFSigGen.IIviRFSigGenDigitalModulation, Ivi.RFSigGen.IIviRFSigGenArb, Ivi.RFSigGen.IIviRFSigGenDigitalModulationBase, Ivi.RFSigGen.IIviRFSigGenTdma, Ivi.RFSigGen.IIviRFSigGenCdma, Ivi.RFSigGen.IIviRFSigGenIQ, Ivi.RFSigGen.IIviRFSigGenIQImpairment, InstrumentSpecific.IMG362X1ASystem, InstrumentSpecific.IMG362X1ASystemCommunication, InstrumentSpecific.IMG362X1ASystemCommunicationGpib, InstrumentSpecific.IMG362X1ASystemCommunicationLan, InstrumentSpecific.IMG362X1ASystemCommunicationLanDns, InstrumentSpecific.IMG362X1ASystemFirmware, InstrumentSpecific.IMG362X1ASystemGps, InstrumentSpecific.IMG362X1ASystemInstrument, InstrumentSpecific.IMG362X1ASystemIO, InstrumentSpecific.IMG362X1ASystemMemory, InstrumentSpecific.IMG362X1ASystemOptions, InstrumentSpecific.IMG362X1ASystemReset, InstrumentSpecific.IMG362X1ASystemTime, InstrumentSpecific.IMG362X1ATrigger
	{
		#region IMG362X1A.Status.StatusByte Class

		// Standard Event Status Enable register (*ESE). In simulation it follows LastValue mode:
		// the getter returns whatever the setter last cached, or 0 if nothing has been set yet.
		[DriverProperty]
		[Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
		short InstrumentSpecific.IMG362X1AStatusStandardEvent.EnableRegister
		{
			[NimbusCompilerModified()]
			get
			{
				// Declared outside the using block so the result can be returned after the lock is
				// released.
				short value;
				// Holding the lock across the query and its reply keeps another thread's command
				// from landing between them and taking this reply.
				using (AcquireLock())
				{
					// Runs inside the lock, so disposal cannot slip in between the check and the
					// I/O.
					CheckDisposed();
					if (Session.InitOptions.SimulationEnabled)
					{
						object defaultValue;
						// GetCacheValue reports whether the setter stored a value. For example,
						// after setting 32 in simulation the getter returns 32; before any set,
						// "0" is parsed and 0 is returned.
						value = GetCacheValue(out defaultValue) ? (global::System.Int16)defaultValue : global::System.Convert.ToInt16("0");
					}
					else
					{
						// PrintfAndFlush pushes the query out immediately, so the instrument has
						// it before Scanf waits for a reply.
						IO.FormattedIO.PrintfAndFlush("*ESE?\n");
						// "%d%*t" reads the integer and then discards the rest of the line up to
						// the terminator, so the line ending is not left behind for the next read.
						IO.FormattedIO.Scanf("%d%*t", out value);
					}
				// Runs after the exchange and before the lock is released, so an instrument error
				// caused by this command is reported to this caller.
				PollInstrumentErrors();
				}
				return value;
			}
			[NimbusCompilerModified()]
			set
			{
				using (AcquireLock())
				{
					CheckDisposed();
					if (Session.InitOptions.SimulationEnabled)
					{
						// No range check is made here, so in simulation the getter returns any
						// short exactly as it was set.
						UpdateCacheValue(value);
					}
					else
					{
						// The short is formatted as a plain decimal integer, e.g. 36 sends "*ESE
						// 36".
						IO.FormattedIO.PrintfAndFlush("*ESE %d\n", value);
					}
				PollInstrumentErrors();
				}
			}
		}

		// Standard Event Status register (*ESR?). It is read-only, and under IEEE 488.2 reading it
		// clears it. In simulation it is a constant, not cached, so it always returns None.
		[DriverProperty]
		[Simulation(SimulationMode.ConstantValue, new string[] { }, Default = "None")]
		StandardEventStatusFlags InstrumentSpecific.IMG362X1AStatusStandardEvent.EventRegister
		{
			[NimbusCompilerModified()]
			get
			{
				StandardEventStatusFlags value;
				using (AcquireLock())
				{
					CheckDisposed();
					if (Session.InitOptions.SimulationEnabled)
					{
						// Parses "None" on every call; nothing written elsewhere can change this
						// simulated result.
						value = ((StandardEventStatusFlags)(global::System.Enum.Parse(typeof(StandardEventStatusFlags), "None")));
					}
					else
					{
						IO.FormattedIO.PrintfAndFlush("*ESR?\n");
						// The whole reply line is read as a 64-bit integer and cast to the flags
						// enum. Bits that the enum does not name stay set in the returned value.
						value = ((StandardEventStatusFlags)(IO.FormattedIO.ReadLineInt64()));
					}
				PollInstrumentErrors();
				}
				return value;
			}
		}

		// Service Request Enable register (*SRE). It works like the event enable above: the cache
		// is used in simulation and the value is queried or written on the instrument otherwise.
		[DriverProperty]
		[Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
		short InstrumentSpecific.IMG362X1AStatusStatusByte.EnableRegister
		{
			[NimbusCompilerModified()]
			get
			{
				short value;
				using (AcquireLock())
				{
					CheckDisposed();
					if (Session.InitOptions.SimulationEnabled)
					{
						object defaultValue;
						// Returns the cached value if one was set, otherwise 0.
						value = GetCacheValue(out defaultValue) ? (global::System.Int16)defaultValue : global::System.Convert.ToInt16("0");
					}
					else
					{
						IO.FormattedIO.PrintfAndFlush("*SRE?\n");
						IO.FormattedIO.Scanf("%d%*t", out value);
					}
				PollInstrumentErrors();
				}
				return value;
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
					}
					else
					{
						IO.FormattedIO.PrintfAndFlush("*SRE %d\n", value);
					}
				PollInstrumentErrors();
				}
			}
		}

		// Status byte (*STB?). Under IEEE 488.2 this query reads the summary bits without clearing
		// them. In simulation it always returns None.
		[DriverProperty]
		[Simulation(SimulationMode.ConstantValue, new string[] { }, Default = "None")]
		StatusByteFlags InstrumentSpecific.IMG362X1AStatusStatusByte.EventRegister
		{
			[NimbusCompilerModified()]
			get
			{
				StatusByteFlags value;
				using (AcquireLock())
				{
					CheckDisposed();
					if (Session.InitOptions.SimulationEnabled)
					{
						value = ((StatusByteFlags)(global::System.Enum.Parse(typeof(StatusByteFlags), "None")));
					}
					else
					{
						IO.FormattedIO.PrintfAndFlush("*STB?\n");
						// Read as a full line and cast, the same way as the event register above.
						value = ((StatusByteFlags)(IO.FormattedIO.ReadLineInt64()));
					}
				PollInstrumentErrors();
				}
				return value;
			}
		}

		// Reads or sets the timeout of the underlying VISA session. It talks to no instrument, so
		// no error polling follows, and in simulation both accessors throw because there is no
		// session.
		[DriverProperty(SuppressPollInstrumentErrors = true)]
		global::Ivi.Driver.PrecisionTimeSpan InstrumentSpecific.IMG362X1ASystemIO.IOTimeout
		{
			[NimbusCompilerModified()]
			get
			{
				Ivi.Driver.PrecisionTimeSpan value;
				using (AcquireLock())
				{
					CheckDisposed();
					if (Session.InitOptions.SimulationEnabled)
					{
						throw ZennoVex.Nimbus.ErrorService.OperationNotAvailableInSimulationMode("IOTimeout");
					}
					// The session timeout is kept in whole milliseconds, so it is converted to a
					// PrecisionTimeSpan here.
					value = Ivi.Driver.PrecisionTimeSpan.FromMilliseconds(((Ivi.Visa.IVisaSession)(IO)).TimeoutMilliseconds);
				}
				return value;
			}
			// The setter keeps only whole milliseconds by casting TotalMilliseconds to Int32, so
			// 2.7 ms becomes 2 ms.
			[NimbusCompilerModified()]
			set
			{
				using (AcquireLock())
				{
					CheckDisposed();
					if (Session.InitOptions.SimulationEnabled)
					{
						throw ZennoVex.Nimbus.ErrorService.OperationNotAvailableInSimulationMode("IOTimeout");
					}
					else
					{
						((Ivi.Visa.IVisaSession)(IO)).TimeoutMilliseconds = (global::System.Int32)(value.TotalMilliseconds);
					}
				}
			}
		}

		// Hands out the same formatted I/O object the driver uses for its own commands. The lock
		// is held only while the getter runs, so later use of the returned object is not
		// serialized with driver calls.
		[DriverProperty(SuppressPollInstrumentErrors = true)]
		Ivi.Visa.IMessageBasedFormattedIO InstrumentSpecific.IMG362X1ASystemIO.DirectIO
		{
			[NimbusCompilerModified()]
			get
			{
				Ivi.Visa.IMessageBasedFormattedIO value;
				using (AcquireLock())
				{
					CheckDisposed();
					if (Session.InitOptions.SimulationEnabled)
					{
						throw ZennoVex.Nimbus.ErrorService.OperationNotAvailableInSimulationMode("DirectIO");
					}
					else
					{
						// Passes the live object itself, not a wrapper, so anything read or
						// written through it goes over the driver's connection.
						value = IO.FormattedIO;
					}
				}
				return value;
			}
		}

		// Reads one raw response from the session's RawIO, with no parsing. No error polling
		// follows.
		[DriverMethod(SuppressPollInstrumentErrors = true)]
		[NimbusCompilerModified()]
		byte[] InstrumentSpecific.IMG362X1ASystemIO.ReadBytes()
		{
			byte[] value;
			using (AcquireLock())
			{
				CheckDisposed();
				if (Session.InitOptions.SimulationEnabled)
				{
					throw ZennoVex.Nimbus.ErrorService.OperationNotAvailableInSimulationMode("ReadBytes");
				}
				else
				{
					// Returns the bytes exactly as RawIO delivers them.
					value = IO.RawIO.Read();
				}
			}
			return value;
		}

		// Reads a raw response as a string, with no parsing or error polling.
		[DriverMethod(SuppressPollInstrumentErrors = true)]
		[NimbusCompilerModified()]
		System.String InstrumentSpecific.IMG362X1ASystemIO.ReadString()
		{
			System.String value;
			using (AcquireLock())
			{
				CheckDisposed();
				if (Session.InitOptions.SimulationEnabled)
				{
					throw ZennoVex.Nimbus.ErrorService.OperationNotAvailableInSimulationMode("ReadString");
				}
				else
				{
					value = IO.RawIO.ReadString();
				}
			}
			return value;
		}

		// Writes caller-supplied bytes unchanged through RawIO.
		[DriverMethod(SuppressPollInstrumentErrors = true)]
		[NimbusCompilerModified()]
		void InstrumentSpecific.IMG362X1ASystemIO.WriteBytes(byte[] Buffer)
		{
			using (AcquireLock())
			{
				CheckDisposed();
				// Checked before the simulation test, so a null buffer raises
				// ArgumentNullException even in simulation, not the simulation-mode error.
				if (Buffer == null) { throw new global::System.ArgumentNullException("Buffer"); }
				if (Session.InitOptions.SimulationEnabled)
				{
					throw ZennoVex.Nimbus.ErrorService.OperationNotAvailableInSimulationMode("WriteBytes");
				}
				else
				{
					IO.RawIO.Write(Buffer);
				}
			}
		}

		// Writes a string unchanged through RawIO. This code adds no terminator, so the caller
		// must include any line ending the instrument expects.
		[DriverMethod(SuppressPollInstrumentErrors = true)]
		[NimbusCompilerModified()]
		void InstrumentSpecific.IMG362X1ASystemIO.WriteString(System.String Data)
		{
			using (AcquireLock())
			{
				CheckDisposed();
				// As with WriteBytes, a null argument is reported before the simulation check is
				// reached.
				if (Data == null) { throw new global::System.ArgumentNullException("Data"); }
				if (Session.InitOptions.SimulationEnabled)
				{
					throw ZennoVex.Nimbus.ErrorService.OperationNotAvailableInSimulationMode("WriteString");
				}
				else
				{
					IO.RawIO.Write(Data);
				}
			}
		}
		#endregion
		#region IMG362X1A.System.IO Class

		// Exposes the driver's message-based session. In simulation it returns
		// GetDefaultValueForSimulation's result for the session type, not a live connection.
		[DriverProperty]
		[Simulation(SimulationMode.ConstantValue, new string[] { }, Default = "")]
		Ivi.Visa.IMessageBasedSession InstrumentSpecific.IMG362X1ASystemIO.Session
		{
			[NimbusCompilerModified()]
			get
			{
				Ivi.Visa.IMessageBasedSession value;
				using (AcquireLock())
				{
					CheckDisposed();
					if (Session.InitOptions.SimulationEnabled)
					{
						value = (Ivi.Visa.IMessageBasedSession)GetDefaultValueForSimulation(typeof(global::Ivi.Visa.IMessageBasedSession), "");
					}
					else
					{
						if (Session.InitOptions.SimulationEnabled)
						{
							throw ZennoVex.Nimbus.ErrorService.OperationNotAvailableInSimulationMode("Session");
						}
						// Returns the driver's own session object, so commands sent through it
						// share the connection and buffers the driver uses.
						value = IO;
					}
				PollInstrumentErrors();
				}
				return value;
			}
		}

		// Operation condition register: the live operation state, queried with STAT:OPER:COND?. In
		// simulation it is always None.
		[DriverProperty]
		[Simulation(SimulationMode.ConstantValue, new string[] { }, Default = "None")]
		OperationStatusFlags InstrumentSpecific.IMG362X1AStatusOperation.ConditionRegister
		{
			[NimbusCompilerModified()]
			get
			{
				OperationStatusFlags value;
				using (AcquireLock())
				{
					CheckDisposed();
					if (Session.InitOptions.SimulationEnabled)
					{
						value = ((OperationStatusFlags)(global::System.Enum.Parse(typeof(OperationStatusFlags), "None")));
					}
					else
					{
						IO.FormattedIO.PrintfAndFlush("STAT:OPER:COND?\n");
						// Parsed as a full line and cast, like the other flag registers.
						value = ((OperationStatusFlags)(IO.FormattedIO.ReadLineInt64()));
					}
				PollInstrumentErrors();
				}
				return value;
			}
		}

		// Operation enable mask. The cache is used in simulation, with 0 when unset. Otherwise the
		// mask is queried or written with :STAT:OPER:ENAB.
		[DriverProperty]
		[Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
		int InstrumentSpecific.IMG362X1AStatusOperation.EnableRegister
		{
			[NimbusCompilerModified()]
			get
			{
				int value;
				using (AcquireLock())
				{
					CheckDisposed();
					if (Session.InitOptions.SimulationEnabled)
					{
						object defaultValue;
						value = GetCacheValue(out defaultValue) ? (global::System.Int32)defaultValue : global::System.Convert.ToInt32("0");
					}
					else
					{
						// The leading colon selects the SCPI root; some queries in this file send
						// it and others do not.
						IO.FormattedIO.PrintfAndFlush(":STAT:OPER:ENAB?\n");
						IO.FormattedIO.Scanf("%d%*t", out value);
					}
				PollInstrumentErrors();
				}
				return value;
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
					}
					else
					{
						IO.FormattedIO.PrintfAndFlush(":STAT:OPER:ENAB %d\n", value);
					}
				PollInstrumentErrors();
				}
			}
		}

		// Operation event register (STAT:OPER?). Under SCPI the event register latches transitions
		// and clears when read. In simulation it is always None.
		[DriverProperty]
		[Simulation(SimulationMode.ConstantValue, new string[] { }, Default = "None")]
		OperationStatusFlags InstrumentSpecific.IMG362X1AStatusOperation.EventRegister
		{
			[NimbusCompilerModified()]
			get
			{
				OperationStatusFlags value;
				using (AcquireLock())
				{
					CheckDisposed();
					if (Session.InitOptions.SimulationEnabled)
					{
						value = ((OperationStatusFlags)(global::System.Enum.Parse(typeof(OperationStatusFlags), "None")));
					}
					else
					{
						IO.FormattedIO.PrintfAndFlush("STAT:OPER?\n");
						value = ((OperationStatusFlags)(IO.FormattedIO.ReadLineInt64()));
					}
				PollInstrumentErrors();
				}
				return value;
			}
		}

		// Operation negative-transition filter (:STAT:OPER:NTR). Under SCPI, a set bit makes a
		// 1-to-0 change of that condition bit latch into the event register. The cache is used in
		// simulation.
		[DriverProperty]
		[Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
		int InstrumentSpecific.IMG362X1AStatusOperation.NegativeTransitionRegister
		{
			[NimbusCompilerModified()]
			get
			{
				int value;
				using (AcquireLock())
				{
					CheckDisposed();
					if (Session.InitOptions.SimulationEnabled)
					{
						object defaultValue;
						value = GetCacheValue(out defaultValue) ? (global::System.Int32)defaultValue : global::System.Convert.ToInt32("0");
					}
					else
					{
						IO.FormattedIO.PrintfAndFlush(":STAT:OPER:NTR?\n");
						IO.FormattedIO.Scanf("%d%*t", out value);
					}
				PollInstrumentErrors();
				}
				return value;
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
					}
					else
					{
						IO.FormattedIO.PrintfAndFlush(":STAT:OPER:NTR %d\n", value);
					}
				PollInstrumentErrors();
				}
			}
		}

		// Operation positive-transition filter (:STAT:OPER:PTR). Under SCPI, a set bit makes a
		// 0-to-1 change latch into the event register. The cache is used in simulation.
		[DriverProperty]
		[Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
		int InstrumentSpecific.IMG362X1AStatusOperation.PositiveTransitionRegister
		{
			[NimbusCompilerModified()]
			get
			{
				int value;
				using (AcquireLock())
				{
					CheckDisposed();
					if (Session.InitOptions.SimulationEnabled)
					{
						object defaultValue;
						value = GetCacheValue(out defaultValue) ? (global::System.Int32)defaultValue : global::System.Convert.ToInt32("0");
					}
					else
					{
						IO.FormattedIO.PrintfAndFlush(":STAT:OPER:PTR?\n");
						IO.FormattedIO.Scanf("%d%*t", out value);
					}
				PollInstrumentErrors();
				}
				return value;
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
					}
					else
					{
						IO.FormattedIO.PrintfAndFlush(":STAT:OPER:PTR %d\n", value);
					}
				PollInstrumentErrors();
				}
			}
		}

		// Questionable condition register (STAT:QUES:COND?), read and cast the same way as the
		// operation condition register. In simulation it is always None.
		[DriverProperty]
		[Simulation(SimulationMode.ConstantValue, new string[] { }, Default = "None")]
		QuestionableStatusFlags InstrumentSpecific.IMG362X1AStatusQuestionable.ConditionRegister
		{
			[NimbusCompilerModified()]
			get
			{
				QuestionableStatusFlags value;
				using (AcquireLock())
				{
					CheckDisposed();
					if (Session.InitOptions.SimulationEnabled)
					{
						value = ((QuestionableStatusFlags)(global::System.Enum.Parse(typeof(QuestionableStatusFlags), "None")));
					}
					else
					{
						IO.FormattedIO.PrintfAndFlush("STAT:QUES:COND?\n");
						value = ((QuestionableStatusFlags)(IO.FormattedIO.ReadLineInt64()));
					}
				PollInstrumentErrors();
				}
				return value;
			}
		}

		// Questionable enable mask (STAT:QUES:ENAB). The cache is used in simulation, with 0 when
		// unset.
		[DriverProperty]
		[Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
		int InstrumentSpecific.IMG362X1AStatusQuestionable.EnableRegister
		{
			[NimbusCompilerModified()]
			get
			{
				int value;
				using (AcquireLock())
				{
					CheckDisposed();
					if (Session.InitOptions.SimulationEnabled)
					{
						object defaultValue;
						value = GetCacheValue(out defaultValue) ? (global::System.Int32)defaultValue : global::System.Convert.ToInt32("0");
					}
					else
					{
						IO.FormattedIO.PrintfAndFlush("STAT:QUES:ENAB?\n");
						IO.FormattedIO.Scanf("%d%*t", out value);
					}
				PollInstrumentErrors();
				}
				return value;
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
					}
					else
					{
						IO.FormattedIO.PrintfAndFlush("STAT:QUES:ENAB %d\n", value);
					}
				PollInstrumentErrors();
				}
			}
		}

		// Questionable event register, queried with the explicit EVEN form. Under SCPI, reading it
		// clears it. In simulation it is always None.
		[DriverProperty]
		[Simulation(SimulationMode.ConstantValue, new string[] { }, Default = "None")]
		QuestionableStatusFlags InstrumentSpecific.IMG362X1AStatusQuestionable.EventRegister
		{
			[NimbusCompilerModified()]
			get
			{
				QuestionableStatusFlags value;
				using (AcquireLock())
				{
					CheckDisposed();
					if (Session.InitOptions.SimulationEnabled)
					{
						value = ((QuestionableStatusFlags)(global::System.Enum.Parse(typeof(QuestionableStatusFlags), "None")));
					}
					else
					{
						IO.FormattedIO.PrintfAndFlush("STAT:QUES:EVEN?\n");
						value = ((QuestionableStatusFlags)(IO.FormattedIO.ReadLineInt64()));
					}
				PollInstrumentErrors();
				}
				return value;
			}
		}

		// Questionable negative-transition filter (:STAT:QUES:NTR), handled like the operation NTR
		// above.
		[DriverProperty]
		[Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
		int InstrumentSpecific.IMG362X1AStatusQuestionable.NegativeTransitionRegister
		{
			[NimbusCompilerModified()]
			get
			{
				int value;
				using (AcquireLock())
				{
					CheckDisposed();
					if (Session.InitOptions.SimulationEnabled)
					{
						object defaultValue;
						value = GetCacheValue(out defaultValue) ? (global::System.Int32)defaultValue : global::System.Convert.ToInt32("0");
					}
					else
					{
						IO.FormattedIO.PrintfAndFlush(":STAT:QUES:NTR?\n");
						IO.FormattedIO.Scanf("%d%*t", out value);
					}
				PollInstrumentErrors();
				}
				return value;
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
					}
					else
					{
						IO.FormattedIO.PrintfAndFlush(":STAT:QUES:NTR %d\n", value);
					}
				PollInstrumentErrors();
				}
			}
		}

		// Questionable positive-transition filter (:STAT:QUES:PTR), handled like the operation PTR
		// above.
		[DriverProperty]
		[Simulation(SimulationMode.LastValue, new string[] { }, Default = "0")]
		int InstrumentSpecific.IMG362X1AStatusQuestionable.PositiveTransitionRegister
		{
			[NimbusCompilerModified()]
			get
			{
				int value;
				using (AcquireLock())
				{
					CheckDisposed();
					if (Session.InitOptions.SimulationEnabled)
					{
						object defaultValue;
						value = GetCacheValue(out defaultValue) ? (global::System.Int32)defaultValue : global::System.Convert.ToInt32("0");
					}
					else
					{
						IO.FormattedIO.PrintfAndFlush(":STAT:QUES:PTR?\n");
						IO.FormattedIO.Scanf("%d%*t", out value);
					}
				PollInstrumentErrors();
				}
				return value;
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
					}
					else
					{
						IO.FormattedIO.PrintfAndFlush(":STAT:QUES:PTR %d\n", value);
					}
				PollInstrumentErrors();
				}
			}
		}

		// Sends :DIAG:CAL:REF:ABOR. In simulation nothing is sent, but errors are still polled
		// afterwards in both modes.
		[DriverMethod]
		[NimbusCompilerModified()]
		void InstrumentSpecific.IMG362X1ACalibrationReference.Abort()
		{
			using (AcquireLock())
			{
				CheckDisposed();
				if (Session.InitOptions.SimulationEnabled)
				{
				}
				else
				{
					IO.FormattedIO.PrintfAndFlush(":DIAG:CAL:REF:ABOR\n");
				}
			// Reached in both branches, so an error the instrument queued for the abort is
			// reported to this caller.
			PollInstrumentErrors();
			}
		}
		#endregion
		#region IMG362X1A.Calibration Class

		// The driver class itself implements the calibration-reference interface, so this
		// navigation property returns the same object. No I/O takes place, so no error polling
		// follows.
		[DriverProperty(SuppressPollInstrumentErrors = true)]
		InstrumentSpecific.IMG362X1ACalibrationReference InstrumentSpecific.IMG362X1ACalibration.Reference
		{
			[NimbusCompilerModified()]
			get
			{
				InstrumentSpecific.IMG362X1ACalibrationReference value;
				using (AcquireLock())
				{
					CheckDisposed();
					// Only CheckDisposed guards this, so a disposed driver throws here instead of
					// handing itself out.
					value = this;
				}
				return value;
			}
		}

		// Returns this for the same reason as Reference: the driver class implements the
		// low-frequency reference interface directly.
		[DriverProperty(SuppressPollInstrumentErrors = true)]
		InstrumentSpecific.IMG362X1ACalibrationLowFrequencyReference InstrumentSpecific.IMG362X1ACalibration.LowFrequencyReference
		{
			[NimbusCompilerModified()]
			get
			{
				InstrumentSpecific.IMG362X1ACalibrationLowFrequencyReference value;
				using (AcquireLock())
				{
					CheckDisposed();
					value = this;
				}
				return value;
			}
		}
	#endregion
	}
	#endregion
}
