/*
 * Parses the whole JSON text once, in the constructor, into m_sheets, and answers every later read
 * from that copy. Each typed getter goes through GetCell, which finds the cell in the selected
 * Sheet and turns it into text, then parses that text. So every missing, null or unparsable cell
 * ends in the caller's default. If parsing fails part way, the error is logged and the sheets
 * finished before it stay readable.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;

namespace Shared
{
	/// <summary>
	/// Reads a table saved as JSON: an object whose keys are sheet names, each an array of rows,
	/// each row an object from column name to value. Cells are read from the selected Sheet; a
	/// missing or unreadable cell gives the default passed in.
	/// </summary>
	public class SpreadsheetReader
	{
		private readonly string m_name;
		private readonly Dictionary<string, List<Dictionary<string, JsonElement>>> m_sheets =
			new Dictionary<string, List<Dictionary<string, JsonElement>>>();

		public SpreadsheetReader(string name, string rawData)
		{
			m_name = name;
			Sheets = new List<string>();
			try
			{
				using (JsonDocument document = JsonDocument.Parse(rawData))
				{
					foreach (JsonProperty sheet in document.RootElement.EnumerateObject())
					{
						var rows = new List<Dictionary<string, JsonElement>>();
						foreach (JsonElement row in sheet.Value.EnumerateArray())
						{
							var cells = new Dictionary<string, JsonElement>();
							foreach (JsonProperty cell in row.EnumerateObject())
							{
								// Clone keeps the value usable after the using block disposes the
								// document; a repeated column name keeps its last value.
								cells[cell.Name] = cell.Value.Clone();
							}
							rows.Add(cells);
						}
						m_sheets[sheet.Name] = rows;
						Sheets.Add(sheet.Name);
					}
				}
			}
			catch (Exception e)
			{
				OLog.LogError("SpreadsheetReader: could not read " + name + ": " + e.Message);
			}
		}

		public List<string> Sheets { get; private set; }

		public string Sheet { get; set; }

		public int GetNumRows(string sheet)
		{
			// The null check comes first because ContainsKey throws on a null key; an unknown
			// sheet counts as empty.
			return sheet != null && m_sheets.ContainsKey(sheet) ? m_sheets[sheet].Count : 0;
		}

		private string GetCell(string column, int row)
		{
			JsonElement cell;
			if (Sheet == null || !m_sheets.ContainsKey(Sheet) || row < 0 || row >= m_sheets[Sheet].Count ||
				!m_sheets[Sheet][row].TryGetValue(column, out cell))
			{
				return null;
			}
			switch (cell.ValueKind)
			{
				case JsonValueKind.String: return cell.GetString();
				// Numbers keep their JSON text, so 2 gives "2" for GetInt and 0.4 gives "0.4" for
				// GetFloat; 2.5 fails GetInt and yields the default.
				case JsonValueKind.Number: return cell.GetRawText();
				case JsonValueKind.True: return "true";
				case JsonValueKind.False: return "false";
				default: return null;
			}
		}

		public string GetString(string column, int row, string defaultValue)
		{
			return GetCell(column, row) ?? defaultValue;
		}

		public float GetFloat(string column, int row, float defaultValue)
		{
			float value;
			return float.TryParse(GetCell(column, row), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public int GetInt(string column, int row, int defaultValue)
		{
			int value;
			return int.TryParse(GetCell(column, row), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public bool GetBool(string column, int row, bool defaultValue)
		{
			bool value;
			return bool.TryParse(GetCell(column, row), out value) ? value : defaultValue;
		}

		public T GetEnum<T>(string column, int row, T defaultValue) where T : struct
		{
			T value;
			string cell = GetCell(column, row);
			// Matching ignores case; only a cell that is present but matches no name logs a
			// warning.
			if (cell == null || !Enum.TryParse(cell, true, out value))
			{
				if (cell != null)
				{
					OLog.LogWarning("SpreadsheetReader: " + m_name + " has no " + typeof(T).Name + " named " + cell);
				}
				return defaultValue;
			}
			return value;
		}
	}
}
