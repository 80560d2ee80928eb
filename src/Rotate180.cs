using UnityEngine;

[System.Serializable]
public class Rotate180 : MonoBehaviour
{
	public GameObject melc;
	public bool check;


	/// <summary>
	/// Each Melc that enters switches its y angle between 180 and 0 degrees.
	/// check records which value comes next.
	/// </summary>
	public void  OnTriggerEnter2D ( Collider2D  other )
	{
		if (other.gameObject.tag == "Melc") 
		{
			if(check)
			{
				Vector3 newrot = other.gameObject.transform.eulerAngles;
					newrot.y = 180;
				other.gameObject.transform.eulerAngles = newrot;
				check=false;
			}
			else
			{
				Vector3 newrot = other.gameObject.transform.eulerAngles;
				newrot.y = 0;
				other.gameObject.transform.eulerAngles = newrot;
				check=true;
			}



		}
	}
}
