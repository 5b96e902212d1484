namespace Rendalor.MG362X1A
{
    /// <summary>
    /// Status registers and synchronisation. Operation and Questionable use int masks, while
    /// StandardEvent and StatusByte use short.
    /// </summary>
    public interface IMG362X1AStatus
    {
        IMG362X1AStatusOperation Operation { get; }

        IMG362X1AStatusQuestionable Questionable { get; }

        IMG362X1AStatusStandardEvent StandardEvent { get; }

        IMG362X1AStatusStatusByte StatusByte { get; }

        void Clear();

        void Preset();

        void SetOperationComplete();

        void WaitForOperationComplete();

        void WaitToContinue();
    }

    public interface IMG362X1AStatusOperation
    {
        /// <summary>
        /// Gets the condition register of the status operation subsystem.
        /// </summary>
        OperationStatusFlags ConditionRegister
        {
            get;
        }

        /// <summary>
        /// Gets or sets the enabling register of the status operation subsystem.
        /// </summary>
        int EnableRegister
        {
            // An int mask, while the condition and event registers are flag enums. Build it from
            // OperationStatusFlags values, for example Sweeping | WaitingForTrigger = 8 | 32 = 40.
            get;
            set;
        }

        /// <summary>
        /// Gets the event register of the status operation subsystem.
        /// </summary>
        OperationStatusFlags EventRegister
        {
            // Under SCPI, reading an event register clears it. Read it once and keep the value if
            // several checks need it.
            get;
        }

        /// <summary>
        /// Gets or sets the negative transition register of the status operation subsystem.
        /// </summary>
        int NegativeTransitionRegister
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the positive transition register of the status operation subsystem.
        /// </summary>
        int PositiveTransitionRegister
        {
            get;
            set;
        }
    }

    public interface IMG362X1AStatusQuestionable
    {
        QuestionableStatusFlags ConditionRegister
        {
            get;
        }

        /// <summary>
        /// Gets or sets the enable register of the status questionable subsystem.
        /// </summary>
        int EnableRegister
        {
            get;
            set;
        }

        /// <summary>
        /// Reading clears the event register under SCPI, so a second read only shows events that
        /// occurred after the first.
        /// </summary>
        QuestionableStatusFlags EventRegister
        {
            get;
        }

        /// <summary>
        /// Gets or sets the negative transition register of the status questionable subsystem.
        /// </summary>
        int NegativeTransitionRegister
        {
            get;
            set;
        }

        /// <summary>
        /// Selects which condition bits, on going from false to true, set bits in EventRegister.
        /// </summary>
        int PositiveTransitionRegister
        {
            get;
            set;
        }
    }

    public interface IMG362X1AStatusStandardEvent
    {
        /// <summary>
        /// Gets or sets the enable register of the status standard event subsystem.
        /// </summary>
        short EnableRegister
        {
            get;
            set;
        }

        /// <summary>
        /// Reading clears this register under IEEE 488.2, so save the result before testing several
        /// bits.
        /// </summary>
        StandardEventStatusFlags EventRegister
        {
            get;
        }
    }

    public interface IMG362X1AStatusStatusByte
    {
        /// <summary>
        /// Gets or sets the enable register of the status status byte subsystem.
        /// </summary>
        short EnableRegister
        {
            get;
            set;
        }

        /// <summary>
        /// Bits follow StatusByteFlags. MSS is 64, bit 6.
        /// </summary>
        StatusByteFlags EventRegister
        {
            get;
        }
    }
}
