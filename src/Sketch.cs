/*
 * A hazard: when Player enters the trigger, it enables LevelFaileds on LevelFailed, failing the
 * level.
 */
using UnityEngine;

[System.Serializable]
public class Sketch : MonoBehaviour
{
	public GameObject LevelFailed;

	public void OnTriggerEnter2D (Collider2D other)
	{
		if (other.collider2D.tag == "Player")
		((LevelFaileds)LevelFailed.GetComponent(typeof(LevelFaileds))).enabled = true;
		
	}
}
