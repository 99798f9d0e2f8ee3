using UnityEngine;

// The game's saved settings, each kept in PlayerPrefs under its own name.
public class Preferences {

	static Preferences instance;

	public static Preferences Instance {
		get {
			if (instance == null)
				instance = new Preferences ();
			return instance;
		}
	}

	public int Level {
		get { return PlayerPrefs.GetInt ("Level", 1); }
		set { PlayerPrefs.SetInt ("Level", value); }
	}

	// A count of open levels: 1 leaves only the first one open.
	public int LevelUnlock {
		get { return PlayerPrefs.GetInt ("LevelUnlock", 1); }
		set { PlayerPrefs.SetInt ("LevelUnlock", value); }
	}

	// The purchases: 1 when bought, which only the billing service may record.
	public int UnlocAllLevels {
		get { return PlayerPrefs.GetInt ("UnlocAllLevels", 0); }
	}

	public int RemoveAds {
		get { return PlayerPrefs.GetInt ("RemoveAds", 0); }
	}
}
