using UnityEngine;
using System.Collections;

/// <summary>
/// Ramps the runner's move speed toward 22 over t0 seconds after the camera is moved back when any
/// collider enters.
/// </summary>
public class SpiralReadyTrigger : MonoBehaviour {
	
	private float t0 = 3f;
	private float t1 = 0;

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

        // t1 is never reset, so a second entry starts no new ramp; each frame lerps from the
        // current speed, so the approach is faster than linear.
        while (t1 < t0)
        {
            PlayerSession.getInstance().heroMoveController.setMoveSpeed(Mathf.Lerp(PlayerSession.getInstance().heroMoveController.getMoveSpeed(), 22, t1/t0));
            t1 += Time.deltaTime;
            yield return null;
        }
    }
}
