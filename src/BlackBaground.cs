/*
 * Waits rateTime seconds after Start, then loads scene level; the check repeats every frame until
 * the scene changes.
 */
using UnityEngine;

[System.Serializable]
public class BlackBaground : MonoBehaviour
{

	public int level;
	public float rateTime;

	private float time;


	public void  Start ()
	{
		time = Time.time;
	}

	public void  Update ()
	{
		if (Time.time - time > rateTime)
		Application.LoadLevel(level);
	}
}
