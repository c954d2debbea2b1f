using UnityEngine;

/// <summary>
/// Move the ocean with camera.
/// </summary>
public class MoveTheOceanWithCamera : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		MoveWithCamera();
	}

	/// <summary>
	/// 海洋跟随镜头移动
	/// </summary>
	private void MoveWithCamera()
	{
		// Only x and z follow the camera; the water keeps its own height.
		float x = Camera.main.transform.localPosition.x;
		float z = Camera.main.transform.localPosition.z;
		transform.position = new Vector3(x, transform.localPosition.y, z);
	}
}
