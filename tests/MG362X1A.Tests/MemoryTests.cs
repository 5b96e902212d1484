/*
 * Exercises mass memory through driver.System.Memory. Files are sent and read back as binary
 * blocks. Screenshots are returned as data or stored, and the default device and directory are set
 * and queried. Copy, delete, state and eject commands are then checked by querying what the
 * fixture's server recorded for each of them.
 */
using System.Text;
using Rendalor.MG362X1A;
using Xunit;
using SigGen = Rendalor.MG362X1A.MG362X1A;

namespace MG362X1A.Tests
{
    /// <summary>
    /// Mass memory: devices, directories, files sent and read back as binary blocks, states and
    /// screenshots.
    /// </summary>
    public class MemoryTests : IClassFixture<Instrument>
    {
        private readonly Instrument _instrument;

        public MemoryTests(Instrument instrument)
        {
            _instrument = instrument;
        }

        [Fact]
        public void FilesCrossAsBinaryBlocks()
        {
            using (SigGen driver = _instrument.Open())
            {
                IMG362X1ASystemMemory memory = driver.System.Memory;
                // Line ends, ';' and '#' inside the data must not cut the block short.
                byte[] data = { 0, 10, 59, 10, 35, 255, 13, 10 };
                memory.SendFile("a.bin", "USB", data);
                // The bytes read back must match the bytes sent, in the same order and count.
                Assert.Equal(data, memory.ReadFile("a.bin", "USB"));
                // The returned screenshot must be the ASCII bytes "image".
                Assert.Equal(Encoding.ASCII.GetBytes("image"), memory.TakeScreenshotAndReturnData());
                memory.TakeScreenshotAndStore();
                // Storing a screenshot returns nothing, so the test checks that the server
                // received the MMEM:SCR command.
                Assert.True(_instrument.Server.Received("MMEM:SCR"));
            }
        }

        [Fact]
        public void DevicesDirectoriesAndStates()
        {
            using (SigGen driver = _instrument.Open())
            {
                IMG362X1ASystemMemory memory = driver.System.Memory;
                // Device and directory values come back quoted, as the instrument replies.
                Assert.Equal("\"USB\"", memory.Devices);
                memory.DefaultDevice = "USB";
                memory.DefaultDirectory = "/states";
                Assert.Equal("\"USB\"", memory.DefaultDevice);
                Assert.Equal("\"/states\"", memory.DefaultDirectory);
                // The empty directory is reported as "0,0", and its size as 0.
                Assert.Equal("0,0", memory.GetDirectory("/states", "USB"));
                Assert.Equal(0, memory.GetDirectorySize("/states", "USB"));

                memory.CreateDirectory("/new", "USB");
                memory.DeleteDirectory("/old", "USB");
                memory.Copy("a.stv", "USB", "b.stv", "INT");
                memory.DeleteFile("c.stv", "USB");
                memory.SaveState("d.stv", "USB");
                memory.LoadState("e.stv", "USB");
                memory.Eject("USB");
                // The combined query lists the arguments of each command in the order the commands
                // were sent: the quoted names and devices of one command are joined by commas, and
                // the commands are separated by ";".
                Assert.Equal("\"/new\",\"USB\";\"/old\",\"USB\";\"a.stv\",\"USB\",\"b.stv\",\"INT\";\"c.stv\",\"USB\";\"d.stv\",\"USB\";\"e.stv\",\"USB\";\"USB\"",
                    _instrument.Raw("MMEM:MDIR?;MMEM:RDIR?;MMEM:COPY?;MMEM:DEL?;MMEM:STOR:STAT?;MMEM:LOAD:STAT?;MMEM:EJEC?"));
            }
        }
    }
}
