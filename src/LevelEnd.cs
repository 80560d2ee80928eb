/*
 * When Player enters the trigger, enables the LevelComplete component on LevelComplet, which then
 * waits for a tap.
 */
using UnityEngine;

[System.Serializable]
public class LevelEnd : MonoBehaviour
{
	public GameObject LevelComplet;

	public void OnTriggerEnter2D (Collider2D other)
	{
		if (other.collider2D.tag == "Player")

		((LevelComplete)LevelComplet.GetComponent(typeof(LevelComplete))).enabled = true;
		
	}
}
