/*
 * A pickup: when an object tagged Player enters the trigger, it adds one to Player's Score.bullet,
 * plays Sound and destroys Bullet.
 */
using UnityEngine;


[System.Serializable]
public class BulletAdd : MonoBehaviour
{

	public GameObject Player;
	public AudioSource Sound;

	public GameObject Bullet;

	public void OnTriggerEnter2D (Collider2D other)
	{
		if (other.collider2D.tag == "Player")

		{
			Player.GetComponent<Score>().bullet=Player.GetComponent<Score>().bullet+1;
			Sound.audio.Play();
			Destroy(Bullet);
		}
	
	}
}
