/*
 * Holds a single settable skill value, the spell cooldown reduction, with no logic.
 */
namespace Shared.Golf
{
    public class GolfSkillStats
    {
        public float SpellCooldownReduction { get; set; }
    }
}
