using UnityEngine;

/// <summary>
/// An obstacle that lies still until the running hero comes within activeDistance; then isActive
/// turns true and ActiveMethod starts its move. A subclass clears isActive when it is reused.
/// </summary>
public class DynamicObstruct : MonoBehaviour {
	public bool isActive = false;
	public float activeDistance = 40f;

	void LateUpdate(){
		if(isActive || GamePlay.main.gameStatus != GameStatusEnum.Start){
			return;
		}
		if(Vector3.Distance(transform.position, PlayerSession.getInstance().heroController.transform.position) < activeDistance){
			isActive = true;
			ActiveMethod();
		}
	}

	public virtual void ActiveMethod(){
	}
}
