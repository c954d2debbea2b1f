using UnityEngine;

/// <summary>
/// The camera's follow script: stays distance behind and height above its target (the camera
/// point), turning and rising with damping. CameraController pauses it and moves its distance and
/// height; SetDamping puts the normal damping back after the start performance.
/// </summary>
public class SmoothFollow : MonoBehaviour {
	public Transform target;
	public float distance = 8.5f;
	public float height = 3.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	public float normalHeightDamping = 2.0f;
	public float normalRotationDamping = 3.0f;

	void LateUpdate(){
		if(!target) return;

		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = Mathf.LerpAngle(transform.eulerAngles.y, wantedRotationAngle, rotationDamping * Time.deltaTime);
		float currentHeight = Mathf.Lerp(transform.position.y, wantedHeight, heightDamping * Time.deltaTime);

		// distance units behind the target along its damped heading, at the damped height
		Vector3 position = target.position - Quaternion.Euler(0, currentRotationAngle, 0) * Vector3.forward * distance;
		transform.position = new Vector3(position.x, currentHeight, position.z);
		transform.LookAt(target);
	}

	public void SetDamping(){
		heightDamping = normalHeightDamping;
		rotationDamping = normalRotationDamping;
	}
}
