/*
 * A GUITexture button that, when a touch ends on it, shows Texture1 instead of Texture2. It plays
 * SoundButton, SettingSound and the audio on SoundGame's persistent f, restarting what SoundButton
 * stops.
 */
using UnityEngine;

[System.Serializable]
public class soundbuttonMute : MonoBehaviour
{
	public GameObject Texture1;
	public GameObject Texture2;
	public AudioSource SoundButton;
	public AudioSource SettingSound;

	public void  Update ()
	{
		for (int h = 0; h < Input.touchCount; h++) 
		{
			if (guiTexture.HitTest(Input.GetTouch (h).position) )
				if(Input.GetTouch(h).phase == TouchPhase.Ended)
				{
					Texture1.SetActive(true);
					Texture2.SetActive(false);
					SoundButton.audio.Play();	
					SettingSound.audio.Play();	
					SoundGame.control.f.audio.Play();
				}
		}
	}
}
