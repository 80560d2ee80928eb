using UnityEngine;

[System.Serializable]
public class RotateMelc : MonoBehaviour
{
	public GameObject Melc;
	public int rot;


	/// <summary>
	/// Sets Melc's y angle to rot degrees when anything tagged Melc enters.
	/// </summary>
	public void  OnTriggerEnter2D ( Collider2D  other )
	{
		if (other.gameObject.tag == "Melc") {
			Vector3 newrot = Melc.transform.eulerAngles;
				newrot.y = rot;
			Melc.transform.eulerAngles = newrot;
		}
	
	}
}
