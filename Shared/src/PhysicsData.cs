/*
 * Keeps the ball's physics settings in one object. The constructor sets the starting values, and
 * LoadFrom replaces each one from the first row of the Ball sheet through SpreadsheetReader. It
 * passes each current value as the fallback, so LoadFrom can be called more than once and a later
 * table changes only the cells it holds.
 */
namespace Shared
{
	/// <summary>
	/// The ball's physics settings, read from the first row of the PhysicsData table's Ball sheet.
	/// A value missing from the table keeps its default.
	/// </summary>
	public class PhysicsData
	{
		public static readonly string k_fileName = "PhysicsData";
		private const string k_sheetName = "Ball";

		public float BallDensity { get; private set; }
		public float BallGravityScale { get; private set; }
		public float BallLinearDampingOn { get; private set; }
		public float BallAngularDampingOn { get; private set; }
		public float BallBounceDampingOff { get; private set; }
		public float BallFrictionDampingOn { get; private set; }
		public float BallFrictionDampingOff { get; private set; }

		public PhysicsData()
		{
			BallDensity = 1f;
			BallGravityScale = 1f;
			BallLinearDampingOn = 1f;
			BallAngularDampingOn = 2f;
			BallBounceDampingOff = 0.4f;
			BallFrictionDampingOn = 2f;
			BallFrictionDampingOff = 1f;
		}

		public void LoadFrom(string rawData)
		{
			SpreadsheetReader ssr = new SpreadsheetReader(k_fileName, rawData);
			// Set this before any read: with no sheet selected, every GetFloat returns its
			// fallback.
			ssr.Sheet = k_sheetName;
			// For example, a cell of "0.5" gives 0.5, while an absent cell or "abc" leaves the
			// current 1.
			BallDensity = ssr.GetFloat("Ball Density", 0, BallDensity);
			BallGravityScale = ssr.GetFloat("Ball Gravity Scale", 0, BallGravityScale);
			BallLinearDampingOn = ssr.GetFloat("Ball Linear Damping On", 0, BallLinearDampingOn);
			BallAngularDampingOn = ssr.GetFloat("Ball Angular Damping On", 0, BallAngularDampingOn);
			BallBounceDampingOff = ssr.GetFloat("Ball Bounce Damping Off", 0, BallBounceDampingOff);
			BallFrictionDampingOn = ssr.GetFloat("Ball Friction Damping On", 0, BallFrictionDampingOn);
			BallFrictionDampingOff = ssr.GetFloat("Ball Friction Damping Off", 0, BallFrictionDampingOff);
		}
	}
}
