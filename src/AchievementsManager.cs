using AndroidPlugin;

// Reports the menu's achievements to the game services.
public class AchievementsManager {
	
	public static AchievementsManager I = new AchievementsManager();
	
	public void UnlockMoreGames(){ GameServices.unlockAchievement("more_games"); }
	public void UnlockSocial(){ GameServices.unlockAchievement("social"); }
	public void UnlockShare(){ GameServices.unlockAchievement("share"); }
}
