using UnityEngine;

[System.Serializable]
public class SoundGame : MonoBehaviour {

	
    [System.NonSerialized]
    public static SoundGame control;
	public GameObject f;

	public bool StopSound;

	/// <summary>
	/// The single instance is kept in control and survives scene loads, so f can be reached from
	/// any scene. A copy that wakes when its scene is loaded again is destroyed.
	/// </summary>
	public void  Awake ()
	{
		if (control != null && control != this) {
			Destroy (gameObject);
			return;
		}
		control = this;
		DontDestroyOnLoad (gameObject);
	}

	public void Start()
	{
		StopSound = false;

	}
	
	/// <summary>
	/// Once StopSound is true, f is deactivated every frame; Start sets StopSound to false.
	/// </summary>
	public void Update()
	{
		if (control.StopSound)
						f.SetActive (false);
	}

}
