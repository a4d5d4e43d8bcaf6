using net.velmevel.proto;
using System;


// Spells are buffs/debuffs that effect the ball without provinding a physics
// modification per se.
// You are given golf balls with which to knock around the course with
// You are given a single spell with which to manipulate the previous golf shot

namespace Shared.Golf
{
    /// <summary>
    /// Catalog spell with quantity plus pending, active and cooldown timers; subclasses build the
    /// data-driven module.
    /// </summary>
    public abstract class SpellBase
    {
        public static readonly string k_nameField = "Name";

        private bool m_activatePending;

        // This is an Id defined by the catalog system. It has nothing to do with ProtoItemT::ItemId.
        public string SpellId { get; private set; }

        // This name can be searched for in Localization tables
        public string SpellName { get; private set; }

        // This is the name of the texture used to represent this on the UI
        public string IconName { get; private set; }

        // This is the default Spell Duration - it may be adjusted by other game active mechanics
        public float Duration { get; private set; }

        // This is the Spell Cooldown - it may be adjusted by other game active mechanics
        public float CooldownTime { get; private set; }

        // This is the Name of the Fx that occur on spell activation
        public string SpellFxPak { get; private set; }

        // Defines who much inventory is had of a given boost
        // A value of 0 represents an empty spell, which cannot be used
        public int Quantity { get; private set; }

        // Ticking tally for cooldown (it goes little by little, so it's Float)
        // This is in Seconds
        public float CooldownTimer { get; private set; }

        // Remaining active time of the spell, in seconds
        public float ActiveTimer { get; private set; }

        public SpellModuleBase SpellModule { get; protected set; }

        // The following are used for A/B intelligent unlock testing
        public string UnlockSkillId { get; protected set; }
        public int UnlockSkillLevel { get; protected set; }


        // Default Constructor
        public SpellBase()
        {
            SpellId = "Unknown";
            SpellName = "Unknown";
            IconName = "Unknown";
            Duration = 0;
            CooldownTime = 0;
            SpellFxPak = "";
            Quantity = 0;
            CooldownTimer = 0;
            m_activatePending = false;
            SpellModule = null;
            UnlockSkillId = "";
            UnlockSkillLevel = 0;
        }

        // Copy Constructor
        public SpellBase(SpellBase other)
        {
            SpellId = other.SpellId;
            SpellName = other.SpellName;
            IconName = other.IconName;
            Duration = other.Duration;
            CooldownTime = other.CooldownTime;
            SpellFxPak = other.SpellFxPak;
            Quantity = other.Quantity;
            // The copy starts with cleared timers and nothing pending, while keeping the quantity.
            CooldownTimer = 0;
            m_activatePending = false;
            SpellModule = null; // The returned result from Create Module will be data-driven, and thus can't be RTTI-copied
            UnlockSkillId = other.UnlockSkillId;
            UnlockSkillLevel = other.UnlockSkillLevel;
        }

        // Loads the spell from a catalog spreadsheet row and creates its module
        public void LoadFrom(SpreadsheetReader sr, int row)
        {
            // LoadFrom reads from whichever sheet is already selected on sr; it selects none
            // itself.
            SpellId = sr.GetString(k_nameField, row, "");
            // NOTE: LOC ASSET
            SpellName = sr.GetString("Name Loc Tag", row, "");
            IconName = sr.GetString("Icon Name", row, "");
            Duration = sr.GetFloat("Spell Duration", row, 0);
            CooldownTime = sr.GetFloat("Spell Cooldown", row, 0);
            SpellFxPak = sr.GetString("Spell Fx Pak", row, "");

            SpellType spellType = sr.GetEnum<SpellType>("Spell Type", row, SpellType.Unknown);
            string optionalData = sr.GetString("Optional Data", row, "");

            SpellModule = null; // The returned result from Create Module will be data-driven, and thus can't be RTTI-copied

            // The following are used for A/B intelligent unlock testing
            UnlockSkillId = sr.GetString("Unlock Skill Id", row, "");
            UnlockSkillLevel = sr.GetInt("Unlock Skill Level", row, 0);
            
            // Called last so the module sees all fields set above; a subclass that builds none
            // leaves SpellModule null.
            CreateModule(spellType, optionalData);
        }

        // SpellBase-specific modifications, as well as the base SpellModule portions
        public void ModifyStats(float durationMod, float cooldownMod, float improvement)
        {
            // Duration grows with durationMod while cooldown shrinks with cooldownMod, e.g.
            // cooldown 10 with 0.25 becomes 7.5.
            Duration *= (1f + durationMod);
            // A cooldownMod above 1 makes CooldownTime negative, which GetCooldownPercent then
            // treats as 0.
            CooldownTime *= (1f - cooldownMod);
            OLog.Log("Spell (" + SpellId + ") Modify Stats - Duration: " + Duration + " Cooldown Time: " + CooldownTime);

            if (SpellModule != null)
            {
                SpellModule.ModifyStats(improvement);
            }
        }

        public void SetQuantity(int quantity)
        {
            Quantity = quantity;
        }

        public void AddQuanity(int quantity)
        {
            if ((Quantity >= 0) && (quantity > 0))
            {
                Quantity += quantity;
            }
        }

        public void SubtractQuantity(int quantity)
        {
            if (Quantity >= 0)
            {
                // A negative count is left unchanged; otherwise the result clamps at 0.
                Quantity -= quantity;
                if (Quantity < 0)
                {
                    Quantity = 0;
                }
            }
        }

        // A spell *pending* to be activated, awaiting confirmation before the timers start
        public void ActivatePending()
        {
            // Pending blocks IsReady and forces both percents to 1 until Activate or Reset.
            m_activatePending = true;
            if (SpellModule != null)
            {
                SpellModule.PreActivate();
            }
            // Effects fire here and again in Activate, so a confirmed spell calls ActivateFXs
            // twice.
            ActivateFXs();
        }

        public void Activate()
        {

            m_activatePending = false;
            // Cooldown starts at activation, so it runs at the same time as the active time.
            CooldownTimer = CooldownTime;
            ActiveTimer = Duration;
            if (SpellModule != null)
            {
                SpellModule.Activate();
            }
            ActivateFXs();
        }

        public void Deactivate()
        {
            if (SpellModule != null)
            {
                SpellModule.Deactivate();
            }
            DeactivateFXs();
        }

        public float GetDurationPercent()
        {
            // When a spell is pending, cooldowns & durations aren't relevant, so just be 100%.
            if (m_activatePending)
            {
                return 1;
            }
            // Zero duration shows 1; otherwise 3 seconds left of 4 gives 0.75.
            if (Duration > 0)
            {
                return ActiveTimer / Duration;
            }
            return 1;
        }

        public float GetCooldownPercent()
        {
            // When a spell is pending, cooldowns & durations aren't relevant, so just be 100%
            if (m_activatePending)
            {
                return 1;
            }
            if (CooldownTime <= 0)
            {
                return 0;
            }
            // Clamped to 0..1, e.g. 2.5 seconds left of 10 gives 0.25.
            float ret = CooldownTimer / CooldownTime;
            if (ret < 0)
            {
                ret = 0;
            }
            else if (ret > 1)
            {
                ret = 1;
            }
            return ret;
        }

        public bool IsActiveOrCooldown
        {
            get { return m_activatePending || (CooldownTimer > 0) || (ActiveTimer > 0); }
        }

        public bool IsActive
        {
            get { return ActiveTimer > 0; }
        }

        /// <summary>
        /// A null module means readiness depends only on the timers.
        /// </summary>
        public bool IsReady()
        {
            // If the Spell is active or in cooldown, then it isn't ready (regardless of how the module description of ready is)
            if (IsActiveOrCooldown)
            {
                return false;
            }
            // Defer the opinion of Ready to the Spell Module
            return (SpellModule == null) || (SpellModule.IsReady());
        }

        public void Reset(bool includeCooldown)
        {
            // Runs the effects teardown and the module's Cancel, not its Deactivate.
            DeactivateFXs();
            if (SpellModule != null)
            {
                SpellModule.Cancel();
            }
            m_activatePending = false;
            ActiveTimer = 0;
            // Keeping the cooldown lets a reset spell stay unavailable until the timer runs out.
            if (includeCooldown)
            {
                CooldownTimer = 0;
            }
        }

        /// <summary>
        /// Returns true only on the tick where ActiveTimer runs out.
        /// </summary>
        public bool TickTimers(float deltaTime)
        {
            //time counters
            bool finishedStroke = false;

            if (CooldownTimer > 0)
            {
                // Timers clamp at zero, so a large deltaTime never leaves them negative.
                CooldownTimer -= deltaTime;
                if (CooldownTimer < 0)
                {
                    CooldownTimer = 0;
                }
            }
            if (ActiveTimer > 0)
            {
                ActiveTimer -= deltaTime;

                if (ActiveTimer <= 0)
                {
                    ActiveTimer = 0;
                    finishedStroke = true;
                }
            }

            return finishedStroke;
        }

        // Called as part of the above
        protected virtual void ActivateFXs()
        {

        }

        // Called as part of the above
        protected virtual void DeactivateFXs()
        {

        }

        // This must be overridden by all instances which *contain* a SpellModule
        public abstract void CreateModule(SpellType spellType, string optData);

    }
}
