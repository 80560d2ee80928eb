/*
 * LevelEnd enables this component when the player reaches the end trigger. Update runs only while
 * it is enabled, and any frame with exactly one touch then loads scene Level.
 */
using UnityEngine;



[System.Serializable]
public class LevelComplete : MonoBehaviour
{

	public GameObject[] EnabledLight;
	public GameObject b;
	public GameObject TapContinue;
	public int n;
	public GameObject Player;
	public GameObject Golden;
	public GameObject LevelCompleteScript;
	public int Level;
	public AudioSource Sound;

	public GameObject Button1;
	public GameObject Button2;
	public GameObject Button3;



	public void  Update ()
	{

		if (Input.touchCount == 1)
		Application.LoadLevel(Level);
	
	}
}
