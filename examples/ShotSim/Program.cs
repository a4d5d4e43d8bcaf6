// Hits one shot from the tee of the sample hole: ShotSim <power 0..1> <direction in degrees>
using System;
using System.Globalization;
using System.IO;
using System.Text.Json;
using Microsoft.Xna.Framework;
using Shared;
using Shared.Golf;
using Shared.Phy2D;

// Reads Data/<name>.json from the folder the program runs from.
static string Data(string name) => File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", name + ".json"));

// Invariant culture makes "0.5" parse the same in every locale.
float power = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 0.8f;
float degrees = args.Length > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 45f;

GolfData.Init(Data(GolfData.k_fileName));
var obstacles = new ObstacleDataMgr();
obstacles.LoadFrom(Data(ObstacleDataMgr.k_fileName));
var sim = new PhySim(new PhysicsEngine(), Data(PhysicsData.k_fileName), obstacles);
// IncludeFields lets the serializer fill public fields as well as properties.
var scene = JsonSerializer.Deserialize<SceneData>(Data("SampleHole"), new JsonSerializerOptions { IncludeFields = true });
// The check short-circuits, so LoadScene runs only on a scene that reports itself valid; exit code
// 1 marks the failure.
if (!scene.IsValid || !sim.LoadScene(scene))
{
	Console.Error.WriteLine("The sample hole did not load.");
	return 1;
}

var ball = new BallSim(false);
ball.StartHole(sim.TeeLocation);
// Degrees become a unit direction: 45 gives about (0.71, 0.71), and 90 gives (0, 1).
float radians = MathHelper.ToRadians(degrees);
ball.FairwayShot(sim.TeeLocation, new Vector2(MathF.Cos(radians), MathF.Sin(radians)), power);
bool rested = ball.RunSim(20f, 0f);

NetPacketBallFlight.BallInfo last = ball.BallPath[ball.BallPath.Count - 1];
// The count is of path samples, and the note shows only when RunSim returned true.
Console.WriteLine("Samples: " + ball.BallPath.Count + (rested ? " (the ball came to rest)" : ""));
Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "Stopped at ({0:F2}, {1:F2}) on {2} ({3}); the cup is at ({4:F2}, {5:F2})",
	last.Position.X, last.Position.Y, last.ObstacleName, last.ObstacleType, sim.HoleLocation.X, sim.HoleLocation.Y));
return 0;
