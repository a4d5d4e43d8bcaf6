using Shared.Phy2D;

// Created because:
// 1) It was logically desirable to represent different Obstacle Behaviors without
//    having to overwrite a static to write a new level instance
// 2) We want to, as much as possible, communicate with designers via a spreadsheet
//    (and have the same data vals consumed both on the server and client)
// Consumers: ObstacleColliders and BoostColliders
// Each entry in this column is a list of anything else the level designer would have
// known to have configurable values for (for example, ObstacleCollider layoutSection, 
// pattern and inverted or not, which sets which side of a circular obstacle to launch
// off of, or in the case of a boost, all the power and type data to be encompassed).

namespace Shared.Golf
{
    /// <summary>
    /// Designer string: ';' splits entries and '/' splits elements within an entry, e.g. "1.5;2/3"
    /// has entry 1, element 1 equal to "3".
    /// </summary>
    public class OptionalData
    {
        private string optionalData = "";

        public OptionalData(string optData)
        {
            optionalData = optData;
        }


        /// <summary>
        /// The no-index getters parse the whole string, so they fail whenever it holds a ';'.
        /// </summary>
        public int GetInt()
        {
            int result;
            if (!string.IsNullOrEmpty(optionalData) && int.TryParse(optionalData, out result))
            {
                return result;
            }
            OLog.LogWarning("OptionalData - is not an integer: " + optionalData);
            // Failures log and return 0, so 0 is ambiguous between a real zero and bad data.
            return 0;
        }

        public float GetFloat()
        {
            float result;
            // float.TryParse follows the current culture, so a decimal comma may be needed on some
            // machines.
            if (!string.IsNullOrEmpty(optionalData) && float.TryParse(optionalData, out result))
            {
                return result;
            }
            OLog.LogWarning("OptionalData - is not a float: " + optionalData);
            return 0;
        }

        public string GetString()
        {
            return optionalData;
        }

        public string GetString(int index)
        {
            // An empty string logs an error here, whereas an out-of-range index only logs a
            // warning.
            if (string.IsNullOrEmpty(optionalData))
            {
                OLog.LogError("OptionalData - is empty");
                return "";
            }

            // Empty entries are kept by Split, so "1;;2" has three entries with the middle one
            // empty.
            string[] split = optionalData.Split(';');
            if (index >= 0 && index < split.Length)
            {
                return split[index];
            }

            OLog.LogWarning("OptionalData - is smaller than requested [" + index + "]: " + optionalData);
            return "";
        }

        public int GetInt(int index)
        {
            string intString = GetString(index);
            int result;
            if (!string.IsNullOrEmpty(intString) && int.TryParse(intString, out result))
            {
                return result;
            }
            OLog.LogWarning("OptionalData - is not an int[" + index + "]: " + intString);
            return 0;
        }

        public float GetFloat(int index)
        {
            string floatString = GetString(index);
            float result;
            if (!string.IsNullOrEmpty(floatString) && float.TryParse(floatString, out result))
            {
                return result;
            }
            OLog.LogWarning("OptionalData - is not a float[" + index + "]: " + floatString);
            return 0;
        }

        /// <summary>
        /// A missing or empty entry at index returns "" before the element is looked up.
        /// </summary>
        public string GetString(int index, int element)
        {
            string chunk = GetString(index);
            if (string.IsNullOrEmpty(chunk))
            {
                OLog.LogError("OptionalData - is empty");
                return "";
            }

            string[] split = chunk.Split('/');
            if (element >= 0 && element < split.Length)
            {
                return split[element];
            }

            OLog.LogWarning("OptionalData - is smaller than requested [" + element + "]: " + chunk);
            return "";
        }

        public float GetFloat(int index, int element)
        {
            string element1String = GetString(index, element);
            float result;
            if (!string.IsNullOrEmpty(element1String) && float.TryParse(element1String, out result))
            {
                return result;
            }
            OLog.LogWarning("OptionalData - is not a float[" + element + "]: " + element1String);
            return 0;
        }

        public int GetCount()
        {
            // An empty string counts as 0 entries, although Split would return 1.
            if (string.IsNullOrEmpty(optionalData))
            {
                OLog.LogError("OptionalData - is empty: ");
                return 0;
            }

            string[] split = optionalData.Split(';');
            return split.Length;
        }


    }
}
