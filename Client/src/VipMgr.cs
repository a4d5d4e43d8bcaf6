/*
 * Loads the "VipInfo" spreadsheet into a map from VIP level to the points that level needs. It
 * answers two queries: the highest level a point total reaches, and the points needed for a given
 * level.
 */
using System.Collections.Generic;
using UnityEngine;

public class VipMgr : IManager
{
    Dictionary<int, int> m_vipInfo;

    private readonly string k_fileName = "VipInfo";

    public VipMgr() { }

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
        m_vipInfo = new Dictionary<int, int>();
        string sheetsData = Common.SpreadsheetLoader.LoadData(k_fileName);
        var reader = new Shared.SpreadsheetReader(k_fileName, sheetsData);
        foreach (string sheetName in reader.Sheets)
        {
            reader.Sheet = sheetName;
            for (int row = 0; row < reader.GetNumRows(sheetName); ++row)
            {
                ResVip data = new ResVip();
                data.LoadFrom(reader, sheetName, row);
                // A repeated level makes Dictionary.Add throw.
                m_vipInfo.Add(data.VipLevel, data.VipPoints);
            }
        }
    }

    public int GetVipLevel(int vipPoints)
    {
        int vipLv = 1;
        if (vipPoints < 1)
        {
            return vipLv;
        }

        foreach (var pair in m_vipInfo)
        {
            // The result is the highest level whose threshold the points meet, whatever order the
            // pairs come in. With {1:0, 2:100, 3:500}, 250 points gives level 2. Totals below 1
            // return level 1 before the loop runs.
            if(vipPoints >= pair.Value && vipLv <= pair.Key)
            {
                vipLv = pair.Key;
            }
        }

        return vipLv;
    }

    public int GetVipPointsLimit(int vipLevel)
    {
        int limit = 0; 
        if (m_vipInfo.TryGetValue(vipLevel, out limit))
        {
            return limit;
        }
        // An unknown level returns -1 rather than 0.
        return -1;
    }
}
