/*
 * Keeps a single BgSoundController across scene loads: the first Awake claims the static instance,
 * and later copies destroy their own object.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour {
	private static BgSoundController instance = null;
	public static BgSoundController Instance {
		get { return instance; }
	}
	void Awake() {
		if (instance != null && instance != this) {
			Destroy (this.gameObject);
			return;
		} else {
			instance = this;
		}
		DontDestroyOnLoad (this.gameObject);
	}
	
}
