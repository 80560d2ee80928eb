/*
 * Fires projectiles from barrelEnd on the A key or on a touch beginning on its GUITexture, and
 * each shot costs one bullet from Player's Score. ShootTexture1 and ShootTexture2 swap to show the
 * pressed or empty state, and Score switches them back while bullets remain.
 */
using UnityEngine;

[System.Serializable]
public class ShootBooton : MonoBehaviour
{
	public Rigidbody2D rocketPrefab;
	public Transform barrelEnd;
	public int speedShoot;
	public GameObject Player;
	public GameObject ShootTexture1;
	public GameObject ShootTexture2;
	public AudioSource Sound;

	Rigidbody2D rocketInstance;

	
	public void Start () 
	{

	}

	public void  Update ()
	{
		// The key path skips the sound and texture swap that the touch path performs.
		if (Input.GetKeyDown (KeyCode.A) && Player.GetComponent<Score>().bullet > 0)
			Shoot ();

		if (Player.GetComponent<Score> ().bullet == 0) {
			ShootTexture1.SetActive(false);
			ShootTexture2.SetActive(true);
				}

		for (int h = 0; h < Input.touchCount; h++) {
			if (guiTexture.HitTest(Input.GetTouch (h).position) ) 
			{
			if(Input.GetTouch(h).phase == TouchPhase.Began && Player.GetComponent<Score>().bullet > 0)
				{
					Shoot();
					Sound.audio.Play();
					ShootTexture1.SetActive(false);
					ShootTexture2.SetActive(true);
				}
				// Release restores the ready texture only if bullets remain, so the last shot
				// leaves the empty texture showing.
				if (Input.GetTouch(h).phase == TouchPhase.Ended &&  Player.GetComponent<Score>().bullet >0){
					ShootTexture1.SetActive(true);
					ShootTexture2.SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// Spawns the projectile at barrelEnd along its right axis, with the same force at any frame rate.
	/// </summary>
	public void  Shoot ()
	{
				rocketInstance  = (Rigidbody2D) Instantiate (rocketPrefab, barrelEnd.position, barrelEnd.rotation);
				rocketInstance.AddForce (barrelEnd.right *speedShoot);

		// Shoot does not check the count itself; both callers test bullet > 0 first.
		Player.GetComponent<Score> ().bullet = Player.GetComponent<Score> ().bullet - 1;
	


		}
}
