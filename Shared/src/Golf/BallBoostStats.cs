using net.velmevel.proto;

namespace Shared.Golf
{
    // Alters the stats of the ball in flight and/or when landing, or through a hazard
    // There should be no more than once instance of this boost type per ball instance
    // Because stats don't change in flight, there is no physics driver associated with this boost type
    public class BallBoostStats
    {
        // This affects fly velocity at launch
        public float PowerFactor { get; private set; }
        // This affects how fast the topspin will apply to the ball at landing
        public float SpinFrictionFactor { get; private set; }

        /// <summary>
        /// Reads a power factor and a spin-friction factor from the first two ';'-separated OptData
        /// entries; a missing or non-numeric entry gives 0.
        /// </summary>
        public BallBoostStats(BallBoost other)
        {
            OptionalData optData = new OptionalData(other.OptData);

            PowerFactor = optData.GetFloat(0);
            SpinFrictionFactor = optData.GetFloat(1);
            OLog.Log("Sticky Phy Boost created");
            OLog.Log("Debug: BallBoostStats loaded: PF " + PowerFactor + " SFF " + SpinFrictionFactor);
        }
    }
}
