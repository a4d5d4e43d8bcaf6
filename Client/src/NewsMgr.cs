/*
 * Loads news entries from the "News" spreadsheet asset into a list at initialization and hands out
 * random entries to callers. LoadForm turns every row of every sheet into a ResNews. GetRandomNews
 * picks one uniformly and remembers it. GetLastNews returns that remembered entry, drawing one
 * first if none has been picked yet.
 */
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;
using net.velmevel.proto;

#region Manager
public class NewsMgr : IManager
{
    // asset name
    private readonly string k_fileName = "News";

    // item list
    private List<ResNews> m_newsList = null;

    // last request news random
    private ResNews m_lastNews = null;

    public NewsMgr()
    {

    }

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

    private void LoadForm()
    {
        // The list is recreated on each call, so loading again replaces the earlier entries
        // instead of appending to them.
        m_newsList = new List<ResNews>();

        string assetText = Common.SpreadsheetLoader.LoadData(k_fileName);
        SpreadsheetReader sr = new SpreadsheetReader(k_fileName, assetText);

        foreach (var strSheet in sr.Sheets)
        {
            // The reader's current sheet is set before its rows are counted; ResNews.LoadFrom sets
            // it again, so LoadFrom also works when called on its own.
            sr.Sheet = strSheet;

            for (int idxRow = 0; idxRow < sr.GetNumRows(strSheet); ++idxRow)
            {
                ResNews news = new ResNews();
                news.LoadFrom(sr, strSheet, idxRow);

                m_newsList.Add(news);
            }
        }
    }

    public ResNews GetRandomNews()
    {
       
        if (m_newsList == null || m_newsList.Count == 0)
        {
            return null;
        }

        int count = m_newsList.Count;
        // The int overload of Random.Range excludes the maximum, so with 5 entries the index runs
        // from 0 to 4.
        int index = UnityEngine.Random.Range(0, count);
        m_lastNews = m_newsList[index];

        return m_lastNews;
    }

    public ResNews GetLastNews()
    {
        if (m_lastNews == null)
        {
            // With an unloaded or empty list this leaves m_lastNews null, so null is returned.
            GetRandomNews();
        }
        return m_lastNews;
    }

    public List<ResNews> NewsList
    {
        get { return m_newsList; }
    }
}
#endregion


#region Resource
public class ResNews
{
    public int id = 0;
    public string title;
    public string desc;
    public string desc2;
    public string img;
    public string img2;
    public string dialogType;

    public ResNews() { }

    public void LoadFrom(SpreadsheetReader sr, string sheet, int row)
    {
        sr.Sheet = sheet;

        // Columns are looked up by header name in the given row; the "image" and "image2" columns
        // feed img and img2.
        id = sr.GetInt("id", row, 0);
        title = sr.GetString("title", row, string.Empty);
        desc = sr.GetString("desc", row, string.Empty);
        desc2 = sr.GetString("desc2", row, string.Empty);
        img = sr.GetString("image", row, string.Empty);
        img2 = sr.GetString("image2", row, string.Empty);
        dialogType = sr.GetString("dialogType", row, string.Empty);
    }
}
#endregion
