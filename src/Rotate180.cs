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
			int rot= 180;
				Vector3 newrot = other.gameObject.transform.eulerAngles;
					newrot.y = rot;
				other.gameObject.transform.eulerAngles = newrot;
				check=false;
			}
			else
			{
				int rot1= 0;
				Vector3 newrot1 = other.gameObject.transform.eulerAngles;
				newrot1.y = rot1;
				other.gameObject.transform.eulerAngles = newrot1;
				check=true;
			}



		}
	}
}
