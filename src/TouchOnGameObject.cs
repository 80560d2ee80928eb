using UnityEngine;

[System.Serializable]
public class TouchOnGameObject : MonoBehaviour
{

	public int level;

	public void  Update ()
	{
	
			// Only one touch counts, and it must start exactly on the object's transform position
			// with screen and world values equal. It loads scene level.
			if (Input.touchCount == 1) {
				for (int h = 0; h < Input.touchCount; h++) {

						if (Input.GetTouch (h).position.x == gameObject.transform.position.x)
				if (Input.GetTouch (h).position.y == gameObject.transform.position.y)
								if (Input.GetTouch (h).phase == TouchPhase.Began)
										Application.LoadLevel (level);
				}
		}
	}
}
