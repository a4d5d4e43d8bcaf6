/*
 * Runs the 2D ball physics over a sample hole and checks the path the ball records. The
 * constructor loads GolfData, obstacle data, physics data and the SampleHole scene into a PhySim,
 * then starts a BallSim at the tee. xUnit builds a new instance for each test, so each one starts
 * from an unchanged scene and ball. A shot begins with FairwayShot, Putt or StartDirectFlight, and
 * RunSim fills BallPath with samples spaced Globals.phySampleTime apart. The helpers find the
 * first obstacle contact in that path or derive acceleration from neighbouring velocities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Microsoft.Xna.Framework;
using Shared;
using Shared.Golf;
using Shared.Phy2D;
using Xunit;
using BallInfo = Shared.NetPacketBallFlight.BallInfo;

public class ShotTests
{
	readonly PhySim m_sim;
	readonly SceneData m_scene;
	readonly BallSim m_ball;

	public ShotTests()
	{
		GolfData.Init(SharedTests.Data(GolfData.k_fileName));
		var obstacles = new ObstacleDataMgr();
		obstacles.LoadFrom(SharedTests.Data(ObstacleDataMgr.k_fileName));
		m_sim = new PhySim(new PhysicsEngine(), SharedTests.Data(PhysicsData.k_fileName), obstacles);
		// The scene types are read from public fields, which System.Text.Json fills only with
		// IncludeFields set.
		m_scene = JsonSerializer.Deserialize<SceneData>(SharedTests.Data("SampleHole"), new JsonSerializerOptions { IncludeFields = true });
		Assert.True(m_scene.IsValid);
		Assert.True(m_sim.LoadScene(m_scene));
		m_ball = new BallSim(false);
		m_ball.StartHole(m_sim.TeeLocation);
	}

	/// <summary>
	/// Gives the unit vector at the given angle, counter-clockwise from +X: 45 gives about (0.707,
	/// 0.707) and 0 gives (1, 0).
	/// </summary>
	static Vector2 Direction(float degrees)
	{
		float radians = MathHelper.ToRadians(degrees);
		return new Vector2(MathF.Cos(radians), MathF.Sin(radians));
	}

	/// <summary>
	/// Returns the index of the first sample that names an obstacle other than a gravity field, or
	/// -1 if there is none.
	/// </summary>
	static int FirstContact(List<BallInfo> path)
	{
		return path.FindIndex(p => p.ObstacleId != "" && p.ObstacleType != ObstacleType.Gravity);
	}

	// Acceleration between two samples from their velocities.
	static Vector2 Acceleration(List<BallInfo> path, int i)
	{
		// A forward difference, so i + 1 must be a valid index.
		return (path[i + 1].LinearVelocity - path[i].LinearVelocity) / Globals.phySampleTime;
	}

	/// <summary>
	/// Hits a 45-degree fairway shot from the tee and returns the x of its first contact, so two
	/// calls compare carry under different settings. If the path never touches anything, the -1
	/// from FirstContact makes the indexing throw.
	/// </summary>
	float Drive(float power = 0.8f)
	{
		m_ball.FairwayShot(m_sim.TeeLocation, Direction(45), power);
		m_ball.RunSim(20, 0);
		return m_ball.BallPath[FirstContact(m_ball.BallPath)].Position.X;
	}

	[Fact]
	public void FairwayShotFliesLandsAndRollsToRest()
	{
		m_ball.FairwayShot(m_sim.TeeLocation, Direction(45), 0.8f);
		Assert.True(m_ball.RunSim(20, 0));
		List<BallInfo> path = m_ball.BallPath;
		int landing = FirstContact(path);
		// Before landing, the flight rises above y 3.
		Assert.True(path.Take(landing).Max(p => p.Position.Y) > 3);
		Assert.Equal("DefaultTerrain", path[landing].ObstacleId);
		BallInfo last = path[path.Count - 1];
		// The ball rolls more than 1 past the point where it landed, then rests between y 0.2 and
		// 0.3 with a speed under 0.1.
		Assert.True(last.Position.X > path[landing].Position.X + 1);
		Assert.InRange(last.Position.Y, 0.2f, 0.3f);
		Assert.True(last.LinearVelocity.Length() < 0.1f);
		Assert.True(m_ball.BallDamper.DamperEnabled);
	}

	[Fact]
	public void EveryBounceOfAFastShotCarriesItsObstacle()
	{
		m_ball.FairwayShot(m_sim.TeeLocation, Direction(60), 1);
		m_ball.RunSim(20, 0);
		List<BallInfo> path = m_ball.BallPath;
		int bounces = 0;
		for (int i = 0; i + 1 < path.Count; i++)
		{
			// A bounce is a sample falling faster than 0.5 followed by one rising faster than 0.5.
			// One of the two samples must name an obstacle.
			if (path[i].LinearVelocity.Y < -0.5f && path[i + 1].LinearVelocity.Y > 0.5f)
			{
				bounces++;
				Assert.True(path[i].ObstacleId != "" || path[i + 1].ObstacleId != "", "bounce at sample " + i);
			}
		}
		Assert.True(bounces > 1);
	}

	[Fact]
	public void AShotWithNoDirectionStopsOnItsNaNCheck()
	{
		// With a zero direction, RunSim still reports done but records no samples.
		m_ball.FairwayShot(m_sim.TeeLocation, Vector2.Zero, 0.8f);
		Assert.True(m_ball.RunSim(20, 0));
		Assert.Empty(m_ball.BallPath);
	}

	[Fact]
	public void PuttThatReachesTheCupStopsThere()
	{
		// Starts 3 to the left of the cup's x of 56. The putt must end inside the cup, between x
		// 55.7 and 56.3 and below y 0.
		var start = new Vector2(53, 0.26f);
		m_ball.SetShotLocation(start);
		m_ball.Putt(start, new Vector2(1, 0), 0.8f);
		m_ball.RunSim(20, 0);
		BallInfo last = m_ball.BallPath[m_ball.BallPath.Count - 1];
		Assert.Equal(ObstacleType.Cup, last.ObstacleType);
		Assert.InRange(last.Position.X, 55.7f, 56.3f);
		Assert.True(last.Position.Y < 0);
		Assert.Equal(new Vector2(56, -1.1f), m_sim.HoleLocation);
	}

	[Fact]
	public void SandStopsTheBall()
	{
		var start = new Vector2(38, 0.26f);
		m_ball.SetShotLocation(start);
		m_ball.StartDirectFlight(start, Direction(60), 1.2f);
		Assert.True(m_ball.RunSim(20, 0));
		BallInfo last = m_ball.BallPath[m_ball.BallPath.Count - 1];
		Assert.Equal(ObstacleType.Sand, last.ObstacleType);
		Assert.InRange(last.Position.X, 40, 46);
		// Landing in sand leaves the ball with exactly zero velocity.
		Assert.Equal(Vector2.Zero, m_ball.MyBall.LinearVelocity);
	}

	[Fact]
	public void GravityFieldTurnsGravityUpUntilTheBallLeavesIt()
	{
		// Flies straight up from the tee at power 5, through the gravity field above it.
		m_ball.StartDirectFlight(m_sim.TeeLocation, new Vector2(0, 1), 5f);
		m_ball.RunSim(3, 0);
		List<BallInfo> path = m_ball.BallPath;
		int inside = path.FindIndex(p => p.ObstacleType == ObstacleType.Gravity);
		int after = path.FindIndex(inside, p => p.ObstacleType != ObstacleType.Gravity);
		Assert.True(inside > 0 && after > inside);
		// Five samples before entering the field and five after leaving it, the acceleration is
		// normal gravity of about -9.8. Midway through the field it is about +4.9, the
		// GravityField value from the obstacle table.
		Assert.InRange(Acceleration(path, inside - 5).Y, -9.9f, -9.7f);
		Assert.InRange(Acceleration(path, (inside + after) / 2).Y, 4.8f, 5.0f);
		Assert.InRange(Acceleration(path, after + 5).Y, -9.9f, -9.7f);
		Assert.True(path[after].Position.Y > 25);
	}

	[Fact]
	public void WindMovesTheBallOnlyWhileItTouchesNothing()
	{
		// The same drive is hit twice, first in still air and then with a wind of strength 2 along
		// +X.
		float still = Drive();
		m_ball.UnloadHole();
		m_ball.StartHole(m_sim.TeeLocation);
		m_ball.SetWind(true, 2, new Vector2(1, 0));
		float windy = Drive();
		Assert.True(windy > still + 2);
		List<BallInfo> path = m_ball.BallPath;
		// Early in the flight the wind adds about 2 to the x acceleration. Near the end, while the
		// ball rolls, the x acceleration is close to zero or slightly negative.
		Assert.InRange(Acceleration(path, 10).X, 1.9f, 2.1f);
		Assert.InRange(Acceleration(path, path.Count - 3).X, -0.5f, 0.01f);
		// The sim's gravity is back at (0, -9.8) after the run.
		Assert.Equal(0, m_sim.Gravity.X, 3);
		Assert.Equal(-9.8f, m_sim.Gravity.Y, 3);

		// A hole that starts with the ball on the ground keeps its contact, so no wind acts.
		m_ball.UnloadHole();
		m_ball.StartHole(new Vector2(10, 0.24f));
		m_ball.RunSim(1, 0);
		Assert.Equal(0, m_sim.Gravity.X, 3);
	}

	[Fact]
	public void ATwoPointChainIsPlacedAndTurnedWhereTheSceneSetsIt()
	{
		// A 4-long edge at (20, 5), turned by a quarter turn so that it stands upright.
		var wall = new SceneDataEdge { m_name = "wall", m_position = new SceneDataVector2 { x = 20, y = 5 }, m_rotationRad = MathHelper.PiOver2 };
		wall.m_points.Add(new SceneDataVector2 { x = -2, y = 0 });
		wall.m_points.Add(new SceneDataVector2 { x = 2, y = 0 });
		m_scene.Edges.Add(wall);
		Assert.True(m_sim.LoadScene(m_scene));
		m_ball.UnloadHole();
		var start = new Vector2(17, 5);
		m_ball.StartHole(start);
		m_ball.StartDirectFlight(start, new Vector2(1, 0), 2f);
		m_ball.RunSim(1, 0);
		BallInfo hit = m_ball.BallPath[FirstContact(m_ball.BallPath)];
		// The ball is fired along +X from x 17. At contact its centre is recorded just short of
		// the wall, between x 19.6 and 19.8.
		Assert.InRange(hit.Position.X, 19.6f, 19.8f);
	}

	[Fact]
	public void ABallMadeBeforeAnySceneIsFinalizedQuietly()
	{
		// Creates a ball on a sim that has no scene, inside a lambda so nothing keeps it alive,
		// then forces collection and finalizers. The test passes if finalizing throws nothing.
		new Action(() => new PhySim(new PhysicsEngine(), SharedTests.Data(PhysicsData.k_fileName), new ObstacleDataMgr()).CreateBall())();
		GC.Collect();
		GC.WaitForPendingFinalizers();
	}

	[Fact]
	public void ClubPowerAndStatsBoostLengthenTheShot()
	{
		float plain = Drive();
		// A club with power factor 0.2 and a STATS boost with optional data "0.3;0". Each must add
		// more than 2 to the carry of the one before.
		var reader = new SpreadsheetReader("t", "{\"Clubs\":[{\"Power Factor\":0.2}],\"Boosts\":[{\"Name\":\"far\",\"Boost Type\":\"STATS\",\"Optional Data\":\"0.3;0\"}]}");
		var club = new GolfClubStats();
		club.LoadFrom(reader, "Clubs", 0);
		m_ball.SetClubStats(club);
		float withClub = Drive();
		var boost = new BallBoost();
		boost.LoadFrom(reader, "Boosts", 0);
		m_ball.SetBoost(boost);
		float withBoost = Drive();
		Assert.True(withClub > plain + 2);
		Assert.True(withBoost > withClub + 2);
	}

	/// <summary>
	/// Builds a one-row boost from a type and its optional data.
	/// </summary>
	static BallBoost Boost(string type, string optionalData = "")
	{
		var reader = new SpreadsheetReader("t", "{\"B\":[{\"Boost Type\":\"" + type + "\",\"Optional Data\":\"" + optionalData + "\"}]}");
		var boost = new BallBoost();
		boost.LoadFrom(reader, "B", 0);
		return boost;
	}

	[Fact]
	public void StickyStopsOnTheFirstContact()
	{
		m_ball.SetBoost(Boost("STICKY"));
		m_ball.FairwayShot(m_sim.TeeLocation, Direction(45), 0.8f);
		m_ball.RunSim(20, 0);
		List<BallInfo> path = m_ball.BallPath;
		// The first contact is also the last sample, so the ball stops where it first touches.
		Assert.Equal(path.Count - 1, FirstContact(path));
		Assert.Equal(Vector2.Zero, m_ball.MyBall.LinearVelocity);
	}

	[Fact]
	public void LaserFliesStraightUntilItsFirstContact()
	{
		var start = new Vector2(0, 5);
		m_ball.SetBoost(Boost("LASER"));
		m_ball.SetShotLocation(start);
		// Direction (5, -1) from (0, 5) traces y = 5 - x/5. The path must follow that line within
		// 0.01 until its contact, which falls between x 23 and 25.
		m_ball.StartDirectFlight(start, new Vector2(5, -1), 2f);
		m_ball.RunSim(20, 0);
		List<BallInfo> path = m_ball.BallPath;
		int contact = FirstContact(path);
		Assert.All(path.Take(contact), p => Assert.InRange(p.Position.Y - (5 - p.Position.X / 5), -0.01f, 0.01f));
		Assert.InRange(path[contact].Position.X, 23, 25);
		// Gravity is on again once the laser flight has ended.
		Assert.False(m_ball.MyBall.IgnoreGravity);
	}

	[Fact]
	public void RicochetBouncesHigherUntilItsFirstContactAndRestores()
	{
		var start = new Vector2(10, 5);
		m_ball.SetShotLocation(start);
		m_ball.StartDirectFlight(start, new Vector2(0, -1), 0.1f);
		m_ball.RunSim(1.5f, 0);
		// A drop from height 5 with almost no power. The highest point after the first contact
		// serves as the baseline.
		float plain = m_ball.BallPath.Skip(FirstContact(m_ball.BallPath)).Max(p => p.Position.Y);

		m_ball.SetBoost(Boost("RICOCHET", "0.9"));
		// SetBoost raises the bounce to 0.9 at once, and after the contact it is back to 0.4.
		Assert.Equal(0.9f, m_ball.MyBall.Bounce);
		m_ball.SetShotLocation(start);
		m_ball.StartDirectFlight(start, new Vector2(0, -1), 0.1f);
		m_ball.RunSim(1.5f, 0);
		int contact = FirstContact(m_ball.BallPath);
		float ricochet = m_ball.BallPath.Skip(contact).Max(p => p.Position.Y);
		Assert.True(ricochet > plain + 1);
		Assert.Equal(0.4f, m_ball.MyBall.Bounce);

		// The first value is half a second past the contact time, and the bounce stays at 0.4. At
		// 0.1, before the contact, RestoreBoost puts 0.9 back.
		m_ball.RestoreBoost(contact * Globals.phySampleTime + 0.5f);
		Assert.Equal(0.4f, m_ball.MyBall.Bounce);
		m_ball.RestoreBoost(0.1f);
		Assert.Equal(0.9f, m_ball.MyBall.Bounce);
	}

	[Fact]
	public void ABallOnTheMovingPlatformIsCarriedWithIt()
	{
		// The scene's first path, named "lift", drives the sim's moving platform. Separate sims
		// built at fixed times show where the platform is.
		SceneDataWaypoints path = m_scene.Paths[0];
		var sims = new List<DynamicObstaclePathSim> { new DynamicObstaclePathSim(path) };
		m_sim.SetDynamicObstacles(sims);
		float start = 1f, end = 4f;
		var platform = new DynamicObstaclePathSim(path, start);
		// The ball starts 0.6 above the platform's position at t = 1, with a tiny upward push.
		Vector2 onTop = platform.CurrentPos + new Vector2(0, 0.35f + 0.25f);
		m_ball.SetShotLocation(onTop);
		m_ball.StartDirectFlight(onTop, new Vector2(0, 1), 0.001f);
		// Simulates from t = 1 to t = 4. Over that span the platform rises 3, and the ball rises
		// with it while staying within 0.05 in x.
		m_ball.RunSim(end - start, start);

		Vector2 rest = m_ball.MyBall.Position;
		var moved = new DynamicObstaclePathSim(path, end);
		Assert.Equal(3f, moved.CurrentPos.Y - platform.CurrentPos.Y, 3);
		Assert.InRange(rest.Y - onTop.Y, 2.95f, 3.05f);
		Assert.InRange(rest.X, onTop.X - 0.05f, onTop.X + 0.05f);

		// The follower reaches the same answer directly by carrying the ball's starting offset
		// along with the platform to t = 4.
		var follower = new DynamicObstacleFollower(start, sims[0], onTop);
		Vector2 later = follower.GetBallPosition(end);
		Assert.Equal(onTop.Y + 3f, later.Y, 3);
		Assert.Equal(onTop.X, later.X, 3);
		Assert.Equal("lift", follower.DynamicObstacleFollowedName);
	}

	[Fact]
	public void PathSimPausesTurnsAndComesBack()
	{
		// A PingPong path from (0, 0) to (10, 0) at speed 2, with one pause entry and one rotate
		// entry.
		var path = new SceneDataWaypoints { name = "p", speed = 2, moveType = "PingPong" };
		path.linePoints.Add(new SceneDataVector2 { x = 0, y = 0 });
		path.linePoints.Add(new SceneDataVector2 { x = 10, y = 0 });
		path.pauseInfo.Add(new SceneDataVector2 { x = 1, y = 0.5f });
		path.rotateInfo.Add(new SceneDataVector2 { x = 90, y = 0 });
		Func<float, DynamicObstaclePathSim> at = time => new DynamicObstaclePathSim(path, time);

		// At t = 2 the platform is at x 4, moving at 2 and turning at pi/2 per second. At t = 3 it
		// sits at x 5 with no speed. At t = 7 it is at x 8 heading back at -2, and at t = 9 it is
		// at x 5 again.
		Assert.Equal(4f, at(2).CurrentPos.X, 3);
		Assert.Equal(2f, at(2).LinearVelocity.X, 2);
		Assert.Equal(MathHelper.PiOver2, at(2).AngularVelocity, 2);
		Assert.Equal(5f, at(3).CurrentPos.X, 3);
		Assert.Equal(0f, at(3).LinearVelocity.X, 3);
		Assert.Equal(270f, at(4).CurrentRotation, 2);
		Assert.Equal(8f, at(7).CurrentPos.X, 3);
		Assert.Equal(-2f, at(7).LinearVelocity.X, 2);
		Assert.Equal(5f, at(9).CurrentPos.X, 3);
		Assert.Equal(270f, at(8).CurrentRotationPositive, 2);

		// Stepping a sim from t = 0 with Sim(7, 500) ends where a sim built at t = 7 starts.
		var sim = at(0);
		sim.Sim(7, 500);
		Assert.Equal(at(7).CurrentPos, sim.CurrentPos);

		// With (10, 10) added and Loop set, y reaches 5 at t = 7.5 and the corner (10, 10) at t =
		// 10. By t = 12 the platform is on the closing leg, with both x and y below 10. With Once
		// it stays at the last point.
		path.moveType = "Loop";
		path.linePoints.Add(new SceneDataVector2 { x = 10, y = 10 });
		path.pauseInfo.Clear();
		Assert.Equal(5f, at(7.5f).CurrentPos.Y, 3);
		Assert.Equal(10f, at(10).CurrentPos.Y, 3);
		Assert.True(at(12).CurrentPos.X < 10 && at(12).CurrentPos.Y < 10);
		path.moveType = "Once";
		Assert.Equal(new Vector2(10, 10), at(100).CurrentPos);
	}
}
