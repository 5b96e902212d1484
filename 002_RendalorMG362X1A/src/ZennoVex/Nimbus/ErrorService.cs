/*
 * Maps each kind of driver failure to an Ivi.Driver exception type and builds its message by plain
 * string concatenation of the caller's names and values.
 */
namespace ZennoVex.Nimbus
{
    using System;
    using Ivi.Driver;

    /// <summary>
    /// Makes the exceptions the driver throws. Each method returns the exception; the caller throws
    /// it, so the compiler sees the throw.
    /// </summary>
    internal static class ErrorService
    {
        /// <summary>
        /// The message joins the two names with a dot, e.g. ("IIviRFSigGenIQ", "Calibrate") gives
        /// "IIviRFSigGenIQ.Calibrate is not supported by this driver."
        /// </summary>
        public static Exception OperationNotSupported(string interfaceName, string memberName)
        {
            return new OperationNotSupportedException(interfaceName + "." + memberName + " is not supported by this driver.");
        }

        /// <summary>
        /// A null value concatenates as an empty string, so the message still forms.
        /// </summary>
        public static Exception ValueNotSupported(string name, string value)
        {
            return new ValueNotSupportedException("The value " + value + " is not supported for " + name + ".");
        }

        public static Exception UnexpectedResponse()
        {
            return UnexpectedResponse("The instrument sent an unexpected response.");
        }

        public static Exception UnexpectedResponse(string message)
        {
            return new UnexpectedResponseException(message);
        }

        /// <summary>
        /// Shares OperationNotSupportedException with OperationNotSupported, so a catch can tell
        /// the two cases apart only by message.
        /// </summary>
        public static Exception OperationNotAvailableInSimulationMode(string memberName)
        {
            return new OperationNotSupportedException(memberName + " is not available in simulation mode.");
        }

        public static Exception UnknownPhysicalName(string resourceName, string repCapName, string virtualName, string physicalName)
        {
            return new UnknownPhysicalNameException("The " + repCapName + " name " + virtualName + " (physical name " + physicalName + ") is not known for " + resourceName + ".");
        }
    }
}
