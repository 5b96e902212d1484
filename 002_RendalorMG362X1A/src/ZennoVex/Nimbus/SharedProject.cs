namespace ZennoVex.Nimbus
{
    using System;

    /// <summary>
    /// AllExceptInterchangeCheck is 1 | 4 | 8 | 16 = 29, and All adds InterchangeCheck for 31.
    /// </summary>
    [Flags]
    enum Capabilities
    {
        None = 0,
        IdQuery = 1,
        InterchangeCheck = 2,
        Reset = 4,
        RevisionQuery = 8,
        SelfTest = 16,
        AllExceptInterchangeCheck = IdQuery | Reset | RevisionQuery | SelfTest,
        All = IdQuery | InterchangeCheck | Reset | RevisionQuery | SelfTest,
    }

    /// <summary>
    /// None leaves a value unchanged. Up and Down round to the next allowed value above or below.
    /// </summary>
    public enum CoercionStyle
    {
        None = 0,

        Up = 1,

        Down = 2
    }

    /// <summary>
    /// Timeouts are in milliseconds. DefaultTimeout 2000 is 2 s, and -1 is a sentinel for keeping
    /// the current timeout, never a real duration.
    /// </summary>
    public static class IOConstants
    {
        /// <summary>
        /// The default timeout for I/O operations in milliseconds.
        /// </summary>
        public const int DefaultTimeout = 2000;

        /// <summary>
        /// The timeout value to use when programming or querying the timeout. The value -1 means "use the current value as the timeout".
        /// </summary>
        public const int CurrentTimeout = -1;
    }

    enum RepeatedCapabilityStyle
    {
        Parameter,
        Selector
    }

    /// <summary>
    /// Chooses how simulated queries answer: manually, with a constant value, or with the last
    /// value written.
    /// </summary>
    enum SimulationMode
    {
        Manual,
        ConstantValue,
        LastValue
    }

    enum UsedInSession
    {
        Optional,
        Required
    }

    interface ICacheEquatable
    {
        bool IsEqualTo(object obj);
    }

    interface IRepCapManager
    {
        PhysicalName LookupPhysicalName(string fullName);
        IRepCapManager Parent { get; }
        string RepCapName { get; }
        int GetNumberOfAncestors();
        int PhysicalNameCount { get; }
        bool UseQualifiedPhysicalNames { get; }
    }
}
