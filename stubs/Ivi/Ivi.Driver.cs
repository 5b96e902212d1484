// Stands in for the IVI.NET shared component Ivi.Driver. It covers only what the MG362X1A driver
// uses: the inherent interfaces every IVI.NET driver implements, PrecisionTimeSpan, LockType, the
// error-query and self-test results, the driver lock, the arguments of the three driver events, and
// the exceptions the driver throws.
namespace Ivi.Driver
{
    using System;

    /// <summary>
    /// The inherent capabilities of an IVI.NET driver.
    /// </summary>
    public interface IIviDriver : IDisposable
    {
        IIviDriverOperation DriverOperation { get; }
        IIviDriverIdentity Identity { get; }
        IIviDriverUtility Utility { get; }
        void Close();
    }

    public interface IIviComponentIdentity
    {
        string Description { get; }
        string Revision { get; }
        string Vendor { get; }
    }

    public interface IIviDriverIdentity : IIviComponentIdentity
    {
        string InstrumentManufacturer { get; }
        string InstrumentModel { get; }
        string InstrumentFirmwareRevision { get; }
        string Identifier { get; }
        int SpecificationMajorVersion { get; }
        int SpecificationMinorVersion { get; }
        string[] GetSupportedInstrumentModels();
        string[] GetGroupCapabilities();
    }

    public interface IIviDriverOperation
    {
        event EventHandler<WarningEventArgs> Warning;
        event EventHandler<CoercionEventArgs> Coercion;
        event EventHandler<InterchangeCheckWarningEventArgs> InterchangeCheckWarning;
        string LogicalName { get; }
        string IOResourceDescriptor { get; }
        bool Cache { get; set; }
        bool QueryInstrumentStatus { get; set; }
        bool RangeCheck { get; set; }
        bool Simulate { get; set; }
        string DriverSetup { get; }
        void ResetInterchangeCheck();
        void InvalidateAllAttributes();
    }

    public interface IIviDriverUtility
    {
        ErrorQueryResult ErrorQuery();
        SelfTestResult SelfTest();
        void Disable();
        void ResetWithDefaults();
        void Reset();
        IIviDriverLock Lock();
        IIviDriverLock Lock(PrecisionTimeSpan maxTime);
    }

    /// <summary>
    /// A held driver lock. Disposing it releases the lock.
    /// </summary>
    public interface IIviDriverLock : IDisposable
    {
    }

    /// <summary>
    /// AppDomain shares a lock between drivers of one process with the same access key, Machine
    /// between all processes of the machine.
    /// </summary>
    public enum LockType
    {
        AppDomain,
        Machine
    }

    /// <summary>
    /// An instrument error: its code (0 for none) and message.
    /// </summary>
    public struct ErrorQueryResult
    {
        public ErrorQueryResult(int code, string message)
        {
            Code = code;
            Message = message;
        }

        public int Code { get; }

        public string Message { get; }
    }

    /// <summary>
    /// The outcome of a self test: its code (0 for passed) and message.
    /// </summary>
    public struct SelfTestResult
    {
        public SelfTestResult(int code, string message)
        {
            Code = code;
            Message = message;
        }

        public int Code { get; }

        public string Message { get; }
    }

    /// <summary>
    /// A time span kept as a decimal number of seconds, so milliseconds given in survive a round
    /// trip exactly.
    /// </summary>
    public struct PrecisionTimeSpan
    {
        private readonly decimal _seconds;

        private PrecisionTimeSpan(decimal seconds)
        {
            _seconds = seconds;
        }

        public static PrecisionTimeSpan FromSeconds(double seconds)
        {
            return new PrecisionTimeSpan((decimal)seconds);
        }

        public static PrecisionTimeSpan FromMilliseconds(double milliseconds)
        {
            return new PrecisionTimeSpan((decimal)milliseconds / 1000m);
        }

        public double TotalSeconds
        {
            get { return (double)_seconds; }
        }

        public double TotalMilliseconds
        {
            get { return (double)(_seconds * 1000m); }
        }
    }

    public class WarningEventArgs : EventArgs
    {
    }

    public class CoercionEventArgs : EventArgs
    {
    }

    public class InterchangeCheckWarningEventArgs : EventArgs
    {
    }

    /// <summary>
    /// The driver or instrument does not support the member called.
    /// </summary>
    public class OperationNotSupportedException : Exception
    {
        public OperationNotSupportedException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// The driver or instrument does not support the value given.
    /// </summary>
    public class ValueNotSupportedException : Exception
    {
        public ValueNotSupportedException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// The instrument answered something the driver cannot read.
    /// </summary>
    public class UnexpectedResponseException : Exception
    {
        public UnexpectedResponseException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// A repeated-capability name maps to no physical name the driver knows.
    /// </summary>
    public class UnknownPhysicalNameException : Exception
    {
        public UnknownPhysicalNameException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// The instrument reported an error in its error queue.
    /// </summary>
    public class InstrumentStatusException : Exception
    {
        public InstrumentStatusException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// The instrument's identification is not one of the models the driver supports.
    /// </summary>
    public class IdQueryFailedException : Exception
    {
        public IdQueryFailedException(string message) : base(message)
        {
        }
    }
}
