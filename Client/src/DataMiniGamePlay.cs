/// <summary>
/// Holds one mini-game play record copied from a proto message, where each field keeps zero unless
/// the message flags it as specified; ToString formats all four values for display.
/// </summary>
public class DataMiniGamePlay
{
	public DataMiniGamePlay ()
	{
		Initialize ();
	}

	public DataMiniGamePlay (net.velmevel.proto.MemMiniGamePlay buffer)
	{
		// Zeroing first means any field the message leaves unspecified stays 0 after loading.
		Initialize ();
		LoadFromProto (buffer);
	}

	public net.velmevel.proto.CourseType CourseType {
		get;
		set;
	}

	public long Date {
		get;
		set;
	}

	public int FreePlayTimes {
		get;
		set;
	}

	public int ExtraPlayedTimes {
		get;
		set;
	}

	private void Initialize () 
	{
		CourseType = 0;
		Date = 0;
		FreePlayTimes = 0;
		ExtraPlayedTimes = 0;
	}

	private void LoadFromProto (net.velmevel.proto.MemMiniGamePlay buffer)
	{
		// A null message yields a record with every value at zero.
		if (null == buffer)
			return;

		if (true == buffer.courseTypeSpecified)
			CourseType = buffer.courseType;

		if (true == buffer.dateSpecified)
			Date = buffer.date;

		if (true == buffer.freePlayTimesSpecified)
			FreePlayTimes = buffer.freePlayTimes;

		if (true == buffer.extraPlayedTimesSpecified)
			ExtraPlayedTimes = buffer.extraPlayedTimes;
	}

	public override string ToString ()
	{
		return string.Format ("[DataMiniGamePlay: CourseType={0}, Date={1}, FreePlayTimes={2}, ExtraPlayedTimes={3}]"
			, CourseType
			, Date
			, FreePlayTimes
			, ExtraPlayedTimes
		);
	}
}
