using net.velmevel.proto;

namespace Shared.Golf
{
    /// <summary>
    /// Per-club tuning values; HandleFactor starts at 1 and the other factors at 0.
    /// </summary>
    public class GolfClubStats
    {

        public Rarity Rarity { get; private set; }

        // This affects fly velocity at launch
        public float PowerFactor { get; private set; }
        // This affects how fast the topspin will apply to the ball at landing
        public float SpinFrictionFactor { get; private set; }
        // This affects how long it takes to roll
        public float TimePerShot { get; private set; }
        // This affects how easily a sharp angle on the wall can be resolved
        public float HandleFactor { get; private set; }

        public GolfClubStats()
        {
            Rarity = Rarity.COMMON;
            PowerFactor = 0;
            SpinFrictionFactor = 0;
            TimePerShot = 0;
            HandleFactor = 1;
        }

        public GolfClubStats(GolfClubStats other)
        {
            Rarity = other.Rarity;
            PowerFactor = other.PowerFactor;
            SpinFrictionFactor = other.SpinFrictionFactor;
            TimePerShot = other.TimePerShot;
            HandleFactor = other.HandleFactor;
        }

        public void LoadFrom(SpreadsheetReader sr, string sheet, int row)
        {
            sr.Sheet = sheet;

            Rarity = sr.GetEnum<Rarity>("Rarity", row, Rarity.COMMON);
            // Each missing cell keeps the current value as its default, so loading over a copy
            // keeps inherited stats.
            PowerFactor = sr.GetFloat("Power Factor", row, PowerFactor);
            SpinFrictionFactor = sr.GetFloat("Spin Friction Factor", row, SpinFrictionFactor);
            TimePerShot = sr.GetFloat("Time per Shot", row, TimePerShot);
            HandleFactor = sr.GetFloat("Handle Time Factor", row, HandleFactor);
        }

        public void SetRarity(Rarity rarity)
        {
            Rarity = rarity;
        }

        public void ModifyStats(float powerMod, float timeMod, float frictionMod)
        {
            // Each mod is a fraction: 0.2 scales by 1.2 and -0.5 halves, e.g. power 10 with 0.2
            // becomes 12.
            PowerFactor *= (1f + powerMod);
            TimePerShot *= (1f + timeMod);
            // A mod of -1 zeroes the stat, and being multiplicative, a zero stat stays zero.
            SpinFrictionFactor *= (1f + frictionMod);
        }
    }
}
