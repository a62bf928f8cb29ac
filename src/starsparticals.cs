/*
 * When this object collides with one tagged "first", it spawns the stars object at its own pose
 * and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class starsparticals : MonoBehaviour {
	
	public GameObject stars;
	public void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "first")
		{			
			Instantiate(stars, transform.position, transform.rotation);
			Destroy(gameObject);
		}
	}	
}
