using UnityEngine;

[System.Serializable]
public class TimeSpongeAnim : MonoBehaviour
{

	public float time;
	public int rateTime;

	public GameObject Sponge;

	public void Start ()
	{
	
	}
	
	// Update is called once per frame
	public void Update ()
	{

		// time is always Time.time plus rateTime, so the check passes only while rateTime is
		// negative and the animator never turns on. After a pass, rateTime becomes the elapsed
		// time plus 1.25, cast to int.
		time = Time.time + rateTime;
		if (Time.time > time) {
			((Animator)Sponge.GetComponent(typeof(Animator))).enabled=true ;
			rateTime = (int)(Time.time + 1.25f);
		}
	
	}
}
