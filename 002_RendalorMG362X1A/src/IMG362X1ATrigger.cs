namespace Rendalor.MG362X1A
{
    /// <summary>
    /// Sweep triggering. Abort also changes settings: it leaves the sweep in AUTO and IMMediate.
    /// </summary>
    public interface IMG362X1ATrigger
    {
        /// <summary>
        /// This command aborts the sweep. The sweep mode is then set to AUTO and IMMediate.
        /// </summary>
		void Abort();

        /// <summary>
        /// This command arms the knob trigger.
        /// </summary>
		void Arm();

        /// <summary>
        /// Gets or sets initiating continuous mode enabled or not.
        /// </summary>
		bool InitiateContinuousEnabled
		{
			// When this is off, call Arm after changing Type or Source, or the instrument does not
			// recognise the new setting.
			get;
			set;
		}

        /// <summary>
        /// This command triggers any sweep function that is in the WAIT state. The SoftWare trigger system must be selected.
        /// </summary>
		void SendSoftwareTrigger();

        /// <summary>
        /// This command selects the source of the trigger that is used to execute a single sweep. The source is selected as BUS, EXTernal, or IMMediate. The query returns BUS, EXT, or IMM.
        /// </summary>
        TriggerSource Source
        {
            // The Software value is sent as BUS. SendSoftwareTrigger only acts when this is
            // Software.
            get;
            set;
        }

        /// <summary>
        /// This command selects the type of trigger to be used for sweep advance. In continuous sweep mode, AUTO and SINGle are equivelent; the instrument ignores the new setting of the trigger type if INIT:CONT:ALL is set to ON. If INITiate:CONTinuous is set to OFF, the trigger system must be armed for the instrument to recognize new types and sources.
        /// </summary>
        TriggerType Type
        {
            // Ignored while continuous initiation for all sweeps is on. Auto and Single behave the
            // same in continuous sweep.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the sweep trigger mode to be used for the list sweep.
        /// </summary>
		ListTriggerMode Mode
		{
			// Applies to list sweeps only: one trigger runs the whole list with Sweep, or advances
			// one point with Point.
			get;
			set;
		}
	}
}
