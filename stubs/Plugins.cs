// Stand-ins for the native plug-ins (PluginScript, AndroidPlugin, AppOfTheDayU5): each call logs
// its name and arguments; nothing is opened or sent.
using UnityEngine;

public class PluginScript {
	public static PluginScript Instance = new PluginScript();
	public string googlshare = "https://example.com";
	public void track(string page) { Debug.Log("track " + page); }
	public void showNews() { Debug.Log("showNews"); }
	public void showMoreGames() { Debug.Log("showMoreGames"); }
	public void showOtherGames() { Debug.Log("showOtherGames"); }
	public void OnPrivacy() { Debug.Log("OnPrivacy"); }
	public void showMagmaFacebook() { Debug.Log("showMagmaFacebook"); }
	public void share(string text, string subject, string title, string link) { Debug.Log("share " + text + " | " + subject + " | " + title + " | " + link); }
	public void showLeaderboards() { Debug.Log("showLeaderboards"); }
	public void showAchievements() { Debug.Log("showAchievements"); }
	public void hidePub(int position) { Debug.Log("hidePub " + position); }
}

public class AppOfTheDayU5 {
	public static AppOfTheDayU5 Instance = new AppOfTheDayU5();
	public void Clicked() { Debug.Log("AppOfTheDay clicked"); }
}

namespace AndroidPlugin {
	public static class GameServices {
		static bool signedIn;
		public static bool isSignedIn() { return signedIn; }
		public static void signIn() { signedIn = true; Debug.Log("signIn"); }
		public static void signOut() { signedIn = false; Debug.Log("signOut"); }
		public static void unlockAchievement(string id) { Debug.Log("unlockAchievement " + id); }
	}
}
