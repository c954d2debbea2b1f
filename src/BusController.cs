/*
 * A bus obstacle. Dynamic buses drive along their local back axis from StartRun until they are
 * disabled, and pause or game over holds them; other types stay put.
 */
using UnityEngine;

public class BusController : DynamicController
{
	public BusType busType;
	public float busSpeed;
	private bool isMove = false;
	public GameObject baoZhaGameObject;
	
	private Transform myTransform;
	
	// Use this for initialization
	public override void MyStart ()
	{
		base.MyStart();
		myTransform = transform;
	}
	
	public override void StartRun ()
	{
		base.StartRun();
		if(busType == BusType.Dynamic)
		{
			isMove = true;
		}
	}
	
	public override void MyOnDisable ()
	{
		base.MyOnDisable();
		if(busType == BusType.Dynamic)
		{
			isMove = false;
		}
	}
	
	void Update()
	{
		if(isMove && GamePlay.main.gameStatus != GameStatusEnum.Pause && GamePlay.main.gameStatus != GameStatusEnum.GameOver)
		{
			// busSpeed is a distance per frame, because this Translate is not scaled by
			// Time.deltaTime.
			myTransform.Translate(Vector3.back * busSpeed);
		}
	}
	
	//Bus模拟爆炸死亡后
	private void HideBaoZhaTeXiao()
	{
		baoZhaGameObject.SetActive(false);
		setMyActive(false);
	}
}
