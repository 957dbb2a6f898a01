using System;
using UnityEngine;

// The settings kept in PlayerPrefs, and what one scene hands on to the next.
public class Globals : MonoBehaviour {
	
	public static Globals Instance;
	
	/// <summary>
	/// Indexed by (int)eBloodColor, so the order here must follow that enum. A stored value past
	/// the end throws in Awake.
	/// </summary>
	public static Color[] bloodColors /* by eBloodColor */ = { new Color(0f, 0.6f, 0f), new Color(0.5f, 0f, 0.5f), new Color(1f, 0.5f, 0f), new Color(0.8f, 0f, 0f) };
	
	public StoredValue<bool> playSound = new StoredValue<bool>("playSound", true);
	public StoredValue<bool> playMusic = new StoredValue<bool>("playMusic", true);
	public StoredValue<bool> firstPlay = new StoredValue<bool>("firstPlay", true);
	public StoredValue<GlobalEnums.eBloodColor> ppBlood_color = new StoredValue<GlobalEnums.eBloodColor>("bloodColor", GlobalEnums.eBloodColor.Green);
	
	public Color blood_color;
	public GlobalEnums.eGameMode mode;
	public string currentLoadingScene;
	
	void Awake(){
		Instance = this;
		// Read only once, here. A later change to ppBlood_color leaves blood_color as it is unless
		// other code sets it too.
		blood_color = bloodColors[(int)ppBlood_color.val];
	}
}

// A bool or enum setting, kept in PlayerPrefs as an int.
public class StoredValue<T> {
	
	private string key;
	private int defaultValue;
	
	/// <summary>
	/// The default is kept as an int, so T must convert with Convert.ToInt32, as bool and enums do.
	/// </summary>
	public StoredValue(string key, T defaultValue){ this.key = key; this.defaultValue = Convert.ToInt32(defaultValue); }
	
	public T val {
		// Any nonzero int reads as true. An enum reads back whatever int is stored, even one it
		// does not name.
		get { return (T)(typeof(T).IsEnum ? Enum.ToObject(typeof(T), PlayerPrefs.GetInt(key, defaultValue)) : PlayerPrefs.GetInt(key, defaultValue) != 0); }
		set { PlayerPrefs.SetInt(key, Convert.ToInt32(value)); }
	}
}
