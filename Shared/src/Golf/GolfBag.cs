/*
 * Holds the club, boosts and spells equipped for the ball sim, with lookups by catalog id. The add
 * methods skip nulls but not duplicates. Lookups return the first match or null.
 */
using net.velmevel.proto;
using System.Collections.Generic;

namespace Shared.Golf
{
    /// <summary>
    /// This class represents only what is *equipped* on the ball (and hence is used in the ball sim)
    /// It does NOT represent what is in inventory
    /// </summary>
    public class GolfBag
    {
        public GolfClub Club { get; private set; }
        public List<BallBoost> Boosts { get; private set; }
        public List<SpellBase> Spells { get; private set; }

        /// <summary>
        /// Reader name passed to the SpreadsheetReader in LoadFromDefaults.
        /// </summary>
        private readonly string k_golfBagDefault = "GolfBag";

        public GolfBag()
        {
            Club = null;
            Boosts = new List<BallBoost>();
            Spells = new List<SpellBase>();
        }

        public void SetGolfClub(GolfClub club)
        {
            Club = club;
        }


        public void AddBoost(BallBoost boost)
        {
            if (boost != null)
            {
                Boosts.Add(boost);
            }
        }

        public void AddSpell(SpellBase spell)
        {
            if (spell != null)
            {
                Spells.Add(spell);
            }
        }

        public void Clear()
        {
            Club = null;
            // Replaces the boost list with a new one, so references taken earlier to Boosts keep
            // the old entries. Spells are left in place.
            Boosts = new List<BallBoost>();
        }

        public void LoadFromDefaults(string rawData)
        {
            SpreadsheetReader sr = new SpreadsheetReader(k_golfBagDefault, rawData);
            string sheetName = "Golf Bag";
            sr.Sheet = sheetName;
        }

        public BallBoost GetBoost(string boostId)
        {
            // Strings compare by value with ==, and an id with no match returns null.
            return Boosts.Find(boost => boost.BoostId == boostId);
        }

        public SpellBase GetSpell(string spellId)
        {
            return Spells.Find(spell => spell.SpellId == spellId);
        }
    }
}
