using UnityEngine;
using System.Collections;

/// <summary>
/// The run's camera (singleton Instance): its follow script smoothScript trails the camera point,
/// which runs ahead of the hero. It plays the start performance, pauses the follow, eases the
/// follow distance and height, and shakes.
/// </summary>
public class CameraController : MonoBehaviour {
	public static CameraController Instance;

	public CameraPoint cameraPoint;
	public SmoothFollow smoothScript;
	//开场表演时间
	public float performTime = 1.5f;
	//表演结束后跟随的阻尼
	public float performDamping = 1.0f;
	public float shakeRange = 0.2f;
	private float shakeTime;

	void Awake(){
		Instance = this;
		smoothScript = GetComponent<SmoothFollow>();
		smoothScript.target = cameraPoint.transform;
	}

	void LateUpdate(){
		if(shakeTime > 0){
			shakeTime -= Time.deltaTime;
			transform.position += new Vector3(Random.Range(-shakeRange, shakeRange), Random.Range(-shakeRange, shakeRange), 0);
		}
	}

	/// <summary>
	/// Starts the performance: the camera stands at perfTarget, glides to origTarget, then follows
	/// the camera point again, slowly until CameraPoint's reset calls SetDamping and starts the round.
	/// </summary>
	public void InitCameraPos(Transform perfTarget, Transform origTarget){
		StopCoroutine("Perform");
		PauseFollow(true);
		transform.position = perfTarget.position;
		transform.rotation = perfTarget.rotation;
		StartCoroutine("Perform", origTarget);
	}

	private IEnumerator Perform(Transform origTarget){
		Vector3 startPosition = transform.position;
		Quaternion startRotation = transform.rotation;
		float time = 0;
		while(time < performTime){
			time += Time.deltaTime;
			transform.position = Vector3.Lerp(startPosition, origTarget.position, time / performTime);
			transform.rotation = Quaternion.Slerp(startRotation, origTarget.rotation, time / performTime);
			yield return null;
		}
		smoothScript.heightDamping = performDamping;
		smoothScript.rotationDamping = performDamping;
		PauseFollow(false);
		cameraPoint.CameraPointReset();
	}

	public void PauseFollow(bool isPause){
		smoothScript.enabled = !isPause;
	}

	public void Shake(float time){
		shakeTime = time;
	}

	public float GetSmoothScriptDistance(){
		return smoothScript.distance;
	}

	public float GetSmoothScriptHeight(){
		return smoothScript.height;
	}

	/// <summary>
	/// Eases the follow distance and height from the first pair to the second over time seconds.
	/// </summary>
	public void SmoothMoveToTarget(float fromDistance, float fromHeight, float toDistance, float toHeight, float time){
		StartCoroutine(SmoothMove(fromDistance, fromHeight, toDistance, toHeight, time));
	}

	private IEnumerator SmoothMove(float fromDistance, float fromHeight, float toDistance, float toHeight, float time){
		float usedTime = 0;
		while(usedTime < time){
			usedTime += Time.deltaTime;
			smoothScript.distance = Mathf.Lerp(fromDistance, toDistance, usedTime / time);
			smoothScript.height = Mathf.Lerp(fromHeight, toHeight, usedTime / time);
			yield return null;
		}
	}
}
