namespace ZennoVex.Nimbus
{
    using System;

    /// <summary>
    /// Marks a driver member. Lock tells whether it runs under the driver lock, and
    /// SuppressPollInstrumentErrors whether it leaves out the error poll. The members do both in
    /// their own code; the attributes record it.
    /// </summary>
    internal abstract class DriverMemberAttribute : Attribute
    {
        public bool Lock { get; set; } = true;

        public bool SuppressPollInstrumentErrors { get; set; }
    }

    internal sealed class DriverPropertyAttribute : DriverMemberAttribute
    {
    }

    internal sealed class DriverMethodAttribute : DriverMemberAttribute
    {
    }

    internal sealed class DriverEventAttribute : DriverMemberAttribute
    {
    }

    /// <summary>
    /// How a property answers in simulation, with Default as the text of the value it answers
    /// before anything was set.
    /// </summary>
    internal sealed class SimulationAttribute : Attribute
    {
        public SimulationAttribute(SimulationMode mode, params string[] values)
        {
            Mode = mode;
            Values = values;
        }

        public SimulationMode Mode { get; }

        public string[] Values { get; }

        public string Default { get; set; }
    }

    /// <summary>
    /// Marks code the toolkit generated and the driver's author changed.
    /// </summary>
    internal sealed class NimbusCompilerModifiedAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a member written by hand rather than generated.
    /// </summary>
    internal sealed class CustomImplementationAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a property that accepts null.
    /// </summary>
    internal sealed class NullAllowedAttribute : Attribute
    {
    }

    /// <summary>
    /// The text an enum field is sent as. Replies match it, its short form (its upper-case letters
    /// and digits) or one of the comma-separated AdditionalResponses.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    internal sealed class CommandAttribute : Attribute
    {
        public CommandAttribute(string command)
        {
            Command = command;
        }

        public string Command { get; }

        public string AdditionalResponses { get; set; }
    }

    /// <summary>
    /// Declares a repeated capability of the driver class: its name, its physical names separated
    /// by commas, and whether it is addressed through a selector or a parameter.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    internal sealed class RepeatedCapabilityAttribute : Attribute
    {
        public RepeatedCapabilityAttribute(string name, string physicalNames, RepeatedCapabilityStyle style)
        {
            Name = name;
            PhysicalNames = physicalNames;
            Style = style;
        }

        public string Name { get; }

        public string PhysicalNames { get; }

        public RepeatedCapabilityStyle Style { get; }

        public bool UseQualifiedNames { get; set; }
    }

    /// <summary>
    /// On the class listing the supported models: the model the driver simulates.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    internal sealed class InstrumentModelsAttribute : Attribute
    {
        public InstrumentModelsAttribute(string simulatedModel)
        {
            SimulatedModel = simulatedModel;
        }

        public string SimulatedModel { get; }
    }

    /// <summary>
    /// On the class whose static string arrays list the models of each supported family.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    internal sealed class InstrumentFamiliesAttribute : Attribute
    {
    }
}

namespace ZennoVex.Nimbus.Constraints
{
}
