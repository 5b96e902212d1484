namespace ZennoVex.Nimbus
{
    using System;

    /// <summary>
    /// What the driver was opened on and with: the resource name and the options string.
    /// </summary>
    internal sealed class DriverSession
    {
        /// <summary>
        /// Parses options such as "Simulate=true, QueryInstrumentStatus=true". Keys are not case
        /// sensitive, values are true or false, and DriverSetup takes the rest of the string.
        /// </summary>
        internal DriverSession(string resourceName, string options)
        {
            ResourceDescriptor = resourceName;
            InitOptions = new InitOptions();
            options = options ?? string.Empty;
            int driverSetup = options.IndexOf("DriverSetup", StringComparison.OrdinalIgnoreCase);
            if (driverSetup >= 0)
            {
                InitOptions.DriverSetup = options.Substring(options.IndexOf('=', driverSetup) + 1).Trim();
                options = options.Substring(0, driverSetup);
            }
            foreach (string option in options.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                string[] pair = option.Split('=');
                if (pair.Length != 2)
                {
                    throw new ArgumentException("Not a Key=Value option: " + option, nameof(options));
                }
                bool value = bool.Parse(pair[1].Trim());
                switch (pair[0].Trim().ToLowerInvariant())
                {
                    case "rangecheck":
                        InitOptions.RangeCheck = value;
                        break;
                    case "cache":
                        InitOptions.Cache = value;
                        break;
                    case "simulate":
                        InitOptions.SimulationEnabled = value;
                        break;
                    case "queryinstrumentstatus":
                        InitOptions.QueryInstrumentStatus = value;
                        break;
                    // Accepted for the documented option string; this driver makes no coercions
                    // and no interchangeability checks to record.
                    case "recordcoercions":
                    case "interchangecheck":
                        break;
                    default:
                        throw new ArgumentException("Unknown option: " + pair[0].Trim(), nameof(options));
                }
            }
        }

        internal InitOptions InitOptions { get; }

        internal string ResourceDescriptor { get; }

        /// <summary>
        /// There is no configuration store mapping virtual names, so a name is its own physical
        /// name.
        /// </summary>
        internal string TranslateVirtualName(string virtualName)
        {
            return virtualName;
        }
    }

    /// <summary>
    /// The options in force; the inherent Cache, QueryInstrumentStatus, RangeCheck and Simulate
    /// properties change them after initialization.
    /// </summary>
    internal sealed class InitOptions
    {
        internal bool RangeCheck { get; set; } = true;

        internal bool Cache { get; set; } = true;

        internal bool SimulationEnabled { get; set; }

        internal bool QueryInstrumentStatus { get; set; }

        internal string DriverSetup { get; set; } = string.Empty;
    }
}
