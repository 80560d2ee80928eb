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
	/// Enabled on failure. A single touch loads scene Level once Time.time is past TimeRate.
	/// TimeRate is never set here, so it stays 0 and there is no wait.
	/// </summary>
	public void  Update ()
	{
		if (Time.time > TimeRate)
		if(Input.touchCount == 1)
			Application.LoadLevel(Level);
	}
}
