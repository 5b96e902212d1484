// Stands in for the signal generator instrument: a plain SCPI server on a loopback TCP port that
// answers the driver's exchanges as a fresh instrument would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SignalGenerator
{
    /// <summary>
    /// A SCPI server on 127.0.0.1. Each line is one message, its commands separated by ';'. A set
    /// (HEADER value) stores its value under its header, a query (HEADER?, arguments ignored)
    /// answers the stored value. Headers match with or without the leading ':' and in any case.
    /// The points of lists 1 to 10 are kept apart: LISTn:FREQ? and LISTn:POW? answer the point at
    /// LISTn:IND, LIST:FREQ:POIN? and LIST:POW:POIN? the size of the list FREQ:MODE selects (list 1
    /// when it selects none). All connections share one instrument state.
    /// </summary>
    public class SignalGeneratorServer
    {
        /// <summary>
        /// What a fresh instrument answers, keyed by normalised header, for each query the driver
        /// makes, in the form the driver reads. *RST and :SYST:PRES return to it.
        /// </summary>
        private static readonly Dictionary<string, string> PowerOnState = new Dictionary<string, string>
        {
            { "*IDN", "Rendalor,MG36221A,123456,1.00" },
            { "*OPC", "1" },
            { "*TST", "0" },
            { "*ESR", "0" },
            { "*STB", "0" },
            { "STAT:OPER", "0" },
            { "STAT:OPER:COND", "0" },
            { "STAT:QUES:COND", "0" },
            { "STAT:QUES:EVEN", "0" },
            { "TEST:SELF", "PASS" },
            { "DIAG:CAL:REF:DATE", "UNKNOWN" },
            { "DIAG:CAL:REF:STAT", "IDLE" },
            { "DIAG:CAL:REF:LFR:DATE", "UNKNOWN" },
            { "DIAG:CAL:REF:LFR:STAT", "IDLE" },
            { "DIAG:MEM", "1024" },
            { "DIAG:MOD:INFO", "RF,1" },
            { "DIAG:SNUM", "123456" },
            { "POW:PROT:TRIP", "0" },
            { "SYST:LOG:ERR", "\"No error\"" },
            { "SYST:MAC", "00:00:00:00:00:00" },
            { "SYST:OPT:CONF", "NONE" },
            { "SYST:TEMP", "35.0" },
            { "SYST:TIME:SYNC:STAT", "NA" },
            { "SYST:TIME:ZONE:CAT", "\"UTC\"" },
            { "SYST:VERS", "1999.0" },
            { "*OPT", "0" },
            { "OUTP:IMP", "50" },
            { "AM:ERR", "0" },
            { "FM:ERR", "0" },
            { "PM:ERR", "0" },
            { "PULS:ERR", "0" },
            { "AM:MEAS", "0" },
            { "FM:MEAS", "0" },
            { "PM:MEAS", "0" },
            { "LIST:FREQ:POIN", "0" },
            { "LIST:POW:POIN", "0" },
            { "ROSC:SOUR", "REF INT 10" },
            { "ROSC:HFO:SOUR", "INT" },
            { "ROSC:LFO:SOUR", "INT" },
            { "ROSC:MULT:SOUR", "INT" },
            { "SWE1:DWEL:AUTO", "0" },
            { "SWE2:DWEL:AUTO", "0" },
            { "SWE1:TIME:AUTO", "0" },
            { "SWE2:TIME:AUTO", "0" },
            { "SYST:COMM:LAN:CONF", "DHCP" },
            { "SYST:FIRM:VERS", "1.00" },
            { "SYST:FIRM:UPD:CHEC", "\"\"" },
            { "SYST:FIRM:UPD:REM:CAT", "\"\"" },
            { "SYST:FIRM:UPD:USB:CAT", "\"\"" },
            { "SYST:GPS:BAS", "NONE" },
            { "SYST:GPS:FULL", "NONE" },
            { "SYST:INST:APPL:ACT", "\"SG\"" },
            { "SYST:INST:APPL:CAT", "\"SG\"" },
            { "MMEM:CAT", "0,0" },
            { "MMEM:CAT:SIZE", "0" },
            { "MMEM:MSIS:CAT", "\"USB\"" },
            { "MMEM:SCR", "#15image" },
            { "FREQ", "1000000000" },
            { "FREQ:MODE", "CW" },
            { "POW", "0" },
            { "POW:MODE", "FIX" },
            { "OUTP", "0" },
            { "OUTP:BLAN", "1" },
            { "*ESE", "0" },
            { "*SRE", "0" },
            { "STAT:OPER:ENAB", "0" },
            { "STAT:OPER:NTR", "0" },
            { "STAT:OPER:PTR", "0" },
            { "STAT:QUES:ENAB", "0" },
            { "STAT:QUES:NTR", "0" },
            { "STAT:QUES:PTR", "0" },
            { "FREQ:CENT", "0" },
            { "FREQ:DELT", "0" },
            { "FREQ:F0", "0" },
            { "FREQ:F1", "0" },
            { "FREQ:F2", "0" },
            { "FREQ:F3", "0" },
            { "FREQ:F4", "0" },
            { "FREQ:F5", "0" },
            { "FREQ:F6", "0" },
            { "FREQ:F7", "0" },
            { "FREQ:F8", "0" },
            { "FREQ:F9", "0" },
            { "FREQ:MULT", "0" },
            { "FREQ:SEL", "F0" },
            { "FREQ:SPAN", "0" },
            { "FREQ:STAR", "0" },
            { "FREQ:STEP", "0" },
            { "FREQ:STOP", "0" },
            { "SWE1:DIR", "UP" },
            { "SWE1:DWEL", "0" },
            { "SWE1:GEN", "ANALog" },
            { "SWE1:POIN", "0" },
            { "SWE1:TIME", "0" },
            { "SWE1:TIME:LLIM", "0" },
            { "SWE:SPAC", "LINear" },
            { "SWE:STEP", "0" },
            { "LIST:DWEL", "0" },
            { "POW:ALC:SOUR", "INTernal" },
            { "POW:ATT", "0" },
            { "POW:ATT:AUTO", "1" },
            { "POW:CENT", "0" },
            { "POW:DAC", "0" },
            { "POW:DISP:OFFS", "0" },
            { "POW:DISP:OFFS:STAT", "1" },
            { "POW:L0", "0" },
            { "POW:L1", "0" },
            { "POW:L2", "0" },
            { "POW:L3", "0" },
            { "POW:L4", "0" },
            { "POW:L5", "0" },
            { "POW:L6", "0" },
            { "POW:L7", "0" },
            { "POW:L8", "0" },
            { "POW:L9", "0" },
            { "POW:LIM", "0" },
            { "POW:LIM:STAT", "1" },
            { "POW:RANG", "HIGH" },
            { "POW:SEL", "L0" },
            { "POW:SPAN", "0" },
            { "POW:STAR", "0" },
            { "POW:STEP", "0" },
            { "POW:STOP", "0" },
            { "SWE2:DIR", "UP" },
            { "SWE2:DWEL", "0" },
            { "SWE2:POIN", "0" },
            { "SWE2:STEP", "0" },
            { "SWE2:TIME", "0" },
            { "SWE2:TIME:LLIM", "0" },
            { "AM:STAT", "0" },
            { "AM:EXT:SENS:LIN", "0" },
            { "AM:EXT:SENS:LOG", "0" },
            { "AM:INT:DEPT:LIN", "0" },
            { "AM:INT:DEPT:LOG", "0" },
            { "AM:INT:FREQ", "0" },
            { "AM:INT:WAV", "SINE" },
            { "AM:MODE", "LINear" },
            { "AM:SOUR", "INTernal" },
            { "FM:STAT", "0" },
            { "FM:EXT:SENS", "0" },
            { "FM:FILT", "DC" },
            { "FM:INT:DEV", "0" },
            { "FM:INT:FREQ", "0" },
            { "FM:INT:WAV", "SINE" },
            { "FM:MODE", "LOCKed" },
            { "FM:SOUR", "INTernal" },
            { "PM:STAT", "0" },
            { "PM:EXT:SENS", "0" },
            { "PM:INT:DEV", "0" },
            { "PM:INT:FREQ", "0" },
            { "PM:INT:WAV", "SINE" },
            { "PM:MODE", "MINimum" },
            { "PM:SOUR", "INTernal" },
            { "PULS:STAT", "0" },
            { "PULS:DEL1", "0" },
            { "PULS:DEL2", "0" },
            { "PULS:DEL3", "0" },
            { "PULS:DEL4", "0" },
            { "PULS:WIDT1", "0" },
            { "PULS:WIDT2", "0" },
            { "PULS:WIDT3", "0" },
            { "PULS:WIDT4", "0" },
            { "PULS:FREQ", "0" },
            { "PULS:PER", "0" },
            { "PULS:POL", "NORMal" },
            { "PULS:SOUR", "INTernal" },
            { "PULS:TRIG:COUN", "1" },
            { "PULS:TRIG:MODE", "FREerun" },
            { "TRIG:SEQ3:SLOP", "POSitive" },
            { "INIT:CONT", "1" },
            { "TRIG:MODE", "SWEep" },
            { "TRIG:SOUR", "BUS" },
            { "TRIG:TYPE", "AUTO" },
            { "MMEM:CDIR", "\"\"" },
            { "MMEM:MSIS", "\"\"" },
            { "SYST:COMM:GPIB:ADDR", "0" },
            { "SYST:COMM:GPIB:TERM", "LFEed" },
            { "SYST:COMM:LAN:DHCP", "1" },
            { "SYST:COMM:LAN:DNS:CONF", "" },
            { "SYST:COMM:LAN:DNS:SERV", "\"\"" },
            { "SYST:COMM:LAN:HOST", "\"\"" },
            { "SYST:COMM:LAN:STAT", "" },
            { "SYST:FIRM:UPD:CHEC:STAT", "0" },
            { "SYST:FIRM:UPD:REM:SOUR", "\"\"" },
            { "SYST:GPS:STAT", "0" },
            { "SYST:DATE", "1,1,1" },
            { "SYST:TIME", "0,0,0" },
            { "SYST:TIME:SYNC", "AUTO" },
            { "SYST:TIME:ZONE", "\"UTC\"" },
            { "SYST:UNIT:NAM", "\"\"" },
        };

        /// <summary>
        /// Lists 1 to 10 start with one point, at the power-on frequency and level, and index 0.
        /// </summary>
        static SignalGeneratorServer()
        {
            for (int list = 1; list <= 10; list++)
            {
                PowerOnState.Add("LIST" + list + ":IND", "0");
                PowerOnState.Add("LIST" + list + ":STAR", "0");
                PowerOnState.Add("LIST" + list + ":STOP", "0");
            }
        }

        private readonly TcpListener _listener;
        private readonly Dictionary<string, string> _state = new Dictionary<string, string>(PowerOnState);
        private readonly Dictionary<string, List<string>> _lists = new Dictionary<string, List<string>>();
        private readonly Queue<string> _errors = new Queue<string>();
        private readonly Dictionary<string, string> _files = new Dictionary<string, string>();
        private readonly HashSet<string> _received = new HashSet<string>();

        /// <summary>
        /// Creates the server on 127.0.0.1 at the given port; 0 takes any free port.
        /// </summary>
        public SignalGeneratorServer(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>
        /// The port the server is bound to, once started.
        /// </summary>
        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// Starts listening; connections are served on background threads.
        /// </summary>
        public void Start()
        {
            _listener.Start();
            Thread thread = new Thread(Accept);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Stops listening. Connections already open are served until their client closes them.
        /// </summary>
        public void Stop()
        {
            _listener.Stop();
        }

        /// <summary>
        /// Whether a command with this header (without the leading ':', in upper case) has come in:
        /// shows that a command which stores nothing, such as ABOR, reached the instrument.
        /// </summary>
        public bool Received(string header)
        {
            lock (_state)
            {
                return _received.Contains(header);
            }
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = _listener.AcceptTcpClient();
                    Thread thread = new Thread(() => Serve(client));
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception e) when (e is SocketException || e is InvalidOperationException)
            {
                // Stop closed the listener, while waiting or before the wait began.
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    // Latin-1 maps each byte to one character, so a block of any bytes crosses whole.
                    StreamReader reader = new StreamReader(client.GetStream(), Encoding.Latin1);
                    StreamWriter writer = new StreamWriter(client.GetStream(), Encoding.Latin1);
                    writer.NewLine = "\n";
                    writer.AutoFlush = true;
                    string line;
                    while ((line = ReadMessage(reader)) != null)
                    {
                        string reply = Execute(line);
                        if (reply != null)
                        {
                            writer.WriteLine(reply);
                        }
                    }
                }
                catch (IOException)
                {
                    // The client dropped the connection.
                }
            }
        }

        /// <summary>
        /// Reads one message through its '\n', or null when the client has closed. The block of
        /// MMEM:DATA (#, one digit n, n digits of length, the data) is read whole, as its data may
        /// hold line ends.
        /// </summary>
        private static string ReadMessage(StreamReader reader)
        {
            StringBuilder message = new StringBuilder();
            int c;
            while ((c = reader.Read()) != '\n')
            {
                if (c < 0)
                {
                    return null;
                }
                message.Append((char)c);
                if (c == '#' && message.ToString().TrimStart(':').StartsWith("MMEM:DATA", StringComparison.OrdinalIgnoreCase))
                {
                    char[] length = new char[reader.Read() - '0'];
                    reader.ReadBlock(length, 0, length.Length);
                    char[] data = new char[int.Parse(new string(length), CultureInfo.InvariantCulture)];
                    reader.ReadBlock(data, 0, data.Length);
                    message.Append(length.Length).Append(length).Append(data);
                }
            }
            return message.ToString();
        }

        /// <summary>
        /// Runs the commands of one message and returns the answers of its queries joined by ';',
        /// or null when it has none. An unknown query is not answered (as on the instrument, the
        /// client's read then times out) and puts -113 in the error queue. MMEM:DATA "file",
        /// "device",#block keeps the block under the file name; MMEM:READ? "file",... answers it.
        /// </summary>
        private string Execute(string line)
        {
            List<string> replies = new List<string>();
            lock (_state)
            {
                Match file = Regex.Match(line, "^:?MMEM:(DATA|READ\\?) (\"[^\"]*\")[^#]*(#.*)?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                string block;
                if (file.Success && file.Groups[3].Success)
                {
                    _files[file.Groups[2].Value] = file.Groups[3].Value;
                    return null;
                }
                if (file.Success && _files.TryGetValue(file.Groups[2].Value, out block))
                {
                    return block;
                }
                foreach (string command in line.Split(';'))
                {
                    string text = command.Trim();
                    if (text.Length == 0)
                    {
                        continue;
                    }
                    int space = text.IndexOf(' ');
                    string header = (space < 0 ? text : text.Substring(0, space)).TrimStart(':').ToUpperInvariant();
                    string value = space < 0 ? "" : text.Substring(space + 1).Trim();
                    string stored;
                    _received.Add(header);
                    Match list = Regex.Match(header, "^LIST(\\d*):(FREQ|POW)(:UPD|:POIN)?(\\??)$");
                    if (header == "SYST:ERR?")
                    {
                        replies.Add(_errors.Count > 0 ? _errors.Dequeue() : "0,\"No error\"");
                    }
                    else if (list.Success && list.Groups[3].Value == ":POIN")
                    {
                        Match mode = Regex.Match(_state["FREQ:MODE"], "^LIST(\\d+)$", RegexOptions.IgnoreCase);
                        replies.Add(Points(mode.Success ? mode.Groups[1].Value : "1", list.Groups[2].Value).Count.ToString(CultureInfo.InvariantCulture));
                    }
                    else if (list.Success && list.Groups[1].Length > 0 && list.Groups[3].Length == 0 && list.Groups[4].Length > 0)
                    {
                        List<string> points = Points(list.Groups[1].Value, list.Groups[2].Value);
                        int index = int.Parse(_state["LIST" + list.Groups[1].Value + ":IND"], CultureInfo.InvariantCulture);
                        if (index < points.Count)
                        {
                            replies.Add(points[index]);
                        }
                        else
                        {
                            _errors.Enqueue("-222,\"Data out of range\"");
                        }
                    }
                    else if (header.EndsWith("?"))
                    {
                        if (_state.TryGetValue(header.TrimEnd('?'), out stored))
                        {
                            replies.Add(stored);
                        }
                        else
                        {
                            _errors.Enqueue("-113,\"Undefined header\"");
                        }
                    }
                    else if (header == "*RST" || header == "SYST:PRES")
                    {
                        _state.Clear();
                        _lists.Clear();
                        foreach (KeyValuePair<string, string> pair in PowerOnState)
                        {
                            _state.Add(pair.Key, pair.Value);
                        }
                    }
                    else if (value.Length > 0)
                    {
                        // A number with a unit ("1500000000 HZ") is kept as the bare number, which
                        // is how the instrument answers it.
                        string[] parts = value.Split(' ');
                        double number;
                        if (parts.Length == 2 && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                        {
                            value = parts[0];
                        }
                        _state[header] = value;
                        if (list.Success && list.Groups[1].Length > 0)
                        {
                            Write(Points(list.Groups[1].Value, list.Groups[2].Value), list.Groups[3].Value == ":UPD", value.Split(','));
                        }
                    }
                }
            }
            return replies.Count > 0 ? string.Join(";", replies) : null;
        }

        /// <summary>
        /// The frequencies (FREQ) or levels (POW) of list n, each point as the text it was written.
        /// </summary>
        private List<string> Points(string list, string kind)
        {
            List<string> points;
            if (!_lists.TryGetValue(list + kind, out points))
            {
                points = new List<string> { PowerOnState[kind] };
                _lists.Add(list + kind, points);
            }
            return points;
        }

        /// <summary>
        /// LISTn:FREQ and LISTn:POW replace the list with the values; the UPD forms write the values
        /// from the start index that comes first, lengthening the list as needed. A start past the
        /// end of the list is out of range.
        /// </summary>
        private void Write(List<string> points, bool update, string[] values)
        {
            int first = update ? 1 : 0;
            int start = update ? int.Parse(values[0], CultureInfo.InvariantCulture) : 0;
            if (!update)
            {
                points.Clear();
            }
            if (start > points.Count)
            {
                _errors.Enqueue("-222,\"Data out of range\"");
                return;
            }
            for (int i = first; i < values.Length; i++)
            {
                int at = start + i - first;
                if (at < points.Count)
                {
                    points[at] = values[i].Trim();
                }
                else
                {
                    points.Add(values[i].Trim());
                }
            }
        }
    }
}
