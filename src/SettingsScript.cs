/*
 * Drives the settings panel. It copies the stored music, sound and blood colour settings into the
 * UI on Start, writes toggle and colour changes back to Globals, and starts the tutorial. The
 * colour picker is hidden at start, shown by OpenColor and hidden by CloseColor, which SetColor
 * also calls after a pick.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsScript : MonoBehaviour {
	
	public Image selected_blood;
	public Toggle toggle_sound;
	public Toggle toggle_music;
	public GameObject uiSelectColor;
	
	void Start () {
		
		uiSelectColor.SetActive(false);
		toggle_music.isOn = Globals.Instance.playMusic.val;
		toggle_sound.isOn = Globals.Instance.playSound.val;
	
		selected_blood.color = Globals.Instance.blood_color;
	}
	
	public void OpenColor()
	{
		uiSelectColor.SetActive(true);
	}
	
	public void CloseColor()
	{
		uiSelectColor.SetActive(false);
	}
	
	public void ToggleMusic() {
		// Returns when the toggle already matches the stored value, so a call without a real
		// change neither restarts nor stops the menu loop nor plays a click.
		if( Globals.Instance.playMusic.val == toggle_music.isOn )
		{
			return;
		}
		
		Globals.Instance.playMusic.val = toggle_music.isOn;
		if(toggle_music.isOn){
			SoundEventManager.I.PlayLoop(AudioCollection.Instance.menu_music);
		}else{
			SoundEventManager.I.StopLoopNow(AudioCollection.Instance.menu_music);
		}
		
		// The click follows the music change and obeys the separate sound setting.
		if( Globals.Instance.playSound.val ){
			SoundEventManager.I.Play(AudioCollection.Instance.menu_clic);
		}
		
	}
	
	public void ToggleSound() {
		if( Globals.Instance.playSound.val == toggle_sound.isOn )
		{
			return;
		}
		
		Globals.Instance.playSound.val = toggle_sound.isOn;
		
		// Tests the new value, so the click is heard only when sound is switched on.
		if(Globals.Instance.playSound.val ){
			SoundEventManager.I.Play(AudioCollection.Instance.menu_clic);
		}
		
	}

	public void SetColor(Image selec) {
		selected_blood.color = selec.color;
		
		// Green is the fallback: an image with a name other than the four colours still shows its
		// own colour but stores Green.
		GlobalEnums.eBloodColor eSelectBloodColor = GlobalEnums.eBloodColor.Green;
		
		if(selec.name.Equals("green") ){
			eSelectBloodColor = GlobalEnums.eBloodColor.Green;
		}else if(selec.name.Equals("purple") ){
			eSelectBloodColor = GlobalEnums.eBloodColor.Purple;
		}else if(selec.name.Equals("orange") ){
			eSelectBloodColor = GlobalEnums.eBloodColor.Orange;
		}else if(selec.name.Equals("red") ){
			eSelectBloodColor = GlobalEnums.eBloodColor.Red;
		}
		
		// The enum name is appended without a separator, so Red gives Home/Settings/BloodColorRed.
		PluginScript.Instance.track("Home/Settings/BloodColor"+eSelectBloodColor.ToString() );
		Globals.Instance.ppBlood_color.val = eSelectBloodColor;
		Globals.Instance.blood_color = selec.color;
		
		CloseColor();
	}
	
	// Play
	public void PlayTutorial() {
	
		if( Globals.Instance.firstPlay.val )
		{
			Globals.Instance.firstPlay.val = false;
		}
	
		Globals.Instance.mode = GlobalEnums.eGameMode.Tutorial;
	
		// Mode and target scene are assigned before LoadLevel switches to the Loading scene.
		Globals.Instance.currentLoadingScene = "Game";
		if( Globals.Instance.playMusic.val ){
			SoundEventManager.I.StopLoopNow(AudioCollection.Instance.menu_music);
		}
		
		PluginScript.Instance.hidePub(0);
		Application.LoadLevel("Loading");
		
	}
}
