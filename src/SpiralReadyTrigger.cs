using UnityEngine;
using System.Collections;

/// <summary>
/// Ramps the runner's move speed toward 22 over rampTime seconds after the camera is moved back when any
/// collider enters.
/// </summary>
public class SpiralReadyTrigger : MonoBehaviour {
	
	private float rampTime = 3f;
	private float elapsedTime = 0;

	// Use this for initialization
	void Start () {
	
	}


	void OnTriggerEnter(Collider other)
    {
        CameraController.Instance.cameraPoint.SprialCameraMoveBack(0);

        StartCoroutine(HeroSpeedAdd());
    }

    private IEnumerator HeroSpeedAdd()
    {

        // elapsedTime is never reset, so a second entry starts no new ramp; each frame lerps from the
        // current speed, so the approach is faster than linear.
        while (elapsedTime < rampTime)
        {
            PlayerSession.getInstance().heroMoveController.setMoveSpeed(Mathf.Lerp(PlayerSession.getInstance().heroMoveController.getMoveSpeed(), 22, elapsedTime/rampTime));
            elapsedTime += Time.deltaTime;
            yield return null;
        }
    }
}
