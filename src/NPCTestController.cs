/*
 * Moves an NPC in a straight line with its CharacterController, forward or backward along the
 * facing it has when enabled, and starts its run animation. Each OnEnable resets the direction and
 * animator speed, while OnDisable only stops movement. Movement halts while GamePlay.main reports
 * GameOver.
 */
using UnityEngine;


public class NPCTestController : ItemSpawn
{
    public static float ANIMATORSPEED = 1;
    private float animatorSpeed = ANIMATORSPEED;

    public int moveSpeed = 2;

    private Vector3 movement;
    private Vector3 moveDirection = Vector3.zero;     //Move direction

    public Animator heroAnimator;

    private Transform _thisTransform;
    private CharacterController npcCharacterController;
    public TextMesh NpcName;
    public bool isStartMove = false;
    private int isIdle;
    private int isRunAnimator;
    public MoveDirectionType moveDirectionType;
    void Awake()
    {
        _thisTransform = transform;
  
        isIdle = Animator.StringToHash("isIdle");
        isRunAnimator = Animator.StringToHash("isRun");
    }

    void OnEnable()
    {
        InitParameter();
        MoveStart();
        AnimatorStart();
    }

    private void InitNPCName()
    {
        int mapTileCount = PlayerSession.getInstance().MapTileCount;
        NPCNameModel nameModel = ConfigContext.GetInstance().GetNPCNameByTileCount(mapTileCount);
        if (NpcName != null)
        {
            NpcName.text = nameModel.getNpcName();
        }
    }

    private void OnDisable()
    {
        StopRun();
    }

    private void InitParameter()
    {
        if (npcCharacterController == null)
        {
            npcCharacterController = GetComponent<CharacterController>();
        }
        npcCharacterController.enabled = true;

        // The direction is captured once per enable, so turning the object afterwards does not
        // change its path; an unlisted type keeps the previous direction.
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

        animatorSpeed = ANIMATORSPEED;
    }

    public void MoveStart()
    {
        isStartMove = true;
    }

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

    private void MovePosition()
    {
        movement = moveDirection * moveSpeed;
        movement *= Time.deltaTime;
        // Horizontal motion scales with frame time, but the downward step is a fixed 0.2 per
        // frame: at 60 fps with moveSpeed 2 that is about 0.033 forward and 0.2 down each frame.
        movement += new Vector3(0, -0.2f, 0);
        npcCharacterController.Move(movement);
    }

    /// <summary>
    /// Leaves the animator untouched; only movement stops.
    /// </summary>
    public void StopRun()
    {
        isStartMove = false;
    }

    public void HeroIdle()
    {
        heroAnimator.SetBool(isIdle, false);
    }
}
