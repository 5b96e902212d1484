using System;
using System.Threading;
using System.ComponentModel;
using System.Collections.Generic;
using Ivi.Driver;
using Ivi.RFSigGen;
using Ivi.Visa;
using ZennoVex.Nimbus;

namespace Rendalor.MG362X1A
{
	/// <summary>
	///  IVI.NET RF signal generator driver for the MG362X1A instrument family.
	/// </summary>
	[RepeatedCapability(
		"LFGenerator",
		"AM, FM, PM",
		RepeatedCapabilityStyle.Selector,
		UseQualifiedNames = false
	)]
	[RepeatedCapability(
		"AnalogModulationSource",
		"Internal, External",
		RepeatedCapabilityStyle.Parameter,
		UseQualifiedNames = false
	)]
	public sealed partial class
		MG362X1A :
			Driver, IMG362X1A, IMG362X1ACalibration,
			IMG362X1ACalibrationLowFrequencyReference, IMG362X1ACalibrationReference, IMG362X1AFrequency,
			IMG362X1AFrequencyCW, IMG362X1AFrequencyPresets, IMG362X1AFrequencySweep, IMG362X1AListSweep,
			IMG362X1AModulation, IMG362X1AModulationAM, IMG362X1AModulationFM, IMG362X1AModulationPM,
			IMG362X1AModulationPulse, IMG362X1AModulationPulseDelays, IMG362X1AModulationPulseWidths, 
			IMG362X1APower, IMG362X1APowerALC, IMG362X1APowerPresets, IMG362X1APowerSweep, 
			IMG362X1AReferenceOscillator, IMG362X1ARF, IMG362X1AStatus, IMG362X1AStatusOperation,
			IMG362X1AStatusQuestionable, IMG362X1AStatusStandardEvent, IMG362X1AStatusStatusByte, IMG362X1ASystem,
			IMG362X1ASystemCommunication, IMG362X1ASystemCommunicationGpib, IMG362X1ASystemCommunicationLan,
			IMG362X1ASystemCommunicationLanDns, IMG362X1ASystemFirmware, IMG362X1ASystemGps, IMG362X1ASystemInstrument,
			IMG362X1ASystemIO, IMG362X1ASystemMemory, IMG362X1ASystemOptions, IMG362X1ASystemReset, 
			IMG362X1ASystemTime, IMG362X1ATrigger
	{
		/// <summary>
		/// Maps list-sweep names to their indexes. Initialze empties it, so a newly constructed
		/// driver starts with no known list names.
		/// </summary>
		private readonly Dictionary<string, int> _mapListSweepNameToIndex = new Dictionary<string, int>();
		
		private string _selectedListName;
		private bool _doublePulseEnabled = false;
		private DateTime _settlingStartTime;
		
		/// <summary>
		/// Performs initialization of the driver and establishes I/O communication with the instrument. Forwards its arguments on to the constructor of the underlying VISA resource.
		/// </summary>
		/// <remarks>
		/// <p>In the .NET Framework, throws RfsgException. In the .NET Compact Framework, throws ApplicationException. </p>
		/// </remarks>
		/// <param name="resourceName">
		/// <para>Specifies the IVI or VISA resource name for the physical or virtual instrument that the driver uses for I/O communication. The driver passes this parameter on to the VISA property called IOResourceDescriptor. This same value is also reported in the IVI driver identity attribute for Resource Name.</para>
		/// <para>If you pass a blank string, the driver attempts to use the RFSignalGenerator property called IO.ResourceDescriptor as the I/O resource descriptor. If there is no value in IO.ResourceDescriptor, the driver attempts to use the logical name, Initialize RFSignalGenerator, as the resource descriptor. If there is no entry for Initialize RFSignalGenerator in the IVI Configuration Store, the driver asserts.</para>
		/// <para>VISA resource descriptors are case-insensitive.</para>
		/// </param>
		/// <param name="idQuery">
		/// Specifies whether to perform an identification query on the instrument. If this parameter is true, the driver queries the instrument and verifies that it is valid for this driver. If this parameter is false, the driver skips the query.
		/// </param>
		/// <param name="reset">
		/// Specifies whether to reset the instrument during the initialization procedure. If this parameter is true, the driver resets the instrument. If this parameter is false, the driver skips reset.
		/// </param>
		public MG362X1A(
			string resourceName,
            bool idQuery,
            bool reset
		)
			: this(
				resourceName: resourceName,
                idQuery: idQuery,
                reset: reset,
                options: string.Empty
			)
		{
		}

		/// <summary>
		/// Performs initialization of the driver and establishes I/O communication with the instrument. Forwards its arguments on to the constructor of the underlying VISA resource.
		/// </summary>
		/// <remarks>
		/// <p>In the .NET Framework, throws RfsgException. In the .NET Compact Framework, throws ApplicationException. </p>
		/// </remarks>
		/// <param name="resourceName">
		/// <para>Specifies the IVI or VISA resource name for the physical or virtual instrument that the driver uses for I/O communication. The driver passes this parameter on to the VISA property called IOResourceDescriptor. This same value is also reported in the IVI driver identity attribute for Resource Name.</para>
		/// <para>If you pass a blank string, the driver attempts to use the RFSignalGenerator property called IO.ResourceDescriptor as the I/O resource descriptor. If there is no value in IO.ResourceDescriptor, the driver attempts to use the logical name, Initialize RFSignalGenerator, as the resource descriptor. If there is no entry for Initialize RFSignalGenerator in the IVI Configuration Store, the driver asserts.</para>
		/// <para>VISA resource descriptors are case-insensitive.</para>
		/// </param>
		/// <param name="idQuery">
		/// Specifies whether to perform an identification query on the instrument. If this parameter is true, the driver queries the instrument and verifies that it is valid for this driver. If this parameter is false, the driver skips the query.
		/// </param>
		/// <param name="reset">
		/// Specifies whether to reset the instrument during the initialization procedure. If this parameter is true, the driver resets the instrument. If this parameter is false, the driver skips reset.
		/// </param>
		///<param name="options">
		///<para>If options are specified, they set the initial value of property StringInitOptions. The driver then uses the value of that property to configure itself.</para>
		///<para>Driver Setup Options:</para>
		///<para>Key="RangeCheck"; Value="{true|false}"; Description="If true, method parameters are range checked. Default value is true."</para>
		///<para>Key="Cache"; Value="{true|false}"; Description="If true, members access the internal value cache instead of accessing the instrument. Default value is true."</para>
		///<para>Key="Simulate"; Value="{true|false}"; Description="If true, the driver does not communicate with the instrument. Default value is false."</para>
		///<para>Key="RecordCoercions"; Value="{true|false}"; Description="If true, the driver keeps a list of all coercions it has made. Default value is false."</para>
		///<para>Key="InterchangeCheck"; Value="{true|false}"; Description="If true, <see cref="CheckForInterchangeabilityWarnings"></see> is executed in verification calls. Default value is false."</para>
		///<para>Key="QueryInstrumentStatus"; Value="{true|false}"; Description="If true, <see cref="QueryInstrumentStatus"></see> is executed in verification calls. Default value is false."</para>
		///</param>
		public MG362X1A(
			string resourceName,
			bool idQuery,
			bool reset,
			string options
		)
		{
			// Initialize must run first. It creates the Session and the IO session, and Initialze
			// needs both to read the simulation flag and send the unit commands.
			this.Initialize(
				resourceName: resourceName,
				idQuery: idQuery,
				reset: reset,
				options: options
			);
			// The driver-specific setup runs only after the base initialization has succeeded. If
			// Initialize throws, no unit commands are ever sent.
			this.Initialze();
		}

		/// <summary>
		/// Performs initialization of the driver and establishes I/O communication with the instrument. Forwards its arguments on to the constructor of the underlying VISA resource.
		/// </summary>
		/// <remarks>
		/// <p>In the .NET Framework, throws RfsgException. In the .NET Compact Framework, throws ApplicationException. </p>
		/// </remarks>
		/// <param name="resourceName">
		/// <para>Specifies the IVI or VISA resource name for the physical or virtual instrument that the driver uses for I/O communication. The driver passes this parameter on to the VISA property called IOResourceDescriptor. This same value is also reported in the IVI driver identity attribute for Resource Name.</para>
		/// <para>If you pass a blank string, the driver attempts to use the RFSignalGenerator property called IO.ResourceDescriptor as the I/O resource descriptor. If there is no value in IO.ResourceDescriptor, the driver attempts to use the logical name, Initialize RFSignalGenerator, as the resource descriptor. If there is no entry for Initialize RFSignalGenerator in the IVI Configuration Store, the driver asserts.</para>
		/// <para>VISA resource descriptors are case-insensitive.</para>
		/// </param>
		/// <param name="idQuery">
		/// Specifies whether to perform an identification query on the instrument. If this parameter is true, the driver queries the instrument and verifies that it is valid for this driver. If this parameter is false, the driver skips the query.
		/// </param>
		/// <param name="reset">
		/// Specifies whether to reset the instrument during the initialization procedure. If this parameter is true, the driver resets the instrument. If this parameter is false, the driver skips reset.
		/// </param>
		/// <param name="options">
		///<para>If options are specified, they set the initial value of property StringInitOptions. The driver then uses the value of that property to configure itself.</para>
		///<para>Driver Setup Options:</para>
		///<para>Key="RangeCheck"; Value="{true|false}"; Description="If true, method parameters are range checked. Default value is true."</para>
		///<para>Key="Cache"; Value="{true|false}"; Description="If true, members access the internal value cache instead of accessing the instrument. Default value is true."</para>
		///<para>Key="Simulate"; Value="{true|false}"; Description="If true, the driver does not communicate with the instrument. Default value is false."</para>
		///<para>Key="RecordCoercions"; Value="{true|false}"; Description="If true, the driver keeps a list of all coercions it has made. Default value is false."</para>
		///<para>Key="InterchangeCheck"; Value="{true|false}"; Description="If true, <see cref="CheckForInterchangeabilityWarnings"></see> is executed in verification calls. Default value is false."</para>
		///<para>Key="QueryInstrumentStatus"; Value="{true|false}"; Description="If true, <see cref="QueryInstrumentStatus"></see> is executed in verification calls. Default value is false."</para>
		///</param>
        /// <param name="lockType">Determines the lock mode used for accessing this connection.</param>
        /// <param name="accessKey">Determines the key used for access to this object.</param>
		public MG362X1A(
			string resourceName,
			bool idQuery,
			bool reset,
            LockType lockType,
			string accessKey,
			string options
		)
		{
			// This overload differs from the others only in passing the VISA lock type and access
			// key to Initialize. The setup order is the same.
			this.Initialize(
				resourceName: resourceName,
				idQuery: idQuery,
				reset: reset,
				options: options,
                lockType: lockType,
                access: accessKey
			);
            // Same post-initialization step as in the options-only constructor. Both constructors
            // must call it, or the power and time units are left as the instrument has them.
            this.Initialze();
		}

        /// <summary>
        /// Driver-specific setup run from every constructor that opens a session. It selects the AM
        /// LF generator, clears the list-sweep name map, and puts the instrument into dBm and
        /// seconds.
        /// </summary>
        private void Initialze()
        {
	        ((IIviRFSigGenLFGenerator)this).ActiveLFGenerator = "AM";
	        // Clearing here means no list names carry over from an earlier use of the map. It also
	        // means a name must be registered again before its index can be looked up.
	        _mapListSweepNameToIndex.Clear();
	        // In simulation nothing is connected, so the unit commands are skipped. Simulated
	        // values are then taken to be in dBm and seconds without the instrument being asked.
	        if (!Session.InitOptions.SimulationEnabled)
	        {
		        // Power values written and read by this driver are treated as dBm. This command
		        // must come before any power property is used, or levels would be read in whatever
		        // unit the instrument was left in.
		        IO.FormattedIO.WriteLine(
			        ":UNIT:POW DBM\n"
		        );
		        // Errors are polled after each unit command, not once at the end. A rejected
		        // command then surfaces at the step that caused it, before the next one is sent.
		        PollInstrumentErrors();
		        IO.FormattedIO.WriteLine(
			        ":UNIT:TIME S\n"
		        );
		        PollInstrumentErrors();
	        }
        }		
		
		/// <inheritdoc cref="Driver.CleanupUnmanagedResources" />
		protected override void CleanupUnmanagedResources()
		{
		}
		
		///<inheritdoc cref="Driver.InitializeIO" />
		protected override void InitializeIO()
		{
			// The base call must run first because it creates IO. The type test below then sees
			// the real session.
			base.InitializeIO();
			// Only raw TCP/IP socket sessions get the settings below. Other VISA session types
			// keep whatever read termination the base setup gave them.
			if (IO is Ivi.Visa.ITcpipSocketSession s)
			{
				// Without a termination character, a read on a raw socket would not end at the
				// close of a response line. With a line feed (10), each read stops at the newline
				// that ends an instrument reply.
				s.TerminationCharacter = 10;	// Use Line Feed for receive termination
				s.TerminationCharacterEnabled = true;
			}
		}		

        #region IIviDriver Members

        /// <summary>
        /// Provides access to the driver operation attributes group.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        public IIviDriverOperation DriverOperation
        {
            // The value is fetched while the driver lock is held and returned after the lock is
            // released. Every locked getter in this file follows that pattern.
            [NimbusCompilerModified]
            get
            {
                IIviDriverOperation result;
                using (AcquireLock())
                {
                    // Checking for disposal inside the lock means a Close on another thread cannot
                    // complete between the check and the access.
                    CheckDisposed();
                    result = DefaultImplementation.Inherent.DriverOperation;
                }
                return result;
            }
        }

        /// <summary>
        /// Provides access to the driver identity attributes group.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        public IIviDriverIdentity Identity
        {
            [NimbusCompilerModified]
            get
            {
                IIviDriverIdentity result;
                using (AcquireLock())
                {
                    CheckDisposed();
                    result = DefaultImplementation.Inherent.Identity;
                }
                return result;
            }
        }

        /// <summary>
        /// Provides access to the driver utility functions.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        public IIviDriverUtility Utility
        {
            [NimbusCompilerModified]
            get
            {
                IIviDriverUtility result;
                using (AcquireLock())
                {
                    CheckDisposed();
                    result = DefaultImplementation.Inherent.Utility;
                }
                return result;
            }
        }

        /// <summary>
        /// Closes the I/O connection used by the instrument driver to communicate with the instrument, deallocates resources that the instrument driver uses, and, optionally resets the instrument to a known state.
        /// </summary>
        /// <remarks>See <see cref="System.IDisposable"/></remarks>
        [DriverMethod(SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        public void Close()
        {
            using (AcquireLock())
            {
                CheckDisposed();
                DefaultImplementation.Inherent.Close();
            }
        }
        #endregion


        #region IIviDriverIdentity Members

        /// <summary>
        /// Identity strings are read without taking the driver lock. They still throw once the
        /// driver is disposed.
        /// </summary>
        [DriverProperty(Lock = false, SuppressPollInstrumentErrors = true)]
        string IIviDriverIdentity.InstrumentManufacturer
        {
            [NimbusCompilerModified]
            get
            {
                CheckDisposed();
                return DefaultImplementation.Inherent.InstrumentManufacturer;
            }
        }

        [DriverProperty(Lock = false, SuppressPollInstrumentErrors = true)]
        string IIviDriverIdentity.InstrumentModel
        {
            [NimbusCompilerModified]
            get
            {
                CheckDisposed();
                return DefaultImplementation.Inherent.InstrumentModel;
            }
        }

        [DriverProperty(Lock = false, SuppressPollInstrumentErrors = true)]
        string IIviDriverIdentity.InstrumentFirmwareRevision
        {
            [NimbusCompilerModified]
            get
            {
                CheckDisposed();
                return DefaultImplementation.Inherent.InstrumentFirmwareRevision;
            }
        }

        [DriverProperty(Lock = false, SuppressPollInstrumentErrors = true)]
        string IIviDriverIdentity.Identifier
        {
            [NimbusCompilerModified]
            get
            {
                CheckDisposed();
                return DefaultImplementation.Inherent.Identifier;
            }
        }

        [DriverProperty(Lock = false, SuppressPollInstrumentErrors = true)]
        int IIviDriverIdentity.SpecificationMajorVersion
        {
            [NimbusCompilerModified]
            get
            {
                CheckDisposed();
                return DefaultImplementation.Inherent.SpecificationMajorVersion;
            }
        }

        [DriverProperty(Lock = false, SuppressPollInstrumentErrors = true)]
        int IIviDriverIdentity.SpecificationMinorVersion
        {
            [NimbusCompilerModified]
            get
            {
                CheckDisposed();
                return DefaultImplementation.Inherent.SpecificationMinorVersion;
            }
        }

        /// <summary>
        /// SuppressPollInstrumentErrors is set on all the inherent members, so calling them never
        /// sends an error query to the instrument.
        /// </summary>
        [DriverMethod(SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        string[] IIviDriverIdentity.GetSupportedInstrumentModels()
        {
            string[] result;
            using (AcquireLock())
            {
                CheckDisposed();
                result = DefaultImplementation.Inherent.GetSupportedInstrumentModels();
            }
            return result;
        }

        [DriverMethod(SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        string[] IIviDriverIdentity.GetGroupCapabilities()
        {
            string[] result;
            using (AcquireLock())
            {
                CheckDisposed();
                result = DefaultImplementation.Inherent.GetGroupCapabilities();
            }
            return result;
        }
        #endregion
        
        #region IIviDriverOperation Members

        /// <summary>
        /// Handlers are added and removed under the driver lock, so a subscription never races with
        /// a driver operation that raises the event.
        /// </summary>
        [DriverEvent(SuppressPollInstrumentErrors = true)]
        event EventHandler<WarningEventArgs> IIviDriverOperation.Warning
        {
            [NimbusCompilerModified]
            add
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    Warning += value;
                }
            }

            [NimbusCompilerModified]
            remove
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    Warning -= value;
                }
            }
        }

        [DriverEvent(SuppressPollInstrumentErrors = true)]
        event EventHandler<CoercionEventArgs> IIviDriverOperation.Coercion
        {
            [NimbusCompilerModified]
            add
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    Coercion += value;
                }
            }

            [NimbusCompilerModified]
            remove
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    Coercion -= value;
                }
            }
        }

        [DriverEvent(SuppressPollInstrumentErrors = true)]
        event EventHandler<InterchangeCheckWarningEventArgs> IIviDriverOperation.InterchangeCheckWarning
        {
            [NimbusCompilerModified]
            add
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    InterchangeCheckWarning += value;
                }
            }

            [NimbusCompilerModified]
            remove
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    InterchangeCheckWarning -= value;
                }
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        string IIviDriverOperation.LogicalName
        {
            [NimbusCompilerModified]
            get
            {
                string result;
                using (AcquireLock())
                {
                    CheckDisposed();
                    result = DefaultImplementation.Inherent.LogicalName;
                }
                return result;
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        string IIviDriverOperation.IOResourceDescriptor
        {
            [NimbusCompilerModified]
            get
            {
                string result;
                using (AcquireLock())
                {
                    CheckDisposed();
                    result = DefaultImplementation.Inherent.IOResourceDescriptor;
                }
                return result;
            }
        }

        /// <summary>
        /// Turning this off makes later property reads go to the instrument instead of the value
        /// cache.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        bool IIviDriverOperation.Cache
        {
            [NimbusCompilerModified]
            get
            {
                bool result;
                using (AcquireLock())
                {
                    CheckDisposed();
                    result = DefaultImplementation.Inherent.Cache;
                }
                return result;
            }

            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    DefaultImplementation.Inherent.Cache = value;
                }
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        bool IIviDriverOperation.QueryInstrumentStatus
        {
            [NimbusCompilerModified]
            get
            {
                bool result;
                using (AcquireLock())
                {
                    CheckDisposed();
                    result = DefaultImplementation.Inherent.QueryInstrumentStatus;
                }
                return result;
            }

            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    DefaultImplementation.Inherent.QueryInstrumentStatus = value;
                }
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        bool IIviDriverOperation.RangeCheck
        {
            [NimbusCompilerModified]
            get
            {
                bool result;
                using (AcquireLock())
                {
                    CheckDisposed();
                    result = DefaultImplementation.Inherent.RangeCheck;
                }
                return result;
            }

            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    DefaultImplementation.Inherent.RangeCheck = value;
                }
            }
        }

        /// <summary>
        /// Changing this after construction does not re-run Initialze. The unit commands are only
        /// sent, or skipped, at construction time.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        bool IIviDriverOperation.Simulate
        {
            [NimbusCompilerModified]
            get
            {
                bool result;
                using (AcquireLock())
                {
                    CheckDisposed();
                    result = DefaultImplementation.Inherent.Simulate;
                }
                return result;
            }

            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    DefaultImplementation.Inherent.Simulate = value;
                }
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        string IIviDriverOperation.DriverSetup
        {
            [NimbusCompilerModified]
            get
            {
                string result;
                using (AcquireLock())
                {
                    CheckDisposed();
                    result = DefaultImplementation.Inherent.DriverSetup;
                }
                return result;
            }
        }

        [DriverMethod(SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        void IIviDriverOperation.ResetInterchangeCheck()
        {
            using (AcquireLock())
            {
                CheckDisposed();
                DefaultImplementation.Inherent.ResetInterchangeCheck();
            }
        }

        [DriverMethod(SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        void IIviDriverOperation.InvalidateAllAttributes()
        {
            using (AcquireLock())
            {
                CheckDisposed();
                DefaultImplementation.Inherent.InvalidateAllAttributes();
            }
        }
        #endregion

        #region IIviDriverUtility Members

        [DriverMethod(SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        ErrorQueryResult IIviDriverUtility.ErrorQuery()
        {
            ErrorQueryResult result;
            using (AcquireLock())
            {
                CheckDisposed();
                result = DefaultImplementation.Inherent.ErrorQuery();
            }
            return result;
        }

        [DriverMethod(SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        SelfTestResult IIviDriverUtility.SelfTest()
        {
            SelfTestResult result;
            using (AcquireLock())
            {
                CheckDisposed();
                result = DefaultImplementation.Inherent.SelfTest();
            }
            return result;
        }

        [DriverMethod(SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        void IIviDriverUtility.Disable()
        {
            using (AcquireLock())
            {
                CheckDisposed();
                DefaultImplementation.Inherent.Disable();
            }
        }

        [DriverMethod(SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        void IIviDriverUtility.ResetWithDefaults()
        {
            using (AcquireLock())
            {
                CheckDisposed();
                DefaultImplementation.Inherent.ResetWithDefaults();
            }
        }

        [DriverMethod(SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        void IIviDriverUtility.Reset()
        {
            using (AcquireLock())
            {
                CheckDisposed();
                DefaultImplementation.Inherent.Reset();
            }
        }

        /// <summary>
        /// No driver lock is taken here, since this call hands out the lock object itself. The
        /// caller holds the returned lock and releases it by disposing it.
        /// </summary>
        [DriverMethod(Lock = false, SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        IIviDriverLock IIviDriverUtility.Lock()
        {
            CheckDisposed();
            return DefaultImplementation.Inherent.Lock();
        }

        /// <summary>
        /// Same as the parameterless Lock, except that waiting for the lock is limited to maxTime.
        /// </summary>
        [DriverMethod(Lock = false, SuppressPollInstrumentErrors = true)]
        [NimbusCompilerModified]
        IIviDriverLock IIviDriverUtility.Lock(PrecisionTimeSpan maxTime)
        {
            CheckDisposed();
            return DefaultImplementation.Inherent.Lock(maxTime);
        }
        #endregion

        #region IIviComponentIdentity Members

        [DriverProperty(Lock = false, SuppressPollInstrumentErrors = true)]
        string IIviComponentIdentity.Description
        {
            [NimbusCompilerModified]
            get
            {
                CheckDisposed();
                return DefaultImplementation.Inherent.Description;
            }
        }

        [DriverProperty(Lock = false, SuppressPollInstrumentErrors = true)]
        string IIviComponentIdentity.Revision
        {
            [NimbusCompilerModified]
            get
            {
                CheckDisposed();
                return DefaultImplementation.Inherent.Revision;
            }
        }

        [DriverProperty(Lock = false, SuppressPollInstrumentErrors = true)]
        string IIviComponentIdentity.Vendor
        {
            [NimbusCompilerModified]
            get
            {
                CheckDisposed();
                return DefaultImplementation.Inherent.Vendor;
            }
        }
        #endregion

        #region IIviRFSigGen Members

        /// <summary>
        /// The class implements every capability group itself. Each group accessor therefore
        /// returns this same object, not a separate one.
        /// </summary>
        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviRFSigGenRF IIviRFSigGen.RF
        {
            [NimbusCompilerModified]
            get
            {
                IIviRFSigGenRF result;
                using (AcquireLock())
                {
                    CheckDisposed();
                    result = this;
                }
                return result;
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviRFSigGenAlc IIviRFSigGen.Alc
        {
            [NimbusCompilerModified]
            get
            {
                IIviRFSigGenAlc result;
                using (AcquireLock())
                {
                    CheckDisposed();
                    result = this;
                }
                return result;
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviRFSigGenLFGenerator IIviRFSigGen.LFGenerator
        {
            [NimbusCompilerModified]
            get
            {
                IIviRFSigGenLFGenerator result;
                using (AcquireLock())
                {
                    CheckDisposed();
                    result = this;
                }
                return result;
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviRFSigGenPulseGenerator IIviRFSigGen.PulseGenerator
        {
            [NimbusCompilerModified]
            get
            {
                IIviRFSigGenPulseGenerator result;
                using (AcquireLock())
                {
                    CheckDisposed();
                    result = this;
                }
                return result;
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviRFSigGenSweep IIviRFSigGen.Sweep
        {
            [NimbusCompilerModified]
            get
            {
                IIviRFSigGenSweep result;
                using (AcquireLock())
                {
                    CheckDisposed();
                    result = this;
                }
                return result;
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviRFSigGenReferenceOscillator IIviRFSigGen.ReferenceOscillator
        {
            [NimbusCompilerModified]
            get
            {
                IIviRFSigGenReferenceOscillator result;
                using (AcquireLock())
                {
                    CheckDisposed();
                    result = this;
                }
                return result;
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviRFSigGenAnalogModulation IIviRFSigGen.AnalogModulation
        {
            [NimbusCompilerModified]
            get
            {
                IIviRFSigGenAnalogModulation result;
                using (AcquireLock())
                {
                    CheckDisposed();
                    result = this;
                }
                return result;
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviRFSigGenPulseModulation IIviRFSigGen.PulseModulation
        {
            [NimbusCompilerModified]
            get
            {
                IIviRFSigGenPulseModulation result;
                using (AcquireLock())
                {
                    CheckDisposed();
                    result = this;
                }
                return result;
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviRFSigGenDigitalModulation IIviRFSigGen.DigitalModulation
        {
            [NimbusCompilerModified]
            get
            {
                IIviRFSigGenDigitalModulation result;
                using (AcquireLock())
                {
                    CheckDisposed();
                    result = this;
                }
                return result;
            }
        }

        [DriverProperty(SuppressPollInstrumentErrors = true)]
        IIviRFSigGenIQ IIviRFSigGen.IQ
        {
            [NimbusCompilerModified]
            get
            {
                IIviRFSigGenIQ result;
                using (AcquireLock())
                {
                    CheckDisposed();
                    result = this;
                }
                return result;
            }
        }

        /// <summary>
        /// The trigger is sent through the instrument-specific trigger interface, and errors are
        /// polled before the lock is released.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IIviRFSigGen.SendSoftwareTrigger()
        {
            using (AcquireLock())
            {
                CheckDisposed();
                ((IMG362X1ATrigger)this).SendSoftwareTrigger();
				PollInstrumentErrors();
            }
        }
        #endregion

        #region IIviRFSigGenAlc Members

        /// <summary>
        /// Maps the class-compliant ALC source names onto the instrument's ALC source. "Internal"
        /// corresponds to Internal and "External" to Detector.
        /// </summary>
        [DriverProperty,
         Simulation(
             SimulationMode.Manual
         )]
        string IIviRFSigGenAlc.Source
        {
            [NimbusCompilerModified]
            get
            {
                string result;
	            AlcSource valueRead;
                using (AcquireLock())
                {
                    CheckDisposed();
                    valueRead = ((IMG362X1APowerALC)this).Source;
	                // The instrument's Detector source is reported under the class-compliant name
	                // "External".
	                switch (valueRead)
	                {
		                case Rendalor.MG362X1A.AlcSource.Internal:
			                result = "Internal";
			                PollInstrumentErrors();
			                break;
		                case Rendalor.MG362X1A.AlcSource.Detector:
			                result = "External";
			                PollInstrumentErrors();
			                break;
		                // Any other value read back, Fixed included, has no class-compliant name
		                // and raises UnexpectedResponse. Callers should check Enabled before
		                // reading Source.
		                default:
			                throw ErrorService.UnexpectedResponse("Unexpected ALC source: " + valueRead);
	                }
                }
                return result;
            }

            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
	                // A null source is rejected before the switch, so it never reaches the
	                // instrument.
	                if (value == null)
	                {
		                throw new ArgumentNullException(nameof (value));
	                }
	                // Matching here is case-sensitive. "Internal" and "External" are accepted
	                // exactly as written, and "internal" raises ValueNotSupported.
	                switch (value)
	                {
		                case "Internal":
			                ((IMG362X1APowerALC)this).Source = Rendalor.MG362X1A.AlcSource.Internal;
			                PollInstrumentErrors();
			                break;
		                case "External":
			                ((IMG362X1APowerALC)this).Source = Rendalor.MG362X1A.AlcSource.Detector;
			                PollInstrumentErrors();
			                break;
		                default:
			                throw ErrorService.ValueNotSupported("Source", value);
	                }
                }
            }
        }

        /// <summary>
        /// The instrument has no settable ALC bandwidth. Reading or writing this always throws
        /// OperationNotSupported, after the disposal check.
        /// </summary>
        [DriverProperty,
         Simulation(
             SimulationMode.Manual
         )]
        double IIviRFSigGenAlc.Bandwidth
        {
            [NimbusCompilerModified]
            get
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    throw ErrorService.OperationNotSupported(nameof (IIviRFSigGenAlc), nameof (IIviRFSigGenAlc.Bandwidth));
                }
            }

            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
                    throw ErrorService.OperationNotSupported(nameof (IIviRFSigGenAlc), nameof (IIviRFSigGenAlc.Bandwidth));
                }
            }
        }

        /// <summary>
        /// ALC on/off has no separate setting on the instrument. It is derived from the ALC source,
        /// where Fixed means disabled.
        /// </summary>
        [DriverProperty,
         Simulation(
             SimulationMode.Manual
         )]
        bool IIviRFSigGenAlc.Enabled
        {
            [NimbusCompilerModified]
            get
            {
                bool result;
                using (AcquireLock())
                {
                    CheckDisposed();
                    // Enabled is true for any source other than Fixed, so Detector also counts as
                    // enabled.
                    result = ((IMG362X1APowerALC)this).Source != AlcSource.Fixed;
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
	                // Enabling changes the source only when it is Fixed. An Internal or Detector
	                // source is left as it is, and only errors are polled.
	                if (value)
	                {
		                // Internal is chosen as the enabled source because Fixed gives no
		                // indication of which source was active before.
		                if (((IMG362X1APowerALC)this).Source == Rendalor.MG362X1A.AlcSource.Fixed)
		                {
			                ((IMG362X1APowerALC)this).Source = Rendalor.MG362X1A.AlcSource.Internal;
			                PollInstrumentErrors();
			                // Returning here skips the shared poll below, so errors are polled
			                // only once per assignment.
			                return;
		                }
	                }
	                else
	                {
		                ((IMG362X1APowerALC)this).Source = Rendalor.MG362X1A.AlcSource.Fixed;
	                }
					// Reached when disabling, or when enabling with ALC already on. In the second
					// case nothing was written, and this poll only reports errors already in the
					// queue.
					PollInstrumentErrors();
                }
            }
        }

        /// <summary>
        /// Applies the bandwidth first, then the source, through the class-compliant setters. Each
        /// value gets the same mapping and validation as when set on its own, so the bandwidth
        /// throws OperationNotSupported before the source is written.
        /// </summary>
        [DriverMethod]
        [NimbusCompilerModified]
        void IIviRFSigGenAlc.Configure(string source, double bandwidth)
        {
            using (AcquireLock())
            {
                CheckDisposed();
	            // The null check comes before anything is written, so a null source leaves the
	            // instrument untouched.
	            if (source == null)
	            {
		            throw new ArgumentNullException(nameof (source));
	            }
	            ((IIviRFSigGenAlc) this).Bandwidth = bandwidth;
	            ((IIviRFSigGenAlc) this).Source = source;
	            PollInstrumentErrors();
            }
        }
        #endregion

		#region AM Members

        /// <summary>
        /// Maps the class-compliant AM source names onto the instrument's AM modulation source.
        /// This uses the AM group directly, whichever LF generator is active.
        /// </summary>
        [DriverProperty,
         Simulation(
             SimulationMode.Manual
         )]
        string IIviRFSigGenAM.Source
        {
            [NimbusCompilerModified]
            get
            {
                string s;
                using (AcquireLock())
                {
                    CheckDisposed();
	                // Only Internal and External have class-compliant names. Any other value read
	                // back raises UnexpectedResponse and is returned as nothing.
	                ModulationSource sourceRead = ((IMG362X1AModulationAM)this).Source;
	                switch (sourceRead)
	                {
		                case Rendalor.MG362X1A.ModulationSource.Internal:
			                s = "Internal";
			                PollInstrumentErrors();
			                break;
		                case Rendalor.MG362X1A.ModulationSource.External:
			                s = "External";
			                PollInstrumentErrors();
			                break;
		                default:
			                throw ErrorService.UnexpectedResponse($"Unexpected AM source: {sourceRead}");
	                }
                }
                return s;
            }

            [NimbusCompilerModified]
            set
            {
                using (AcquireLock())
                {
                    CheckDisposed();
	                if (value == null)
	                {
		                throw new ArgumentNullException(nameof (value));
	                }
	                // Unlike the ALC source setter, matching here ignores case. "INTERNAL" and
	                // "internal" both select Internal, and the getter always reports the
	                // capitalized form.
	                switch (value.ToLowerInvariant())
	                {
		                case "internal":
			                ((IMG362X1AModulationAM)this).Source = ModulationSource.Internal;
			                PollInstrumentErrors();
			                break;
		                case "external":
			                ((IMG362X1AModulationAM)this).Source = ModulationSource.External;
			                PollInstrumentErrors();
			                break;
		                default:
			                throw ErrorService.ValueNotSupported("Source", value);
	                }
                }
            }
        }
        #endregion
    }
}
