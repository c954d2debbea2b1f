/*
 * Controls an ox that walks in a straight line through the DynamicController hooks. StartRun
 * resets the CharacterController and the direction, arms movement and, when an animator is
 * assigned, starts the run animation, while MyOnDisable stops movement. Update then moves the ox
 * each frame until GamePlay.main reports GameOver.
 */
using UnityEngine;


/// <summary>
/// 牛类控制 status -> ox
/// </summary>
public class OxController : DynamicController
{
    public static float ANIMATORSPEED = 1;       //牛跑步动画播放倍速
    private float animatorSpeed = ANIMATORSPEED;        //

    public int moveSpeed = 2;                           //牛的移动速度

    private Vector3 movement;                           //牛的移动路径
    private Vector3 moveDirection = Vector3.zero;       //牛的朝向

    public Animator heroAnimator;                       //animator引用

    private Transform _thisTransform;
    private CharacterController npcCharacterController; //characterController引用
    public TextMesh NpcName;

    public bool isStartMove = false;                    //是否开始移动判断

    private int isIdle;                                 //Animator.StringToHash函数优化
    private int isRunAnimator;                          //Animator.StringToHash函数优化

    public MoveDirectionType moveDirectionType;         //如果边上丢下牛的时候选择的朝向，分前后两个
    void Awake()
    {
        _thisTransform = transform;
        //动画参数初始化
        isIdle = Animator.StringToHash("isIdle");
        isRunAnimator = Animator.StringToHash("isRun");
    }
    /// <summary>
    /// 重写唤醒函数
    /// </summary>
    public override void MyStart()
    {
        base.MyStart();
    }
    /// <summary>
    /// 重写开始函数
    /// </summary>
    public override void StartRun()
    {
        base.StartRun();
        InitParameter();
        MoveStart();
        // Without an animator the ox still moves, only without the run animation.
        if (heroAnimator != null)
        {
            AnimatorStart();
        }
    }

    /// <summary>
    /// 重写关闭函数
    /// </summary>
    public override void MyOnDisable()
    {
        base.MyOnDisable();
        StopRun();
    }
    /// <summary>
    /// 设置NPC名字
    /// </summary>
    private void InitNPCName()
    {
        int mapTileCount = PlayerSession.getInstance().MapTileCount;
        NPCNameModel nameModel = ConfigContext.GetInstance().GetNPCNameByTileCount(mapTileCount);
        if (NpcName != null)
        {
            NpcName.text = nameModel.getNpcName();
        }
    }
    /// <summary>
    /// 初始化参数
    /// </summary>
    private void InitParameter()
    {
        // The CharacterController is fetched and enabled again on every StartRun, so the ox moves
        // even if the controller was disabled in between.
        npcCharacterController = GetComponent<CharacterController>();
        npcCharacterController.enabled = true;

        // The walking direction is fixed at StartRun from the current facing; Back reverses it,
        // and other values keep the previous direction.
        switch (moveDirectionType)
        {
            case MoveDirectionType.Forward:
                moveDirection = _thisTransform.forward;
                break;
            case MoveDirectionType.Back:
                moveDirection = _thisTransform.forward * -1;
                break;
            default:

                break;
        }

        animatorSpeed = ANIMATORSPEED;     //动画播放倍速重置
    }
    /// <summary>
    /// 开始移动
    /// </summary>
    public void MoveStart()
    {
        isStartMove = true;
    }
    /// <summary>
    /// 开始动画
    /// </summary>
    private void AnimatorStart()
    {
        heroAnimator.speed = animatorSpeed;
        heroAnimator.SetBool(isRunAnimator, true);
    }
    /// <summary>
    /// Update is called once per frame
    /// </summary>
    private void Update()
    {
        if (isStartMove && GamePlay.main.gameStatus != GameStatusEnum.GameOver)
        {
            MovePosition();
        }
    }
    /// <summary>
    /// 移动位置
    /// </summary>
    private void MovePosition()
    {
        // Forward distance is moveSpeed times frame time, while the 0.2 downward step is added per
        // frame: at 30 fps with speed 2 that is about 0.067 forward and 0.2 down.
        movement = moveDirection * moveSpeed;
        movement *= Time.deltaTime;
        movement += new Vector3(0, -0.2f, 0);
        npcCharacterController.Move(movement);
    }
    /// <summary>
    /// 停止移动
    /// </summary>
    public void StopRun()
    {
        isStartMove = false;
    }
    /// <summary>
    /// 站立动作
    /// </summary>
    public void HeroIdle()
    {
        heroAnimator.SetBool(isIdle, false);
    }
}
