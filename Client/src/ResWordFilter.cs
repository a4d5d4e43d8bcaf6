/*
 * One word-filter rule read from a spreadsheet row: a word plus flags for case-sensitive and
 * whole-word matching. Filter reports whether a string contains the word. When matching is
 * case-insensitive it compares upper-cased copies. With whole-word matching on, the word only
 * counts if it is the whole string or bounded by spaces.
 */
using UnityEngine;

public class ResWordFilter
{
    private string Word;
    private bool CompleteMatch;
    private bool SensitiveMatch;
    private string WordUpper;

    public ResWordFilter()
    {
    }

    public void LoadFrom(Shared.SpreadsheetReader sr, string sheet, int row)
    {
        sr.Sheet = sheet;
        Word = sr.GetString("Word", row, string.Empty);
        CompleteMatch = sr.GetBool("CompleteMatch", row, false);
        SensitiveMatch = sr.GetBool("SensitiveMatch", row, false);
        if (!SensitiveMatch)
        {
            // WordUpper is only set for case-insensitive rules; the case-sensitive branch of
            // Filter never reads it.
            WordUpper = Word.ToUpper();
        }
    }

    public bool Filter(string str)
    {
        if(SensitiveMatch)
        {
            if(!str.Contains(Word))
            {
                return false;
            }

            // The plain Contains test runs first and rejects most strings cheaply before the
            // whole-word checks.
            if(CompleteMatch)
            {
                return FilterComplete(str, Word);
            }

            return true;
        }

        string up = str.ToUpper();
        if (!up.Contains(WordUpper))
        {
            return false;
        }

        if (CompleteMatch)
        {
            return FilterComplete(up, WordUpper);
        }

        return true;
    }

    /// <summary>
    /// Example: for the word "BAD", the strings "BAD", "BAD DAY", "SO BAD" and "A BAD DAY" match.
    /// "BADGE" and "BAD, DAY" do not, because only a space counts as a separator.
    /// </summary>
    private bool FilterComplete(string str, string w)
    {
        // Whole string must match
        if (str.Equals(w))
        {
            return true;
        }
        
        // First word
        if(str.StartsWith(w + ' '))
        {
            return true;
        }

        // Last Word
        if (str.EndsWith(' ' + w))
        {
            return true;
        }

        // Middle
        if (str.Contains(' ' + w + ' '))
        {
            return true;
        }

        return false;
    }
}
