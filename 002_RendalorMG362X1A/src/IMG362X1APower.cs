namespace Rendalor.MG362X1A
{
    using System;

    /// <summary>
    /// Output power settings. ALC, Presets and Sweep are get-only sub-objects that callers
    /// configure in place.
    /// </summary>
    public interface IMG362X1APower
    {
        /// <summary>
        /// This command resumets normal output power operation after an overpower or reverse power condition is detected by the power monitor and shuts off the signal generator output.
        /// </summary>
		void ClearProtection();

        /// <summary>
        /// Gets or sets the DAC Level.
        /// </summary>
		int DACLevel
		{
			// A raw integer DAC setting, separate from Level, which is a double power value.
			get;
			set;
		}

        /// <summary>
        /// <para>Gets or sets the offset to be added to the displayed RF power level.</para>
        /// <para>This value is strictly used as a reference and does not change the RF power level or range of the instrument.</para>
        /// </summary>
        double DisplayOffset
        {
            // Pairs with DisplayOffsetEnabled. Only the shown level changes, never the actual
            // output.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether the power display offset is enabled or not.
        /// </summary>
        bool DisplayOffsetEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the amplitude of the output signal.
        /// </summary>
		double Level
		{
			get;
			set;
		}

        /// <summary>
        /// Gets or sets whether the amplitude limit should be enabled or not.
        /// </summary>
		bool LimitEnabled
		{
			// Pairs with Limit. Setting Limit alone does not turn limiting on.
			get;
			set;
		}

        /// <summary>
        /// Gets or sets the power mode.
        /// </summary>
		PowerMode Mode
		{
			get;
			set;
		}

        /// <summary>
        /// Gets or sets the selected preset power level.
        /// </summary>
		PowerLevelPreset SelectedPresetLevel
		{
			// Picks one of the ten values held in Presets, L0 to L9, matching PowerLevelPreset 0
			// to 9.
			get;
			set;
		}

        /// <summary>
        /// Gets or sets the amplitude step size. The step size is implemented by ratio using the as seen at the RF output after the instrument's internal level correction is applied.
        /// </summary>
		double Step
		{
			get;
			set;
		}

        /// <summary>
        /// Gets whether the protection has been tripped (i.e. an overpower condition has occurred).
        /// </summary>
		bool Tripped
		{
			// Read-only. Once tripped, output stays off until ClearProtection is called.
			get;
		}

        /// <summary>
        /// Accesses the ALC system.
        /// </summary>
        IMG362X1APowerALC ALC
        {
            get;
        }

        /// <summary>
        /// Accesses the power presets.
        /// </summary>
        IMG362X1APowerPresets Presets
        {
            get;
        }

        /// <summary>
        /// Accesses the power sweep settings.
        /// </summary>
        IMG362X1APowerSweep Sweep
        {
            get;
        }

        /// <summary>
        /// Gets or sets the power limit.
        /// </summary>
        double Limit
        {
            get;
            set;
        }
	}

    /// <summary>
    /// Automatic level control settings. Search is a one-shot action, not a setting.
    /// </summary>
    public interface IMG362X1APowerALC
    {
        /// <summary>
        /// Gets or sets the ALC attenuation. Use the attenuation system to maintain the output power level, but requires extra time settling when changing power level. Use the leveling system to maintain the output power level. The signal generator's maximum possible power level is available (no attenuation to remove signal). This command sets the amount of ALC attenuation to use.
        /// </summary>
		double Attenuation
		{
			get;
			set;
		}

        /// <summary>
        /// Gets or sets the power range level limit when using ALC leveling on a speed point with maximum output power capabilities set to force the attenuator out or power. 
        /// </summary>
        AlcRange ManualRange
        {
            get;
            set;
        }

        /// <summary>
        /// Performs an ALC search.
        /// </summary>
		void Search();

        /// <summary>
        /// Gets or sets the ALC source. Selects the source to use for power level leveling. The signal generator uses a leveling system to maintain the output power level within 0.3 dB. This command selects the source to use for power level leveling.
        /// </summary>
        AlcSource Source
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether the step attenuator is automatically enabled.
        /// </summary>
		bool StepAttenuatorAutoEnabled
		{
			get;
			set;
		}
	}

    /// <summary>
    /// Define the preset power settings.
    /// </summary>
    public interface IMG362X1APowerPresets
    {
        /// <summary>
        /// Gets or sets the Preset 0.
        /// </summary>
        /// <seealso cref="IMG362X1APower.Level"/>
		double L0
		{
			// Preset levels L0 to L9 correspond one-to-one with PowerLevelPreset values 0 to 9.
			get;
			set;
		}

        /// <summary>
        /// Gets or sets the Preset 1.
        /// </summary>
        /// <seealso cref="IMG362X1APower.Level"/>
		double L1
		{
			get;
			set;
		}

        /// <summary>
        /// Gets or sets the Preset 2.
        /// </summary>
        /// <seealso cref="IMG362X1APower.Level"/>
		double L2
		{
			get;
			set;
		}

        /// <summary>
        /// Gets or sets the Preset 3.
        /// </summary>
        /// <seealso cref="IMG362X1APower.Level"/>
		double L3
		{
			get;
			set;
		}

        /// <summary>
        /// Gets or sets the Preset 4.
        /// </summary>
        /// <seealso cref="IMG362X1APower.Level"/>
		double L4
		{
			get;
			set;
		}

        /// <summary>
        /// Gets or sets the Preset 5.
        /// </summary>
        /// <seealso cref="IMG362X1APower.Level"/>
		double L5
		{
			get;
			set;
		}

        /// <summary>
        /// Gets or sets the Preset 6.
        /// </summary>
        /// <seealso cref="IMG362X1APower.Level"/>
		double L6
		{
			get;
			set;
		}

        /// <summary>
        /// Gets or sets the Preset 7.
        /// </summary>
        /// <seealso cref="IMG362X1APower.Level"/>
		double L7
		{
			get;
			set;
		}

        /// <summary>
        /// Gets or sets the Preset 8.
        /// </summary>
        /// <seealso cref="IMG362X1APower.Level"/>
		double L8
		{
			get;
			set;
		}

        /// <summary>
        /// Gets or sets the Preset 9.
        /// </summary>
        /// <seealso cref="IMG362X1APower.Level"/>
		double L9
		{
			get;
			set;
		}
	}

    /// <summary>
    /// Power sweep settings. Range is write-only, so the selected preset pair cannot be read back
    /// here.
    /// </summary>
    public interface IMG362X1APowerSweep
    {
        /// <summary>
        /// This command sets the center power level.
        /// </summary>
		double CenterPower
		{
			get;
			set;
		}

        /// <summary>
        /// Gets or sets the sweep direction.
        /// </summary>
        SweepDirection Direction
		{
			get;
			set;
		}

        /// <summary>
        /// Gets or sets the dwell time in seconds. This command sets the dwell time in seconds to the parameter specified. The dwell time value is the time that a power point value is held. This command sets the dwell time on the selected power list.
        /// </summary>
		double Dwell
		{
			get;
			set;
		}

        /// <summary>
        /// Read-only; auto dwell can be observed but not set through this interface.
        /// </summary>
        bool DwellAuto
		{
			get;
		}

        /// <summary>
        /// Gets or sets the number of points of the power sweep.
        /// </summary>
		int Points
		{
			get;
			set;
		}

        /// <summary>
        /// Sets the level range. When executed ranges the available cached, calibrated levels to enclose the set values.
        /// </summary>
        PowerSweepRange Range
        {
            // Each PowerSweepRange value names two preset levels. L9_L0 pairs the last preset with
            // the first.
            set;
        }

        /// <summary>
        /// Sets the power span to maximum.
        /// </summary>
		void SetSpanToMaximum();

        /// <summary>
        /// Gets or sets the power span.
        /// </summary>
        double Span
		{
			get;
			set;
		}

        /// <summary>
        /// Gets or sets the power sweep start power.
        /// </summary>
		double Start
		{
			get;
			set;
		}

        /// <summary>
        /// Gets or sets the power step interval.
        /// </summary>
		double Step
		{
			get;
			set;
		}

        /// <summary>
        /// Gets or sets the sweep time in seconds.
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
        /// Read-only, like DwellAuto.
        /// </summary>
        bool SweepTimeAuto
		{
			get;
		}

        /// <summary>
        /// Gets or sets the power sweep stop level.
        /// </summary>
		double Stop
		{
			get;
			set;
		}
	}
}
