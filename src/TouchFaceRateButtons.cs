/*
 * A GUITexture button that, when a touch ends on it, opens a web page for each of Facebook and
 * Rate that is set.
 */
using UnityEngine;

[System.Serializable]
public class TouchFaceRateButtons : MonoBehaviour
{

	public bool Facebook;
	public bool Rate;



	public void  Update ()
	{
		for (int h = 0; h < Input.touchCount; h++) {
			if (guiTexture.HitTest(Input.GetTouch (h).position) )
		if(Input.GetTouch(h).phase == TouchPhase.Ended)
				{


					if(Facebook)
						Application.OpenURL("https://www.facebook.com/dorrotixsoftworks/?fref=ts");
					if(Rate)
						Application.OpenURL("https://www.facebook.com/dorrotixsoftworks/?fref=ts");
				}
		}


	}
}
