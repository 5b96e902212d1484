using System;
using Ivi.Driver;
using Ivi.RFSigGen;
using Rendalor.MG362X1A;

namespace SignalGeneratorExample
{
    /// <summary>
    /// Opens the signal generator, prints its identity, sets a CW frequency and a power level,
    /// turns the RF output on, reads the three back and closes.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Arguments: the VISA resource name (e.g. TCPIP0::host::port::SOCKET) and, optionally, an
        /// option string such as Simulate=true.
        /// </summary>
        private static void Main(string[] args)
        {
            string options = args.Length > 1 ? args[1] : "";

            // Open with identity query and reset.
            MG362X1A driver = new MG362X1A(args[0], true, true, options);

            IIviDriverIdentity identity = ((IIviDriver)driver).Identity;
            Console.WriteLine("Manufacturer: " + identity.InstrumentManufacturer);
            Console.WriteLine("Model:        " + identity.InstrumentModel);
            Console.WriteLine("Firmware:     " + identity.InstrumentFirmwareRevision);

            IIviRFSigGenRF rf = ((IIviRFSigGen)driver).RF;
            rf.Frequency = 1.5e9;
            rf.Level = -10.0;
            rf.OutputEnabled = true;
            Console.WriteLine("Frequency:    " + rf.Frequency + " Hz");
            Console.WriteLine("Level:        " + rf.Level + " dBm");
            Console.WriteLine("RF output:    " + (rf.OutputEnabled ? "on" : "off"));

            ((IIviDriver)driver).Close();
        }
    }
}
