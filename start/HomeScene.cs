// Entry point: builds the Home scene as the engine would, then runs one command a line.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HomeScene {
	
	public SettingsScript settings;
	HomeScript home;
	TransitionManager transitions;
	/// <summary>
	/// Maps a command text to the component it acts on: "tap " plus a button type gives a
	/// MenuButton, and "color " plus a lower-case colour name gives a swatch Image.
	/// </summary>
	Dictionary<string, Component> parts = new Dictionary<string, Component>();
	
	/// <summary>
	/// Reads standard input until it ends and hands each line to Command in turn.
	/// </summary>
	public static void Main(){
		HomeScene scene = new HomeScene();
		for( string line; (line = Console.ReadLine()) != null; ) scene.Command(line);
	}
	
	public HomeScene(){
		// The level is loaded first: the stub empties its list of live components, so only the
		// components added below belong to this build and FindObjectOfType finds them.
		Application.LoadLevel("Home");
		GameObject root = new GameObject("Home");
		root.AddComponent<Globals>();
		AudioCollection audio = root.AddComponent<AudioCollection>();
		// Each clip field of AudioCollection is filled by reflection with a clip named after the
		// field, so the log shows, for example, "play menu_next".
		foreach( string clip in new string[] { "menu_next", "menu_clic", "menu_back", "menu_music" } )
			typeof(AudioCollection).GetField(clip).SetValue(audio, new AudioClip { name = clip });
		root.AddComponent<SoundEventManager>();
		home = root.AddComponent<HomeScript>();
		// Each buttonType value gets its own GameObject named after the type, so each button type
		// is reachable as one tap command.
		foreach( MenuButton.buttonType type in Enum.GetValues(typeof(MenuButton.buttonType)) ){
			MenuButton button = new GameObject(type.ToString()).AddComponent<MenuButton>();
			button._type = type;
			parts["tap " + type] = button;
		}
		settings = root.AddComponent<SettingsScript>();
		settings.toggle_music = root.AddComponent<Toggle>();
		settings.toggle_sound = root.AddComponent<Toggle>();
		// This Image sits on the root object, so its name is Home and not a colour name.
		settings.selected_blood = root.AddComponent<Image>();
		settings.uiSelectColor = new GameObject("uiSelectColor");
		foreach( GlobalEnums.eBloodColor color in Enum.GetValues(typeof(GlobalEnums.eBloodColor)) ){
			// The swatch is named after its enum value in lower case, so Red gives "red" and is
			// tapped as "color red". Its colour comes from bloodColors at the enum's index.
			Image swatch = new GameObject(color.ToString().ToLower()).AddComponent<Image>();
			swatch.color = Globals.bloodColors[(int)color];
			parts["color " + swatch.name] = swatch;
		}
		// The mode buttons, placed on screen, start off screen to the left.
		transitions = root.AddComponent<TransitionManager>();
		transitions.ButtonsMode = new GEAnim[3];
		for( int i = 0; i < 3; i++ ){
			GameObject mode = new GameObject("Mode" + i);
			// The on-screen spot, y = 100 * i, is set before AddComponent because GEAnim's Awake
			// records it there. The next line then moves the button to x = -1000, so Mode2 starts
			// at (-1000, 200, 0).
			mode.transform.localPosition = new Vector3 { y = 100 * i };
			GEAnim anim = transitions.ButtonsMode[i] = mode.AddComponent<GEAnim>();
			anim.m_MoveIn.BeginPos = mode.transform.localPosition = new Vector3 { x = -1000, y = 100 * i };
		}
		// Start is sent last, once every field is assigned, because the stub engine calls only
		// Awake by itself.
		settings.SendMessage("Start");
	}
	
	public void Command(string line){
		Component part;
		// Only a line that ends in " on" gives true, so "music off" or any other text gives false.
		bool on = line.EndsWith(" on");
		// Tap and colour commands are looked up first. Only lines with no entry in parts reach the
		// switch.
		if( !parts.TryGetValue(line, out part) ){
			switch( line ){
			case "anim on": case "anim off": home.animIsPlaying = on; break;
			case "music on": case "music off": settings.toggle_music.isOn = on; settings.ToggleMusic(); break;
			case "sound on": case "sound off": settings.toggle_sound.isOn = on; settings.ToggleSound(); break;
			case "color": settings.OpenColor(); break;
			case "close": settings.CloseColor(); break;
			case "tutorial": settings.PlayTutorial(); break;
			case "modes": transitions.GoToModeSelect(); break;
			case "back": transitions.BackFromSelectMode(); break;
			// Array.IndexOf compares the Color structs field by field. The red (0.8, 0, 0) is
			// found at index 3 and printed as Red.
			case "show": Debug.Log(Application.loadedLevelName + ", music " + settings.toggle_music.isOn + ", sound " + settings.toggle_sound.isOn + ", swatch "
				+ (GlobalEnums.eBloodColor)Array.IndexOf(Globals.bloodColors, settings.selected_blood.color) + ", panel open " + settings.uiSelectColor.activeSelf); break;
			default: Debug.Log("Unknown: " + line); break;
			}
		}else if( part is MenuButton ){
			((MenuButton)part).OnPointerDown(null);
			((MenuButton)part).OnPointerUp(null);
		}else{
			// Every other entry in parts is a swatch Image.
			settings.SetColor((Image)part);
		}
	}
}
