/*
 * Loads ball boost templates from the "BallBoosts" spreadsheet into a dictionary keyed by boost id
 * during Initialize, then serves lookups against it. CreateBallBoost and GetDisplayName both go
 * through GetBoostTemplate. For a null, empty or unknown id, that method logs an error and returns
 * null, which they turn into null or "Unknown". Initialize must run before any lookup, because the
 * dictionary is only created there.
 */
using System.Collections.Generic;
using Shared;
using Shared.Golf;
using UnityEngine;

public class BallBoostMgr : IManager
{
    private readonly string k_fileName = "BallBoosts";
    private Dictionary<string, BallBoost> m_boosts;

    public BallBoostMgr() { }

    public override void Initialize()
    {
        var sheetsData = Common.SpreadsheetLoader.LoadData(k_fileName);
        var reader = new Shared.SpreadsheetReader(k_fileName, sheetsData);
        m_boosts = new Dictionary<string, BallBoost>();
        foreach (string sheetName in reader.Sheets)
        {
            reader.Sheet = sheetName;
            for (int row = 0; row < reader.GetNumRows(sheetName); ++row)
            {
                BallBoost boost = new BallBoost();
                boost.LoadFrom(reader, sheetName, row);
                // Dictionary.Add throws on a repeated key, so each BoostId may appear only once
                // across all sheets of the file.
                m_boosts.Add(boost.BoostId, boost);
            }
        }
    }

    public override void StartManager()
    {
        
    }

    public override void Shutdown()
    {

    }

    public BallBoost CreateBallBoost(string boostId, int quantity)
    {
        var tmpltBoost = GetBoostTemplate(boostId);
        if (tmpltBoost != null)
        {
            // A new BallBoost is built from the template rather than the template itself being
            // returned, and the quantity is set on that new instance.
            var boost = new BallBoost(tmpltBoost);
            boost.SetQuantity(quantity);
            return boost;
        }

        return null;
    }

    public BallBoost GetBoostTemplate(string boostId)
    {
        // A null or empty id fails the first test and falls through to the last branch, so
        // ContainsKey is only ever called with a non-empty id.
        if (!string.IsNullOrEmpty(boostId) && m_boosts.ContainsKey(boostId))
        {
            return m_boosts[boostId];
        }
        else if (!string.IsNullOrEmpty(boostId))
        {
            Debug.LogError("BallBoostMgr - Missing boost data for: " + boostId);
        }
        else
        {
            Debug.LogError("BallBoostMgr - Request for null boost");
        }
        return null;
    }

    public string GetDisplayName(string boostId)
    {
        var tmpltBallBoost = GetBoostTemplate(boostId);
        if (tmpltBallBoost != null)
        {
            return UIUtility.GetLocal(tmpltBallBoost.DisplayName, false);
        }

        return "Unknown";
    }
}
