using UnityEngine;

[System.Serializable]
public class SoundGame : MonoBehaviour {

	
    [System.NonSerialized]
    public static SoundGame control;
	public GameObject f;

	public bool StopSound;

	/// <summary>
	/// The single instance is kept in control and survives scene loads, so f can be reached from
	/// any scene.
	/// </summary>
	public void  Awake ()
	{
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
		bool t = true;
		if (control.StopSound == t)
						f.SetActive (false);
	}

}
