namespace Rendalor.MG362X1A
{
    /// <summary>
    /// List sweep access by list number. The docs say the list defaults to 1 if omitted, but no
    /// parameter here has a default value, so every caller must pass one. No range check is made on
    /// this side. Out-of-range values are reported by the instrument as errors.
    /// </summary>
    public interface IMG362X1AListSweep
    {
        /// <summary>
        /// This command copies the frequency and power level points from the measureCopy power table to the list editor control table.
        /// </summary>
        void Copy();

        /// <summary>
        /// This command updates the dwell time for all frequency and amplitude points in the list selected using the LIST:SEL command.
        /// </summary>
		double Dwell
		{
			// Unlike the per-list methods, Dwell takes no list number. It acts on whichever list
			// is currently selected on the instrument, so the same call can affect different lists
			// over a session.
			get;
			set;
		}

        /// <summary>
        /// This command returns the requested frequency in the list and with the specified index.
        /// </summary>
        /// <param name="list">The list to query. This number determines the list data to return. If omitted, it defaults to 1.</param>
        /// <returns>The requested frequency in the list.</returns>
		double GetFrequency(int list);

        /// <summary>
        /// This command sets the frequency list points to the specified frequency values.
        /// </summary>
        /// <param name="list">The list. This number determines the list for which data will be returned when the query is sent. If ommitted, it defaults to 1.</param>
        /// <param name="frequencies">The frequency value. This command sets the frequency associated with the item in the list specified.</param>
		void SetFrequencies(int list, double[] frequencies);

        /// <summary>
        /// This command returns the value in the index param in the list param.
        /// </summary>
        /// <param name="list">The list in which data will be returned when the query is sent. This number determines the list for which data will be returned. If omitted, it defaults to 1.</param>
		int GetIndex(int list);

        /// <summary>
        /// This command sets the index into the lists to the specified power level.
        /// </summary>
        /// <param name="list">The list for which the index is to be set. This number determines the list data to return. If omitted, it defaults to 1.</param>
        /// <param name="index">The index to set.</param>
		void SetIndex(int list, int index);

        /// <summary>
        /// This command returns the power level at the specified index in the list specified.
        /// </summary>
        /// <param name="list">The list for which the power level is to be queried. If omitted, it defaults to 1.</param>
        /// <returns>The power level at the specified index.</returns>
		double GetPowerLevel(int list);

        /// <summary>
        /// This command defines the list of power points.
        /// </summary>
        /// <param name="list">The list that will use the power points. This item is optional. If omitted, it defaults to 1.</param>
        /// <param name="levels">The points must be exactly the same size as the current list size.</param>
		void SetPowerLevels(int list, double[] levels);

        /// <summary>
        /// This command returns the number of points in the active frequency list. Seg_count must be in the range from 1 to 2; if omitted, it defaults to 1.
        /// </summary>
		int NumberOfFrequencyPoints
		{
			// Read-only. Read this before SetFrequencies or UpdateFrequencies to size the array.
			// Update calls that run past the table are aborted with ERR-205.
			get;
		}

        /// <summary>
        /// This command returns the number of points in the active power list. Seg_count must be in the range from 1 to 2; if omitted, it defaults to 1.
        /// </summary>
		int NumberOfPowerPoints
		{
			// SetPowerLevels needs an array exactly this long. Read this count first rather than
			// reusing the frequency array length, since the two lists are counted separately.
			get;
		}

        /// <summary>
        /// This command returns the start index.
        /// </summary>
        /// <param name="list">The list. The list is referenced by list number. If omitted, it defaults to 1.</param>
		int GetStart(int list);

        /// <summary>
        /// This command returns the stop index.
        /// </summary>
        /// <param name="list">The list. The list is referenced by list number. If omitted, it defaults to 1.</param>
		int GetStop(int list);

        /// <summary>
        /// This command sets the start index.
        /// </summary>
        /// <param name="list">The list. The list is referenced by list number. If omitted, it defaults to 1.</param>
        /// <param name="index">The start index.</param>
		void SetStart(int list, int index);

        /// <summary>
        /// This command sets the stop index.
        /// </summary>
        /// <param name="list">The list. The list is referenced by list number. If omitted, it defaults to 1.</param>
        /// <param name="index">The index of the stop index. The value must not be lower than the index in the list table.</param>
		void SetStop(int list, int index);

        /// <summary>
        /// This command updates the frequency and power points from the list selected using the LIST:SEL command.
        /// Note: All frequencies in the list must have the same reference oscillator source (as selected by the SOUR:FREQ:REF command).
        /// If the LIST:SEL command specifies a frequency list that uses a different frequency source than the one selected for the reference, ERR-206, time mismatch will be returned.
        /// </summary>
        /// <param name="list">The list to update.</param>
        /// <param name="startIndex">A value between 0 and (number of points -1). The point at startIndex is the first point that will be updated. The remaining points are updated as well.</param>
        /// <param name="frequencies">The new point values. The new values will be used to overwrite the existing point values beginning with the specified index value.
        /// If the new point values exceed the table space available for the new points, the command will be aborted and ERR-205, List Data Invalid will occur.</param>
        void UpdateFrequencies(int list, int startIndex, double[] frequencies);

        /// <summary>
        /// <para>This command updates the power points from the list selected using the LIST:SEL command.</para>
        /// <para>Note: If the LIST:SEL command specifies a list that uses an invalid power source, ERR-604, Invalid From Type will be returned.</para>
        /// </summary>
        /// <param name="list">The list to update.</param>
        /// <param name="startIndex">A value between 0 and (number of points -1). The point at startIndex is the first point that will be updated. The remaining points are updated as well.</param>
        /// <param name="levels">The new power level values. The new values will be used to overwrite the existing power level beginning with the specified index value.
        /// If the new points exceed the table space available for the new points, the command will be aborted and ERR-205, List Data Invalid will occur.</param>
        void UpdatePowerLevels(int list, int startIndex, double[] levels);
    }
}
