/*
 * Checks the client's GameEngine and the managers it builds, each test starting the engine afresh
 * with StartEngine. StartEngine and CaptureLog are shared with the other test classes.
 */
using System;
using System.IO;
using System.Threading;
using net.velmevel.proto;
using Shared.Golf;
using UnityEngine;
using Xunit;

public class ClientTests
{
	/// <summary>
	/// Starts the client as the engine does: a new scene with the GameEngine object in it.
	/// </summary>
	public static GameEngine StartEngine()
	{
		// Host.Quit runs before the new GameEngine is made, and one frame runs after it, which is
		// enough for IsReady to hold on return.
		Host.Quit();
		var engine = new GameObject("GameEngine").AddComponent<GameEngine>();
		Host.RunFrame();
		return engine;
	}

	/// <summary>
	/// Console.Out is swapped for a string writer only while action runs and is put back even if it
	/// throws, so a failed assertion inside still fails the test.
	/// </summary>
	public static string CaptureLog(Action action)
	{
		TextWriter console = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return log.ToString();
	}

	[Fact]
	public void GameEngineBuildsAndStartsEveryManager()
	{
		GameEngine engine = StartEngine();
		Assert.Same(engine, GameEngine.Instance);
		Assert.True(engine.IsReady);
		Assert.Same(GameEngine.SceneLoader, SceneLoader.Instance);
		Assert.NotNull(GameEngine.SessionMgr);
		Assert.NotNull(GameEngine.PlayerMgr.LocalPlayer);
		Assert.Empty(GameEngine.OnCallMgr.GetWaitingList());
		for (int i = 0; i < 10; i++)
			Host.RunFrame();
		engine.Shutdown();
		Assert.False(engine.IsReady);
	}

	[Fact]
	public void ClubsAreCopiesOfTheirTemplates()
	{
		StartEngine();
		GolfClub club = GameEngine.ClubMgr.CreateClub("driver");
		Assert.Equal(0.2f, club.Stats.PowerFactor);
		// Changing a created club's stats leaves the template alone, so the next driver still has
		// 0.2.
		club.Stats.ModifyStats(1, 0, 0);
		Assert.Equal(0.2f, GameEngine.ClubMgr.CreateClub("driver").Stats.PowerFactor);
		Assert.Equal(Rarity.LEGENDARY, GameEngine.ClubMgr.CreateClub("thunder").Stats.Rarity);
		Assert.Equal("Driver", GameEngine.ClubMgr.GetDisplayName("driver"));

		// An unknown id still gives a club, with ClubId Unknown, and logs the missing data; an
		// unknown sound gives an entry with an empty name rather than null.
		string log = CaptureLog(() => Assert.Equal("Unknown", GameEngine.ClubMgr.CreateClub("putter").ClubId));
		Assert.Contains("Missing club data for: putter", log);
		Assert.Equal("Unknown", GameEngine.ClubMgr.GetDisplayName("putter"));
		Assert.Equal("iron", GameEngine.ClubMgr.GetClubSound("iron").ClubName);
		Assert.Equal("", GameEngine.ClubMgr.GetClubSound("putter").ClubName);
	}

	[Fact]
	public void BoostsAreCopiesWithTheirQuantity()
	{
		StartEngine();
		BallBoost boost = GameEngine.BallBoostMgr.CreateBallBoost("sticky_ball", 3);
		Assert.Equal(3, boost.Quantity);
		Assert.Equal(BallBoostType.STICKY, boost.BoostType);
		// The template keeps quantity 0; only the copy carries the 3 asked for. Unknown and empty
		// ids give null, each with its own message.
		Assert.Equal(0, GameEngine.BallBoostMgr.GetBoostTemplate("sticky_ball").Quantity);
		Assert.Equal("Sticky Ball", GameEngine.BallBoostMgr.GetDisplayName("sticky_ball"));

		string log = CaptureLog(() =>
		{
			Assert.Null(GameEngine.BallBoostMgr.CreateBallBoost("gold_ball", 1));
			Assert.Null(GameEngine.BallBoostMgr.CreateBallBoost("", 1));
		});
		Assert.Contains("Missing boost data for: gold_ball", log);
		Assert.Contains("Request for null boost", log);
	}

	[Fact]
	public void WordFilterMatchesByCaseAndWholeWord()
	{
		StartEngine();
		WordFilterMgr filter = GameEngine.WordFilterMgr;
		Assert.True(filter.Filter("oh DARNIT"));
		Assert.True(filter.Filter("what the Heck"));
		// Matching is case-sensitive, so only the capitalised Heck counts, and by whole word:
		// Noobs does not match Noob.
		Assert.False(filter.Filter("what the heck"));
		Assert.True(filter.Filter("you BUM"));
		Assert.False(filter.Filter("bumpy road"));
		Assert.True(filter.Filter("Noob"));
		Assert.False(filter.Filter("noob"));
		Assert.False(filter.Filter("Noobs here"));
		Assert.False(filter.Filter("nice shot"));
	}

	[Fact]
	public void LoyaltyTiersAndNews()
	{
		StartEngine();
		// Points map to level 1 at 0, 2 at 150 and 4 at 5000; level 3 allows 500 points, and level
		// 9 gives -1.
		Assert.Equal(1, GameEngine.VipMgr.GetVipLevel(0));
		Assert.Equal(2, GameEngine.VipMgr.GetVipLevel(150));
		Assert.Equal(4, GameEngine.VipMgr.GetVipLevel(5000));
		Assert.Equal(500, GameEngine.VipMgr.GetVipPointsLimit(3));
		Assert.Equal(-1, GameEngine.VipMgr.GetVipPointsLimit(9));

		Assert.Equal(2, GameEngine.NewsMgr.NewsList.Count);
		ResNews news = GameEngine.NewsMgr.GetRandomNews();
		Assert.Contains(news, GameEngine.NewsMgr.NewsList);
		Assert.Same(news, GameEngine.NewsMgr.GetLastNews());
		Assert.Equal("news_boosts_2", GameEngine.NewsMgr.NewsList[1].img2);
	}

	[Fact]
	public void TimersFireOnceAsFramesPassAndCancel()
	{
		StartEngine();
		int fired = 0, cancelled = 0;
		GameEngine.TimerMgr.AddTimer(0.05, () => fired++);
		int other = GameEngine.TimerMgr.AddTimer(0.05, () => cancelled++);
		GameEngine.TimerMgr.CancelTimer(other);
		// One immediate frame is too early for a 0.05 delay; ten 10 ms sleeps pass at least 0.1 s
		// of real time, yet the timer fires once and the cancelled one never.
		Host.RunFrame();
		Assert.Equal(0, fired);
		for (int i = 0; i < 10; i++)
		{
			Thread.Sleep(10);
			Host.RunFrame();
		}
		Assert.Equal(1, fired);
		Assert.Equal(0, cancelled);
	}

	[Fact]
	public void ScenesLoadThroughTheEmptySceneAndReadTheirData()
	{
		StartEngine();
		int loaded = 0;
		SceneLoader.onSceneLoaded = () => loaded++;
		GameEngine.SceneLoader.LoadScene("SampleHole");
		// LoadScene switches to EmptyScene at once; two frames later the hole is current, the
		// callback has run once and loading has ended.
		Assert.Equal("EmptyScene", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
		Assert.True(GameEngine.SceneLoader.IsSceneLoading);
		Host.RunFrame();
		Host.RunFrame();
		Assert.Equal(1, loaded);
		Assert.Equal("SampleHole", GameEngine.SceneLoader.CurrentScene);
		Assert.False(GameEngine.SceneLoader.IsSceneLoading);
		// onSceneLoaded is static, so it is cleared before the next test.
		SceneLoader.onSceneLoaded = null;

		SceneData scene = SceneDataLoader.LoadData("SampleHole");
		Assert.True(scene.IsValid);
		Assert.Equal(56f, scene.Boxes.Find(b => b.m_obstacleName == "Cup").m_position.x);
		Assert.Null(SceneDataLoader.LoadData("NoSuchHole"));
	}
}
