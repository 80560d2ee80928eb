/*
 * An obstacle: Player entering it fails the level. A Bullet entering it is destroyed at once, this
 * object is destroyed two seconds later, and Plancton's velocity becomes this object's up vector.
 */
using UnityEngine;

[System.Serializable]
public class Stop : MonoBehaviour
{

	public GameObject LevelFailed;
	public GameObject Plancton;
	public void OnTriggerEnter2D (Collider2D other)
	{

		if (other.collider2D.tag == "Player")
			((LevelFaileds)LevelFailed.GetComponent(typeof(LevelFaileds))).enabled = true;
		if (other.collider2D.tag == "Bullet") {
			Destroy (gameObject, 2);
			Destroy (other.gameObject);
			Plancton.rigidbody2D.velocity = transform.up; 
		}
	}
}
