using UnityEngine;

[System.Serializable]
public class TimeSpongeAnim : MonoBehaviour
{

	public float time;
	public int rateTime;

	public GameObject Sponge;

	public void Start ()
	{
		time = Time.time + rateTime;
	}
	
	// Update is called once per frame
	public void Update ()
	{

		// The Sponge's animator turns on once rateTime seconds have passed since Start.
		if (Time.time > time) {
			((Animator)Sponge.GetComponent(typeof(Animator))).enabled=true ;
			rateTime = (int)(Time.time + 1.25f);
		}
	
	}
}
