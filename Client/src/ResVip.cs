/*
 * Holds one VIP tier row, read from the "level" and "points" columns, with 0 passed to the reader
 * as the default for both.
 */
using UnityEngine;

public class ResVip
{
    public int VipLevel { get; private set; }
    public int VipPoints{ get; private set; }

    public ResVip()
    {
    }

    public void LoadFrom(Shared.SpreadsheetReader sr, string sheet, int row)
    {
        sr.Sheet = sheet;
        VipLevel = sr.GetInt("level", row, 0);
        VipPoints = sr.GetInt("points", row, 0);
    }
}
