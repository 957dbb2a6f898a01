/*
 * Drives the Home scene through HomeScene.Command and checks the text that the stub engine and
 * plug-ins log to the console. Run builds the scene twice, so each test starts from the default
 * stored settings while signed out, and it returns only what the given commands print.
 * PlayerPrefs, the plug-in's sign-in flag and Globals.Instance are static, so the tests rely on
 * Run resetting them and not on the order the tests run in.
 */
using System;
using System.IO;
using Xunit;

public class HomeTests {
	/// <summary>
	/// Kept after Run so a test can send more commands or call the settings directly.
	/// </summary>
	HomeScene scene;
	/// <summary>
	/// Kept so that output written after Run, as by a later show, can still be read.
	/// </summary>
	StringWriter output;

	// Builds the Home scene from the default settings, signed out, and returns what the commands log.
	string Run(params string[] commands) {
		// This first build only provides Globals.Instance so the shared stored settings can be
		// reset.
		new HomeScene();
		// The second build reads these values back, and Globals.Awake takes blood_color from
		// ppBlood_color.
		Globals.Instance.playSound.val = Globals.Instance.playMusic.val = Globals.Instance.firstPlay.val = true;
		Globals.Instance.ppBlood_color.val = GlobalEnums.eBloodColor.Green;
		AndroidPlugin.GameServices.signOut();
		scene = new HomeScene();
		// Output is redirected only after building, so logs from the construction, such as
		// LoadLevel Home, are left out of the result.
		Console.SetOut(output = new StringWriter());
		foreach (string command in commands) scene.Command(command);
		return output.ToString();
	}

	[Fact]
	public void PressPlaysTheSoundOfItsType() {
		// The three button kinds give the next, click and back sounds in that order, and a
		// NewsLetter tap starts with the click.
		Assert.Equal("play menu_next\nplay menu_clic\nplay menu_back\n", Run("tap NavigationButtons", "tap OnSameScreenButtons", "tap Close"));
		Assert.StartsWith("play menu_clic\n", Run("tap NewsLetter"));
	}

	[Fact]
	public void NothingSoundsWhenSoundIsOff() {
		Assert.DoesNotContain("play menu", Run("sound off", "tap NavigationButtons", "tap OnSameScreenButtons", "tap Close", "tap QuitYes", "tap Share", "music off"));
	}

	[Fact]
	public void BusyHomeIgnoresPressAndRelease() {
		// While the intro animation plays, even QuitYes logs nothing.
		Assert.Equal("", Run("anim on", "tap QuitYes"));
	}

	[Fact]
	public void HomeLinksShowTheirPageAndAreTracked() {
		Assert.Equal("showNews\ntrack Home/NewsLetter\nshowMoreGames\ntrack Home/MoreGames\nunlockAchievement more_games\nshowOtherGames\ntrack Home/OtherGames\n"
			+ "OnPrivacy\ntrack Home/Policies\nshowMagmaFacebook\ntrack Home/Facebook\nunlockAchievement social\ntrack Home/AppOfDay/\nAppOfTheDay clicked\n",
			Run("sound off", "tap NewsLetter", "tap MoreGames", "tap OtherGames", "tap PrivacyPolicies", "tap Facebook", "tap AppOfDay"));
	}

	[Fact]
	public void ShareFillsTheTextAndUnlocksShare() {
		Assert.Equal("track Home/Share\nshare Play Sample Game: https://example.com | Sample Game | Share Sample Game | https://example.com\nunlockAchievement share\n", Run("sound off", "tap Share"));
	}

	[Fact]
	public void SignInButtonSignsInThenOut() {
		Assert.Equal("signIn\ntrack Home/SignInGPGS\nsignOut\ntrack Home/SignOutGPGS\n", Run("sound off", "tap ConnexionGameCenter", "tap ConnexionGameCenter"));
	}

	[Fact]
	public void SignedOutTapOnlySignsInThenShows() {
		Assert.Equal("track Home/ShowLeaderboards\nsignIn\ntrack Home/ShowLeaderboards\nshowLeaderboards\nsignOut\ntrack Home/SignOutGPGS\n"
			+ "track Home/ShowAchievements\nsignIn\ntrack Home/ShowAchievements\nshowAchievements\n",
			Run("sound off", "tap ShowLeaderboards", "tap ShowLeaderboards", "tap ConnexionGameCenter", "tap ShowAchievements", "tap ShowAchievements"));
	}

	[Fact]
	public void QuitPlaysBackThenQuits() {
		Assert.Equal("play menu_back\ntrack Home/QuitYES\nQuit\n", Run("tap QuitYes"));
	}

	[Fact]
	public void SettingsScreenShowsTheStoredSettings() {
		Run("music off", "sound off", "color red");
		// The rebuilt scene reads the settings Run stored, and its show line is written to the
		// same writer.
		new HomeScene().Command("show");
		Assert.EndsWith("Home, music False, sound False, swatch Red, panel open False\n", output.ToString());
	}

	[Fact]
	public void SwatchShowsAndTracksItsColourThenCloses() {
		Assert.EndsWith("panel open True\ntrack Home/Settings/BloodColorRed\nHome, music True, sound True, swatch Red, panel open False\n",
			Run("color", "show", "color red", "show"));
	}

	[Fact]
	public void SwatchOfAnotherNameStoresGreen() {
		Run("color red");
		// selected_blood is named Home, so the stored colour becomes Green while blood_color keeps
		// red.
		scene.settings.SetColor(scene.settings.selected_blood); // named Home, showing red
		Assert.Equal(GlobalEnums.eBloodColor.Green, Globals.Instance.ppBlood_color.val);
		Assert.Equal(Globals.bloodColors[(int)GlobalEnums.eBloodColor.Red], Globals.Instance.blood_color);
	}

	[Fact]
	public void MusicToggleStoresAndLoopsOnlyOnChange() {
		Assert.Equal("play menu_clic\nloop menu_music\nplay menu_clic\nstop menu_music\nplay menu_clic\n", Run("music off", "music on", "music on", "music off", "music off"));
	}

	[Fact]
	public void SoundToggleClicksOnlyWhenTurnedOn() {
		// Four commands log just one click.
		Assert.Equal("play menu_clic\n", Run("sound off", "sound off", "sound on", "sound on"));
	}

	[Fact]
	public void TutorialStopsMusicAndLoadsTheGame() {
		Assert.EndsWith("stop menu_music\nhidePub 0\nLoadLevel Loading\n", Run("music off", "music on", "tutorial"));
		Assert.False(Globals.Instance.firstPlay.val);
		Assert.Equal(GlobalEnums.eGameMode.Tutorial, Globals.Instance.mode);
		Assert.Equal("Game", Globals.Instance.currentLoadingScene);
	}

	[Fact]
	public void ModeButtonsSnapToStartMoveInAndOut() {
		// Each line shows the current position and then the target. The on-screen spot is y = 100
		// * i and the off-screen one is x = -1000, so back moves each button from (0, 100 * i, 0)
		// to (-1000, 100 * i, 0).
		Assert.EndsWith("Mode2 (-1000, 200, 0) -> (0, 200, 0)\nMode0 (0, 0, 0) -> (-1000, 0, 0)\nMode1 (0, 100, 0) -> (-1000, 100, 0)\n"
			+ "Mode2 (0, 200, 0) -> (-1000, 200, 0)\n", Run("modes", "modes", "back"));
	}
}
