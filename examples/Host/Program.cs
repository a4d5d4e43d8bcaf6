// The engine's part for the client: creates the GameEngine object and runs frames at a fixed frame
// time, until stopped or for the number of frames given: Host [frames]
using System.Threading;
using UnityEngine;

int frames = args.Length > 0 ? int.Parse(args[0]) : -1;
Time.deltaTime = 1f / 60f;
new GameObject("GameEngine").AddComponent<GameEngine>();
for (int frame = 0; frames < 0 || frame < frames; frame++)
{
	Host.RunFrame();
	Thread.Sleep(16);
}
GameEngine.Instance.Shutdown();
