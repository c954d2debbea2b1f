/*
 * Shows and clears the direction arrows of the opening guide. ShowArrow turns on the mask and the
 * requested arrow and halts the hero. CloseArrow undoes this only if that same arrow is showing,
 * so a close for another direction or a repeated close has no effect. Closing any arrow marks the
 * guide as passed in the session, and closing the up arrow also turns the guide off.
 */
using UnityEngine;

/// <summary>
/// 游戏开始时指引方向
/// </summary>
public class PlayerGuide :MonoBehaviour 
{
	public GameObject arrowMask;
	public GameObject leftArrow;
	public GameObject rightArrow;
	public GameObject upArrow;
	public GameObject downArrow;
	
	public void ShowArrow(ArrowDirection direction)
	{
		switch(direction)
		{
		case ArrowDirection.left:
			ShowArrowMask ();
			leftArrow.SetActive(true);
            PlayerSession.getInstance().heroMoveController.StopMove();
			break;
		case ArrowDirection.right:
			ShowArrowMask ();
			rightArrow.SetActive(true);
			PlayerSession.getInstance().heroMoveController.StopMove();
			break;
		case ArrowDirection.up:
			ShowArrowMask ();
			upArrow.SetActive(true);
			PlayerSession.getInstance().heroMoveController.StopMove();
			break;
		case ArrowDirection.down:
			ShowArrowMask ();
			downArrow.SetActive(true);
			PlayerSession.getInstance().heroMoveController.StopMove();
			break;
		default:
			break;
		}
	}
	
	public void CloseArrow(ArrowDirection direction)
	{
		switch(direction)
		{
		case ArrowDirection.left:
			// The active check makes this case do nothing unless the left arrow is on screen, so
			// the hero's movement is not reset a second time.
			if (leftArrow.activeSelf){
				CloseArrowMask ();
				leftArrow.SetActive(false);
				PlayerSession.getInstance().heroMoveController.ResetMove();
				PlayerSession.getInstance().IsGuideThrough = true;
			}
			break;
		case ArrowDirection.right:
			if (rightArrow.activeSelf){
				CloseArrowMask ();
				rightArrow.SetActive(false);
				PlayerSession.getInstance().heroMoveController.ResetMove();
				PlayerSession.getInstance().IsGuideThrough = true;
			}
			break;
		case ArrowDirection.up:
			if (upArrow.activeSelf){
				CloseArrowMask ();
				upArrow.SetActive(false);
				PlayerSession.getInstance().heroMoveController.ResetMove();
				PlayerSession.getInstance().IsGuideThrough = true;
				// Only the up arrow clears IsGuide; the other directions just set IsGuideThrough.
				PlayerSession.getInstance().IsGuide = false;
			}
			break;
		case ArrowDirection.down:
			if (downArrow.activeSelf){
				CloseArrowMask ();
				downArrow.SetActive(false);
				PlayerSession.getInstance().heroMoveController.ResetMove();
				PlayerSession.getInstance().IsGuideThrough = true;
			}
			break;
		default:
			break;
		}
	}
	
	private void ShowArrowMask(){
        arrowMask.SetActive(true);
	}
	
	private void CloseArrowMask(){
        arrowMask.SetActive(false);			
	}

}
