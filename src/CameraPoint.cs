/*
 * Positions the camera anchor relative to the hero. Start places it, records its initial position
 * and subscribes to the hero's landing and move events, which set the target height. Each
 * LateUpdate, while following, places it ahead of or beside the hero by world direction, and
 * heightOffset always eases toward wantedDistance. setCameraMoveType and the coroutines change
 * these targets, the following flag and the hero distance. CameraPointReset runs the restart
 * sequence that ends with the gameplay panel and the countdown.
 */
using UnityEngine;
using System.Collections;

public class CameraPoint : MonoBehaviour {
	public Transform heroNode;
	public float heightOffset = 0.4825f;
	public float wantedDistance = 0.4825f;
	public float cameraWithHeroDistance = 4.5f;
	/// <summary>
	/// Easing rate for heightOffset, not frame time. With 4 and a 0.02 s frame, heightOffset closes
	/// 8% of its gap to wantedDistance each frame.
	/// </summary>
	private float deltaTime = 4;
	//获取镜头对象的组件
	private Transform myTransform;
	//记录镜头点初始化时的位置
	private Vector3 initPosition;
	//相机运动形式
	private CameraMoveType cameraMoveType;
	//判断相机是否跟随猫猫动
	private bool isFollowHero = false;
	//判断是否为轨道车模式
	private bool isCableWay = false;
	
	/// <summary>
	/// Durations in seconds for the distance coroutines.
	/// </summary>
	private float spiralMoveBackTime = 8;
	private float spiralMoveForwardTime = 8;
	
	private float paperAirplaneMoveBackTime = 3;
	private float paperAirplaneMoveForwardTime = 3;
	
	// Use this for initialization
	void Start () {
		myTransform = transform;
		myTransform.localPosition = new Vector3(0, heroNode.position.y * 0.5f + heightOffset, 0);
		initPosition = myTransform.position;
		PlayerSession.getInstance().heroController.OnLandingMoveCamera += heroController_OnLandingMoveCamera;
		PlayerSession.getInstance().heroMoveController.MoveCamera += heroController_OnLandingMoveCamera;
	}
	
	/// <summary>
	/// Only ground and bus change the target. Station and air keep the current one, and any other
	/// value falls back to the ground setting.
	/// </summary>
	private void heroController_OnLandingMoveCamera (RunPositions runPosition)
	{
		switch(runPosition)
		{
		case RunPositions.ground:
			wantedDistance = 0.4825f;
			deltaTime = 4;
			break;
		case RunPositions.bus:
			wantedDistance = 3.1875f;
			deltaTime = 4;
			break;
		case RunPositions.station:
			break;
		case RunPositions.air:
			break;
		default:
			wantedDistance = 0.4825f;
			deltaTime = 4;
			break;
		}
	}
	
	// Update is called once per frame
	void LateUpdate () {
		// Position and rotation are only driven while isFollowHero is set, but heightOffset keeps
		// easing even while following is off.
		if(isFollowHero)
		{
			// There is no default case, so a direction outside these four leaves the position as
			// it was. Only Forward fixes x at 0 and uses heightOffset without half the hero's
			// height.
			switch(PlayerSession.getInstance().heroMoveController.getHeroWorldDirection())
			{
			case HeroWorldDirection.Forward:
				myTransform.position = new Vector3(0, heightOffset, heroNode.position.z + cameraWithHeroDistance);
				break;
			case HeroWorldDirection.Left:
				// The coordinate along the side sits 80% of the way from the move target toward
				// the hero. For example, target z 10 and hero z 5 give 10 - 5 × 0.8 = 6.
				myTransform.position = new Vector3(heroNode.position.x - cameraWithHeroDistance, 
				                                   heroNode.position.y * 0.5f + heightOffset, 
				                                   PlayerSession.getInstance().heroMoveController.getTragetPosition().z - 
				                                   (PlayerSession.getInstance().heroMoveController.getTragetPosition().z - heroNode.position.z) * 0.8f);
				break;
			case HeroWorldDirection.Back:
				myTransform.position = new Vector3(PlayerSession.getInstance().heroMoveController.getTragetPosition().x - 
				                                   (PlayerSession.getInstance().heroMoveController.getTragetPosition().x - heroNode.position.x) * 0.8f , 
				                                   heroNode.position.y * 0.5f + heightOffset, heroNode.position.z - cameraWithHeroDistance);
				break;
			case HeroWorldDirection.Right:
				myTransform.position = new Vector3(heroNode.position.x + cameraWithHeroDistance, heroNode.position.y * 0.5f + heightOffset, 
				                                   PlayerSession.getInstance().heroMoveController.getTragetPosition().z - 
				                                   (PlayerSession.getInstance().heroMoveController.getTragetPosition().z - heroNode.position.z) * 0.8f);
				break;
			}
			
			// Skipping the rotation copy in cable way mode lets the RotateTo tween turn the anchor
			// without being overwritten every frame.
			if(!isCableWay)
			{
				myTransform.rotation = heroNode.rotation;
			}
		}
		
		// Because t is rate times frame time, each frame closes a fixed fraction of the gap, so
		// the approach slows as it nears wantedDistance.
		heightOffset = Mathf.Lerp(heightOffset, wantedDistance, deltaTime * Time.deltaTime);
	}
	
	//实现不同的镜头运镜方式
	//无限跑
	//加速跑
	//特技跑    特技跑结束后按原来方式跑
	//闪现跑    只跑闪现距离
	//滑翔机     主要为后退
	public void setCameraMoveType(CameraMoveType _cameraMoveType)
	{
		//当轨迹是飞翔状态时阻止切换视角
		if(cameraMoveType == CameraMoveType.Wing)
		{
			// While in Wing mode, Ramp and RampOver requests return before the mode is stored, so
			// the wing camera stays; any other request replaces it.
			if(_cameraMoveType == CameraMoveType.Ramp || _cameraMoveType == CameraMoveType.RampOver)
			{
				return;
			}
		}

		cameraMoveType = _cameraMoveType;
		switch(cameraMoveType)
		{
		case CameraMoveType.Normal:
			// Detaches the anchor and tweens it back to its start height only when no wing skill
			// is active.
			if(PlayerSession.getInstance().heroController.wingSkillStatus == WingSkillStatusCalss.None)
			{
				myTransform.parent = null;
				iTween.MoveTo(gameObject, iTween.Hash("y", initPosition.y, "time", 0.8f, "easetype", iTween.EaseType.linear, "oncompletetarget", gameObject));
			}
			break;
		case CameraMoveType.Ramp:
			wantedDistance = 3.2f;
			break;
		case CameraMoveType.RampOver:
			wantedDistance = 0.4825f;
			break;
		//烟花
		case CameraMoveType.Spiral:
			isFollowHero = false;
			CameraController.Instance.SmoothMoveToTarget(CameraController.Instance.GetSmoothScriptDistance(), 
				                                             CameraController.Instance.GetSmoothScriptHeight(), 5.0f,
			                                                  CameraController.Instance.GetSmoothScriptHeight(), 0.25f);
			break;
		case CameraMoveType.SpiralOver:
			isFollowHero = true;
			wantedDistance = 28f;
			// Setting heightOffset as well as wantedDistance makes the height jump at once instead
			// of easing. FlyCraftOver and the Floor modes do the same.
			heightOffset = 28f;
			break;
			
		//弧形加速
		case CameraMoveType.Arc:
			isFollowHero = false;
			break;
		case CameraMoveType.Wing:
			wantedDistance = 5.5f;
			break;
		case CameraMoveType.WingOver:
			deltaTime = 1.8f;
			wantedDistance = 0.4825f;
			break;
		case CameraMoveType.CableWay:
			isCableWay = true;
			iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, -12, 0), 
			                                        "time", 0.5f, "easetype", iTween.EaseType.linear));
			break;
		case CameraMoveType.CableWayOver:
			wantedDistance = 0.4825f;
			// When this tween ends, iTween calls cableWayOver by name on this object, which turns
			// rotation copying back on; renaming that method breaks the call.
			iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, 0, 0), 
			                                        "time", 0.5f, "easetype", iTween.EaseType.linear, "oncompletetarget", gameObject, "oncomplete", "cableWayOver"));
			break;
			
		case CameraMoveType.RampSheepCountry:
			wantedDistance = 2.5f;
			break;
		case CameraMoveType.RampSheepCountryMiddle:
			wantedDistance = -0.8f;
			break;
		case CameraMoveType.RampSheepCountryLeft:
			wantedDistance = 0.4825f;
			break;
			
		case CameraMoveType.Activity:
			isFollowHero = false;
			break;
		
		//拱门种随机
		case CameraMoveType.ArchedDoor:
			wantedDistance = -0.8f;
			break;
		
		case CameraMoveType.TransitionA:
			wantedDistance = 3.5f;
			break;
			
		case CameraMoveType.TransitionB:
			wantedDistance = 6;
			break;
		
		case CameraMoveType.TransitionBOver:
			wantedDistance = 3.5f;
			break;
		
		case CameraMoveType.FeixingQi:
			isFollowHero = false;
			break;
			
		case CameraMoveType.FeixingQiOver:
			isFollowHero = true;
			// The IsTile11 flag is cleared here, so the raised height is applied once each time
			// the flag is set.
			if(PlayerSession.getInstance().IsTile11)
			{
				wantedDistance = 13f;
				heightOffset = wantedDistance;
				PlayerSession.getInstance().IsTile11 = false;
			}
			break;
		
		case CameraMoveType.FlyCraft:
			isFollowHero = false;
			break;
		case CameraMoveType.FlyCraftOver:
			isFollowHero = true;
			wantedDistance = 0.4825f;
			heightOffset = 0.4825f;
			break;
			
		case CameraMoveType.FloorA:
			isFollowHero = true;
			wantedDistance = 13.615f;
			heightOffset = 13.615f;
			break;
		case CameraMoveType.FloorB:
			isFollowHero = true;
			wantedDistance = 20.615f;
			heightOffset = 20.615f;
			break;
		case CameraMoveType.FloorC:
			isFollowHero = true;
			wantedDistance = 28.115f;
			heightOffset = 28.115f;
			break;

		default:break;
		}
	}
	
	/// <summary>
	/// A coroutine: eases the anchor's z toward 4.5 ahead of the hero, a step a frame, for ten seconds.
	/// </summary>
	public IEnumerator AccelerateCameraPoint()
	{
		float target = 0;
		float z = 0;
		float useTime = 0f;
		while(useTime < 10)
		{
			useTime += Time.deltaTime;
			target = PlayerSession.getInstance().heroController.gameObject.transform.position.z + 4.5f;
			z = myTransform.position.z;
			z = Mathf.Lerp(z, target, 4.0f * Time.deltaTime);
			myTransform.position = new Vector3(myTransform.position.x, myTransform.position.y, z);
			yield return null;
		}
	}
	
	//坡道镜头移动
	public IEnumerator RampCameraPointMove()
	{
		// t is time / 4.5 and reaches 1 on the last pass, so heightOffset ends at 2.6. LateUpdate
		// still eases it toward wantedDistance in the same frames.
		float target = 2.6f;
		float height = heightOffset;
		float time = 0f;
		while(time < 4.5f)
		{
			time += Time.deltaTime;
			height = Mathf.Lerp(height, target, time / 4.5f);
			heightOffset = height;
			Debug.Log("heightOffset->" + heightOffset);
			yield return null;
		}
	}
	
	//设置主角镜头为工作状态
	public void CameraPointWork()
	{
		myTransform.parent = null;
		isFollowHero = true;
	}
	
	//进入飞行器后摄相机变化
	public void CameraPointFlyCraftOver()
	{
		wantedDistance = 6f;
		CameraPointWork();
	}
	
	//轨道车模式结束
	public void cableWayOver()
	{
		isCableWay = false;
	}
	
	//实现游戏重新开始后镜头重置
	public void CameraPointReset()
	{
		StartCoroutine(MoveSelf());
	}
	/// <summary>
	/// Slides the local z from its current value to cameraWithHeroDistance over about one second.
	/// It then resets the smoothing damping and starts the hand-over to gameplay.
	/// </summary>
	private IEnumerator MoveSelf()
	{
		float time = 0;
		float spentTime = 1.0f;
		float startZ = myTransform.localPosition.z;
		
		while(time <= spentTime)
		{
			myTransform.localPosition = new Vector3(0, heroNode.position.y * 0.5f + heightOffset, Mathf.Lerp(startZ, cameraWithHeroDistance, (time / spentTime)));
			time += Time.deltaTime;
			yield return null;
		}
		
		CameraController.Instance.smoothScript.SetDamping();
		
		StartCoroutine(StartAnimationOver());
	} 
	
	/// <summary>
	/// Each step is one frame apart: following turns on, then the gameplay panel shows, then the
	/// countdown starts.
	/// </summary>
	private IEnumerator StartAnimationOver()
	{
		CameraPointWork();
		yield return null;
		GamePlayPanelController.getInstance().ShowGamePlayPanel();
		yield return null;
        GamePlay.main.StartCountDown();
	}
	
	////////////烟花开始//////////////////
	public void SprialCameraMoveBack(float startTime)
	{
		// Turns following on and sets the height to 28 at once before pulling the hero distance in
		// toward 1.
		isFollowHero = true;
		wantedDistance = 28;
		heightOffset = 28;
		StartCoroutine(CameraMoveBack(startTime));
	}
	/// <summary>
	/// elapsedTime starts at the argument on the spiralMoveBackTime scale, so a larger argument
	/// shortens the pull-in; the lerp compounds, so the distance gets close to 1 well before
	/// spiralMoveBackTime.
	/// </summary>
	private IEnumerator CameraMoveBack(float elapsedTime)
	{
		while(elapsedTime < spiralMoveBackTime)
		{
			cameraWithHeroDistance = Mathf.Lerp(cameraWithHeroDistance, 1f, elapsedTime / spiralMoveBackTime);
			
			elapsedTime += Time.deltaTime;
			yield return null;
		}
		
	}
	
	public void SprialCameraMoveForward(float startTime)
	{
		StartCoroutine(CameraMoveForward(startTime));
	}
	/// <summary>
	/// Unlike the back move, this lerps between fixed ends, so the distance grows linearly with
	/// time. For example, a start of 4 with the 8 s duration begins at 1 + 3.25 × 0.5 = 2.625.
	/// </summary>
	private IEnumerator CameraMoveForward(float elapsedTime)
	{
		while(elapsedTime < spiralMoveForwardTime)
		{
			cameraWithHeroDistance = Mathf.Lerp(1f, 4.25f, elapsedTime / spiralMoveForwardTime);
			elapsedTime += Time.deltaTime;
			yield return null;
		}
	}
	////////////烟花开始//////////////////
	
	////////////纸飞机开始//////////////////
	public void PaperAirplaneCameraMoveBack()
	{
		StartCoroutine(CameraPaperAirplaneMoveBack());
	}
	/// <summary>
	/// As in CameraMoveBack, t grows each frame and the lerp compounds, so the distance nears 2
	/// well before 3 seconds.
	/// </summary>
	private IEnumerator CameraPaperAirplaneMoveBack()
	{
		float elapsedTime = 0;
		while(elapsedTime < paperAirplaneMoveBackTime)
		{
			cameraWithHeroDistance = Mathf.Lerp(cameraWithHeroDistance, 2f, elapsedTime / paperAirplaneMoveBackTime);
			
			elapsedTime += Time.deltaTime;
			yield return null;
		}
		
	}
	
	public void PaperAirplaneCameraMoveForward()
	{
		StartCoroutine(CameraPaperAirplaneMoveForward());
	}
	/// <summary>
	/// The same compounding ease, moving the distance back out toward 4.25 over at most 3 seconds.
	/// </summary>
	private IEnumerator CameraPaperAirplaneMoveForward()
	{
		float elapsedTime = 0;
		while(elapsedTime < paperAirplaneMoveForwardTime)
		{
			cameraWithHeroDistance = Mathf.Lerp(cameraWithHeroDistance, 4.25f, elapsedTime / paperAirplaneMoveForwardTime);
			elapsedTime += Time.deltaTime;
			yield return null;
		}
	}
	////////////纸飞机开始//////////////////
}
