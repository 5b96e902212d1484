using System;
using Rendalor.MG362X1A;
using SignalGenerator;

namespace MG362X1A.Tests
{
    /// <summary>
    /// The instrument stand-in, started in-process on a free loopback port, and the driver opened
    /// on it as a caller opens it. Each test class gets its own instrument, so classes running in
    /// parallel don't share state.
    /// </summary>
    public sealed class Instrument : IDisposable
    {
        public Instrument()
        {
            Server = new SignalGeneratorServer(0);
            Server.Start();
        }

        public SignalGeneratorServer Server { get; }

        public string ResourceName
        {
            get { return "TCPIP0::127.0.0.1::" + Server.Port + "::SOCKET"; }
        }

        /// <summary>
        /// Opens the driver with id query and reset; errors the instrument reports are raised.
        /// </summary>
        public Rendalor.MG362X1A.MG362X1A Open(string options = "QueryInstrumentStatus=true")
        {
            return new Rendalor.MG362X1A.MG362X1A(ResourceName, true, true, options);
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }
}
