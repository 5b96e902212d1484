namespace ZennoVex.Nimbus
{
    using System;
    using System.Linq;
    using System.Reflection;
    using Ivi.Driver;

    /// <summary>
    /// The toolkit's implementations a driver forwards its members to.
    /// </summary>
    internal sealed class DefaultImplementation
    {
        internal DefaultImplementation(Driver driver)
        {
            Inherent = new InherentImplementation(driver);
        }

        internal InherentImplementation Inherent { get; }
    }

    /// <summary>
    /// The IVI inherent members. Identity comes from the instrument's *IDN? reply
    /// (manufacturer,model,serial number,firmware revision), read once; component identity from the
    /// driver assembly's attributes; the supported models from the driver's [InstrumentFamilies]
    /// class. In simulation nothing is sent: the model is the one named by [InstrumentModels].
    /// </summary>
    internal sealed class InherentImplementation
    {
        private readonly Driver _driver;
        private string[] _identification;

        internal InherentImplementation(Driver driver)
        {
            _driver = driver;
        }

        private bool Simulating
        {
            get { return _driver.Session.InitOptions.SimulationEnabled; }
        }

        internal IIviDriverOperation DriverOperation
        {
            get { return (IIviDriverOperation)_driver; }
        }

        internal IIviDriverIdentity Identity
        {
            get { return (IIviDriverIdentity)_driver; }
        }

        internal IIviDriverUtility Utility
        {
            get { return (IIviDriverUtility)_driver; }
        }

        internal void Close()
        {
            _driver.Dispose();
        }

        internal string InstrumentManufacturer
        {
            get { return Simulating ? Vendor : Identification(0); }
        }

        internal string InstrumentModel
        {
            get { return Simulating ? DriverAssembly.GetTypes().Select(t => t.GetCustomAttribute<InstrumentModelsAttribute>()).First(a => a != null).SimulatedModel : Identification(1); }
        }

        internal string InstrumentFirmwareRevision
        {
            get { return Simulating ? "Simulated" : Identification(3); }
        }

        internal string Identifier
        {
            get { return _driver.GetType().Name; }
        }

        internal string Description
        {
            get { return DriverAssembly.GetCustomAttribute<AssemblyDescriptionAttribute>().Description; }
        }

        internal string Revision
        {
            get { return DriverAssembly.GetName().Version.ToString(); }
        }

        internal string Vendor
        {
            get { return DriverAssembly.GetCustomAttribute<AssemblyCompanyAttribute>().Company; }
        }

        /// <summary>
        /// Empty: the driver is opened on a resource name, not on a logical name of a configuration
        /// store.
        /// </summary>
        internal string LogicalName
        {
            get { return string.Empty; }
        }

        internal string IOResourceDescriptor
        {
            get { return _driver.Session.ResourceDescriptor; }
        }

        internal string DriverSetup
        {
            get { return _driver.Session.InitOptions.DriverSetup; }
        }

        /// <summary>
        /// The version of the IviRFSigGen class specification the class-compliant interfaces follow.
        /// </summary>
        internal int SpecificationMajorVersion
        {
            get { return 1; }
        }

        internal int SpecificationMinorVersion
        {
            get { return 0; }
        }

        internal string[] GetSupportedInstrumentModels()
        {
            Type families = DriverAssembly.GetTypes().First(t => t.IsDefined(typeof(InstrumentFamiliesAttribute), false));
            return families.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(string[]))
                .SelectMany(f => (string[])f.GetValue(null))
                .ToArray();
        }

        /// <summary>
        /// The class-compliant interfaces the driver implements, named without their leading I.
        /// </summary>
        internal string[] GetGroupCapabilities()
        {
            return _driver.GetType().GetInterfaces()
                .Where(i => i.Namespace.StartsWith("Ivi.", StringComparison.Ordinal) && i.Namespace != "Ivi.Driver")
                .Select(i => i.Name.Substring(1))
                .OrderBy(n => n, StringComparer.Ordinal)
                .ToArray();
        }

        internal bool Cache
        {
            get { return _driver.Session.InitOptions.Cache; }
            set { _driver.Session.InitOptions.Cache = value; }
        }

        internal bool QueryInstrumentStatus
        {
            get { return _driver.Session.InitOptions.QueryInstrumentStatus; }
            set { _driver.Session.InitOptions.QueryInstrumentStatus = value; }
        }

        internal bool RangeCheck
        {
            get { return _driver.Session.InitOptions.RangeCheck; }
            set { _driver.Session.InitOptions.RangeCheck = value; }
        }

        internal bool Simulate
        {
            get { return _driver.Session.InitOptions.SimulationEnabled; }
            set { _driver.Session.InitOptions.SimulationEnabled = value; }
        }

        /// <summary>
        /// Nothing to reset: the driver records no interchangeability warnings.
        /// </summary>
        internal void ResetInterchangeCheck()
        {
        }

        /// <summary>
        /// Forgets every simulated value, so each property answers its default again.
        /// </summary>
        internal void InvalidateAllAttributes()
        {
            _driver.ClearCache();
        }

        /// <summary>
        /// Reads one entry of the instrument's error queue with :SYST:ERR?; a reply looks like
        /// -113,"Undefined header", and 0,"No error" when the queue is empty.
        /// </summary>
        internal ErrorQueryResult ErrorQuery()
        {
            if (Simulating)
            {
                return new ErrorQueryResult(0, "No error");
            }
            _driver.IO.FormattedIO.PrintfAndFlush(":SYST:ERR?\n");
            string reply = _driver.IO.FormattedIO.ReadLine().Trim();
            string[] parts = reply.Split(new[] { ',' }, 2);
            int code;
            if (parts.Length != 2 || !int.TryParse(parts[0], out code))
            {
                throw ErrorService.UnexpectedResponse("Unexpected reply to :SYST:ERR?: " + reply);
            }
            return new ErrorQueryResult(code, parts[1].Trim().Trim('"'));
        }

        /// <summary>
        /// Runs the instrument's self test, *TST?, which answers 0 when it passed.
        /// </summary>
        internal SelfTestResult SelfTest()
        {
            int code = 0;
            if (!Simulating)
            {
                _driver.IO.FormattedIO.PrintfAndFlush("*TST?\n");
                code = (int)_driver.IO.FormattedIO.ReadLineInt64();
            }
            return new SelfTestResult(code, code == 0 ? "Self test passed." : "Self test failed.");
        }

        /// <summary>
        /// Turns the RF output off, the instrument's quiescent state; in simulation sends nothing.
        /// </summary>
        internal void Disable()
        {
            if (!Simulating)
            {
                _driver.IO.FormattedIO.PrintfAndFlush(":OUTP 0\n");
            }
        }

        /// <summary>
        /// The same as Reset: the driver keeps no user default settings to apply after it.
        /// </summary>
        internal void ResetWithDefaults()
        {
            Reset();
        }

        /// <summary>
        /// Sends *RST; in simulation forgets the simulated values instead.
        /// </summary>
        internal void Reset()
        {
            if (Simulating)
            {
                _driver.ClearCache();
                return;
            }
            _driver.IO.FormattedIO.PrintfAndFlush("*RST\n");
        }

        internal IIviDriverLock Lock()
        {
            return _driver.AcquireLock();
        }

        internal IIviDriverLock Lock(PrecisionTimeSpan maxTime)
        {
            return _driver.AcquireLock(TimeSpan.FromMilliseconds(maxTime.TotalMilliseconds));
        }

        private Assembly DriverAssembly
        {
            get { return _driver.GetType().Assembly; }
        }

        /// <summary>
        /// A field of the *IDN? reply, queried under the driver lock the first time one is asked
        /// for.
        /// </summary>
        private string Identification(int field)
        {
            if (_identification == null)
            {
                using (_driver.AcquireLock())
                {
                    _driver.IO.FormattedIO.PrintfAndFlush("*IDN?\n");
                    _identification = _driver.IO.FormattedIO.ReadLine().Trim().Split(',');
                }
            }
            return _identification.Length > field ? _identification[field].Trim() : string.Empty;
        }
    }
}
