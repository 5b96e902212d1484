/*
 * Exercises the driver's System subtree against the shared Instrument fixture. Each test opens a
 * driver, sets a value or calls a member, and then checks the result two ways: by reading it back
 * through the driver, and by a raw query through _instrument.Raw or a check that
 * _instrument.Server received a command header. Raw writes also seed replies before the driver
 * reads them, so some expected strings come from setup inside the same test. String properties
 * keep the instrument's quotes, so they are compared against quoted text.
 */
using System;
using System.Text;
using Ivi.Driver;
using Rendalor.MG362X1A;
using Xunit;
using SigGen = Rendalor.MG362X1A.MG362X1A;

namespace MG362X1A.Tests
{
    /// <summary>
    /// System information and housekeeping, GPIB, LAN and DNS settings, firmware, GPS, installed
    /// applications, options, date, time and time zone, and direct I/O.
    /// </summary>
    public class SystemTests : IClassFixture<Instrument>
    {
        /// <summary>
        /// xUnit creates one Instrument for the whole class and passes that same instance to each
        /// test's constructor, so every test here talks to one fixture.
        /// </summary>
        private readonly Instrument _instrument;

        public SystemTests(Instrument instrument)
        {
            _instrument = instrument;
        }

        [Fact]
        public void InformationAndHousekeeping()
        {
            // The driver is disposed when the block ends, even when an assertion throws first.
            using (SigGen driver = _instrument.Open())
            {
                IMG362X1ASystem system = driver.System;
                Assert.Equal("123456", system.SerialNumber);
                Assert.Equal(35.0, system.Temperature);
                Assert.Equal(1024, system.TotalMemory);
                Assert.Equal("00:00:00:00:00:00", system.MacAddress);
                Assert.Equal("RF,1", system.ModuleInformation);
                Assert.Equal("1999.0", system.ScpiVersion);
                Assert.Equal("\"No error\"", system.ErrorLog);
                system.UnitName = "bench 2";
                // The getter returns the reply with its quotes, so the value read back differs
                // from the unquoted string that was written.
                Assert.Equal("\"bench 2\"", system.UnitName);

                // Preset returns the instrument to its power-on state and puts the I/O timeout back.
                _instrument.Raw("FREQ 5e9");
                // Captured before Preset so that the comparison below has the earlier value; the
                // comparison uses TotalMilliseconds rather than the PrecisionTimeSpan values
                // themselves.
                PrecisionTimeSpan timeout = system.IO.IOTimeout;
                system.Preset();
                // The raw write set 5e9, so reading 1000000000 afterwards shows that the preset
                // reached the instrument and did not only change driver state.
                Assert.Equal("1000000000", _instrument.Raw("FREQ?"));
                Assert.Equal(timeout.TotalMilliseconds, system.IO.IOTimeout.TotalMilliseconds);

                // Three of these send no error query after them; ResetSystemFiles shows they were taken in.
                system.Reset.FactoryReset();
                system.Reset.ResetAll();
                system.Reboot();
                system.Shutdown();
                system.Reset.ResetSystemFiles(DataFileScope.User);
                // DataFileScope.User goes out as the token USER, which the raw query returns.
                Assert.Equal("USER", _instrument.Raw("SYST:DEF:RES:DATA?"));
                // These four have no reply to check, so each is checked by its header reaching the
                // server; the header is also the assertion message, so a failure names the missing
                // command.
                foreach (string header in new[] { "SYST:DEF:RES:FACT", "SYST:DEF:RES:MAST", "SYST:REB", "SYST:SHUT" })
                {
                    Assert.True(_instrument.Server.Received(header), header);
                }
            }
        }

        [Fact]
        public void GpibLanAndDnsSettings()
        {
            using (SigGen driver = _instrument.Open())
            {
                IMG362X1ASystemCommunicationGpib gpib = driver.System.Communication.Gpib;
                gpib.Address = 7;
                gpib.Termination = LineTermination.CarriageReturnLineFeed;
                // Two queries joined by a semicolon in one raw call come back joined the same way,
                // in the same order; CarriageReturnLineFeed goes out as CRLFeed.
                Assert.Equal("7;CRLFeed", _instrument.Raw("SYST:COMM:GPIB:ADDR?;SYST:COMM:GPIB:TERM?"));
                Assert.Equal(7, gpib.Address);
                Assert.Equal(LineTermination.CarriageReturnLineFeed, gpib.Termination);

                IMG362X1ASystemCommunicationLan lan = driver.System.Communication.Lan;
                // Reads the fixture's starting mode before DhcpEnabled is switched off below.
                Assert.Equal("DHCP", lan.GetCurrentConfiguration());
                lan.DhcpEnabled = false;
                Assert.False(lan.DhcpEnabled);
                lan.Hostname = "siggen";
                Assert.Equal("\"siggen\"", lan.Hostname);
                // The arguments are address, gateway and mask, and the read-back lists them quoted
                // and comma-separated in that order.
                lan.SetStaticConfiguration("192.0.2.10", "192.0.2.1", "255.255.255.0");
                Assert.Equal("\"192.0.2.10\",\"192.0.2.1\",\"255.255.255.0\"", lan.GetStaticConfiguration());

                IMG362X1ASystemCommunicationLanDns dns = lan.Dns;
                dns.ServerList = "192.0.2.53";
                Assert.Equal("\"192.0.2.53\"", dns.ServerList);
                dns.Configure("siggen", "user", "secret");
                Assert.Equal("\"siggen\",\"user\",\"secret\"", dns.GetConfiguration());
                dns.AddServers("192.0.2.54");
                dns.RemoveServers("192.0.2.55");
                // AddServers and RemoveServers each leave their argument readable through their
                // own query, so one raw call checks both.
                Assert.Equal("\"192.0.2.54\";\"192.0.2.55\"", _instrument.Raw("SYST:COMM:LAN:DNS:ADD?;SYST:COMM:LAN:DNS:REM?"));
            }
        }

        [Fact]
        public void FirmwareVersionUpdatesAndPackages()
        {
            using (SigGen driver = _instrument.Open())
            {
                IMG362X1ASystemFirmware firmware = driver.System.Firmware;
                string package;
                Assert.Equal("1.00", firmware.Version);
                // Nothing has been seeded yet, so the check returns false; the out value is not
                // examined in this case.
                Assert.False(firmware.CheckForUpdates(out package));
                // Seeds the update-check result and both package catalogs, so the calls that
                // follow have something to report.
                _instrument.Raw("SYST:FIRM:UPD:CHEC \"fw 2.00\";SYST:FIRM:UPD:REM:CAT \"fw 2.00\";SYST:FIRM:UPD:USB:CAT \"fw 1.50\"");
                Assert.True(firmware.CheckForUpdates(out package));
                // The out package comes back without quotes, while RemotePackageList and
                // GetUsbPackageList return quoted text.
                Assert.Equal("fw 2.00", package);
                Assert.Equal("\"fw 2.00\"", firmware.RemotePackageList);
                Assert.Equal("\"fw 1.50\"", firmware.GetUsbPackageList());
                firmware.UpdateCheckEnabled = true;
                Assert.True(firmware.UpdateCheckEnabled);
                firmware.RemoteSource = "updates";
                Assert.Equal("\"updates\"", firmware.RemoteSource);

                firmware.RefreshRemotePackageList();
                // A refresh has no reply to read, so it is checked only by its header.
                Assert.True(_instrument.Server.Received("SYST:FIRM:UPD:REM:REFR"));
                firmware.Update("fw.pkg", "USB");
                firmware.UpdateFromRemote("fw 2.00");
                // Update sends the file and the source as two quoted arguments; UpdateFromRemote
                // sends one package name.
                Assert.Equal("\"fw.pkg\",\"USB\";\"fw 2.00\"", _instrument.Raw("SYST:FIRM:UPD?;SYST:FIRM:UPD:REM?"));
            }
        }

        [Fact]
        public void GpsReportsAndSwitches()
        {
            using (SigGen driver = _instrument.Open())
            {
                IMG362X1ASystemGps gps = driver.System.Gps;
                // Seeds both status texts, so the two getters are seen to return them unquoted and
                // unchanged.
                _instrument.Raw("SYST:GPS:BAS LOCKED 3 SATS;SYST:GPS:FULL LOCKED 3 SATS 52N 13E");
                Assert.Equal("LOCKED 3 SATS", gps.Basic);
                Assert.Equal("LOCKED 3 SATS 52N 13E", gps.Full);
                gps.Enabled = true;
                // Enabled = true goes out as 1.
                Assert.Equal("1", _instrument.Raw("SYST:GPS:STAT?"));
                Assert.True(gps.Enabled);
            }
        }

        [Fact]
        public void InstalledApplicationsAreListed()
        {
            using (SigGen driver = _instrument.Open())
            {
                _instrument.Raw("SYST:INST:APPL:CAT \"SG\",\"PM\"");
                // Only the catalog was seeded, so the active list's expected value comes from the
                // fixture's starting state.
                Assert.Equal("\"SG\"", driver.System.Instrument.ActiveApplications);
                Assert.Equal("\"SG\",\"PM\"", driver.System.Instrument.AvailableApplications);
            }
        }

        [Fact]
        public void OptionsAreListedAndUpgraded()
        {
            using (SigGen driver = _instrument.Open())
            {
                IMG362X1ASystemOptions options = driver.System.Options;
                _instrument.Raw("*OPT 2A,4");
                // The seeded comma list is split into one string per option.
                Assert.Equal(new[] { "2A", "4" }, options.GetOptions());
                Assert.Equal("NONE", options.OptionsConfiguration);
                options.Upgrade("KEY-1234");
                // The key reaches the instrument quoted.
                Assert.Equal("\"KEY-1234\"", _instrument.Raw("SYST:OPT:UPGR?"));
            }
        }

        [Fact]
        public void DateTimeAndTimeZone()
        {
            using (SigGen driver = _instrument.Open())
            {
                IMG362X1ASystemTime time = driver.System.Time;
                time.SyncMode = TimeSyncMode.Manual;
                Assert.Equal(TimeSyncMode.Manual, time.SyncMode);
                time.DataTime = new DateTime(2024, 2, 29, 14, 5, 9);
                // Date and time go out as two comma lists without zero padding, and reading
                // DataTime back rebuilds the same value from both.
                Assert.Equal("2024,2,29;14,5,9", _instrument.Raw("SYST:DATE?;SYST:TIME?"));
                Assert.Equal(new DateTime(2024, 2, 29, 14, 5, 9), time.DataTime);
                Assert.Equal(TimeSyncStatus.NotAvailable, time.SyncStatus);
                time.TimeZone = "Europe/Berlin";
                Assert.Equal("\"Europe/Berlin\"", time.TimeZone);
                // The catalog does not follow the zone just set; it still lists only UTC.
                Assert.Equal("\"UTC\"", time.TimeZoneCatalog);
            }
        }

        [Fact]
        public void DirectIOReachesTheInstrument()
        {
            using (SigGen driver = _instrument.Open())
            {
                IMG362X1ASystemIO io = driver.System.IO;
                // Raw strings need their own newline, and the reply keeps its newline and echoes
                // the frequency in the form it was written.
                io.WriteString("FREQ 2e9;FREQ?\n");
                Assert.Equal("2e9\n", io.ReadString());
                io.WriteBytes(Encoding.ASCII.GetBytes("POW?\n"));
                // ReadBytes returns the reply as bytes, which are decoded as ASCII to compare with
                // text.
                Assert.Equal("0\n", Encoding.ASCII.GetString(io.ReadBytes()));
                // %0.15g prints -5.5 unchanged, and the flush sends the query before ReadLine,
                // which keeps the trailing newline.
                io.DirectIO.PrintfAndFlush("POW %0.15g;POW?\n", -5.5);
                Assert.Equal("-5.5\n", io.DirectIO.ReadLine());
                // DirectIO and Session.FormattedIO are the same object, not two wrappers.
                Assert.Same(io.DirectIO, io.Session.FormattedIO);
                io.IOTimeout = PrecisionTimeSpan.FromMilliseconds(1500);
                // The 1500 ms timeout reads back exactly.
                Assert.Equal(1500, io.IOTimeout.TotalMilliseconds);
            }
        }
    }
}
