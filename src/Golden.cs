/*
 * A collectable: when Player enters, it destroys a, adds NumberScore to score and NumberScoreTotal
 * to scoreTotal on Player's Score, and plays Sound.
 */
using UnityEngine;

[System.Serializable]
public class Golden : MonoBehaviour
{
	public int NumberScore;
	public int NumberScoreTotal;

	public GameObject a;
	public GameObject Player;

	public AudioSource Sound;

	public void  OnTriggerEnter2D ( Collider2D  col )
	{
		if (col.collider2D.tag == "Player")

		{
			Destroy (a);
			Player.GetComponent<Score>().score+=NumberScore;
			Player.GetComponent<Score>().scoreTotal+=NumberScoreTotal;
			Sound.audio.Play();
		}
	}
}
