using UnityEngine;
using System.Collections;

public class SmoothFollowTest : MonoBehaviour {

	 
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	public Vector3 velocity = Vector3.zero;

	float spentTime = 20.0f;

	Transform _thisTransform;

	public bool isSpiralRoad;



	// Use this for initialization
	void Start () {
		_thisTransform = transform;
		// Needs target at Start; the inspector distance is replaced by the current z gap.
		distance = Mathf.Abs(target.position.z - _thisTransform.position.z);

		Debug.Log("distance->" + distance);
	}
	 
	/// <summary>
	/// Runs after Update so it follows where the target ended up this frame.
	/// </summary>
	void LateUpdate () {
		
		// Early out if we don't have a target
		if (!target) return;

		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		
		float currentRotationAngle = _thisTransform.eulerAngles.y;
		float currentHeight = _thisTransform.position.y;



		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		_thisTransform.position = target.position;
		// Places the camera distance units behind the target's damped heading; only the height is
		// damped separately below.
		_thisTransform.position -= currentRotation * Vector3.forward * distance;
		
		// Set the height of the camera
		_thisTransform.position = new Vector3(_thisTransform.position.x, currentHeight, _thisTransform.position.z);
		
		// Always look at the target
		_thisTransform.LookAt (target);

	}

	public void StartStepOne()
	{
		StepOne = true;
	}
	
	public void StartStepTwo()
	{
		// MoveTest and RotateTest share this field as their clock, so it must start at zero.
		time = 0.0f;
		StepTwo = true;
	}
	
	public void StartStepThree()
	{
		StepThree = true;
		StartCoroutine(TestA());
	}
	
	IEnumerator TestA()
	{
		// Local clock, independent of the shared field.
		float time = 0f;

		

		while(time < spentTime)
		{
			// Each frame lerps from the current value with a growing fraction, so it reaches 8.5
			// once time nears spentTime (20 s).
			distance = Mathf.Lerp(distance,8.5f,time/spentTime);
			height = Mathf.Lerp(height,3f,time/spentTime);
			time += Time.deltaTime;
			yield return null;
		}
	}


	private float time;
	private bool StepOne;
	private bool StepTwo;
	private bool StepThree;

	IEnumerator MoveTest()
	{
		while(time < spentTime)
		{
			float currentHeight = _thisTransform.position.y;

			currentHeight = Mathf.Lerp(currentHeight,3f,time/spentTime);
			
			_thisTransform.position = new Vector3(_thisTransform.position.x, currentHeight, _thisTransform.position.z);

			time += Time.deltaTime;
			yield return null;
		}
		Debug.Log("1111");
	}

	IEnumerator RotateTest()
	{
		time = 0.0f;

		while(time < spentTime)
		{
			float wantedRotationAngle = target.eulerAngles.y;
			float currentRotationAngle = _thisTransform.eulerAngles.y;
			float currentHeight = _thisTransform.position.y;


			// Damp the rotation around the y-axis
			currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, time/spentTime);
			
			// Convert the angle into a rotation
			Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
			
			// Set the position of the camera on the x-z plane to:
			// distance meters behind the target
			_thisTransform.position = target.position;
			_thisTransform.position -= currentRotation * Vector3.forward * distance;
			
			// Set the height of the camera
			_thisTransform.position = new Vector3(_thisTransform.position.x, currentHeight, _thisTransform.position.z);

			time += Time.deltaTime;

			yield return null;
		}
		
	}
}
