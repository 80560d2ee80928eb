using UnityEngine;

[System.Serializable]
public class PlanctonGo : MonoBehaviour
{

	public float Speed;

	public void Start ()
	{
	
	}
	
	// Update is called once per frame
	public void Update ()
	{
		// Moves left at Speed units per second while enabled; TrigGoPlancton turns it on.
		transform.Translate(-Speed*Time.deltaTime, 0, 0);
	}
}
