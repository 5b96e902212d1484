namespace ZennoVex.Nimbus
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using Ivi.Visa;

    /// <summary>
    /// The I/O session the driver talks through: the VISA socket session, except that enums and
    /// bools cross the wire as SCPI text. An enum argument goes out as its field's [Command] text and
    /// a bool as 1 or 0. A reply read into an enum matches, ignoring case, a field's Command text,
    /// its short form (its upper-case letters and digits: SWEep1 reads as SWE1) or one of its
    /// AdditionalResponses; a reply read into a bool is 1, 0, ON or OFF.
    /// </summary>
    internal sealed class CommandSession : ITcpipSocketSession, IMessageBasedFormattedIO
    {
        private readonly IMessageBasedSession _session;

        internal CommandSession(IMessageBasedSession session)
        {
            _session = session;
        }

        public int TimeoutMilliseconds
        {
            get { return _session.TimeoutMilliseconds; }
            set { _session.TimeoutMilliseconds = value; }
        }

        /// <summary>
        /// The resources opened are TCPIP sockets, so the session below is a socket session.
        /// </summary>
        public byte TerminationCharacter
        {
            get { return ((ITcpipSocketSession)_session).TerminationCharacter; }
            set { ((ITcpipSocketSession)_session).TerminationCharacter = value; }
        }

        public bool TerminationCharacterEnabled
        {
            get { return ((ITcpipSocketSession)_session).TerminationCharacterEnabled; }
            set { ((ITcpipSocketSession)_session).TerminationCharacterEnabled = value; }
        }

        public IMessageBasedFormattedIO FormattedIO
        {
            get { return this; }
        }

        public IMessageBasedRawIO RawIO
        {
            get { return _session.RawIO; }
        }

        public void Dispose()
        {
            _session.Dispose();
        }

        public void PrintfAndFlush(string format)
        {
            _session.FormattedIO.PrintfAndFlush(format);
        }

        public void PrintfAndFlush(string format, params object[] args)
        {
            _session.FormattedIO.PrintfAndFlush(format, Array.ConvertAll(args, ToText));
        }

        public void Scanf<T>(string format, out T result)
        {
            if (typeof(T).IsEnum || typeof(T) == typeof(bool))
            {
                string text;
                _session.FormattedIO.Scanf(format, out text);
                result = (T)FromText(typeof(T), text.Trim());
            }
            else
            {
                _session.FormattedIO.Scanf(format, out result);
            }
        }

        public void Scanf<T1, T2, T3>(string format, out T1 result1, out T2 result2, out T3 result3)
        {
            _session.FormattedIO.Scanf(format, out result1, out result2, out result3);
        }

        public string ReadLine()
        {
            return _session.FormattedIO.ReadLine();
        }

        public long ReadLineInt64()
        {
            return _session.FormattedIO.ReadLineInt64();
        }

        public void WriteLine(string data)
        {
            _session.FormattedIO.WriteLine(data);
        }

        private static object ToText(object value)
        {
            if (value is bool)
            {
                return (bool)value ? "1" : "0";
            }
            if (value is Enum)
            {
                CommandAttribute command = value.GetType().GetField(value.ToString()).GetCustomAttribute<CommandAttribute>();
                return command != null ? command.Command : value.ToString();
            }
            return value;
        }

        private static object FromText(Type type, string text)
        {
            if (type == typeof(bool))
            {
                if (text == "1" || text.Equals("ON", StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
                if (text == "0" || text.Equals("OFF", StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }
            else
            {
                // Full texts first, so that a short form never shadows another field's full text.
                foreach (bool shortForms in new[] { false, true })
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
                    {
                        if (Responses(field, shortForms).Any(r => r.Equals(text, StringComparison.OrdinalIgnoreCase)))
                        {
                            return field.GetValue(null);
                        }
                    }
                }
            }
            throw ErrorService.UnexpectedResponse("Unexpected reply for " + type.Name + ": " + text);
        }

        /// <summary>
        /// The replies that read as a field: its Command text and AdditionalResponses (its name when
        /// it has no Command), or their short forms.
        /// </summary>
        private static IEnumerable<string> Responses(FieldInfo field, bool shortForms)
        {
            CommandAttribute command = field.GetCustomAttribute<CommandAttribute>();
            IEnumerable<string> texts = command == null
                ? new[] { field.Name }
                : new[] { command.Command }.Concat((command.AdditionalResponses ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(r => r.Trim()));
            return shortForms ? texts.Select(t => new string(t.Where(c => char.IsUpper(c) || char.IsDigit(c)).ToArray())) : texts;
        }
    }
}
