namespace Rendalor.MG362X1A
{
    /// <summary>
    /// None of these members takes a module argument. They act on whichever RF output module the
    /// instrument has selected.
    /// </summary>
    public interface IMG362X1ARF
    {
        /// <summary>
        /// This command enables or disables blanking of the RF output during retrace and switching events. Blanking occurs at the following times:
        /// • When AM is enabled
        /// • During sweep retrace
        /// • When switching between CW and swept operation
        /// • When switching frequency ranges within a sweep
        /// • When changing frequencies during frequency hold or list sweep points output
        /// </summary>
		bool OutputBlankingEnabled
		{
			get;
			set;
		}

        /// <summary>
        /// Gets or sets whether RF output is enabled for the specified RF module.
        /// </summary>
        bool OutputEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the RF output impedance for the selected RF outputmodule in Ohms.
        /// </summary>
        double OutputImpedance
        {
            get;
        }
    }
}
