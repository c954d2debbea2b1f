/*
 * Straight door: on hero entry, activates the camera point, requests a Middle tile update this
 * frame and the next, and sends StopHorizontalMove true.
 */
using UnityEngine;
using System.Collections;

public class TriggerDoorMiddle : MonoBehaviour {

    IEnumerator OnTriggerEnter(Collider other)
    {
        

        if (other.tag.Equals(GameTagEnum.HERO.ToString()))
        {
			CameraController.Instance.cameraPoint.CameraPointWork();

            NotifyUtil.SendNotifyToLogic(MapControllerEnum.UpdateTile, RoadDirectionTypeEnum.Middle);

            NotifyUtil.SendNotifyToHero(HeroControllerEnum.StopHorizontalMove, true);

            yield return null;
            NotifyUtil.SendNotifyToLogic(MapControllerEnum.UpdateTile, RoadDirectionTypeEnum.Middle);
        }//end if
    }
}
