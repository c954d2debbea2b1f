/*
 * Keeps a boss level with the hero along the hero's direction of travel. setBossPosition places it
 * and turns on following. LateUpdate then copies the hero's coordinate on the travel axis every
 * frame until BossWarFinish turns following off.
 */
using UnityEngine;

public class BossController : MonoBehaviour
{
	private bool isMove = false;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	/// <summary>
	/// On Forward or Back, the given x is kept and z is taken from the hero. On Right or Left, the
	/// given z is kept and x is taken from the hero. y is always 0, and directions outside these
	/// four leave the position unchanged.
	/// </summary>
	public void setBossPosition(Vector3 position)
	{
		switch(PlayerSession.getInstance().heroMoveController.getHeroWorldDirection())
		{
		case HeroWorldDirection.Forward:
			transform.position = new Vector3(position.x, 0, PlayerSession.getInstance().heroController.gameObject.transform.position.z);
			break;
		case HeroWorldDirection.Right:
			transform.position = new Vector3(PlayerSession.getInstance().heroController.gameObject.transform.position.x, 0,
                position.z);
			break;
		case HeroWorldDirection.Back:
			transform.position = new Vector3(position.x, 0, PlayerSession.getInstance().heroController.gameObject.transform.position.z);
			break;
		case HeroWorldDirection.Left:
			transform.position = new Vector3(PlayerSession.getInstance().heroController.gameObject.transform.position.x, 0,
                position.z);
			break;
		default:break;
		}
		
		isMove = true;
	}
	
	/// <summary>
	/// Copies only the travel-axis coordinate; the other axis and the height keep their placed
	/// values, so the boss moves alongside the hero.
	/// </summary>
	void LateUpdate ()
	{
		if(isMove)
		{
			switch(PlayerSession.getInstance().heroMoveController.getHeroWorldDirection())
			{
			case HeroWorldDirection.Forward:
				transform.position = new Vector3(transform.position.x, transform.position.y, PlayerSession.getInstance().heroController.gameObject.transform.position.z);
				break;
			case HeroWorldDirection.Right:
				transform.position = new Vector3(PlayerSession.getInstance().heroController.gameObject.transform.position.x, 
				                                 transform.position.y, 
				                                 transform.position.z);
				break;
			case HeroWorldDirection.Back:
				transform.position = new Vector3(transform.position.x, transform.position.y, PlayerSession.getInstance().heroController.gameObject.transform.position.z);
				break;
			case HeroWorldDirection.Left:
				transform.position = new Vector3(PlayerSession.getInstance().heroController.gameObject.transform.position.x, 
				                                 transform.position.y, 
				                                 transform.position.z);
				break;
			default:break;
			}
		}
	}
	
	public void BossWarFinish()
	{
		isMove = false;
	}
}
