/*
 * A GUITexture button: a touch that begins on it plays SoundButton, and a touch that ends on it
 * loads scene c.
 */
using UnityEngine;


[System.Serializable]
public class LoadLevel : MonoBehaviour
{

	public int c;
	public AudioSource SoundButton;
	

	
	
	

	public void  Update ()
	{


		for (int h = 0; h < Input.touchCount; h++) {
			if (guiTexture.HitTest(Input.GetTouch (h).position) ) 
		{
				if(Input.GetTouch(h).phase == TouchPhase.Began)
					SoundButton.audio.Play();
				if(Input.GetTouch(h).phase == TouchPhase.Ended)
				Application.LoadLevel(c);
			}
		}
	}
}
