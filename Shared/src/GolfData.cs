using System;

namespace Shared
{
	/// <summary>
	/// Parses and stores values used to control the behavior of the game in each Scene
	/// </summary>
	public class GolfData
	{
		public static readonly string k_fileName = "GolfData";
		private static readonly string k_sheetName = "Settings";

		/// <summary>
		/// Once set, later Init calls return early and the first data loaded stays in effect for
		/// the process.
		/// </summary>
		private static bool m_initialized = false;

		/// <summary>
		/// The power of a regular shot
		/// </summary>
		public static float ShotPower
		{
			get;
			private set;
		}

		/// <summary>
		/// The power of a putt
		/// </summary>
		public static float PuttPower
		{
			get;
			private set;
		}

		/// <summary>
		/// The power of a ball spin
		/// </summary>
		public static float SpinPower
		{
			get;
			private set;
		}

		public static float PowerShotThreshold
		{
			get;
			private set;
		}

        public static float MinHitThreshold
        {
            get;
            private set;
        }

        public static float ShotAnimTime
        {
            get;
            private set;
        }

        public static float PuttAnimTime
        {
            get;
            private set;
        }

		/// <summary>
		/// Should only be called once
		/// </summary>
		public static void Init(string rawData)
		{
			// Guards repeat calls, so Init cannot be used to reload tuning values.
			if (m_initialized)
			{
				return;
			}

			//initialize defaults
			ShotPower = 3.0f;
			PuttPower = 1.2f;
			SpinPower = 50.0f;
            PowerShotThreshold = 0.95f;
            MinHitThreshold = 0.2f;
            ShotAnimTime = 1.0f;
            PuttAnimTime = 0.0f;

			LoadFromData(rawData);
			m_initialized = true;
		}

		private static void LoadFromData(string rawData)
		{
			SpreadsheetReader ssr = new SpreadsheetReader(k_fileName, rawData);
			ssr.Sheet = k_sheetName;

			// Stays 0 when no row is marked "Y", so the first row is used by default.
			int rowIndex = 0;
			int numRows = ssr.GetNumRows(k_sheetName);
			for (int i=0; i<numRows; i++)
			{
				// Exact, case-sensitive match: "y" or "Y " does not select a row.
				if (ssr.GetString("Use", i, "").Equals("Y"))
				{
					rowIndex = i;
					break;
				}
			}

			// Each value passes its current default as fallback, so a blank or missing cell keeps
			// the default.
			ShotPower = ssr.GetFloat("Shot Power", rowIndex, ShotPower);
			PuttPower = ssr.GetFloat("Putt Power", rowIndex, PuttPower);
			SpinPower = ssr.GetFloat("Spin Power", rowIndex, SpinPower);
            PowerShotThreshold = ssr.GetFloat("Power Shot Threshold", rowIndex, PowerShotThreshold);
            MinHitThreshold = ssr.GetFloat("Min Hit Threshold", rowIndex, MinHitThreshold);
            ShotAnimTime = ssr.GetFloat("Shot Anim Time", rowIndex, ShotAnimTime);
            PuttAnimTime = ssr.GetFloat("Putt Anim Time", rowIndex, PuttAnimTime);
		}
	}
}
