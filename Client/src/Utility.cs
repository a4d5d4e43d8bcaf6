using System.Collections.Generic;
using Shared;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Common
{
    public static class SpreadsheetLoader
    {
        /// <summary>
        /// The text of a table in Resources; empty when there is none.
        /// </summary>
        public static string LoadData(string fileName)
        {
            TextAsset table = Resources.Load(fileName) as TextAsset;
            if (table == null)
            {
                Debug.LogError("SpreadsheetLoader - Missing table: " + fileName);
                return string.Empty;
            }
            return table.text;
        }

        /// <summary>
        /// Every row of every sheet of a table, as its key column to its value column.
        /// </summary>
        public static Dictionary<string, string> LoadPairs(string fileName, string keyColumn, string valueColumn)
        {
            var pairs = new Dictionary<string, string>();
            var reader = new SpreadsheetReader(fileName, LoadData(fileName));
            foreach (string sheet in reader.Sheets)
            {
                reader.Sheet = sheet;
                for (int row = 0; row < reader.GetNumRows(sheet); ++row)
                {
                    pairs[reader.GetString(keyColumn, row, "")] = reader.GetString(valueColumn, row, "");
                }
            }
            return pairs;
        }
    }
}

/// <summary>
/// Game settings: the Key and Value columns of the GameConfig table.
/// </summary>
public static class GameConfigData
{
    private static Dictionary<string, string> s_values;

    private static string Get(string key)
    {
        if (s_values == null)
        {
            s_values = Common.SpreadsheetLoader.LoadPairs("GameConfig", "Key", "Value");
        }
        string value;
        return s_values.TryGetValue(key, out value) ? value : null;
    }

    public static string GetString(string key, string defaultValue)
    {
        return Get(key) ?? defaultValue;
    }

    public static float GetFloat(string key, float defaultValue)
    {
        float value;
        return float.TryParse(Get(key), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : defaultValue;
    }
}

public static class UIUtility
{
    private static Dictionary<string, string> s_texts;

    /// <summary>
    /// The text of a tag in the Localization table; the tag itself when it has none, logged unless
    /// logMissing is false.
    /// </summary>
    public static string GetLocal(string tag, bool logMissing = true)
    {
        if (s_texts == null)
        {
            s_texts = Common.SpreadsheetLoader.LoadPairs("Localization", "Tag", "Text");
        }
        string text;
        if (tag != null && s_texts.TryGetValue(tag, out text))
        {
            return text;
        }
        if (logMissing)
        {
            Debug.LogWarning("UIUtility - Missing localization for: " + tag);
        }
        return tag;
    }
}

public static class OUtility
{
    public static long NowMilliSec
    {
        get { return System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }
    }
}

public static class DataConverter
{
    public static Vector2 Convert(Microsoft.Xna.Framework.Vector2 v)
    {
        return new Vector2(v.X, v.Y);
    }
}

/// <summary>
/// What the event system tells of the GUI under the pointer.
/// </summary>
public class InputCtrl
{
    public bool IsOverGUI
    {
        get { return EventSystem.current != null && EventSystem.current.IsPointerOverGameObject(); }
    }

    public bool IsGUISelected
    {
        get { return EventSystem.current != null && EventSystem.current.currentSelectedGameObject != null; }
    }
}

public static class LerpUtils
{
    /// <summary>
    /// Eases from its start value to its end value over its time, slow at both ends.
    /// </summary>
    public class SmoothLerpV2
    {
        private readonly float m_smoothTime;
        private float m_elapsed;
        private Vector2 m_start;
        private Vector2 m_end;

        public SmoothLerpV2(float smoothTime)
        {
            m_smoothTime = smoothTime;
            // A lerp that was never started stands at its end value.
            m_elapsed = smoothTime;
        }

        public void SetStartVal(Vector2 v) { m_start = v; }
        public void SetEndVal(Vector2 v) { m_end = v; }
        public void StartLerp() { m_elapsed = 0; }

        public Vector2 GetVal(float deltaTime)
        {
            m_elapsed += deltaTime;
            float t = m_smoothTime > 0 ? Mathf.Min(m_elapsed / m_smoothTime, 1f) : 1f;
            t = t * t * (3f - 2f * t);
            return m_start + (m_end - m_start) * t;
        }
    }
}

/// <summary>
/// A camera module that follows an object.
/// </summary>
public interface ICameraFollower
{
    GameObject FollowObject { get; }
    void SetFollowObj(GameObject go);
    void SyncToFollower();
    void DisableFollower();
}

/// <summary>
/// The sounds of a club, keyed by its name.
/// </summary>
public class ClubSound
{
    public string ClubName { get; private set; }

    public ClubSound()
    {
        ClubName = string.Empty;
    }

    public void LoadFrom(SpreadsheetReader sr, int row)
    {
        ClubName = sr.GetString("Club Name", row, "");
    }
}
