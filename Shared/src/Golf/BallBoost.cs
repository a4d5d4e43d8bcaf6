/*
 * Holds one ball boost's catalog entry, read column by column from a spreadsheet row, together
 * with an inventory count that callers adjust separately from loading. CreateModules turns a
 * loaded boost into its runtime behaviour by switching on BoostType. STATS yields a stats module
 * built from the boost, and the sticky, non-stick, laser and ricochet types yield a physics
 * module. Every other case leaves both outputs null, so at most one of the two is ever set.
 */
using net.velmevel.proto;
using Shared.Phy2D;
using System;

namespace Shared.Golf
{
    public class BallBoost
    {
        /// <summary>
        /// Spreadsheet column headers: LoadFrom reads BoostId from the Name column and BoostType
        /// from the Boost Type column.
        /// </summary>
        public static readonly string k_nameField = "Name";
        public static readonly string k_boostTypeField = "Boost Type";

        // This is an Id defined by the catalog system. It has nothing to do with ProtoItemT::ItemId.
        public string BoostId { get; private set; }

        // This name can be searched for in Localization tables
        public string DisplayName { get; private set; }
        // This is the name of the texture used to represent this on the UI
        public string DisplayIcon { get; private set; }
        // How does this modify the ball
        public BallBoostType BoostType { get; protected set; }

        public string BallPrefab { get; protected set; }
        public string ClubFxPak { get; protected set; }
        public string InstallSound { get; protected set; }
        public string ImpactSound { get; protected set; }
        public string FlightSound { get; protected set; }
        public string OptData { get; protected set; }

        // Defines who much inventory is had of a given boost
        // A value of 0 represents empty boosts which cannot be used
        public int Quantity { get; private set; }

        // The following are used for A/B intelligent unlock testing
        public string UnlockSkillId { get; protected set; }
        public int UnlockSkillLevel { get; protected set; }

        // Default Constructor
        public BallBoost()
        {
            // A fresh boost has Quantity 0 and type NONE, so it counts as empty and CreateModules
            // gives it no module.
            BoostId = "Unknown";
            DisplayName = "";
            DisplayIcon = "";
            BoostType = BallBoostType.NONE;
            BallPrefab = "";
            ClubFxPak = "";
            InstallSound = "";
            ImpactSound = "";
            OptData = "";
            Quantity = 0;
            UnlockSkillId = "";
            UnlockSkillLevel = 0;
        }

        // Copy Constructor
        public BallBoost(BallBoost other)
        {
            // Copies every value, Quantity included, so the copy starts with the same inventory
            // count as the original.
            BoostId = other.BoostId;
            DisplayName = other.DisplayName;
            DisplayIcon = other.DisplayIcon;
            BoostType = other.BoostType;
            BallPrefab = other.BallPrefab;
            ClubFxPak = other.ClubFxPak;
            InstallSound = other.InstallSound;
            ImpactSound = other.ImpactSound;
            FlightSound = other.FlightSound;
            OptData = other.OptData;
            Quantity = other.Quantity;
            UnlockSkillId = other.UnlockSkillId;
            UnlockSkillLevel = other.UnlockSkillLevel;
        }
		
        // Used to initialize values: catalog system
        public void LoadFrom(SpreadsheetReader sr, string sheet, int row)
        {
            // The sheet is chosen before the reads below, which pass only a column and a row. Each
            // read supplies a fallback of empty text, NONE or 0. Quantity is not read here, so it
            // keeps its current value.
            sr.Sheet = sheet;

            BoostId = sr.GetString(k_nameField, row, "");
            DisplayName = sr.GetString("Name Loc Tag", row, "");
            DisplayIcon = sr.GetString("Display Icon", row, "");
            BoostType = sr.GetEnum<BallBoostType>(k_boostTypeField, row, BallBoostType.NONE);
            BallPrefab = sr.GetString("Ball Prefab", row, "");
            ClubFxPak = sr.GetString("Club Fx Pak", row, "");
            InstallSound = sr.GetString("Install Sound", row, "");
            ImpactSound = sr.GetString("Impact Sound", row, "");
            FlightSound = sr.GetString("Flight Sound", row, "");
            OptData = sr.GetString("Optional Data", row, "");
            UnlockSkillId = sr.GetString("Unlock Skill Id", row, "");
            UnlockSkillLevel = sr.GetInt("Unlock Skill Level", row, 0);
        }

        /// <summary>
        /// Accepts any value with no bound. A negative count set here makes AddQuanity and
        /// SubtractQuantity leave Quantity unchanged, since both act only while Quantity is at
        /// least 0.
        /// </summary>
        public void SetQuantity(int quantity)
        {
            Quantity = quantity;
        }

        public void AddQuanity(int quantity)
        {
            // Zero or negative amounts are ignored, so this only ever raises the count: 2 plus 3
            // gives 5, while 2 plus -1 stays 2.
            if ((Quantity >= 0) && (quantity > 0))
            {
                Quantity += quantity;
            }
        }

        public void SubtractQuantity(int quantity)
        {
            if (Quantity >= 0)
            {
                // Clamps at zero rather than going negative: 3 minus 5 gives -2, which becomes 0.
                Quantity -= quantity;
                if (Quantity < 0)
                {
                    Quantity = 0;
                }
            }
        }

        public static void CreateModules(BallBoost boost, out BallBoostStats boostStats, out BallBoostPhysics boostPhysics)
        {
            // Both outputs are assigned up front so that every path assigns them, as C# requires
            // for out parameters. This includes a null boost, which returns two nulls.
            boostStats = null;
            boostPhysics = null;

            if (boost != null)
            {
                switch (boost.BoostType)
                {
                    case BallBoostType.NONE:
                        {
                            break;
                        }
                    case BallBoostType.STATS:
                        {
                            // The stats module is built from this boost's data, while the sticky,
                            // non-stick and laser modules take no arguments.
                            boostStats = new BallBoostStats(boost);
                            break;
                        }
                    case BallBoostType.STICKY:
                        {
                            boostPhysics = new BallBoostPhySticky();
                            break;
                        }
                    case BallBoostType.NONSTICK:
                        {
                            boostPhysics = new BallBoostPhyNonStick();
                            break;
                        }
                    case BallBoostType.LASER:
                        {
                            boostPhysics = new BallBoostPhyLaser();
                            break;
                        }
                    case BallBoostType.RICOCHET:
                        {
                            boostPhysics = new BallBoostPhyRicochet(boost);
                            break;
                        }
                    default:
                        {
                            // An unrecognised type is logged and yields neither module instead of
                            // throwing.
                            OLog.LogError("BallBoost.CreateModules - Unknown Boost Type: " + boost.BoostType);
                            break;
                        }
                }
            }
        }
    }
}
