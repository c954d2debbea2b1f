using UnityEngine;

/// <summary>
/// Base of the moving obstacles (bus, barrel, ox): the engine's Start, OnEnable and OnDisable go
/// to MyStart, MyOnEnable and MyOnDisable, and StartRun runs once per activation when the running
/// hero comes within startDistance.
/// </summary>
public class DynamicController : MonoBehaviour {
	public float startDistance = 40f;
	private bool isRun = false;

	void Start(){
		MyStart();
	}

	void OnEnable(){
		isRun = false;
		MyOnEnable();
	}

	void OnDisable(){
		MyOnDisable();
	}

	void LateUpdate(){
		if(isRun || GamePlay.main.gameStatus != GameStatusEnum.Start){
			return;
		}
		if(Vector3.Distance(transform.position, PlayerSession.getInstance().heroController.transform.position) < startDistance){
			isRun = true;
			StartRun();
		}
	}

	public virtual void MyStart(){
	}

	public virtual void StartRun(){
	}

	public virtual void MyOnEnable(){
	}

	public virtual void MyOnDisable(){
	}

	public void setMyActive(bool active){
		gameObject.SetActive(active);
	}
}
