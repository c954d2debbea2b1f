using UnityEngine;

public class MoveTestScripts : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Adds one unit along world z per frame, so the speed depends on frame rate.
		transform.position += new Vector3(0,0,1);
	}
}
