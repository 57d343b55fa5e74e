// One test a job (shared/PROJECT.md), each through the game's scripts in the levels the example
// builds, on the stand-in engine's host loop. The host is static, so the tests run one at a time.
using UnityEngine;
using Xunit;

public class GameTests {
	/// <summary>
	/// Each test resets the static host to the same start: normal time, a fixed random seed and an
	/// empty log. One frame runs after loading, so the test sees the level after its first update.
	/// </summary>
	static void Play(int level, string preset="AP_BulletFollowPreset"){
		Levels.Register(preset);
		Time.timeScale=1;
		Random.seed=1;
		Host.log.Clear();
		Host.Load(level);
		Host.Frame();
	}

	// The hunt with the charging Lion moved out of reach, so the player lives through the test.
	static resultScript Hunt(string preset="AP_BulletFollowPreset"){
		Play(2, preset);
		GameObject.Find("Lion").transform.position=new Vector3(0, 0, -60);
		return GameObject.Find("Player").GetComponent<resultScript>();
	}

	// Fires at the named object and runs frames until the bullet is gone.
	static void Fire(string name){
		GameObject bullet=Levels.Shoot(name);
		// The `bullet` check turns false once the bullet object is destroyed. The 5000-frame cap
		// ends the loop even if that never happens.
		for(int frame=0; bullet && frame<5000; frame++) Host.Frame();
	}

	[Fact]
	public void HomeResetsTimeAndItsButtonsWork(){
		Levels.Register("AP_BulletFollowPreset");
		Time.timeScale=0.2f;
		Host.Load(0);
		Host.Frame();
		// The level was loaded with time slowed to 0.2, so this checks that Home itself puts the
		// scale back to 1.
		Assert.Equal(1, Time.timeScale);
		Assert.True(Host.Click("RATE US"));
		Host.Frame();
		Assert.Contains("Open URL https://play.google.com/store/apps/details?id=com.examplestudio.AfricanRhinoHunting", Host.log);
		Host.Click("PLAY");
		Host.Frame();
		Assert.Equal("Loading", Host.level);
	}

	[Fact]
	public void LoadingMovesOnToTheHunt(){
		Play(1);
		Assert.Equal("Hunt", Host.level);
	}

	[Fact]
	public void NoAnimalLeftSavesTheTallyAndShowsTheResultAfterFourSeconds(){
		resultScript result=Hunt();
		// The tally is zeroed 2 s in. After 3.9 s more (5.9 s in all) the hunt is still running,
		// and 0.2 s later (6.1 s) Result is open. That brackets the four-second delay, and the
		// saved time of 6 matches it.
		Host.Run(2);
		result.animalsLive=0;
		result.numberOfAnimalsDied=10;
		Host.Run(3.9f);
		Assert.Equal("Hunt", Host.level);
		Host.Run(0.2f);
		Assert.Equal("Result", Host.level);
		Assert.Equal(10, PlayerPrefs.GetInt("AnimalsKilled"));
		Assert.Equal(6, PlayerPrefs.GetInt("TimeSpent"));
	}

	[Fact]
	public void AnimalsNearThePlayerReactAndSettleWhileFarOnesStayIdle(){
		Hunt();
		Hit_Body_Zebra zebra=GameObject.Find("Zebra").GetComponent<Hit_Body_Zebra>();
		Hit_Body_Boar boar=GameObject.Find("Boar").GetComponent<Hit_Body_Boar>();
		// The zebra starts galloping on the first frame and settles by 3.1 s. The far boar never
		// plays any clip.
		Assert.True(zebra.run);
		Assert.Equal("galop", zebra.anim.playing);
		Host.Run(3.1f);
		Assert.False(zebra.run);
		Assert.Equal("idleBreathe", zebra.anim.playing);
		Assert.False(boar.run || boar.attack);
		Assert.Null(boar.anim.playing);
	}

	[Theory]
	[InlineData("Animal", 2, "death")]
	[InlineData("Bear", 3, "4LegsDeath")]
	[InlineData("Boar", 2, "death")]
	[InlineData("Elephant", 3, "death")]
	[InlineData("Fox", 2, "death")]
	[InlineData("Hippo", 3, "death")]
	[InlineData("Lion", 2, "death")]
	[InlineData("Rhino", 3, "death")]
	[InlineData("Wolf", 2, "death")]
	[InlineData("Zebra", 2, "death")]
	public void EachSpeciesDiesOnItsOwnHitAndIsRemoved(string name, int hits, string deathClip){
		resultScript result=Hunt();
		GameObject animal=GameObject.Find(name);
		// All but the last hit are non-fatal. Bear, Elephant, Hippo and Rhino take three hits, so
		// two shots are fired here; the rest take two, so one is fired.
		for(int hit=1; hit<hits; hit++) Fire(name);
		dynamic reaction=animal.GetComponent<AS_BulletHiter>();//a non-fatal hit's run or attack ends 3 s later
		Assert.True(reaction.run || reaction.attack);
		// The 1000-frame cap keeps a reaction that never ends from hanging the test.
		for(int frame=0; (reaction.run || reaction.attack) && frame<1000; frame++) Host.Frame();
		Assert.False(reaction.run || reaction.attack);
		// Non-fatal hits leave the live count at its starting 10. The fatal shot below takes it to
		// 9 and adds the single death.
		Assert.Equal(10, result.animalsLive);
		Assert.NotEqual(deathClip, animal.GetComponent<Animation>().playing);
		Levels.Shoot(name);//two bullets strike in the same frame: the one after death changes nothing
		Fire(name);
		Assert.Equal(9, result.animalsLive);
		Assert.Equal(1, result.numberOfAnimalsDied);
		Assert.Equal(deathClip, animal.GetComponent<Animation>().playing);
		Assert.Contains(Host.log, line => line.StartsWith("Sound impact"));
		Assert.True(animal);
		Host.Run(8);
		// Eight seconds after death the object reads as destroyed.
		Assert.False(animal);
	}

	[Fact]
	public void AnEnemyWithinThreeUnitsShakesTheCameraAndKillsThePlayer(){
		resultScript result=Hunt();
		result.numberOfAnimalsDied=3;
		GameObject.Find("Boar").transform.position=new Vector3(0, 0, 4);
		Host.Run(0.2f);
		// A camera still at (0, 2, -4) would mean no shake. By 0.6 s the player is dead, with the
		// 3 kills saved and no whole second of time.
		Assert.NotEqual(new Vector3(0, 2, -4).ToString(), GameObject.Find("Camera").transform.position.ToString());
		Host.Run(0.4f);
		Assert.Equal("playerDied", Host.level);
		Assert.Equal(3, PlayerPrefs.GetInt("AnimalsKilled"));
		Assert.Equal(0, PlayerPrefs.GetInt("TimeSpent"));
	}

	[Fact]
	public void PlayerDiedScreenShowsTheResultAfterTwoSeconds(){
		Play(3);
		// At 1.9 s the screen is still up; by 2.1 s it has moved on.
		Host.Run(1.9f);
		Assert.Equal("playerDied", Host.level);
		Host.Run(0.2f);
		Assert.Equal("Result", Host.level);
	}

	[Theory]
	[InlineData("HUNT AGAIN", "Loading")]
	[InlineData("HOME", "Home")]
	public void ResultShowsTheSavedFiguresAndItsButtonsLoadTheirLevels(string button, string level){
		PlayerPrefs.SetInt("TimeSpent", 42);
		PlayerPrefs.SetInt("AnimalsKilled", 7);
		Play(4);
		// The two saved figures are drawn first, then the two buttons.
		Assert.Equal(new[]{ "Total Time: 42 Sec", "Total Animals Killed: 7", "[HUNT AGAIN]", "[HOME]" }, Host.drawn);
		Host.Click(button);
		Host.Frame();
		Assert.Equal(level, Host.level);
	}

	[Theory]
	[InlineData("AP_BulletFollowPreset", false, "Rock")]
	[InlineData("AP_FastHit", true, null)]
	[InlineData("AP_HitSlowPreset", true, null)]
	[InlineData("AP_SlowHitPreset", true, "Rock")]
	public void EachPresetFramesTheHitAndTimeRunsNormallyAfterTheAction(string preset, bool follow, string following){
		Hunt(preset);
		AS_ActionCamera cam=GameObject.Find("Camera").GetComponent<AS_ActionCamera>();
		float slowest=1;
		GameObject bullet=Levels.Shoot("Rock");
		for(int frame=0; bullet && frame<5000; frame++){
			Host.Frame();
			// The lowest time scale seen while the bullet flies shows whether slow motion happened
			// at all.
			slowest=System.Math.Min(slowest, Time.timeScale);
		}
		Assert.True(slowest<1);
		Assert.Equal("Rock", cam.HitTarget.name);
		Assert.Equal(follow, cam.Follow);
		Assert.Equal(following, cam.ObjectFollowing ? cam.ObjectFollowing.name : null);
		// Twelve seconds is long enough for every preset's action to end.
		Host.Run(12);
		Assert.Equal(1, Time.timeScale);
	}

	[Theory]
	[InlineData("Body", 80)]
	[InlineData("Head", 40)]
	[InlineData("Rock", 100)]
	public void HitPartsPassTheirDamageToTheRootStatus(string part, int health){
		Hunt();
		// Each part is fired at from the hunt. The health read back is always the Target root's,
		// whatever part was hit.
		Fire(part);
		Assert.Equal(health, GameObject.Find("Target").GetComponent<Status>().Health);
		Assert.Contains(Host.log, line => line.StartsWith("Sound impact"));
	}

	[Fact]
	public void AtZeroHealthTheDeadBodyTakesThePlaceAndTheCameraLooksAtIt(){
		Hunt();
		AS_ActionCamera cam=GameObject.Find("Camera").GetComponent<AS_ActionCamera>();
		Fire("Head");
		// A head hit lowers Health from 100 to 40. If the second hit takes the same 60, Health
		// falls below zero and the dead body appears.
		Fire("Head");
		GameObject body=GameObject.Find("DeadBody(Clone)");
		Assert.Null(GameObject.Find("Target"));
		Assert.Equal(new Vector3(-10, 0, 30).ToString(), body.transform.position.ToString());
		Assert.Same(body, cam.ObjectLookAt);
		// One more frame is needed before the replacement body holds its look-at target.
		Host.Frame();
		Assert.Same(body, body.GetComponent<AS_RagdollReplace>().LootAtObject);
		// A dot product above 0.99 means the camera's forward lies within about 8 degrees of the
		// direction to the body.
		Assert.True(Vector3.Dot(cam.transform.forward, (body.transform.position-cam.transform.position).normalized)>0.99f);
	}

	[Fact]
	public void ThePlayerEnteringTheSensorIsLoggedOnce(){
		Hunt();
		Host.Run(1);
		// Over a second of frames the sensor message appears exactly once.
		Assert.Single(Host.log, "Yes Sensinggggggggggg");
	}
}
