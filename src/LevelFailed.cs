/*
 * When Player enters the trigger, enables the LevelFaileds component on LevelFailedScript,
 * starting its delayed tap-to-load.
 */
using UnityEngine;

[System.Serializable]
public class LevelFailed : MonoBehaviour
{
	public GameObject LevelFailedScript;
	public void OnTriggerEnter2D (Collider2D other)
	{
		if (other.collider2D.tag == "Player")
		
		((LevelFaileds)LevelFailedScript.GetComponent(typeof(LevelFaileds))).enabled = true;
		
	}
}
