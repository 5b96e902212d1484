using Ivi.Visa;

namespace MG362X1A.Tests
{
    /// <summary>
    /// Talks to the instrument stand-in on a connection of its own, beside the driver's.
    /// </summary>
    internal static class StandInQueries
    {
        /// <summary>
        /// Sends one message and returns its reply line. A message without a query gets *OPC?
        /// added, so that it has been carried out when this returns.
        /// </summary>
        internal static string Raw(this Instrument instrument, string message)
        {
            using (IMessageBasedSession session = (IMessageBasedSession)GlobalResourceManager.Open(instrument.ResourceName))
            {
                session.FormattedIO.WriteLine(message.Contains("?") ? message : message + ";*OPC?");
                return session.FormattedIO.ReadLine().TrimEnd('\n');
            }
        }
    }
}
