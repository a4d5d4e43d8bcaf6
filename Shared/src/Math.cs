namespace Shared
{
	/// <summary>
	/// Contains general math utility functions.
	/// </summary>
	public static class Math
	{
		/// <summary>
		/// Approximately pi / 180: 90 degrees times this gives about 1.5708 radians.
		/// </summary>
		public const float Deg2Rad = 0.01745329F;

		/// <summary>
		/// Clamp the specified value to a min | max value.
		/// </summary>
		public static float Clamp(float value, float min, float max)
		{
			// If min exceeds max, any value below min returns min.
			if (value < min)
				return min;
			if (value > max)
				return max;
			return value;
		}

		/// <summary>
		/// Clamp between [0,1] value to a min | max value.
		/// </summary>
		public static float Clamp01(float value)
		{
			return Clamp(value, 0, 1);
		}

		public static float Lerp(float begin, float end, float ratio)
		{
			// The ratio is clamped, so Lerp never extrapolates: Lerp(10, 20, 1.5) gives 20,
			// Lerp(10, 20, 0.25) gives 12.5.
			float r = Clamp(ratio, 0, 1);
			return (1 - r) * begin + r * end;
		}

		public static int Clamp(int value, int min, int max)
		{
			if (value < min)
				return min;
			if (value > max)
				return max;
			return value;
		}
	}
}

// EOF
