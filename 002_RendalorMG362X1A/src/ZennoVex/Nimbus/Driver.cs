namespace ZennoVex.Nimbus
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using Ivi.Driver;
    using Ivi.Visa;

    /// <summary>
    /// Base of an instrument driver: the session and its options, the I/O session, the driver lock,
    /// the simulation cache, the inherent IVI members and the repeated capabilities.
    /// </summary>
    public abstract class Driver : IDisposable, IServiceProvider
    {
        private readonly Dictionary<string, object> _cache = new Dictionary<string, object>();
        private Mutex _lock = new Mutex();
        private bool _disposed;

        /// <summary>
        /// Builds the repeated capabilities from the [RepeatedCapability] attributes on the driver
        /// class.
        /// </summary>
        protected Driver()
        {
            DefaultImplementation = new DefaultImplementation(this);
            RepeatedCapabilityAttribute[] repCaps = (RepeatedCapabilityAttribute[])GetType().GetCustomAttributes(typeof(RepeatedCapabilityAttribute), false);
            SelectorStyleRepCaps = repCaps.Where(r => r.Style == RepeatedCapabilityStyle.Selector).ToDictionary(r => r.Name, r => new RepCap(r.PhysicalNames));
            ParameterStyleRepCaps = repCaps.Where(r => r.Style == RepeatedCapabilityStyle.Parameter).ToDictionary(r => r.Name, r => new RepCap(r.PhysicalNames));
        }

        // Nothing in this driver warns, coerces or checks interchangeability, so the events are
        // never raised; callers may still subscribe.
#pragma warning disable CS0067
        internal event EventHandler<WarningEventArgs> Warning;

        internal event EventHandler<CoercionEventArgs> Coercion;

        internal event EventHandler<InterchangeCheckWarningEventArgs> InterchangeCheckWarning;
#pragma warning restore CS0067

        internal DriverSession Session { get; private set; }

        /// <summary>
        /// The session to the instrument; null in simulation.
        /// </summary>
        internal IMessageBasedSession IO { get; private set; }

        internal DefaultImplementation DefaultImplementation { get; }

        internal Dictionary<string, RepCap> SelectorStyleRepCaps { get; }

        internal Dictionary<string, RepCap> ParameterStyleRepCaps { get; }

        internal void Initialize(string resourceName, bool idQuery, bool reset, string options)
        {
            Initialize(resourceName, idQuery, reset, options, LockType.AppDomain, string.Empty);
        }

        /// <summary>
        /// Parses the options and, unless simulating, opens the I/O session, checks the instrument's
        /// model when idQuery is set and resets it when reset is set. With an access key the driver
        /// lock is shared with every driver given the same key, in this process (AppDomain) or on
        /// this machine (Machine).
        /// </summary>
        internal void Initialize(string resourceName, bool idQuery, bool reset, string options, LockType lockType, string access)
        {
            if (!string.IsNullOrEmpty(access))
            {
                _lock = new Mutex(false, (lockType == LockType.Machine ? @"Global\" : @"Local\" + Environment.ProcessId + ".") + access);
            }
            Session = new DriverSession(resourceName, options);
            if (Session.InitOptions.SimulationEnabled)
            {
                return;
            }
            try
            {
                InitializeIO();
                if (idQuery && !DefaultImplementation.Inherent.GetSupportedInstrumentModels().Contains(DefaultImplementation.Inherent.InstrumentModel))
                {
                    throw new IdQueryFailedException("The instrument at " + resourceName + " is a " + DefaultImplementation.Inherent.InstrumentModel + ", not a model this driver supports.");
                }
                if (reset)
                {
                    DefaultImplementation.Inherent.Reset();
                }
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Opens the I/O session on the resource name. Enum and bool values cross it as SCPI text.
        /// </summary>
        protected virtual void InitializeIO()
        {
            IO = new CommandSession((IMessageBasedSession)GlobalResourceManager.Open(Session.ResourceDescriptor));
        }

        /// <summary>
        /// Releases what the driver holds beyond the I/O session; runs once, on Close or Dispose.
        /// </summary>
        protected virtual void CleanupUnmanagedResources()
        {
        }

        /// <summary>
        /// Takes the driver lock until the result is disposed. The lock is re-entrant: a member
        /// holding it may call other members that take it.
        /// </summary>
        internal IIviDriverLock AcquireLock()
        {
            _lock.WaitOne();
            return new DriverLock(_lock);
        }

        internal IIviDriverLock AcquireLock(TimeSpan maxTime)
        {
            if (!_lock.WaitOne(maxTime))
            {
                throw new TimeoutException("The driver lock was not free within " + maxTime + ".");
            }
            return new DriverLock(_lock);
        }

        internal void CheckDisposed()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
        }

        /// <summary>
        /// With QueryInstrumentStatus on, reads the instrument's error queue and throws on an
        /// error. Does nothing in simulation.
        /// </summary>
        internal void PollInstrumentErrors()
        {
            if (Session.InitOptions.SimulationEnabled || !Session.InitOptions.QueryInstrumentStatus)
            {
                return;
            }
            ErrorQueryResult error = DefaultImplementation.Inherent.ErrorQuery();
            if (error.Code != 0)
            {
                throw new InstrumentStatusException("The instrument reported error " + error.Code + ", " + error.Message);
            }
        }

        /// <summary>
        /// The value last cached by the calling property, if any.
        /// </summary>
        internal bool GetCacheValue(out object value)
        {
            return _cache.TryGetValue(CallingMemberKey(), out value);
        }

        internal void UpdateCacheValue(object value)
        {
            _cache[CallingMemberKey()] = value;
        }

        internal void ClearCache()
        {
            _cache.Clear();
        }

        /// <summary>
        /// The simulated value of a type given as text; an empty text gives the type's default.
        /// </summary>
        internal object GetDefaultValueForSimulation(Type type, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            return type.IsEnum ? Enum.Parse(type, value) : Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }
            _disposed = true;
            if (IO != null)
            {
                IO.Dispose();
            }
            CleanupUnmanagedResources();
        }

        public object GetService(Type serviceType)
        {
            return serviceType.IsInstanceOfType(this) ? this : null;
        }

        /// <summary>
        /// The cache key: the name of the nearest driver-class method on the call stack, with get_
        /// or set_ dropped, so a property's getter and setter share it. An explicit interface
        /// accessor is named after its interface (Rendalor.MG362X1A.IMG362X1AFrequencyPresets.get_F6),
        /// so same-named properties of different interfaces keep separate values. This needs the
        /// accessors not to be inlined, which the driver's project file sees to.
        /// </summary>
        private string CallingMemberKey()
        {
            foreach (StackFrame frame in new StackTrace().GetFrames())
            {
                MethodBase method = frame.GetMethod();
                if (method != null && method.DeclaringType == GetType())
                {
                    string name = method.Name;
                    int start = name.LastIndexOf('.') + 1;
                    bool accessor = method.IsSpecialName && (string.CompareOrdinal(name, start, "get_", 0, 4) == 0 || string.CompareOrdinal(name, start, "set_", 0, 4) == 0);
                    return accessor ? name.Remove(start, 4) : name;
                }
            }
            throw new InvalidOperationException("The simulation cache is used from outside the driver class.");
        }

        private sealed class DriverLock : IIviDriverLock
        {
            private readonly Mutex _mutex;

            internal DriverLock(Mutex mutex)
            {
                _mutex = mutex;
            }

            public void Dispose()
            {
                _mutex.ReleaseMutex();
            }
        }
    }

    /// <summary>
    /// A repeated capability: its physical names, and for a selector-style one the active name,
    /// the first physical name until set.
    /// </summary>
    internal sealed class RepCap
    {
        internal RepCap(string physicalNames)
        {
            PhysicalNames = physicalNames.Split(',').Select(n => new PhysicalName(n.Trim())).ToList();
            ActiveSelector = PhysicalNames[0].ExportedName;
        }

        internal List<PhysicalName> PhysicalNames { get; }

        internal string ActiveSelector { get; set; }
    }

    internal sealed class PhysicalName
    {
        internal PhysicalName(string exportedName)
        {
            ExportedName = exportedName;
        }

        internal string ExportedName { get; }
    }
}
