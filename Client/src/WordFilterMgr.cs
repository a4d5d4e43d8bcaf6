/*
 * Loads every row of the "WordFilter" spreadsheet as a ResWordFilter rule and reports whether a
 * string trips any of them. Initialize must run before Filter, because the rule list is created
 * there.
 */
using System.Collections.Generic;
using UnityEngine;

public class WordFilterMgr : IManager
{
    List<ResWordFilter> m_filters;

    private readonly string k_fileName = "WordFilter";

    public WordFilterMgr() { }

    public override void Initialize()
    {
        LoadForm();
    }

    public override void StartManager()
    {
    }

    public override void Shutdown()
    {
    }

    void LoadForm()
    {
        m_filters = new List<ResWordFilter>();
        string sheetsData = Common.SpreadsheetLoader.LoadData(k_fileName);
        var reader = new Shared.SpreadsheetReader(k_fileName, sheetsData);
        foreach (string sheetName in reader.Sheets)
        {
            reader.Sheet = sheetName;
            for (int row = 0; row < reader.GetNumRows(sheetName); ++row)
            {
                ResWordFilter data = new ResWordFilter();
                data.LoadFrom(reader, sheetName, row);
                m_filters.Add(data);
            }
        }
    }

    public bool Filter(string str)
    {
        foreach(var rf in m_filters)
        {
            // Returns at the first matching rule. Rule order changes how many rules are checked
            // but not the result, and an empty rule list gives false.
            if(rf.Filter(str))
            {
                return true;
            }
        }
        return false;
    }
}
