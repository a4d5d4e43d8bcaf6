namespace Shared.Golf
{
	/// <summary>
	/// The kind of an obstacle, as its table names it. The order is the collision priority: when
	/// the ball touches several obstacles, CollisionTracker reports the one of the highest value,
	/// so the cup and the hazards win over the green, plain terrain and gravity fields.
	/// </summary>
	public enum ObstacleType
	{
		Unknown,
		Gravity,
		Green,
		CupLip,
		Launcher,
		Sand,
		Sticky,
		Target,
		Liquid,
		Pit,
		SharpHazard,
		Cup,
	}

	public enum SpellType
	{
		Unknown,
	}
}
