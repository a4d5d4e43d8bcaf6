/*
 * Base for a spell's effect module. It parses its optional-data text at construction. Subclasses
 * supply the pre-activate, activate, deactivate, cancel, readiness and stat-scaling hooks that
 * SpellBase calls.
 */
namespace Shared.Golf
{
    public abstract class SpellModuleBase
    {
        public SpellModuleBase(string optionalData)
        {
            OptData = new OptionalData(optionalData);
        }

        public SpellBase MySpellBase { get; private set; }
        public SpellType SpellType { get; protected set; }
        public OptionalData OptData { get; private set; }

        public abstract void PreActivate();
        public abstract void Activate();
        public abstract void Deactivate();
        public abstract bool IsReady();
        public abstract void Cancel();

        // Effects SpellBase and SpellModule changes to stats
        public abstract void ModifyStats(float improvment);
    }
}
