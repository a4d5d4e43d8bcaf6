/*
 * ObstacleData holds one spreadsheet row describing an obstacle type. ObstacleDataMgr loads every
 * row of every sheet in its raw data into a dictionary keyed by obstacle name. Per-scene Obstacle
 * instances then point at the entry fetched through GetObstacleData. LoadFrom must run before
 * lookups find anything, and each call discards earlier entries.
 */
using System;
using System.Collections.Generic;

// Shared Collider Entry
// This object is meant for immutable Obstacle Data
// (that is, data that is shared among all obstacles of the same type/Id/Patch)
// It is a singleton instance which is pointed to by mutable per-instance objects
namespace Shared.Golf
{
    public class ObstacleData
    { 
        public string ObstacleName
        {
            get;
            private set;
        }

        public ObstacleType ObstacleType
        {
            get;
            private set;
        }

        public string ContactFxName
        {
            get;
            private set;
        }

        public string SoundName
        {
            get;
            private set;
        }

        public float ResetDelayTime
        {
            get;
            private set;
        }

        public string PopupName
        {
            get;
            private set;
        }

        public OptionalData OptData
        {
            get;
            private set;
        }

        /// <summary>
        /// Reads from the reader's current sheet, so the caller must select the sheet first, as
        /// ObstacleDataMgr.LoadFrom does.
        /// </summary>
        public void LoadFrom(SpreadsheetReader sr, int row)
        {
            ObstacleName = sr.GetString("Obstacle Name", row, "");
            ObstacleType = sr.GetEnum<ObstacleType>("Obstacle Type", row, ObstacleType.Unknown);
            ContactFxName = sr.GetString("Fx", row, "");
            SoundName = sr.GetString("Sound", row, "");
            ResetDelayTime = sr.GetFloat("Reset Delay Time", row, 0);
            PopupName = sr.GetString("Popup Name", row, "");
            string optionalData = sr.GetString("Optional Data", row, "");
            // The raw Optional Data text is wrapped so consumers can read its semicolon-separated
            // fields.
            OptData = new OptionalData(optionalData);
        }
    }

    // Createable/accessable instance of ObstacleData
    public class ObstacleDataMgr
    {
        public static readonly string k_fileName = "Obstacles";
        private Dictionary<string, ObstacleData> m_obstacleDatas;

        // Manager For Raw Obstacle Data
        public ObstacleDataMgr()
        {
            m_obstacleDatas = new Dictionary<string, ObstacleData>();
        }

        public void LoadFrom(string rawData)
        {
            // A new dictionary makes a reload replace earlier data instead of merging with it.
            m_obstacleDatas = new Dictionary<string, ObstacleData>();

            SpreadsheetReader sr = new SpreadsheetReader(k_fileName, rawData);
            List<string> sheets = sr.Sheets;
            foreach (string sheet in sheets)
            {
                sr.Sheet = sheet;
                int numRows = sr.GetNumRows(sheet);
                for (int row = 0; row < numRows; ++row)
                {
                    ObstacleData entry = new ObstacleData();
                    entry.LoadFrom(sr, row);
                    // Dictionary.Add throws on a duplicate key, so two rows with the same Obstacle
                    // Name, even on different sheets, abort the load.
                    m_obstacleDatas.Add(entry.ObstacleName, entry);
                }
            }
        }

        public ObstacleData GetObstacleData(String name)
        {
            // Unknown names return null instead of throwing, but a null name throws from
            // ContainsKey.
            if (m_obstacleDatas.ContainsKey(name))
            {
                return m_obstacleDatas[name];
            }
            return null;
        }
    }



}
