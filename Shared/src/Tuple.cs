namespace Shared
{
	/// <summary>
	/// A pair whose items can be changed in place. item1 and Item1 are the same value.
	/// </summary>
	public class Tuple<T1, T2>
	{
		public T1 item1;
		public T2 item2;

		public Tuple(T1 a, T2 b)
		{
			item1 = a;
			item2 = b;
		}

		public T1 Item1 { get { return item1; } }
		public T2 Item2 { get { return item2; } }
	}

	/// <summary>
	/// Four items that can be changed in place.
	/// </summary>
	public class Tuple<T1, T2, T3, T4>
	{
		public T1 item1;
		public T2 item2;
		public T3 item3;
		public T4 item4;

		public Tuple(T1 a, T2 b, T3 c, T4 d)
		{
			item1 = a;
			item2 = b;
			item3 = c;
			item4 = d;
		}
	}
}
