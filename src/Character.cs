/*
 * Moves the player forward at speed each frame and carries the camera and MoveBack along at the
 * same rate. The camera pauses while the player is more than 0.13 units behind it, and stops for
 * good once it passes CameraLimit. Jumps come from a touch beginning on JumpButton or from the
 * space key. Each jump needs jump to be set again by landing on Ground, and rateJump seconds must
 * have passed since the last jump. Update and OnCollisionEnter2D share the jump and Anim flags,
 * and Anim switches the Animator on and off.
 */
using UnityEngine;

[System.Serializable]
public class Character : MonoBehaviour
{
	public float speed;
	public float speedCam;
	public float JumpDistance;
	public float JumpDistance2;
	public GameObject cam;
	public GameObject Player;
	public bool jump;

	private bool moveCam;

	private float nextJump;
	public float rateJump;
	public GameObject MoveBack;

	public float smooth;
	public float CameraLimit;

	public AudioSource JumpSound;

	public GUITexture JumpButton;
	public GameObject JumpButton1;
	public GameObject JumpButton2;

	public bool Anim;

	private float DifPositionCam;


	public bool stopCam;
	
	private float camX;
	private float playerX;
	
	private Animator anim;
		
	public void Start()
	{
		moveCam=true;
		stopCam=true;

		
		anim = GetComponent(typeof(Animator)) as Animator;
	}
	
	public void Update ()
	{
		transform.Translate(speed*Time.deltaTime, 0, 0);
	
		playerX = Player.transform.position.x;
		camX = cam.transform.position.x;

		moveCam=true;
		DifPositionCam=playerX - camX;
		// Example: with the player at 4.8 and the camera at 5.0, the difference is -0.2, so
		// speedCam is 0 this frame and the camera holds still until the player catches up.
		if (DifPositionCam < -0.13f) moveCam = false;

		if (moveCam == false) speedCam = 0;

		if (stopCam == false) speedCam = 0;

		if (moveCam && stopCam) speedCam = speed;

		if (Anim)anim.enabled = true;
		if (Anim == false)anim.enabled = false;

		cam.transform.Translate(speedCam*Time.deltaTime, 0, 0);
		MoveBack.transform.Translate(speedCam*Time.deltaTime, 0, 0);



		// After the camera passes CameraLimit, stopCam stays false, because this class sets it
		// true only in Start. From then on the camera and MoveBack stay put.
		if (cam.transform.position.x > CameraLimit) stopCam = false;


		for (int h = 0; h < Input.touchCount; h++) {
			if (JumpButton.HitTest(Input.GetTouch (h).position) ) 
			{
				if(Input.GetTouch(h).phase == TouchPhase.Began && jump && !(Time.time <= nextJump))
				{
					nextJump=Time.time + rateJump;
					rigidbody2D.velocity = transform.up * JumpDistance;
					jump=false;
					Anim=false;
					JumpSound.audio.Play();
					JumpButton1.SetActive(false);
					JumpButton2.SetActive(true);
				}
				if (Input.GetTouch(h).phase == TouchPhase.Ended){
					JumpButton1.SetActive(true);
					JumpButton2.SetActive(false);
				}
			}
		}


		if (Input.GetKeyDown(KeyCode.Space) && jump && !(Time.time <= nextJump) ) 
		{
			nextJump=Time.time + rateJump;
			rigidbody2D.velocity = transform.up * JumpDistance;
			jump=false;
			Anim=false;
			JumpSound.audio.Play();
		}
	}

	public void  OnCollisionEnter2D ( Collision2D  col )
	{
		if (col.gameObject.tag == "Ground") 
		{
			jump=true;
			Anim=true;
		}
	
	}
}
