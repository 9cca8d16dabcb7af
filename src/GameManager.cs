using UnityEngine;

/// <summary>
/// One copy survives scene loads and carries the game's state from scene to scene.
/// </summary>
public class GameManager : MonoBehaviour {
	private static GameManager instance = null;
	public static GameManager Instance {
		get { return instance; }
	}

	// Raised while the exit dialog is up, so the store links stay shut.
	public bool b_ExitDialogEnable;
	// Index of the flavour shown in the boxing scene.
	public int fruitSelect;
	// Reloads of the packing and stamping scenes made so far.
	public int PackGame;
	public int PlayGame;

	void Awake() {
		// A copy in a newly loaded scene destroys itself, keeping the first one and its counts.
		if (instance != null && instance != this) {
			Destroy (this.gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad (this.gameObject);
	}
}
