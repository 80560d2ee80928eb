using UnityEngine;

[System.Serializable]
public class RotateMelc : MonoBehaviour
{
	public GameObject Melc;
	public int rot;


	/// <summary>
	/// Sets Melc's quaternion y component to rot when anything tagged Melc enters.
	/// </summary>
	public void  OnTriggerEnter2D ( Collider2D  other )
	{
		if (other.gameObject.tag == "Melc") {
			Quaternion newrot = Melc.transform.rotation;
				newrot.y = rot;
			Melc.transform.rotation = newrot;
		}
	
	}
}
