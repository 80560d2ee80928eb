/*
 * Destroys its own object as soon as anything tagged Ground enters its trigger.
 */
using UnityEngine;

[System.Serializable]
public class DestroyBullet : MonoBehaviour
{
	
	public void OnTriggerEnter2D (Collider2D other)
	{
		if (other.collider2D.tag == "Ground")
		Destroy (gameObject);
	}
}
