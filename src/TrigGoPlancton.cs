/*
 * When Player enters the trigger, enables PlanctonGo on Plancton, which then moves it left every
 * frame.
 */
using UnityEngine;

[System.Serializable]
public class TrigGoPlancton : MonoBehaviour
{

	public GameObject Plancton;

	public void OnTriggerEnter2D (Collider2D other)
	{
		if (other.collider2D.tag == "Player") {
			((PlanctonGo)Plancton.GetComponent(typeof(PlanctonGo))).enabled = true;
				}
	}

}
