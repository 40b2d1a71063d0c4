using UnityEngine;

public class Move : MonoBehaviour {

	public float moveSpeed = 10 ;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Scaling by deltaTime makes moveSpeed units per second along local forward, independent
		// of frame rate.
		transform.Translate (Vector3.forward * moveSpeed * Time.deltaTime);

	}
}
