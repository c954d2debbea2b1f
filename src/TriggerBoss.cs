/*
 * On hero entry, calls the hero controller's TriggerBoss with this position, activates the camera
 * point and sends StopHorizontalMove false.
 */
using UnityEngine;

public class TriggerBoss : MonoBehaviour {

	void OnTriggerEnter(Collider other)
    {
        if (other.tag.Equals(GameTagEnum.HERO.ToString()))
        {
            PlayerSession.getInstance().heroController.TriggerBoss(this.transform.position);
			CameraController.Instance.cameraPoint.CameraPointWork();
            NotifyUtil.SendNotifyToHero(HeroControllerEnum.StopHorizontalMove, false);
        }
    }
}
