/*
 * Drives an NPC runner: it fills the name label from the config entry for the session's
 * MapTileCount and switches the animator to running whenever the object is enabled, then back
 * toward idle when it is disabled. Animator parameter hashes are cached in Awake before any of
 * this runs. Update calls MovePosition only after MoveStart has set isStartMove.
 */
using UnityEngine;


public class NPCController : MonoBehaviour
{
    /// <summary>
    /// Shared defaults: InitParameter copies them into the instance fields, so changing a static
    /// affects the NPCs set up after the change.
    /// </summary>
    public static float ANIMATORSPEED = 1;
    private float animatorSpeed = ANIMATORSPEED;

    public static float MOVESPEED = 4;
    private float moveSpeed = MOVESPEED;

    private Vector3 movement;
    private float gravity = 45f;

    private Vector3 targetPosition;         //Targeted position
    public Vector3 moveDirection = Vector3.zero;     //Move direction

    private Vector3 targetDirection;        //Targeted direction
    public float rotationInterval = 4;      //rotation smooth time

    public Animator heroAnimator;

    private Transform _thisTransform;

    private float verticalSpeed;
    public CharacterController heroCharacterController;
    public TextMesh NpcName;

    private float maxVerticlVelocity = 10f;
    private bool isStartMove = false;
    private int isIdle;
    private int isRunAnimator;
    void Awake()
    {
        _thisTransform = transform;
        // Ready before the first OnEnable, which starts the run before Start.
        isIdle = Animator.StringToHash("isIdle");
        isRunAnimator = Animator.StringToHash("isRun");
        InitHeroController();
    }
    void Start()
    {
        // On the first activation OnEnable has already run; InitParameter clears isStartMove and
        // resets speeds, and the following MoveStart restarts the run with those values.
        InitParameter();
        int mapTileCount = PlayerSession.getInstance().MapTileCount;
        NPCNameModel nameModel = ConfigContext.GetInstance().GetNPCNameByTileCount(mapTileCount);
        NpcName.text = nameModel.getNpcName();
        MoveStart();
    }

    private void OnEnable()
    {
        int mapTileCount = PlayerSession.getInstance().MapTileCount;
        NPCNameModel nameModel = ConfigContext.GetInstance().GetNPCNameByTileCount(mapTileCount);
        NpcName.text = nameModel.getNpcName();
        MoveStart();
    }

    private void OnDisable()
    {
        StopRun();
    }

    private void InitParameter()
    {
        isStartMove = false;
        moveSpeed = MOVESPEED;
        animatorSpeed = ANIMATORSPEED;
    }

    public void InitHeroController()
    {
        // Serialized references take priority; components are looked up only when a reference is
        // unassigned.
        if (heroCharacterController == null)
        {
            heroCharacterController = GetComponent<CharacterController>();
        }
        if (heroAnimator == null)
        {
            heroAnimator = GetComponentInChildren<Animator>();
        }
        heroAnimator.SetLayerWeight(1, 1.0f);
    }

    public void MoveStart()
    {
        heroAnimator.speed = animatorSpeed;
        heroAnimator.SetBool(isIdle, false);
        heroAnimator.SetBool(isRunAnimator, true);
        // The target direction is forward flattened to the ground: forward (0, 0.6, 0.8) becomes
        // (0, 0, 0.8), then (0, 0, 1) after normalising.
        targetDirection = _thisTransform.forward;
        targetDirection.y = 0;
        targetDirection = targetDirection.normalized;
        moveDirection = _thisTransform.forward;
        isStartMove = true;
    }

    private void Update()
    {
        if (isStartMove)
        {
            MovePosition();
        }
    }
    private void MovePosition()
    {
    }

    /// <summary>
    /// Moves the position.
    /// </summary>
    private void SmoothMovement()
    {
        moveDirection = Vector3.Lerp(moveDirection, targetDirection, Time.deltaTime * rotationInterval);
        moveDirection = moveDirection.normalized;
        //重力
        if (verticalSpeed > -(maxVerticlVelocity))
        {
            verticalSpeed -= gravity * Time.deltaTime;
        }

        if (moveSpeed != 0)
        {
            movement = moveDirection * moveSpeed + new Vector3(0, verticalSpeed, 0);
            movement *= Time.deltaTime;
            heroCharacterController.Move(movement);
        }
        //spin Speed
        _thisTransform.rotation = Quaternion.LookRotation(moveDirection);
    }

    private void StopRun()
    {
        isStartMove = false;
        heroAnimator.SetBool(isIdle, true);
        // isIdle stays raised for 0.2 s and is then cleared by HeroIdle, which is invoked by name.
        Invoke("HeroIdle", 0.2f);
    }

    public void HeroIdle()
    {
        heroAnimator.SetBool(isIdle, false);
    }
}
