// Stands in for the IVI.NET shared component Ivi.Visa. It covers only what the MG362X1A driver
// uses: opening a TCPIP<n>::<host>::<port>::SOCKET resource as a TCP session, its timeout and
// termination character, raw byte I/O, and formatted I/O with just the formats the driver sends
// and reads (out: %0.15g, %d, %s and literal text; in: %f, %d, %[^\n], %*t and literal text).
namespace Ivi.Visa
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Net.Sockets;
    using System.Text;
    using System.Text.RegularExpressions;

    public interface IVisaSession : IDisposable
    {
        int TimeoutMilliseconds { get; set; }
    }

    public interface IMessageBasedSession : IVisaSession
    {
        IMessageBasedFormattedIO FormattedIO { get; }
        IMessageBasedRawIO RawIO { get; }
    }

    public interface ITcpipSocketSession : IMessageBasedSession
    {
        byte TerminationCharacter { get; set; }
        bool TerminationCharacterEnabled { get; set; }
    }

    public interface IMessageBasedFormattedIO
    {
        void PrintfAndFlush(string format);
        void PrintfAndFlush(string format, params object[] args);
        void Scanf<T>(string format, out T result);
        void Scanf<T1, T2, T3>(string format, out T1 result1, out T2 result2, out T3 result3);

        /// <summary>
        /// Reads one line, its newline included.
        /// </summary>
        string ReadLine();

        long ReadLineInt64();

        /// <summary>
        /// Writes the text followed by a newline.
        /// </summary>
        void WriteLine(string data);
    }

    public interface IMessageBasedRawIO
    {
        /// <summary>
        /// Reads through the termination character when it is enabled, otherwise what has arrived.
        /// </summary>
        byte[] Read();

        string ReadString();
        void Write(byte[] buffer);
        void Write(string buffer);
    }

    public static class GlobalResourceManager
    {
        /// <summary>
        /// Opens a resource named TCPIP&lt;n&gt;::&lt;host&gt;::&lt;port&gt;::SOCKET, the only kind
        /// served here.
        /// </summary>
        public static IVisaSession Open(string resourceName)
        {
            Match match = Regex.Match(resourceName, @"^TCPIP\d*::([^:]+)::(\d+)::SOCKET$", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                throw new ArgumentException("Not a TCPIP socket resource: " + resourceName, nameof(resourceName));
            }
            return new TcpipSocketSession(match.Groups[1].Value, int.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// One TCP connection. Formatted and raw I/O share its input buffer. A formatted read that ends
    /// before the reply's terminator (a format without %*t) leaves the reply open, and the next read
    /// of any kind first drops the rest of it, so a leftover terminator never reads as a reply.
    /// </summary>
    sealed class TcpipSocketSession : ITcpipSocketSession, IMessageBasedFormattedIO, IMessageBasedRawIO
    {
        private readonly TcpClient _client;
        private readonly NetworkStream _stream;
        private readonly byte[] _buffer = new byte[4096];
        private int _position;
        private int _count;
        private bool _replyOpen;

        internal TcpipSocketSession(string host, int port)
        {
            _client = new TcpClient(host, port);
            _stream = _client.GetStream();
            TimeoutMilliseconds = 2000;
            TerminationCharacter = 10;
        }

        public int TimeoutMilliseconds
        {
            get { return _client.ReceiveTimeout; }
            set
            {
                _client.ReceiveTimeout = value;
                _client.SendTimeout = value;
            }
        }

        public byte TerminationCharacter { get; set; }

        public bool TerminationCharacterEnabled { get; set; }

        public IMessageBasedFormattedIO FormattedIO
        {
            get { return this; }
        }

        public IMessageBasedRawIO RawIO
        {
            get { return this; }
        }

        public void Dispose()
        {
            _client.Dispose();
        }

        public void PrintfAndFlush(string format)
        {
            PrintfAndFlush(format, new object[0]);
        }

        /// <summary>
        /// %0.15g formats as C does (at most 15 significant digits, trailing zeros dropped, an
        /// exponent below -4 or from 15 on in e-notation), %d as an integer, %s as text; all in the
        /// invariant culture.
        /// </summary>
        public void PrintfAndFlush(string format, params object[] args)
        {
            int next = 0;
            string text = Regex.Replace(format, @"%(?:0?\.(\d+)g|d|s)", match =>
            {
                object arg = args[next++];
                if (match.Groups[1].Success)
                {
                    return FormatG(Convert.ToDouble(arg, CultureInfo.InvariantCulture), int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture));
                }
                if (match.Value == "%d")
                {
                    return Convert.ToInt64(arg, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                }
                return Convert.ToString(arg, CultureInfo.InvariantCulture);
            });
            Write(text);
        }

        public void WriteLine(string data)
        {
            Write(data + "\n");
        }

        public void Scanf<T>(string format, out T result)
        {
            List<object> values = Scan(format);
            result = ConvertTo<T>(values[0]);
        }

        public void Scanf<T1, T2, T3>(string format, out T1 result1, out T2 result2, out T3 result3)
        {
            List<object> values = Scan(format);
            result1 = ConvertTo<T1>(values[0]);
            result2 = ConvertTo<T2>(values[1]);
            result3 = ConvertTo<T3>(values[2]);
        }

        public string ReadLine()
        {
            CloseReply();
            return Encoding.UTF8.GetString(ReadThrough((byte)'\n'));
        }

        public long ReadLineInt64()
        {
            return long.Parse(ReadLine().Trim(), CultureInfo.InvariantCulture);
        }

        public byte[] Read()
        {
            CloseReply();
            if (TerminationCharacterEnabled)
            {
                return ReadThrough(TerminationCharacter);
            }
            Peek();
            byte[] bytes = new byte[_count - _position];
            Array.Copy(_buffer, _position, bytes, 0, bytes.Length);
            _position = _count;
            return bytes;
        }

        public string ReadString()
        {
            return Encoding.UTF8.GetString(Read());
        }

        public void Write(byte[] buffer)
        {
            _stream.Write(buffer, 0, buffer.Length);
        }

        public void Write(string buffer)
        {
            Write(Encoding.UTF8.GetBytes(buffer));
        }

        /// <summary>
        /// %f and %d skip white space, then read a number; %[^\n] reads up to the newline; %*t reads
        /// and drops everything through the termination character; any other character must come
        /// next in the input.
        /// </summary>
        private List<object> Scan(string format)
        {
            CloseReply();
            _replyOpen = true;
            List<object> values = new List<object>();
            for (int i = 0; i < format.Length; i++)
            {
                string rest = format.Substring(i);
                if (rest.StartsWith("%f", StringComparison.Ordinal))
                {
                    values.Add(double.Parse(ReadToken("+-.0123456789eE"), CultureInfo.InvariantCulture));
                    i += 1;
                }
                else if (rest.StartsWith("%d", StringComparison.Ordinal))
                {
                    values.Add(long.Parse(ReadToken("+-0123456789"), CultureInfo.InvariantCulture));
                    i += 1;
                }
                else if (rest.StartsWith("%[^\n]", StringComparison.Ordinal))
                {
                    List<byte> line = new List<byte>();
                    while (Peek() != '\n')
                    {
                        line.Add(_buffer[_position++]);
                    }
                    values.Add(Encoding.UTF8.GetString(line.ToArray()));
                    i += 4;
                }
                else if (rest.StartsWith("%*t", StringComparison.Ordinal))
                {
                    ReadThrough(TerminationCharacter);
                    _replyOpen = false;
                    i += 2;
                }
                else if (Peek() == format[i])
                {
                    _position++;
                }
                else
                {
                    throw new FormatException("The reply does not match the format " + format);
                }
            }
            return values;
        }

        private string ReadToken(string characters)
        {
            while (char.IsWhiteSpace((char)Peek()))
            {
                _position++;
            }
            StringBuilder token = new StringBuilder();
            while (characters.IndexOf((char)Peek()) >= 0)
            {
                token.Append((char)_buffer[_position++]);
            }
            return token.ToString();
        }

        private static T ConvertTo<T>(object value)
        {
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Drops the rest of a reply a formatted read left open.
        /// </summary>
        private void CloseReply()
        {
            if (_replyOpen)
            {
                _replyOpen = false;
                ReadThrough(TerminationCharacter);
            }
        }

        private byte[] ReadThrough(byte terminator)
        {
            List<byte> bytes = new List<byte>();
            byte b;
            do
            {
                b = (byte)Peek();
                bytes.Add(b);
                _position++;
            }
            while (b != terminator);
            return bytes.ToArray();
        }

        /// <summary>
        /// The next input byte, left unread; waits for input when none is buffered. A read that
        /// fails leaves nothing of the reply before it, buffered or open.
        /// </summary>
        private int Peek()
        {
            if (_position == _count)
            {
                _position = 0;
                _count = 0;
                try
                {
                    _count = _stream.Read(_buffer, 0, _buffer.Length);
                }
                catch (IOException)
                {
                    _replyOpen = false;
                    throw;
                }
                if (_count == 0)
                {
                    throw new IOException("The instrument closed the connection.");
                }
            }
            return _buffer[_position];
        }

        private static string FormatG(double value, int precision)
        {
            if (double.IsNaN(value) || double.IsInfinity(value))
            {
                return double.IsNaN(value) ? "nan" : value > 0 ? "inf" : "-inf";
            }
            precision = Math.Max(precision, 1);
            string scientific = value.ToString("E" + (precision - 1), CultureInfo.InvariantCulture);
            int e = scientific.IndexOf('E');
            int exponent = int.Parse(scientific.Substring(e + 1), CultureInfo.InvariantCulture);
            if (exponent < -4 || exponent >= precision)
            {
                return TrimZeros(scientific.Substring(0, e)) + (exponent < 0 ? "e-" : "e+") + Math.Abs(exponent).ToString("00", CultureInfo.InvariantCulture);
            }
            return TrimZeros(value.ToString("F" + (precision - 1 - exponent), CultureInfo.InvariantCulture));
        }

        private static string TrimZeros(string number)
        {
            return number.Contains('.') ? number.TrimEnd('0').TrimEnd('.') : number;
        }
    }
}
