using net.velmevel.proto;

namespace Shared.Golf
{
    /// <summary>
    /// Catalog entry for a club: id, name, stats and an effects pack for each rarity.
    /// </summary>
    public class GolfClub
    {
        public static readonly string k_nameField = "Name";

        // This is an Id defined by the catalog system. It has nothing to do with ProtoItemT::ItemId.
        public string ClubId { get; private set; }

        // This name can be searched for in Localization tables
        public string DisplayName { get; private set; }

        // Defines the stats for this club
        public GolfClubStats Stats { get; private set; }

        // Support different Fx depending on rarity.
        private string m_clubFxPakBase;
        private string m_clubFxPakLegendary;

        // Default Constructor
        public GolfClub()
        {
            ClubId = "Unknown";
            Stats = new GolfClubStats();
            m_clubFxPakBase = "";
            m_clubFxPakLegendary = "";
        }
		
        // Copy Constructor
        public GolfClub(GolfClub other)
        {
            ClubId = other.ClubId;
            // Stats are copied deeply so ModifyStats on the copy leaves the original unchanged.
            Stats = new GolfClubStats(other.Stats);
            m_clubFxPakBase = other.m_clubFxPakBase;
            m_clubFxPakLegendary = other.m_clubFxPakLegendary;
            DisplayName = other.DisplayName;
        }

        // Rarity drives the FxPak used
        public string GetClubFxPakName(Rarity rarity)
        {
            // Only LEGENDARY picks its own pack; every other rarity uses the base one.
            if (rarity == Rarity.LEGENDARY)
            {
                return m_clubFxPakLegendary;
            }
            return m_clubFxPakBase;
        }

        // Loads the club and its stats from a catalog spreadsheet row
        public void LoadFrom(SpreadsheetReader sr, string sheet, int row)
        {
            sr.Sheet = sheet;

            ClubId = sr.GetString(k_nameField, row, "");
            // NOTE: LOC ASSET
            DisplayName = sr.GetString("Name Loc Tag", row, "Needs name");

            // Must run after sr.Sheet is set above, although Stats.LoadFrom selects the same sheet
            // again.
            Stats.LoadFrom(sr, sheet, row);

            m_clubFxPakBase = sr.GetString("Club Fx Pak Base", row, "");
            m_clubFxPakLegendary = sr.GetString("Club Fx Pak Legendary", row, "");
        }
    }
}
