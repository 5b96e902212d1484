/*
 * Checks the driver in simulation, where Simulate=true in the option string makes each property
 * keep its last written value. Properties with the same name on different interfaces, such as the
 * four EnableRegister properties and the two sweep Start values, are written in turn and then each
 * read back with its own value.
 */
using Rendalor.MG362X1A;
using Xunit;
using SigGen = Rendalor.MG362X1A.MG362X1A;

namespace MG362X1A.Tests
{
    /// <summary>
    /// Simulation (Simulate=true): each property keeps its own last value, apart from same-named
    /// properties of other interfaces, and its getter returns it.
    /// </summary>
    public class SimulationTests
    {
        [Fact]
        public void SameNamedPropertiesKeepTheirOwnValues()
        {
            using (SigGen driver = new SigGen("TCPIP0::127.0.0.1::1::SOCKET", false, false, "Simulate=true"))
            {
                // Before any write, the trigger source reads Software.
                Assert.Equal(TriggerSource.Software, driver.Trigger.Source);
                driver.Trigger.Source = TriggerSource.External;
                driver.Status.Operation.EnableRegister = 8;
                driver.Status.Questionable.EnableRegister = 16;
                driver.Status.StandardEvent.EnableRegister = 32;
                driver.Status.StatusByte.EnableRegister = 64;
                // Frequency and power sweeps both have Start, and the read-backs show that 1e9 and
                // -10 are kept apart.
                driver.Frequency.Sweep.Start = 1e9;
                driver.Power.Sweep.Start = -10;
                Assert.Equal(TriggerSource.External, driver.Trigger.Source);
                Assert.Equal(8, driver.Status.Operation.EnableRegister);
                Assert.Equal(16, driver.Status.Questionable.EnableRegister);
                Assert.Equal(32, driver.Status.StandardEvent.EnableRegister);
                Assert.Equal(64, driver.Status.StatusByte.EnableRegister);
                Assert.Equal(1e9, driver.Frequency.Sweep.Start);
                Assert.Equal(-10, driver.Power.Sweep.Start);
            }
        }
    }
}
