using UnityEngine;

[System.Serializable]
public class Rotate180 : MonoBehaviour
{
	public GameObject melc;
	public bool check;


	/// <summary>
	/// Each Melc that enters switches between the two y values, 180 and 0, on the quaternion
	/// component. check records which value comes next.
	/// </summary>
	public void  OnTriggerEnter2D ( Collider2D  other )
	{
		bool y=true;

		if (other.gameObject.tag == "Melc") 
		{
			if(check==y)
			{
			int rot= 180;
				Quaternion newrot = other.gameObject.transform.rotation;
					newrot.y = rot;
				other.gameObject.transform.rotation = newrot;
				check=false;
			}
			else
			{
				int rot1= 0;
				Quaternion newrot1 = other.gameObject.transform.rotation;
				newrot1.y = rot1;
				other.gameObject.transform.rotation = newrot1;
				check=true;
			}



		}
	}
}
