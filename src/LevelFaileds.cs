using UnityEngine;



[System.Serializable]
public class LevelFaileds : MonoBehaviour
{
	public GameObject[] EnabledLight;
	public int n;
	public GameObject Player;
	public GameObject LevelFailedScript;
	public int Level;
	public GameObject Golden;
	public GameObject Replay;
	public GameObject LevelFailedText;
	public GameObject ButtobJump;
	public GameObject ButtonShoot1;
	public GameObject ButtonShoot2;

	public GameObject Planctons;

	public int rateTime;
	
	private float TimeRate;


	public AudioSource Sound;

	/// <summary>
	/// Enabled on failure, when the engine calls Start: a tap counts only rateTime seconds later.
	/// </summary>
	public void  Start ()
	{
		TimeRate = Time.time + rateTime;
	}

	/// <summary>
	/// A single touch loads scene Level once Time.time is past TimeRate.
	/// </summary>
	public void  Update ()
	{
		if (Time.time > TimeRate)
		if(Input.touchCount == 1)
			Application.LoadLevel(Level);
	}
}
