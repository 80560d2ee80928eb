using UnityEngine;

[System.Serializable]
public class TouchOnGameObject : MonoBehaviour
{

	public int level;

	public void  Update ()
	{
	
			// Only one touch counts, and it must start on the object's collider, seen through the
			// main camera. It loads scene level.
			if (Input.touchCount == 1) {
				for (int h = 0; h < Input.touchCount; h++) {

						if (collider2D.OverlapPoint (Camera.main.ScreenToWorldPoint (Input.GetTouch (h).position)))
								if (Input.GetTouch (h).phase == TouchPhase.Began)
										Application.LoadLevel (level);
				}
		}
	}
}
