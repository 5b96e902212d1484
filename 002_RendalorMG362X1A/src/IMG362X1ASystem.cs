namespace Rendalor.MG362X1A
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// System-level access. Several members here are queries with side effects: ErrorLog drains the
    /// queue, and Reboot and Shutdown end the session.
    /// </summary>
    public interface IMG362X1ASystem
    {
        /// <summary>
        /// Accesses the message based IO.
        /// </summary>
        IMG362X1ASystemIO IO
        {
            get;
        }

        /// <summary>
        /// This query returns the contents of error queue as a double quoted string. The queue holds up to 30 errors (1 is reserved for DATA:OVERload); if more than 30 errors occurred, error -350 "Queue overflow" will be in the queue. Error data is removed from the queue when it is read. When the queue is empty, the query returns the string "No error".
        /// </summary>
        string ErrorLog
        {
            // Each get removes the entries it returns, so a debugger watch or an extra log read
            // changes what later callers see.
            get;
        }

        /// <summary>
        /// This command queries the signal generator for its MAC address.
        /// </summary>
        string MacAddress
        {
            get;
        }

        /// <summary>
        /// This command queries the type and associated slot numbers of the instrument's modules.
        /// </summary>
        string ModuleInformation
        {
            get;
        }

        /// <summary>
        /// This command resets the programmable state to default values (see manual for table).
        /// </summary>
        void Preset();

        /// <summary>
        /// This command reboots the signal generator.
        /// </summary>
        void Reboot();

        /// <summary>
        /// This query returns a string that describes the SCPI version number.
        /// </summary>
        string ScpiVersion
        {
            get;
        }

        /// <summary>
        /// This query returns the instrument's serial number.
        /// </summary>
        string SerialNumber
        {
            get;
        }

        /// <summary>
        /// This command shuts down (power off) the signal generator and removes all power from the instrument except for standby power to the front panel STANDBY/ON button. The command takes effect when the command is received and all commands in the input queue have executed. The instrument takes approximately 10 seconds to shut down. Once the instrument has powered down, an external action must be) performed to restore power to the instrument.
        /// </summary>
        void Shutdown();

        /// <summary>
        /// This query returns a string that represents the signal generator's internal temperature. The resolution is 0.1&#176;C.
        /// </summary>
        double Temperature
        {
            get;
        }

        /// <summary>
        /// This query returns a decimal numeric string, that represents the amount of memory installed in the signal generator.
        /// </summary>
        int TotalMemory
        {
            get;
        }

        /// <summary>
        /// <para>This command allows the user to set a string that consists of any quoted ASCII characters.</para>
        /// <para>This name is stored and restored at reboot.</para>
        /// </summary>
        string UnitName
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the result as text. Parse it before treating it as pass or fail.
        /// </summary>
        string SelfTest();

        /// <summary>
        /// Accesses GPIB configurations.
        /// </summary>
        IMG362X1ASystemCommunication Communication
        {
            get;
        }

        /// <summary>
        /// Accesses the firmware.
        /// </summary>
        IMG362X1ASystemFirmware Firmware
        {
            get;
        }

        /// <summary>
        /// Accesses an instrument's information.
        /// </summary>
        IMG362X1ASystemInstrument Instrument
        {
            get;
        }

        /// <summary>
        /// Accesses the GPS functions.
        /// </summary>
        IMG362X1ASystemGps Gps
        {
            get;
        }

        /// <summary>
        /// Manages the sotrage of memory card inserted in the signal generator.
        /// </summary>
        IMG362X1ASystemMemory Memory
        {
            get;
        }

        /// <summary>
        /// Accesses the installed licenses management system.
        /// </summary>
        IMG362X1ASystemOptions Options
        {
            get;
        }

        /// <summary>
        /// Determines the type of system reset to run.
        /// </summary>
        IMG362X1ASystemReset Reset
        {
            get;
        }

        IMG362X1ASystemTime Time
        {
            get;
        }
    }

    public interface IMG362X1ASystemCommunication
    {
        IMG362X1ASystemCommunicationGpib Gpib
        {
            get;
        }

        IMG362X1ASystemCommunicationLan Lan
        {
            get;
        }
    }

    public interface IMG362X1ASystemCommunicationGpib
    {
        /// <summary>
        /// IEEE 488 primary addresses run from 0 to 30. A change takes effect on the bus, so the
        /// current GPIB session must reconnect at the new address.
        /// </summary>
        byte Address
        {
            get;
            set;
        }

        /// <summary>
        /// Must match the terminator the VISA session expects, or reads wait until timeout.
        /// </summary>
        LineTermination Termination
        {
            get;
            set;
        }
    }

    public interface IMG362X1ASystemCommunicationLan
    {
        /// <summary>
        /// With DHCP on, the active address comes from the DHCP server, so GetCurrentConfiguration
        /// and GetStaticConfiguration can report different addresses.
        /// </summary>
        bool DhcpEnabled
        {
            get;
            set;
        }

        string GetCurrentConfiguration();

        string GetStaticConfiguration();

        string Hostname
        {
            get;
            set;
        }

        /// <summary>
        /// All three parameters are strings in the order ip, gateway, subnet. A swapped gateway and
        /// subnet still compiles.
        /// </summary>
        void SetStaticConfiguration(string ip, string gateway, string subnet);

        IMG362X1ASystemCommunicationLanDns Dns
        {
            get;
        }
    }

    public interface IMG362X1ASystemCommunicationLanDns
    {
        /// <summary>
        /// Takes the server list as a single string, as does RemoveServers.
        /// </summary>
        void AddServers(string servers);

        /// <summary>
        /// All three parameters are strings. The password is passed as plain text in the call.
        /// </summary>
        void Configure(string hostname, string username, string password);

        string GetConfiguration();

        void RemoveServers(string servers);

        string ServerList
        {
            get;
            set;
        }
    }

    public interface IMG362X1ASystemFirmware
    {
        /// <summary>
        /// Returns whether an update exists. The package name comes back through the out parameter,
        /// ready for UpdateFromRemote.
        /// </summary>
        bool CheckForUpdates(out string package);

        string GetUsbPackageList();

        void RefreshRemotePackageList();

        string RemoteSource
        {
            get;
            set;
        }

        /// <summary>
        /// File path first, then device. Memory members use the same order.
        /// </summary>
        void Update(string filename, string device);

        bool UpdateCheckEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Pass the package name returned by CheckForUpdates.
        /// </summary>
        void UpdateFromRemote(string package);

        string Version
        {
            get;
        }

        string RemotePackageList
        {
            get;
        }
    }

    public interface IMG362X1ASystemGps
    {
        /// <summary>
        /// This command queries the basic data of the sentence: $GPRMC.
        /// </summary>
        string Basic
        {
            get;
        }

        /// <summary>
        /// This command queries the full GPS data of minimum recommended navigation data: $GPRMC, Global Positioning System Fix Data: $GPGGA, GPS DOP and active satellites: $GPGSA, GPS satellites in view: $GPRMC, Geographic Position-Latitude/Longitude: $GPGLL.
        /// </summary>
        string Full
        {
            get;
        }

        /// <summary>
        /// Gets or sets GPS status.
        /// </summary>
        bool Enabled
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Raw message I/O. A query written with WriteString or WriteBytes leaves a response pending,
    /// and that response is what the next ReadString or ReadBytes returns. Pair every query with a
    /// read.
    /// </summary>
    public interface IMG362X1ASystemIO
    {
        /// <summary>
        /// Gets or sets the I/O timeout.
        /// </summary>
        Ivi.Driver.PrecisionTimeSpan IOTimeout
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the Ivi.Visa.IMessageBasedFormattedIO interface used by the driver.
        /// </summary>
        Ivi.Visa.IMessageBasedFormattedIO DirectIO
        {
            get;
        }

        /// <summary>
        /// Reads a buffer of bytes.
        /// </summary>
        byte[] ReadBytes();

        /// <summary>
        /// Reads the string from the instrument.
        /// </summary>
        string ReadString();

        /// <summary>
        /// Writes a buffer of bytes.
        /// </summary>
        /// <param name="Buffer">A buffer to write to the instrument.</param>
        void WriteBytes(byte[] Buffer);

        /// <summary>
        /// Writes a string to the instrument.
        /// </summary>
        /// <param name="Data">The string to write to the instrument</param>
        void WriteString(string Data);

        /// <summary>
        /// Gets the Ivi.Visa.IMessageBasedSession interface used by the driver.
        /// </summary>
        Ivi.Visa.IMessageBasedSession Session { get; }
    }

    public interface IMG362X1ASystemInstrument
    {
        /// <summary>
        /// <para>This query returns a string that contains all of the instrument's internally installed applications.</para>
        /// <para>The list may contains operational (O), expired (E), installed (I), or not-installed (N) options and a version number. Following the SPIN number, for example, is a parenthetical value that indicates: "E" for terminally degraded, "P" for active with a permanent license "X" for expired, "I" for installed, and "O" for operational. Items with an "I" have been downloaded, but not installed.</para>
        /// </summary>
        string ActiveApplications
        {
            get;
        }

        string AvailableApplications
        {
            get;
        }
    }

    public interface IMG362X1ASystemMemory
    {
        /// <summary>
        /// Four strings, path then device for each side. Swapping any two still compiles.
        /// </summary>
        void Copy(string sourceFilePath, string sourceDevice, string destinationFilePath, string destinationDevice);

        /// <summary>
        /// Like every member here, takes the path first and the device second.
        /// </summary>
        void CreateDirectory(string directory, string device);

        string DefaultDevice
        {
            get;
            set;
        }

        string DefaultDirectory
        {
            get;
            set;
        }

        void DeleteDirectory(string directory, string device);

        void DeleteFile(string filePath, string device);

        void Eject(string device);

        string GetDirectory(string directory, string device);

        /// <summary>
        /// Returns the size as an int.
        /// </summary>
        int GetDirectorySize(string directory, string device);

        string Devices
        {
            get;
        }

        /// <summary>
        /// Restores an instrument state from a file written by SaveState.
        /// </summary>
        void LoadState(string filePath, string device);

        /// <summary>
        /// This command returns the specified file as a definite length binary block. The programming equivalent of the MMEM:READ? command.
        /// </summary>
        byte[] ReadFile(string filePath, string device);

        /// <summary>
        /// Writes data to the named file on the given device. ReadFile is the matching read.
        /// </summary>
        void SendFile(string filePath, string device, byte[] data);

        void SaveState(string filePath, string device);

        /// <summary>
        /// Returns the image bytes directly. TakeScreenshotAndStore keeps the image on the
        /// instrument instead.
        /// </summary>
        byte[] TakeScreenshotAndReturnData();

        void TakeScreenshotAndStore();
    }

    public interface IMG362X1ASystemOptions
    {
        /// <summary>
        /// <para>This command returns a comma-separated string that includes version and option numbers for options that are active on the instrument.</para>
        /// </summary>
        string[] GetOptions();

        string OptionsConfiguration
         {
             get;
         }

        /// <summary>
        /// <para>This command obtains a license to unlock a particular instrument option.</para>
        /// </summary>
        void Upgrade(string licenseKey);
    }

    /// <summary>
    /// Reset actions. Each discards stored data, so none of them should run without intent.
    /// </summary>
    public interface IMG362X1ASystemReset
    {
        /// <summary>
        /// <para>This command resets factory data files to factory defaults.</para>
        /// <para>Files include saved list, state, and FM/PM calibration and ALC open loop power level and lookup tables. This command is typically performed immediately prior to shipping the instrument.</para>
        /// </summary>
        void FactoryReset();

        /// <summary>
        /// <para>This command resets LAN configuration settings to default values.</para>
        /// <para>The command also resets data file scope to default (FULL).</para>
        /// </summary>
        void ResetAll();

        /// <summary>
        /// <para>Resets signal generator system file storage.</para>
        /// </summary>
        /// <param name="dataFileScope">The scope of reset operation.</param>
        void ResetSystemFiles(DataFileScope dataFileScope);
    }

    /// <summary>
    /// Determines the system's date and time.
    /// </summary>
    public interface IMG362X1ASystemTime
    {
        /// <summary>
        /// <para>This command sets the signal generator's date and clock.</para>
        /// <para>This command is disabled if the instrument's clock is being synchronized; if in automatic synchronization mode (see SYST:TIME:SYNC command), gui is disabled.</para>
        /// <para>The query returns a struct_calendarTime structure.</para>
        /// </summary>
        DateTime DataTime
        {
            // Unavailable while SyncMode is Auto. Set SyncMode to Manual before assigning a date
            // and time.
            get;
            set;
        }

        /// <summary>
        /// <para>This command sets the clock's operational mode each mode has different functional restrictions.</para>
        /// <para>Setting the date and time using the SYST:TIME command is unavailable in automatic mode. Examination of the status (SYST:TIM:STAT) is unavailable in manual mode.</para>
        /// </summary>
        TimeSyncMode SyncMode
        {
            // Manual allows setting DataTime but not reading SyncStatus. Auto allows the reverse.
            get;
            set;
        }

        /// <summary>
        /// <para>This query returns the clock synchronization status.</para>
        /// <para>A value of NONE indicates that clock synchronization attempts have failed.</para>
        /// </summary>
        TimeSyncStatus SyncStatus
        {
            // None means synchronisation attempts failed. NotAvailable is a separate value and
            // does not signal failure.
            get;
        }

        /// <summary>
        /// This command sets the time zone. You can query the availability of the time zones with the SYST:TIME:ZONE:CAT command.
        /// </summary>
        string TimeZone
        {
            // Must be one of the names listed in TimeZoneCatalog.
            get;
            set;
        }

        /// <summary>
        /// The query returns a string that represents the time zones catalog.
        /// </summary>
        string TimeZoneCatalog
        {
            get;
        }
    }
}
