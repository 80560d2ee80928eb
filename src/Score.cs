/*
 * Holds the player's score, scoreTotal and bullet count, which the pickups and ShootBooton change.
 * Each frame it writes them into ScoreText, d and BulletText.
 */
using UnityEngine;

[System.Serializable]
public class Score : MonoBehaviour
{
	public GUIText ScoreText;
	public GUIText BulletText;
	public int score;
	public int bullet = 4;
	public GameObject Player;

	public GameObject ShootTexture1;
	public GameObject ShootTexture2;

	public GameObject LevelFailed;
	public GameObject LevelComplet;

	public GUIText d;
	public int scoreTotal;
	
	public void Update ()
	{
		// Shows the ready shoot texture only while bullets remain and neither the failed nor the
		// completed component is enabled. At zero bullets, ShootBooton shows the other texture
		// instead.
		if (bullet > 0 && ((LevelFaileds)LevelFailed.GetComponent(typeof(LevelFaileds))).enabled==false && ((LevelComplete)LevelComplet.GetComponent(typeof(LevelComplete))).enabled==false) 
		{
			ShootTexture1.SetActive(true);
			ShootTexture2.SetActive(false);
		}
		ScoreText.text = " "+score;
		BulletText.text = " "+bullet;
		d.text=" "+scoreTotal;
	}
}
