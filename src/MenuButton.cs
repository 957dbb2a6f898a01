/*
 * Handles presses on menu buttons in two phases. Pointer down plays a feedback sound chosen by the
 * button's _type, and pointer up runs the button's action, such as opening plugin screens,
 * sharing, toggling Google Play Games sign-in or quitting. Both handlers return at once while the
 * Home scene's HomeScript reports an animation playing, so taps during that animation neither
 * sound nor act. A sound plays only when the global sound setting is on. Types with no case in
 * OnPointerUp, such as NavigationButtons, OnSameScreenButtons and Close, only make a sound here.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;

public class MenuButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
	public enum buttonType { NavigationButtons, OnSameScreenButtons, NewsLetter, MoreGames, OtherGames, PrivacyPolicies, Facebook, ConnexionGameCenter, Share, ShowLeaderboards, ShowAchievements, AppOfDay, QuitYes, Close };

	/// <summary>
	/// Set per button in the Inspector; it selects both the press sound and the release action.
	/// </summary>
	public buttonType _type;
	
	private HomeScript hs;
	
	void Awake(){
		// Looked up once. Outside the Home scene it may be absent, and that is harmless because
		// both handlers test the scene name before reading hs.
		hs = GameObject.FindObjectOfType<HomeScript>();
	}
	
	public void OnPointerDown( PointerEventData eventData )
	{
		if( Application.loadedLevelName.Equals("Home") &&  hs.animIsPlaying )
		{
			return;
		}
		
		switch(_type)
		{
		case buttonType.NavigationButtons :
			
			if( Globals.Instance.playSound.val ){
				SoundEventManager.I.Play(AudioCollection.Instance.menu_next);
			}
			
			break;
			
		case buttonType.OnSameScreenButtons :
			
			if( Globals.Instance.playSound.val ){
				SoundEventManager.I.Play(AudioCollection.Instance.menu_clic);
			}
			
			break;
			
		// QuitYes plays the back sound on press; the quit itself happens on release.
		case buttonType.QuitYes :
			
			if( Globals.Instance.playSound.val ){
				SoundEventManager.I.Play(AudioCollection.Instance.menu_back);
			}
			
			StartCoroutine( WaitForSound() );
			
			break;
		
		case buttonType.Close:
			
			if( Globals.Instance.playSound.val ){
				SoundEventManager.I.Play(AudioCollection.Instance.menu_back);
			}
			
			break;
			
		// The default case covers NewsLetter, MoreGames, OtherGames, PrivacyPolicies, Facebook,
		// ConnexionGameCenter, Share, ShowLeaderboards, ShowAchievements and AppOfDay, which all
		// get the click sound plus the 0.3 second wait.
		default :
			
			if( Globals.Instance.playSound.val ){
				SoundEventManager.I.Play(AudioCollection.Instance.menu_clic);
			}
			
			StartCoroutine( WaitForSound() );
			
			break;
			
		}
	}
	
	public void OnPointerUp( PointerEventData eventData )
	{		
		if( Application.loadedLevelName.Equals("Home") &&  hs.animIsPlaying )
		{
			return;
		}
		
		switch(_type)
		{	
			
		case buttonType.NewsLetter :
			
			PluginScript.Instance.showNews();
			PluginScript.Instance.track("Home/NewsLetter");
			break;
			
		case buttonType.MoreGames :
			
			PluginScript.Instance.showMoreGames();
			PluginScript.Instance.track("Home/MoreGames");
			AchievementsManager.I.UnlockMoreGames();
			break;
			
		case buttonType.OtherGames :
			
			PluginScript.Instance.showOtherGames();
			PluginScript.Instance.track("Home/OtherGames");
			break;
			
		case buttonType.PrivacyPolicies :
			
			PluginScript.Instance.OnPrivacy();
			PluginScript.Instance.track("Home/Policies");
			break;
			
		case buttonType.Facebook :
			
			PluginScript.Instance.showMagmaFacebook();
			PluginScript.Instance.track("Home/Facebook");
			AchievementsManager.I.UnlockSocial();
			break;
			
		case buttonType.Share :
			
			PluginScript.Instance.track("Home/Share");	
			string link = PluginScript.Instance.googlshare;
			string share = TextManager.translate["res_share"];
			string subject = TextManager.translate["share_subject"];
			string dialogTitle = TextManager.translate["share_title"];
			// %1s is replaced with the translated app name and %2s with the share link, so a
			// template "Try %1s: %2s" becomes the app name followed by the link.
			share = share.Replace("%1s",TextManager.translate["app_name"]);
			share = share.Replace("%2s",link);
			subject = subject.Replace("%1s",TextManager.translate["app_name"]);
			dialogTitle = dialogTitle.Replace("%1s",TextManager.translate["app_name"]);
			PluginScript.Instance.share(share, subject, dialogTitle,link);
			AchievementsManager.I.UnlockShare();
			break;

		case buttonType.ConnexionGameCenter :
			
			// Acts as a toggle: each release signs in when signed out and signs out when signed
			// in.
			if( !AndroidPlugin.GameServices.isSignedIn() ){				
				AndroidPlugin.GameServices.signIn();
				PluginScript.Instance.track("Home/SignInGPGS");
			}else{				
				AndroidPlugin.GameServices.signOut();
				PluginScript.Instance.track("Home/SignOutGPGS");
			}
			
			break;
			
		case buttonType.ShowLeaderboards :
			
			PluginScript.Instance.track("Home/ShowLeaderboards");
			// When signed out, the tap only starts sign-in, and the leaderboard opens on a later
			// tap once signed in; achievements below follow the same rule.
			if( !AndroidPlugin.GameServices.isSignedIn() ){
				AndroidPlugin.GameServices.signIn();
			}else{
				PluginScript.Instance.showLeaderboards();
			}
			break;
			
		case buttonType.ShowAchievements :
			
			PluginScript.Instance.track("Home/ShowAchievements");
			if( !AndroidPlugin.GameServices.isSignedIn() ){
				AndroidPlugin.GameServices.signIn();
			}else{
				PluginScript.Instance.showAchievements();
			}
			break;
			
		case buttonType.AppOfDay :
			
			PluginScript.Instance.track("Home/AppOfDay/" );
			AppOfTheDayU5.Instance.Clicked();
			break;
			
		case buttonType.QuitYes :
			
			PluginScript.Instance.track("Home/QuitYES");
			Application.Quit();
			break;
		}
		
	}
	
	IEnumerator WaitForSound(){

		yield return new WaitForSeconds(0.3f);
	}
	
}
