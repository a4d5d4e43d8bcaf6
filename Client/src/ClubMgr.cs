/*
 * Loads golf club templates from "GolfClubs" and club sounds from "AudioClubSounds" into two
 * dictionaries during Initialize, then answers lookups by id. CreateClub returns a new GolfClub
 * built from the template, or a default GolfClub when the id is unknown, so it never returns null.
 * In the same unknown-id case, GetDisplayName returns "Unknown" and GetClubSound returns a default
 * ClubSound, each after logging an error.
 */
using Shared;
using Shared.Golf;
using System.Collections.Generic;
using UnityEngine;

public class ClubMgr : IManager
{
    private readonly string k_clubFileName = "GolfClubs";
    private readonly string k_clubSoundFileName = "AudioClubSounds";
    private Dictionary<string, GolfClub> m_clubs;
    Dictionary<string, ClubSound> m_clubSounds;

    public ClubMgr() { }

    public override void Initialize()
    {
        LoadClubs();
        LoadClubSounds();
    }

    public override void StartManager()
    {

    }

    public override void Shutdown()
    {

    }

    void LoadClubs()
    {
        m_clubs = new Dictionary<string, GolfClub>();
        var sheetsData = Common.SpreadsheetLoader.LoadData(k_clubFileName);
        var reader = new Shared.SpreadsheetReader(k_clubFileName, sheetsData);
        foreach (string sheetName in reader.Sheets)
        {
            reader.Sheet = sheetName;
            for (int row = 0; row < reader.GetNumRows(sheetName); ++row)
            {
                GolfClub club = new GolfClub();
                club.LoadFrom(reader, sheetName, row);
                // A repeated ClubId makes Dictionary.Add throw, so each id may appear only once
                // across all sheets.
                m_clubs.Add(club.ClubId, club);
            }
        }
    }

    void LoadClubSounds()
    {
        m_clubSounds = new Dictionary<string, ClubSound>();
        var sheetsData = Common.SpreadsheetLoader.LoadData(k_clubSoundFileName);
        var reader = new Shared.SpreadsheetReader(k_clubSoundFileName, sheetsData);
        foreach (string sheetName in reader.Sheets)
        {
            reader.Sheet = sheetName;
            for (int row = 0; row < reader.GetNumRows(sheetName); ++row)
            {
                ClubSound soundDef = new ClubSound();
                // Sound rows are read by row alone, so they rely on reader.Sheet having been set
                // to this sheet just above.
                soundDef.LoadFrom(reader, row);
                // Sounds are keyed by ClubName, and GetClubSound looks them up with the id it is
                // given against that key.
                m_clubSounds.Add(soundDef.ClubName, soundDef);
            }
        }
    }

    public GolfClub CreateClub(string clubId)
    {
        var tmpltClub = GetClubTemplate(clubId);
        if(tmpltClub != null)
        {
            return new GolfClub(tmpltClub);
        }

        return new GolfClub();
    }

    GolfClub GetClubTemplate(string clubId)
    {
        // A null or empty id fails the first test and reaches the last branch, so ContainsKey only
        // sees a non-empty id.
        if (!string.IsNullOrEmpty(clubId) && m_clubs.ContainsKey(clubId))
        {
            return m_clubs[clubId];
        }
        else if (!string.IsNullOrEmpty(clubId))
        {
            Debug.LogError("ClubMgr - Missing club data for: " + clubId);
        }
        else
        {
            Debug.LogError("SpellMgr - Request for null club");
        }
        return null;
    }

    public string GetDisplayName(string clubId)
    {
        GolfClub tmpltClub = GetClubTemplate(clubId);
        if (tmpltClub != null)
        {
            return UIUtility.GetLocal(tmpltClub.DisplayName, false);
        }
        return "Unknown";
    }

    public ClubSound GetClubSound(string clubId)
    {
        // This method has no empty check, so a null id reaches ContainsKey, which throws for a
        // null key.
        if (m_clubSounds.ContainsKey(clubId))
        {
            return m_clubSounds[clubId];
        }
        Debug.LogError("ClubMgr - Missing club sounds for: " + clubId);
        return new ClubSound();
    }
}
