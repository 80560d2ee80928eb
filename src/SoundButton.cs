/*
 * A GUITexture button that acts when a touch ends on it by swapping Texture1 for Texture2. If
 * sound is set, it plays e and stops both SettingSound and the audio on SoundGame's persistent f.
 * If FaceBook is set, it opens a web page.
 */
using UnityEngine;

[System.Serializable]
public class SoundButton : MonoBehaviour
{
	public GameObject Texture1;
	public GameObject Texture2;
	public AudioSource e;
	public AudioSource SettingSound;

	public bool FaceBook;

	public bool sound;

	public void Update ()
	{

		for (int h = 0; h < Input.touchCount; h++) {
			if (guiTexture.HitTest(Input.GetTouch (h).position) )
		if(Input.GetTouch(h).phase == TouchPhase.Ended)
				{
					Texture1.SetActive(false);
					Texture2.SetActive(true);
			if(sound)
					{
				e.audio.Play();	
				SettingSound.audio.Stop();
				SoundGame.control.f.audio.Stop();
				       }
					if(FaceBook)
						Application.OpenURL("https://www.facebook.com/dorrotixsoftworks/insights/");
				}
		}
	}
}
