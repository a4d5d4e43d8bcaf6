/*
 * Drives the camera controller and its modules through simulated frames and checks where the view
 * ends up, plus how a ball follows a recorded flight. The constructor builds each test's scene: a
 * 60 by 40 bounds collider, a camera with a CameraControl, a 1920x1080 screen and a fixed 0.02 s
 * frame. Input is faked by setting the static mouse, scroll, touch and event-system state before
 * each Host.RunFrame, and results are read back from Position and the camera's size or field of
 * view.
 */
using System.Collections.Generic;
using Shared;
using Shared.Golf;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using BallInfo = Shared.NetPacketBallFlight.BallInfo;
using XnaVector2 = Microsoft.Xna.Framework.Vector2;

public class CameraTests
{
	readonly CameraControl m_control;

	public CameraTests()
	{
		Host.Quit();
		Time.deltaTime = 0.02f;
		Screen.width = 1920;
		Screen.height = 1080;
		ResetInput();
		var bounds = new GameObject("CameraBounds").AddComponent<BoxCollider2D>();
		bounds.size = new Vector2(60, 40);
		var camera = new GameObject("Camera");
		camera.AddComponent<Camera>();
		m_control = camera.AddComponent<CameraControl>();
		Host.RunFrame();
	}

	/// <summary>
	/// Input state is static and outlives a test, so it is cleared here; touchSupported is not
	/// among what it clears, which is why the touch test turns it off itself.
	/// </summary>
	static void ResetInput()
	{
		Input.touches.Clear();
		Input.mouseButtons[0] = false;
		Input.mouseScrollDelta = Vector2.zero;
		EventSystem.current = new EventSystem();
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Host.RunFrame();
	}

	static void Near(Vector2 expected, Vector2 actual)
	{
		Assert.True((expected - actual).magnitude < 0.001f, "expected " + expected + ", was " + actual);
	}

	void Drag(Vector2 from, Vector2 to)
	{
		Input.mouseButtons[0] = true;
		Input.mousePosition = from;
		Host.RunFrame();
		Input.mousePosition = to;
		Host.RunFrame();
		Input.mouseButtons[0] = false;
		Host.RunFrame();
	}

	[Fact]
	public void CameraControlKeepsTheViewInsideItsBounds()
	{
		Assert.Equal(60f, m_control.Bounds.size.x);
		m_control.SetOrthoSize(30);
		// The view is 1920/1080 times wider than tall, so a width of 60 allows a half-height of at
		// most 60 / 2 * 1080 / 1920 = 16.875; both 30 and 19 come down to that.
		Assert.Equal(60f / 2 * 1080 / 1920, m_control.Camera.orthographicSize, 3);
		m_control.SetOrthoSize(19);
		Assert.Equal(60f / 2 * 1080 / 1920, m_control.Camera.orthographicSize, 3);
		m_control.SetOrthoSize(8);
		m_control.SetCameraPosition(new Vector2(100, -100));
		// At size 8 the half-width is 8 * 1920 / 1080 ≈ 14.22 and the half-height 8, so within
		// half-sizes of 30 and 20 around the origin, (100, -100) is held at x ≈ 15.78 and y = -12.
		Assert.Equal(30 - 8f * 1920 / 1080, m_control.Position.x, 3);
		Assert.Equal(-12f, m_control.Position.y, 3);

		Host.Quit();
		var free = new GameObject("Camera");
		free.AddComponent<Camera>();
		var control = free.AddComponent<CameraControl>();
		Host.RunFrame();
		control.SetCameraPosition(new Vector2(1000, -1000));
		Assert.Equal(new Vector2(1000, -1000), control.Position);
	}

	[Fact]
	public void ZoomPanFollowsThePointerAndZoomsWithinItsLimits()
	{
		var module = new CameraModuleZoomPan();
		m_control.SetCameraModule(module);
		Assert.Equal(8f, m_control.Camera.orthographicSize);
		Drag(new Vector2(960, 540), new Vector2(1095, 540));
		// The view is 2 * 8 = 16 units tall over 1080 pixels, so a 135-pixel drag to the right
		// moves the camera 135 * 16 / 1080 = 2 units the other way.
		Assert.Equal(-135 * 16f / 1080, m_control.Position.x, 3);
		Assert.False(m_control.CameraModuleComplete);

		// A scroll of -4 takes the size from 8 to 10; far larger scrolls either way stop at 16 and
		// 4.
		Input.mouseScrollDelta = new Vector2(0, -4);
		Host.RunFrame();
		Assert.Equal(10f, m_control.Camera.orthographicSize);
		Input.mouseScrollDelta = new Vector2(0, -100);
		Host.RunFrame();
		Assert.Equal(16f, m_control.Camera.orthographicSize);
		Input.mouseScrollDelta = new Vector2(0, 100);
		Host.RunFrame();
		Assert.Equal(4f, m_control.Camera.orthographicSize);
		Input.mouseScrollDelta = Vector2.zero;

		// A press that starts on the GUI stays ignored while the pointer is over it.
		Vector2 before = m_control.Position;
		EventSystem.current.currentSelectedGameObject = new GameObject("Slider");
		Input.mouseButtons[0] = true;
		Host.RunFrame();
		EventSystem.current.currentSelectedGameObject = null;
		EventSystem.current.pointerOverGUI = true;
		Input.mousePosition = new Vector2(0, 0);
		Host.RunFrame();
		Assert.Equal(before, m_control.Position);
		// After the GUI flag clears, one more frame runs with the button still down before the
		// pointer moves; the move to (100, 0) then does pan.
		EventSystem.current.pointerOverGUI = false;
		Host.RunFrame();
		Input.mousePosition = new Vector2(100, 0);
		Host.RunFrame();
		Assert.NotEqual(before, m_control.Position);

		// Two fingers moving apart zoom in.
		ResetInput();
		Input.touchSupported = true;
		Input.touches.Add(new Touch { position = new Vector2(800, 500), deltaPosition = new Vector2(-50, 0) });
		Input.touches.Add(new Touch { position = new Vector2(1100, 500), deltaPosition = new Vector2(50, 0) });
		m_control.SetOrthoSize(10);
		// Each finger's previous place is its position minus its delta, so the gap grows from 200
		// to 300 pixels in this frame while the size falls from 10 to 7.
		Host.RunFrame();
		Assert.Equal(7f, m_control.Camera.orthographicSize, 3);

		// Lifting one finger of a pinch starts a new pan rather than jumping.
		Vector2 pinched = m_control.Position;
		Input.touches.RemoveAt(0);
		Host.RunFrame();
		Assert.Equal(pinched, m_control.Position);
		Input.touchSupported = false;
	}

	[Fact]
	public void GolferAndSpectatorFollowUntilThePlayerPans()
	{
		var ball = new GameObject("Ball");
		ball.transform.position = new Vector3(6, 3, 0);
		var golfer = new CameraModuleGolfer();
		m_control.SetCameraModule(golfer);
		golfer.SetFollowObj(ball);
		Host.RunFrame();
		Near(new Vector2(6, 3), m_control.Position);

		Drag(new Vector2(960, 540), new Vector2(1000, 540));
		Vector2 panned = m_control.Position;
		ball.transform.position = new Vector3(-6, 0, 0);
		// Twenty frames later the pan still holds; only SyncToFollower brings the golfer view back
		// to the ball.
		Frames(20);
		Assert.Equal(panned, m_control.Position);
		golfer.SyncToFollower();
		Frames(20);
		Near(new Vector2(-6, 0), m_control.Position);

		var spectator = new CameraModuleSpectator();
		m_control.SetCameraModule(spectator);
		spectator.SetFollowObj(ball);
		Drag(new Vector2(960, 540), new Vector2(1000, 540));
		panned = m_control.Position;
		// Unlike the golfer view, the spectator view returns to the ball on its own: still panned
		// after 70 frames (1.4 s), back on the ball within 120 more.
		Frames(70);
		Assert.Equal(panned, m_control.Position);
		Frames(120);
		Near(new Vector2(-6, 0), m_control.Position);

		spectator.DisableFollower();
		ball.transform.position = new Vector3(6, 3, 0);
		Frames(20);
		Near(new Vector2(-6, 0), m_control.Position);
	}

	[Fact]
	public void FlyOverWaitsEasesCallsBackAndEnds()
	{
		int callbacks = 0;
		// At 0.02 s a frame, the camera holds the start through 45 frames (0.9 s), is between the
		// ends after 85 (1.7 s), and has landed with one callback by 385 (7.7 s).
		var flyOver = new CameraModuleFlyOver(new Vector2(-10, 0), new Vector2(10, 0), () => callbacks++);
		m_control.SetCameraModule(flyOver);
		Frames(45);
		Assert.Equal(new Vector2(-10, 0), m_control.Position);
		Frames(40);
		Assert.True(m_control.Position.x > -10 && m_control.Position.x < 10);
		Frames(300);
		Assert.True(m_control.CameraModuleComplete);
		Assert.Equal(new Vector2(10, 0), m_control.Position);
		Assert.Equal(1, callbacks);

		var early = new CameraModuleFlyOver(new Vector2(-20, 0), new Vector2(20, 0), null);
		m_control.SetCameraModule(early);
		Frames(60);
		Input.mouseButtons[0] = true;
		Host.RunFrame();
		Assert.True(early.IsComplete());
		Assert.True(m_control.CameraModuleComplete);
	}

	[Fact]
	public void ChildCamerasFollowTheirParent()
	{
		var child = new GameObject("Child");
		child.AddComponent<Camera>();
		// Both components sit on one camera: the lock copies the parent's size 6 into
		// orthographicSize, and the multiplier writes 6 * 3 = 18 into fieldOfView.
		var locked = child.AddComponent<CameraLockOrthoSize>(c => c.parentCamera = m_control.Camera);
		var scaled = child.AddComponent<CameraMultiplyOrthoSize>(c => { c.parentCamera = m_control.Camera; c.zoomMultiplier = 3; });
		m_control.SetOrthoSize(6);
		Host.RunFrame();
		Assert.Equal(6f, child.GetComponent<Camera>().orthographicSize);
		Assert.Equal(18f, child.GetComponent<Camera>().fieldOfView);
		Assert.True(locked.enabled && scaled.enabled);

		var orphan = new GameObject("Orphan");
		orphan.AddComponent<Camera>();
		Assert.False(orphan.AddComponent<CameraLockOrthoSize>().enabled);
		Assert.False(orphan.AddComponent<CameraMultiplyOrthoSize>().enabled);
		Host.RunFrame();
	}

	[Fact]
	public void BallFollowsItsFlightAndThenTheObstacleItRests()
	{
		ClientTests.StartEngine();
		SceneData scene = SceneDataLoader.LoadData("SampleHole");
		GameEngine.DynamicObstacleMgr.LoadHole(scene, 0);

		var points = new List<BallInfo>();
		for (int i = 0; i <= 100; i++)
			points.Add(new BallInfo(new XnaVector2(i * 0.1f, 5), XnaVector2.Zero, 0, "", "", ObstacleType.Unknown));
		var flight = new NetPacketBallFlight("p1", 0, points, false, false, false, "lift", new XnaVector2(0, 0.6f), 0);
		var merger = new PathMerger();
		merger.AddFlight(flight);
		var simTime = new SimTimeMerger();
		simTime.SetSimTime(0);
		var ballObject = new GameObject("Ball");
		var ball = ballObject.AddComponent<BallCtrl>();
		ball.Init(merger, new GolfBallHelper(ballObject), simTime);
		ball.SetBallPosition(new Vector2(0, 5));

		// 25 frames of 0.02 s take the ball halfway along the 101 samples, to x = 5, and the
		// travel direction is the x covered in one frame: 0.1 per sample times the samples a frame
		// spans.
		Frames(25);
		Assert.Equal(5f, ballObject.transform.position.x, 2);
		Assert.Equal(0.1f * Time.deltaTime / Globals.phySampleTime, ball.TravelDirection.x, 2);
		Assert.Equal(10f, ball.PeakVelocity, 1);
		Frames(24);
		Assert.True(ball.NeedsFinalUpdate);
		Assert.Equal(9.8f, ballObject.transform.position.x, 2);
		Frames(1);
		Assert.False(ball.NeedsFinalUpdate);
		Assert.Equal(10f, ballObject.transform.position.x, 2);
		Assert.NotNull(merger.CurrentFollower);

		// Resting on the lift, the ball rises with it.
		Host.RunFrame();
		float y = ballObject.transform.position.y;
		Frames(50);
		// Fifty 0.02 s frames make one second, over which the height grows by 1.
		Assert.Equal(y + 50 * Time.deltaTime, ballObject.transform.position.y, 2);
		Assert.Equal(-25f, ballObject.transform.position.x, 2);

		// At 0.2 s the first flight gives x = 2; at 0.505 s this update, which starts over at x =
		// 0 from 0.5 s, gives 0.05, halfway between its two samples, and has no movement left by
		// 0.6 s.
		var update = new NetPacketBallFlight("p1", 0.5f, points.GetRange(0, 2), false, true, false, "", XnaVector2.Zero, 0);
		merger.AddFlight(update);
		Assert.True(merger.HasMovement(0.505f));
		Assert.False(merger.HasMovement(0.6f));
		Assert.Equal(2f, merger.GetBallPosition(Vector2.zero, 0.2f).x, 3);
		Assert.Equal(0.05f, merger.GetBallPosition(Vector2.zero, 0.505f).x, 3);
	}
}
