using UnityEngine;

/// <summary>
/// Runs the hero forward on its CharacterController along its world direction, over three lanes
/// laneWidth apart: turnLeft/turnRight change lane, playJump leaves the ground until gravity
/// brings it back (OnLanding), playDown slides. Drives the model's Animator and tells the camera
/// point where the hero runs (MoveCamera).
/// </summary>
public class HeroMoveController : MonoBehaviour {
	public static float MOVESPEED = 15f;
	public static float ANIMATORSPEED = 1f;

	public delegate void OnLandingDelegate(Transform characterTransform);
	public event OnLandingDelegate OnLanding;
	public event HeroController.OnLandingMoveCameraDelegate MoveCamera;

	//是否开始移动
	public bool isStartMove = false;
	public float laneWidth = 1.65f;
	//换道速度
	public float turnSpeed = 12f;
	public float jumpHeight = 2.2f;
	public float gravity = 40f;
	//滑铲时间
	public float downTime = 0.8f;
	//飞行高度
	public float flyHeight = 10f;

	private CharacterController characterController;
	private Animator heroAnimator;
	private Transform heroNode;
	private float moveSpeed = MOVESPEED;
	//技能带来的速度倍率
	private float speedRate = 1f;
	private float animatorSpeed = ANIMATORSPEED;
	private float verticalSpeed;
	private float standHeight;
	private bool isJump;
	private bool isDown;
	private bool isFly;
	//是否可以操作（左右跳滑）
	private bool isCanAction;
	private bool isStopHorizontal;
	private HeroOnRoadPosition roadPosition = HeroOnRoadPosition.Middle;
	private HeroWorldDirection worldDirection = HeroWorldDirection.Forward;
	//中间车道上的一点
	private Vector3 roadCenter;
	private Vector3 targetPosition;

	private int isRunHash;
	private int isJumpHash;
	private int isDownStateHash;
	private int isImpactForwardHash;
	private int isImpactBackHash;
	private int isImpactFlyHash;
	private int isFallDieHash;
	private int isOfftheGroundHash;

	void Awake(){
		PlayerSession.getInstance().heroMoveController = this;
		characterController = GetComponent<CharacterController>();
		standHeight = characterController.height;
		roadCenter = transform.position;
		targetPosition = transform.position;
		isRunHash = Animator.StringToHash("isRun");
		isJumpHash = Animator.StringToHash("isJump");
		isDownStateHash = Animator.StringToHash("isDownState");
		isImpactForwardHash = Animator.StringToHash("isImpactForward");
		isImpactBackHash = Animator.StringToHash("isImpactBack");
		isImpactFlyHash = Animator.StringToHash("isImpactFly");
		isFallDieHash = Animator.StringToHash("isFallDie");
		isOfftheGroundHash = Animator.StringToHash("isOfftheGround");
	}

	public CharacterController heroCharacterController{
		get{return characterController;}
	}

	/// <summary>
	/// Called once the hero's model is built under heroNode: takes its Animator and puts the hero
	/// on the middle lane of the road it stands on.
	/// </summary>
	public void InitHeroController(){
		heroNode = GetComponent<HeroController>().heroNode;
		heroAnimator = heroNode.GetComponentInChildren<Animator>();
		roadCenter = transform.position;
		roadPosition = HeroOnRoadPosition.Middle;
		worldDirection = HeroWorldDirection.Forward;
		setMoveSpeed(MOVESPEED);
		setAnimatorSpeed(ANIMATORSPEED);
	}

	void Update(){
		if(!isStartMove){
			return;
		}
		Vector3 forward = getForward();
		Vector3 side = new Vector3(forward.z, 0, -forward.x);
		Vector3 offset = transform.position - roadCenter;
		float lateral = Vector3.Dot(offset, side);
		float wantedLateral = ((int)roadPosition - 1) * laneWidth;
		targetPosition = roadCenter + forward * Vector3.Dot(offset, forward) + side * wantedLateral;
		targetPosition.y = transform.position.y;

		Vector3 motion = forward * moveSpeed * speedRate * Time.deltaTime
			+ side * (Mathf.MoveTowards(lateral, wantedLateral, turnSpeed * Time.deltaTime) - lateral);
		if(isFly){
			// Rises to flyHeight and stays there until StopFly.
			verticalSpeed = 0;
			motion.y = (flyHeight - transform.position.y) * Mathf.Min(1f, 3f * Time.deltaTime);
		}else{
			verticalSpeed -= gravity * Time.deltaTime;
			motion.y = verticalSpeed * Time.deltaTime;
		}
		characterController.Move(motion);
		if(characterController.isGrounded){
			verticalSpeed = 0;
			if(isJump){
				Landing();
			}
		}
	}

	private void Landing(){
		isJump = false;
		heroAnimator.SetBool(isJumpHash, false);
		if(OnLanding != null){
			OnLanding(transform);
		}
	}

	private Vector3 getForward(){
		switch(worldDirection){
		case HeroWorldDirection.Back:
			return Vector3.back;
		case HeroWorldDirection.Left:
			return Vector3.left;
		case HeroWorldDirection.Right:
			return Vector3.right;
		default:
			return Vector3.forward;
		}
	}

	public void turnLeft(){
		if(!isCanAction || isStopHorizontal || roadPosition == HeroOnRoadPosition.Left){
			return;
		}
		roadPosition--;
	}

	public void turnRight(){
		if(!isCanAction || isStopHorizontal || roadPosition == HeroOnRoadPosition.Right){
			return;
		}
		roadPosition++;
	}

	public void playJump(){
		if(!isCanAction || isJump || isFly){
			return;
		}
		if(isDown){
			DownOver();
		}
		isJump = true;
		verticalSpeed = Mathf.Sqrt(2f * gravity * jumpHeight);
		heroAnimator.SetBool(isJumpHash, true);
	}

	/// <summary>
	/// Slides under obstacles for downTime; in the air it first dives back to the ground.
	/// </summary>
	public void playDown(){
		if(!isCanAction || isFly){
			return;
		}
		if(isJump){
			verticalSpeed = -Mathf.Sqrt(2f * gravity * jumpHeight);
		}
		isDown = true;
		characterController.height = standHeight * 0.5f;
		heroAnimator.SetFloat(isDownStateHash, 2);
		CancelInvoke("DownOver");
		Invoke("DownOver", downTime);
	}

	private void DownOver(){
		isDown = false;
		characterController.height = standHeight;
		heroAnimator.SetFloat(isDownStateHash, 0);
	}

	/// <summary>
	/// Flies at flyHeight (wing); StopFly lets gravity bring the hero down, which lands it.
	/// </summary>
	public void StartFly(){
		isFly = true;
		isJump = true;
		heroAnimator.SetBool(isJumpHash, true);
	}

	public void StopFly(){
		isFly = false;
	}

	public void MoveStart(){
		isStartMove = true;
		heroAnimator.SetBool(isRunHash, true);
		heroAnimator.speed = animatorSpeed;
	}

	public void StopMove(){
		isStartMove = false;
		heroAnimator.SetBool(isRunHash, false);
	}

	/// <summary>
	/// Runs on after a stop (guide arrows, fork arcs).
	/// </summary>
	public void ResetMove(){
		MoveStart();
	}

	/// <summary>
	/// Left and right lane changes are refused while stop is true.
	/// </summary>
	public void StopHorizontalMove(bool stop){
		isStopHorizontal = stop;
	}

	public void OpenHeroAction(){
		isCanAction = true;
	}

	public void CloseHeroAction(){
		isCanAction = false;
	}

	public void NotifyMoveCamera(RunPositions runPosition){
		if(MoveCamera != null){
			MoveCamera(runPosition);
		}
	}

	/// <summary>
	/// Stands the hero still with no jump, slide, flight or impact pose, at normal speeds.
	/// </summary>
	public void RestartGamePlay(){
		isStartMove = false;
		isJump = false;
		isFly = false;
		verticalSpeed = 0;
		CancelInvoke("DownOver");
		DownOver();
		heroAnimator.SetBool(isRunHash, false);
		heroAnimator.SetBool(isJumpHash, false);
		heroAnimator.SetBool(isImpactForwardHash, false);
		heroAnimator.SetBool(isImpactBackHash, false);
		heroAnimator.SetBool(isImpactFlyHash, false);
		heroAnimator.SetBool(isFallDieHash, false);
		heroAnimator.SetBool(isOfftheGroundHash, false);
		setMoveSpeed(MOVESPEED);
		setAnimatorSpeed(ANIMATORSPEED);
	}

	/// <summary>
	/// Puts the hero back on the ground in the middle lane where it stands along the road.
	/// </summary>
	public void Reset(){
		Vector3 forward = getForward();
		Vector3 position = roadCenter + forward * Vector3.Dot(transform.position - roadCenter, forward);
		position.y = 0;
		transform.position = position;
		targetPosition = position;
		roadPosition = HeroOnRoadPosition.Middle;
	}

	/// <summary>
	/// The fork's arc turned heroNode a quarter left: the hero now runs that way from here.
	/// </summary>
	public void LeftArcFinish(){
		ArcFinish(-90);
	}

	public void RightArcFinish(){
		ArcFinish(90);
	}

	private void ArcFinish(float angle){
		transform.rotation = Quaternion.Euler(0, transform.eulerAngles.y + angle, 0);
		heroNode.localRotation = Quaternion.identity;
		switch(worldDirection){
		case HeroWorldDirection.Forward:
			worldDirection = angle > 0 ? HeroWorldDirection.Right : HeroWorldDirection.Left;
			break;
		case HeroWorldDirection.Right:
			worldDirection = angle > 0 ? HeroWorldDirection.Back : HeroWorldDirection.Forward;
			break;
		case HeroWorldDirection.Back:
			worldDirection = angle > 0 ? HeroWorldDirection.Left : HeroWorldDirection.Right;
			break;
		case HeroWorldDirection.Left:
			worldDirection = angle > 0 ? HeroWorldDirection.Forward : HeroWorldDirection.Back;
			break;
		}
		roadCenter = transform.position;
		roadPosition = HeroOnRoadPosition.Middle;
		ResetMove();
	}

	public HeroWorldDirection getHeroWorldDirection(){
		return worldDirection;
	}

	/// <summary>
	/// The point of the lane the hero runs to, level with the hero.
	/// </summary>
	public Vector3 getTragetPosition(){
		return targetPosition;
	}

	public float getMoveSpeed(){
		return moveSpeed;
	}

	public void setMoveSpeed(float speed){
		moveSpeed = speed;
	}

	/// <summary>
	/// A skill's speed change on top of the road's speed: rate when it starts, 1/rate when it ends.
	/// </summary>
	public void MultiplySpeedRate(float rate){
		speedRate *= rate;
	}

	public void setAnimatorSpeed(float speed){
		animatorSpeed = speed;
		heroAnimator.speed = speed;
	}

	public void playImpactForwardAnimation(){
		heroAnimator.SetBool(isImpactForwardHash, true);
	}

	public void playImpactBackAnimation(){
		heroAnimator.SetBool(isImpactBackHash, true);
	}

	public void playImpactFlyAnimation(){
		heroAnimator.SetBool(isImpactFlyHash, true);
	}

	public void playImpactFallDieAnimation(){
		heroAnimator.SetBool(isFallDieHash, true);
	}

	public void playImpactOfftheGround(){
		heroAnimator.SetBool(isOfftheGroundHash, true);
	}
}
