/*
 * Left turn door. On hero entry, forward movement stops and iTween carries the hero along the
 * flags path in 2 seconds while turning heroNode to local y -90, both linear. When the rotation
 * finishes, heroMoveFinish reports LeftArcFinish. A Left tile update is requested this frame and
 * again next frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TriggerDoorLeft : MonoBehaviour {

    private MapTile mapTile;

    public List<Transform> flags;

    float pathTimes = 2f;

    // Use this for initialization
    void Start()
    {
        // Read from the grandparent, so this trigger must sit two levels below the MapTile object.
        mapTile = this.gameObject.transform.parent.gameObject.transform.parent.gameObject.GetComponent<MapTile>();
    }


    IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.tag.Equals(GameTagEnum.HERO.ToString()))
        {
            PlayerSession.getInstance().heroMoveController.StopMove();


            iTween.MoveTo(PlayerSession.getInstance().heroController.gameObject,
             iTween.Hash(
                        "path", flags.ToArray(),
                        "time", pathTimes,
                        "easeType", iTween.EaseType.linear
                        ));

            iTween.RotateTo(PlayerSession.getInstance().heroController.heroNode.gameObject,
                           iTween.Hash(
                               "rotation", new Vector3(0, -90, 0),
                               "time", pathTimes,
                               "islocal", true,
                               "easetype", iTween.EaseType.linear,
     						   "oncompletetarget", this.gameObject,
     						   "oncomplete", "heroMoveFinish"
                                   ));
            
            

            NotifyUtil.SendNotifyToLogic(MapControllerEnum.UpdateTile, RoadDirectionTypeEnum.Left);

            yield return null;
            NotifyUtil.SendNotifyToLogic(MapControllerEnum.UpdateTile, RoadDirectionTypeEnum.Left);
        }//end if

    }
	
	public void heroMoveFinish()
	{
		 PlayerSession.getInstance().heroMoveController.LeftArcFinish();
	}
}
