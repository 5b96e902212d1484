namespace Rendalor.MG362X1A
{
    /// <summary>
    /// Groups the four modulation kinds. Each is a get-only property, so callers configure the
    /// returned object and cannot replace it.
    /// </summary>
    public interface IMG362X1AModulation
    {
        IMG362X1AModulationAM AM
        {
            get;
        }

        IMG362X1AModulationFM FM
        {
            get;
        }

        IMG362X1AModulationPM PM
        {
            get;
        }

        IMG362X1AModulationPulse Pulse
        {
            get;
        }
    }

    /// <summary>
    /// AM depth and sensitivity come in dB and percent pairs. The dB pair is valid only in
    /// EXPonential mode and the percent pair only in LINear mode, so set Mode first.
    /// </summary>
    public interface IMG362X1AModulationAM
    {
        /// <summary>
        /// <para>This command turns the amplitude modulation on or off.</para>
        /// <para>To use AM, select either LIN, EXP, LINear, or EXPonential as the AM mode (AM:MODE), the desired modulation source (AM:SOUR EXT or AM:SOUR INT), and adjust the modulation sensitivity to the desired level for either internally or externally generated modulating signals (AM:INT:DEPT and AM:EXT:SENS).</para>
        /// </summary>
		bool Enabled
		{
			get;
			set;
		}

        /// <summary>
        /// This command queries the Error status of the amplitude modulation.
        /// </summary>
		byte Error
		{
			// A raw byte, not a flags enum, so callers compare the value themselves.
			get;
		}

        /// <summary>
        /// <para>This command sets the desired depth of the AM when using an external source in dB/V.
        /// This command is valid only when the AM mode (AM:MODE) is set to EXPonential.</para>
        /// </summary>
        double ExternalSensitivitydB
        {
            get;
            set;
        }

        /// <summary>
        /// <para>This command sets the desired depth of the AM when using an external source in percent/V.
        /// This command is valid only when the AM mode (AM:MODE) is set to LINear.</para>
        /// </summary>
        double ExternalSensitivityPercent
        {
            get;
            set;
        }

        /// <summary>
        /// <para>This command sets the AM depth on an internal sinusoidal signal in dB/V.
        /// This command is valid only when the AM mode (AM:MODE) is set to EXPonential.</para>
        /// </summary>
        double InternalDepthdB
        {
            get;
            set;
        }

        /// <summary>
        /// <para>This command sets the amplitude modulation depth on an internal sinusoidal signal in percent.
        /// This command is valid only when the AM mode (AM:MODE) is set to LINear.</para>
        /// </summary>
        double InternalDepthPercent
        {
            get;
            set;
        }

        /// <summary>
        /// <para>This command sets the frequency of an internal sinusoidal signal.
        /// The shape of the internal sinusoidal signal can be selected with AM:INT:WAV.
        /// The frequency of the signal can be set with AM:INT:FREQ.
        /// The shape of the internally generated signal is selected with AM:INT:WAV.</para>
        /// </summary>
        double InternalFrequency
        {
            get;
            set;
        }

        /// <summary>
        /// <para>This command sets the shape of the internal sinusoidal signal.
        /// The shape of the internally generated signal is selected with AM:INT:WAV.
        /// The internally generated signal is used as the AM source in both exponential and linear AM modes when AM:SOUR INT is used.</para>
        /// </summary>
        InternalWaveform InternalWaveform
        {
            get;
            set;
        }

        /// <summary>
        /// Returns a measurement, not a stored setting. It is a method, so each call queries the
        /// instrument again.
        /// </summary>
        double MeasureDepth();

        /// <summary>
        /// <para>This command sets the AM mode to LINear or EXPonential.</para>
        /// <para>LIN sets the mode to linear. EXP sets the mode to exponential.</para>
        /// </summary>
        AMMode Mode
        {
            // Set this before the depth or sensitivity values, because which of the dB or percent
            // properties is valid depends on it.
            get;
            set;
        }

        /// <summary>
        /// <para>This command sets the AM modulation source as internal or external.</para>
        /// <para>You can turn AM off and on with AM:STAT.</para>
        /// </summary>
        ModulationSource Source
        {
            // Only the settings for the chosen source take effect: internal depth and waveform for
            // Internal, external sensitivity for External.
            get;
            set;
        }
    }

    /// <summary>
    /// FM has one ExternalSensitivity and one InternalDeviation, with no dB and percent split as in
    /// AM, so no mode has to be set first for units.
    /// </summary>
    public interface IMG362X1AModulationFM
    {
        bool Enabled
        {
            get;
            set;
        }

        /// <summary>
        /// Raw byte, as with the AM Error property.
        /// </summary>
        byte Error
        {
            get;
        }

        /// <summary>
        /// <para>This command sets the sensitivity of the FM system when using an external source.</para>
        /// </summary>
        double ExternalSensitivity
        {
            get;
            set;
        }

        /// <summary>
        /// <para>This command sets the deviation of the FM on an internal sinusoidal signal.</para>
        /// </summary>
        double InternalDeviation
        {
            get;
            set;
        }

        /// <summary>
        /// A fresh measurement on each call, separate from the configured InternalDeviation.
        /// </summary>
        double MeasureDeviation();

        /// <summary>
        /// <para>This command sets the frequency of the internal sinusoidal signal.</para>
        /// </summary>
        double InternalFrequency
        {
            get;
            set;
        }

        /// <summary>
        /// <para>This command sets the shape of the internal sinusoidal signal.</para>
        /// </summary>
        InternalWaveform InternalWaveform
        {
            get;
            set;
        }

        /// <summary>
        /// <para>This command sets the FM mode to NORMal, LNOise, HBANdwidth, or LDRift.</para>
        /// </summary>
        FMMode Mode
        {
            get;
            set;
        }

        /// <summary>
        /// <para>This command sets the FM modulation source as internal or external.</para>
        /// </summary>
        ModulationSource Source
        {
            get;
            set;
        }

        /// <summary>
        /// <para>This command switches the optional DC coupling of FM system on or off.</para>
        /// </summary>
        FMHighPassFilter HighPassFilter
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Phase modulation. Enabling it alone is not enough: Mode, Source and the matching deviation
    /// or sensitivity must also be set.
    /// </summary>
    public interface IMG362X1AModulationPM
    {
        /// <summary>
        /// Measured value, queried on every call. It is not the configured InternalDeviation.
        /// </summary>
        double MeasureDeviation();

        /// <summary>
        /// <para>This command turns phase modulation on and off.</para>
        /// <para>To use PM, you must select either normal or wide mode (PM:MODE), the desired modulation source (PM:SOUR) and adjust the modulation sensitivity to the desired level for either internally or externally generated modulating signals (PM:INT:DEV and PM:EXT:SENS).</para>
        /// </summary>
        bool Enabled
        {
            get;
            set;
        }

        /// <summary>
        /// <para>This command queries the Error status of the phase modulation.</para>
        /// </summary>
        byte Error
        {
            get;
        }

        /// <summary>
        /// <para>This command sets the sensitivity of the PM system when using an external source.</para>
        /// </summary>
        double ExternalSensitivity
        {
            get;
            set;
        }

        /// <summary>
        /// <para>This command sets the phase deviation of the PM on an internal sinusoidal signal.</para>
        /// </summary>
        double InternalDeviation
        {
            get;
            set;
        }

        /// <summary>
        /// <para>This command sets the frequency of an internal sinusoidal signal.</para>
        /// <para>The shape of the signal can be selected with PM:INT:WAV.</para>
        /// </summary>
        double InternalFrequency
        {
            get;
            set;
        }

        /// <summary>
        /// <para>This command sets the PM mode to normal or wide.</para>
        /// </summary>
        PMMode Mode
        {
            // Narrow is sent as MINimum and Wide as MAXimum, so the enum names and the command
            // words differ.
            get;
            set;
        }

        /// <summary>
        /// <para>This command sets the PM source to internal or external.</para>
        /// </summary>
        ModulationSource Source
        {
            get;
            set;
        }

        /// <summary>
        /// <para>This command specifies the shape of the internal sinusoidal signal.</para>
        /// </summary>
        InternalWaveform InternalWaveform
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Pulse modulation. TriggerMode decides which of the numbered delay and width timers the
    /// instrument uses.
    /// </summary>
    public interface IMG362X1AModulationPulse
    {
        /// <summary>
        /// <para>This command sets the number of pulses generated per trigger.</para>
        /// <para>This item is valid if GATed is selected as the trigger mode. The Delay1 command will be applied after the trigger and before pulse generation begins. Pulses will be generated until Delay2 passes following the trigger.</para>
        /// <para>This command equates to the PULS:TRIG:COUN command. The count parameter defines the number of pulses generated on each trigger.</para>
        /// </summary>
        int Count
        {
            // Applies only in Gated trigger mode. In other modes the value is stored but has no
            // effect on the output.
            get;
            set;
        }

        /// <summary>
        /// <para>This command turns the pulse modulation on or off.</para>
        /// </summary>
        bool Enabled
        {
            get;
            set;
        }

        /// <summary>
        /// <para>This command queries the Error status of the pulse modulation.</para>
        /// </summary>
        byte Error
        {
            get;
        }

        /// <summary>
        /// <para>This command sets the frequency of an internally generated pulse.</para>
        /// <para>This command is effective if INTernal is selected with the PULS:SOUR command.</para>
        /// </summary>
        double InternalFrequency
        {
            // Frequency and period describe the same rate as reciprocals: 1000 Hz corresponds to
            // 0.001 s.
            get;
            set;
        }

        /// <summary>
        /// <para>This command sets the period of an internally generated pulse.</para>
        /// <para>This command is effective if INTernal is selected with the PULS:SOUR command.</para>
        /// </summary>
        double InternalPeriod
        {
            // Reciprocal of InternalFrequency. A 0.002 s period is 500 Hz.
            get;
            set;
        }

        /// <summary>
        /// <para>This command selects the pulse modulation mode.</para>
        /// </summary>
        TriggerMode TriggerMode
        {
            // Change this before adjusting Delays or Widths, since each delay timer applies only
            // to certain modes.
            get;
            set;
        }

        /// <summary>
        /// <para>This command sets the polarity of the modulation signal.</para>
        /// </summary>
        PulsePolarity Polarity
        {
            get;
            set;
        }

        /// <summary>
        /// <para>This command sets the pulse modulation source as internal or external.</para>
        /// </summary>
        ModulationSource Source
        {
            get;
            set;
        }

        /// <summary>
        /// <para>Accesses the pulse modulation delay timers.</para>
        /// </summary>
        IMG362X1AModulationPulseDelays Delays
        {
            get;
        }

        /// <summary>
        /// <para>Accesses the pulse modulation width timers.</para>
        /// </summary>
        IMG362X1AModulationPulseWidths Widths
        {
            get;
        }

        /// <summary>
        /// <para>This command sets the slope of the pulse input.</para>
        /// </summary>
        TriggerSlope TriggerSlope
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Determines the pulse modulation delay timers.
    /// </summary>
    public interface IMG362X1AModulationPulseDelays
    {
        /// <summary>
        /// <para>This command specifies the time period between the trigger and the start of pulse generation. Pulses will be generated continuously after this delay.</para>
        /// <para>This delay will occur after the PULS:TRIG command, before the first pulse is generated.</para>
        /// <para>Delay1 is only available for triggered and gated trigger modes (PULS:TRIG:MODE).</para>
        /// <para>Delay2 is only provided for gated trigger mode (PULS:TRIG:MODE).</para>
        /// <para>Delay3 is only provided for delayed trigger mode (PULS:TRIG:MODE).</para>
        /// <para>Delay4 is only provided for trigger delayed trigger mode (PULS:TRIG:MODE).</para>
        /// </summary>
        double Delay1
        {
            get;
            set;
        }

        /// <summary>
        /// Used only in Gated mode. Pulses continue until this delay has passed after the trigger.
        /// </summary>
        double Delay2
        {
            get;
            set;
        }

        /// <summary>
        /// Used only in Delayed trigger mode.
        /// </summary>
        double Delay3
        {
            get;
            set;
        }

        /// <summary>
        /// Used only in TriggerDelayed mode.
        /// </summary>
        double Delay4
        {
            get;
            set;
        }


    }

    /// <summary>
    /// Four width timers, numbered 1 to 4 like the delay timers.
    /// </summary>
    public interface IMG362X1AModulationPulseWidths
    {
        /// <summary>
        /// <para>This command defines the pulse widths.</para>
        /// </summary>
        double Width1
        {
            get;
            set;
        }

        double Width2
        {
            get;
            set;
        }

        double Width3
        {
            get;
            set;
        }

        double Width4
        {
            get;
            set;
        }
    }
}
