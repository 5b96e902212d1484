namespace Rendalor.MG362X1A
{
    using System;
    
    /// <summary>
    /// Frequency sweep settings. Range has only a setter, so the FrequencySweepRange last applied
    /// cannot be read back through this interface.
    /// </summary>
    public interface IMG362X1AFrequencySweep
    {
        /// <summary>
        /// Gets or sets the start frequency. This command sets the start frequency in Hz. The query returns the start frequency in Hz as a decimal integer.
        /// </summary>
		double Start
		{
			get;
			set;
		}
        /// <summary>
        /// Gets or sets the stop frequency. This command sets the stop frequency in Hz. The query returns the stop frequency in Hz as a decimal integer.
        /// </summary>
		double Stop
		{
			get;
			set;
		}
        /// <summary>
        /// Gets or sets the center frequency. This command sets the center frequency in Hz. The query returns the center frequency in Hz as a decimal integer.
        /// </summary>
		double CenterFrequency
		{
			get;
			set;
		}
        /// <summary>
        /// Gets or sets the frequency delta.
        /// </summary>
		double Delta
		{
			get;
			set;
		}
        /// <summary>
        /// Sets the frequency range.
        /// </summary>
        FrequencySweepRange Range { set; }
        /// <summary>
        /// Gets or sets the frequency span. This command sets the frequency span in Hz. The query returns the frequency span in Hz as a decimal integer.
        /// </summary>
		double Span
		{
			get;
			set;
		}
        /// <summary>
        /// This command sets the frequency span to maximum. This does not execute an end-to-end calibration.
        /// </summary>
		void SetSpanToMaximum();
        /// <summary>
        /// Gets or sets the sweep direction. This command sets the sweep direction as either UP from start to stop, or DOWN from stop to start. The query returns DOWN or UP.
        /// </summary>
		SweepDirection Direction
		{
			get;
			set;
		}
        /// <summary>
        /// Gets or sets the sweep generation. This command sets the sweep trigger mode. The query returns ANALog or STEPped.
        /// </summary>
		SweepGeneration Generation
		{
			get;
			set;
		}
        /// <summary>
        /// Gets or sets the sweep spacing. This command sets the sweep mode as LINear or LOGarithmic. The query returns LIN or LOG.
        /// </summary>
		SweepSpacing Spacing
		{
			get;
			set;
		}
        /// <summary>
        /// Gets or sets the dwell time in seconds. This command sets the dwell time to the value specified in seconds. The query returns the dwell time in seconds.
        /// </summary>
		double Dwell
		{
			get;
			set;
		}
        /// <summary>
        /// Read-only: auto dwell can be observed here but not switched on or off.
        /// </summary>
        bool DwellAuto
        {
            get;
        }
        /// <summary>
        /// Gets or sets the number of points. This command sets the number of points. The query returns the number of points in the sweep as a decimal integer.
        /// </summary>
		int Points
		{
			get;
			set;
		}
        /// <summary>
        /// Gets or sets the frequency step.
        /// </summary>
		double Step
		{
			get;
			set;
		}
        /// <summary>
        /// Gets or sets the sweep time. This command sets the sweep time in seconds. The query returns the sweep time in seconds.
        /// </summary>
        double SweepTime
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the lower limit of the sweep time.
        /// </summary>
        double SweepTimeLowerLimit
        {
            get;
            set;
        }
        /// <summary>
        /// Read-only, like DwellAuto: this shows whether the instrument picks the sweep time, but
        /// it cannot be changed here.
        /// </summary>
        bool SweepTimeAuto
        {
            get;
        }
    }
}
