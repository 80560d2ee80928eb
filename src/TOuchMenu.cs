/*
 * A menu button on a GUITexture. A touch beginning on it shows Texture2 and plays Sound. A touch
 * ending on it restores Texture1 and runs every action whose flag is set, either loading a scene
 * by name or opening a web page.
 */
using UnityEngine;

[System.Serializable]
public class TOuchMenu : MonoBehaviour
{
	public GameObject Texture1;
	public GameObject Texture2;
	public int Level;
	public bool Play;
	public bool Credits;
	public bool MoreGames;
	public bool Back;
	public AudioSource Sound;

	public bool Facebook;
	public bool Rate;

	

	public void  Update ()
	{
		for (int h = 0; h < Input.touchCount; h++) {
			if (guiTexture.HitTest(Input.GetTouch (h).position) )
			{


				if(Input.GetTouch(h).phase == TouchPhase.Began)
				{
					Texture1.SetActive(false);
					Texture2.SetActive(true);
					Sound.audio.Play();
				}
				if (Input.GetTouch(h).phase == TouchPhase.Ended)
				{
					Texture1.SetActive(true);
					Texture2.SetActive(false);
					// The flags are checked one by one, so if several are set together, all of
					// them run in order in the same frame.
					if(Play)
						Application.LoadLevel ("LevelManager");
					
if(Credits)
						Application.LoadLevel ("Credits1111");
					if(Back)
						Application.LoadLevel ("Menu222");
					if(MoreGames)
						Application.OpenURL("https://play.google.com/store/apps/developer?id=solvavio");
					if(Facebook)
						Application.OpenURL("https://www.facebook.com/dorrotixsoftworks/?fref=ts");
					if(Rate)
						Application.OpenURL("https://www.facebook.com/dorrotixsoftworks/?fref=ts");
				}
			}
		}
	}
}
