/*
 * Keeps the player character's health, skill flags, collisions and death sequence, and drives
 * session-wide singletons. Awake registers it with PlayerSession. InitHero then builds the
 * selected clothes model on its first call, or restarts movement on later calls, and a short intro
 * coroutine attaches the jet pack. Trigger tags and ReleaseSkill hand config skill models to the
 * session's skill controller. The set...Skill methods flip SkillStatus fields that OnHeroWithHurt
 * reads to ignore, absorb or apply a hit. At zero HP a Switch...Die method stops coroutines and
 * movement, ends the game and picks an animation. In boss mode TriggerBoss tweens in a boss model
 * whose arrival schedules BossReleaseSkill.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/**
 * @desc  角色控制器，主要负责人物的动作，碰撞，技能释放和buff
 * @version 1.0
 * 
 **/
public class HeroController : MonoBehaviour
{
    /**
     * 
     *  简单名词
     *  背景的角色简称 NPC
     *  
     **/

    /**
     * 
     *  人物碰撞器
     * 
     **/
    private CharacterController heroCharacterController;


    /**
     *  人物移动预知
     **/
    private HeroMoveController heroMoveController;


    /**
     * 
     *  技能状态
     *  
     **/
    public  SkillStatus paperAirplaneSkillStatus;

    /// <summary>
    /// Within this class it is only written: by setMagnetSkill, and cleared to None when
    /// OnHeroWithHurt takes HP to zero.
    /// </summary>
    public SkillStatus magentSkillStatus;

    /// <summary>
    /// While SkillActive, OnHeroWithHurt leaves HP untouched whatever the hurt value.
    /// </summary>
    public SkillStatus invincibleSkillStatus;

    /// <summary>
    /// While SkillActive, the next hit through OnHeroWithHurt is absorbed: the flag is cleared and
    /// the shield effect stopped instead of HP dropping.
    /// </summary>
    public SkillStatus shieldSkillStatus;

    public SkillStatus colockWorkSkillStatus;

    public SkillStatus cakeSkillStatus;

    /// <summary>
    /// While SkillActive, OnHeroWithHurt ignores hits, as it does for the invincible, paper
    /// airplane and woNiu statuses.
    /// </summary>
    public SkillStatus wingSkillStatus;

    public SkillStatus jumpBoardStatus;

    public SkillStatus flyCraftStatus;

    /// <summary>
    /// Set only through setWoNiuStatus; StartZaiJuSkill does not touch it, so its hit immunity
    /// there comes from isHeroFlicker instead.
    /// </summary>
    public SkillStatus woNiuStatus;

    public SkillStatus huaXiangJiStatus;

    /// <summary>
    /// Set by ShowKaiChangHuDun and cleared by HideKaiChangHuDun; OnHeroWithHurt checks it after
    /// the shield, so with both active the shield is used up first.
    /// </summary>
    public SkillStatus kaiCHangHuDunStatus;

    /// <summary>
    /// Cleared together with the plain magnet status when the hero dies in OnHeroWithHurt.
    /// </summary>
    public SkillStatus superMagnetSkillStatus;

    public Transform goldCoinColliderPoint;


    /**
     * 
     * 
     * Boss 闪电攻击点
     * 
     * 
     **/
    public Transform bossLightingPoint;

    /**
     * 
     *  角色盒子节点
     *  负责角色的自定义制作的接触
     *  
     * 
     **/
    public Transform heroNode;
    /**
     *  角色节点
     *  负责角色模型的接触
     * 
     **/
    private Transform heroObject;

    /**
     * 
     *  英雄信息
     * 
     **/
    public HeroInfo heroInfo;

    /**
     * 
     *  英雄Audio
     * 
     * 
     **/
    public AudioSource heroAudioSource;

    /**
     *   Boss节点
     **/
    public Transform bossNode;

    /**
     * Boss生产点
     * 
     **/
    public Transform bossPosition;

    /**
     * Boss控制器
     * 
     **/
    public BossController bossController;

    /**
     * Boss节点
     * 
     * 
     **/
    private Transform bossObject;

    /**
     * 
     *  关闭技能效果
     * 
     **/
    public Transform flyStarPoint;

    /**
     * 表演结束位置
     * 
     **/
    public Transform camTargetOrig;


    /**
     * 表演开始位置
     * 
     **/
    public Transform camTargetPerf;

    /**
     *  技能节点
     * 
     **/
    public Transform skillNode;


    /**
     * 
     * 
     * 技能跟随物品节点
     * 
     * 
     * 
     **/
    public Transform effectNode;




    /**
     *  游戏类型
     * 
     **/
    public GameTypeEnum gameType;

    /**
     *  BossId
     **/
    public int bossId;


    /**
     *  BossModel
     **/
    private BossModel bossModel;

    /**
     *  旋转角度
     * 
     * 
     * 
     **/
    private float turnRightRoration;


    /**
     *  喷气背包预置体
     **/
    public GameObject xichengqiObject;


    /**
     *  喷气背包挂载点
     * 
     **/
    [HideInInspector]
    public GameObject bone;


    /**
     * 喷气背包控制器
     * 
     **/
    private XiChengQi xcq;

    /**
     *  加速特效
     **/
    public GameObject[] jiasuEffect;


    /**
     *  点闻特效
     **/
    public GameObject dianWenParticle;

    /**
     *  角色移动位置
     * 
     **/
    public RunPositions currentRunPosition;

    /**
     * 
     *  动态添加遮罩层
     * 
     * 
     **/
    public GameObject kaiChangHuDun;




    /**
     * 角色存活状态
     * 
     **/
    public HeroLiveStatus heroLiveStatus = HeroLiveStatus.Live;

    /**
     * 角色
     * 
     **/
    public Vector3 moveDirection = Vector3.zero;



    /**
     *   角色ID
     **/
    public int heroId = MyParameter.xyyHeroId;

    /**
     * 血量
     * 
     **/
    public int heroHP = 1;


    /**
     * 
     *  人物无敌
     * 
     * 
     **/
    public bool isHeroFlicker = false;


    /**
     * 
     *  时间参数
     * 
     * 
     **/
    private float paperAirplaneMoveTime = 3f;



    /**
     * Collider
     **/

    /// <summary>
    /// 接触关键字
    /// </summary>
    public static string HERO = "HERO";
    public static string WIDICHONGCI = "WUDICHONGCI";
    /// <summary>
    /// Compared against the other collider's tag in OnTriggerEnter, so each value used there must
    /// match a tag defined in the project.
    /// </summary>
    public static string PAPERAIRPLANE = "PAPERAIRPLANE";
    public static string MAGNET = "MAGNET";
    public static string INVINCIBLE = "INVINCIBLE";
    public static string SHIELD = "SHIELD";
    public static string CLOCKWORK = "CLOCKWORK";
    public static string CAKE = "CAKE";
    public static string WING = "WING";
    public static string WONIU = "WONIU";
    public static string NPC = "NPC";
    public static string OBSTRUCTS = "OBSTRUCTS";

    /// <summary>
    /// Raised from heroMoveController_OnLanding with the surface found under the hero after a
    /// landing.
    /// </summary>
    public delegate void OnLandingMoveCameraDelegate(RunPositions runPosition);
    public event OnLandingMoveCameraDelegate OnLandingMoveCamera;

    /// <summary>
    /// Must be called before BossReleaseSkill runs, because that method reads the difficulty id
    /// range from bossModel.
    /// </summary>
    public void setBossModel(BossModel model)
    {
        bossModel = model;
    }


    /// <summary>
    /// Registration happens here rather than in InitHero, so PlayerSession points at this
    /// controller before any other object's Start runs.
    /// </summary>
    void Awake() {
       if (heroAudioSource != null)
        {
            MusicManager.GetInstance().AddAudioSourceToMusicManager(heroAudioSource);
        }
        PlayerSession.getInstance().heroController = this;
        // HeroMoveController has to sit on the same GameObject; InitHero, the death methods and
        // TriggerBoss all use it without a null check.
        heroMoveController = GetComponent<HeroMoveController>();
        // Overrides the field initializer, so the hero InitHero loads is whatever the session has
        // selected at Awake time.
        heroId = PlayerSession.getInstance().selectHeroId;
     }

    /// <summary>
    /// Undoes the registration made in Awake, with the same null check.
    /// </summary>
    void OnDestroy() {
        if (heroAudioSource != null)
        {
            MusicManager.GetInstance().RemoveAudioSourceFromManager(heroAudioSource);
        }
    }
    /**
     * 初始化角色
     * 
     * 
     * 
     **/
    public void InitHero()
    {
        // heroObject is null only before the first build, so that branch runs once and later calls
        // take the restart branch and reuse the model.
        if (heroObject == null)
        {

            HeroModel heroModel = PlayerSession.getInstance().GetHeroModelById(heroId);
            int clothesId = 0;
            // A zero NowSelectClothesId is treated as no choice yet: the first clothes id in the
            // hero's config list is saved as the selection and marked unlocked.
            if (heroModel.NowSelectClothesId == 0)
            {
                HeroModel heroConfig = ConfigContext.GetInstance().GetHeroByID(heroId);
                PlayerSession.getInstance().SaveNowHeroSelectClothesId(heroConfig.Id, heroConfig.getClothesList()[0]);
                clothesId = heroConfig.getClothesList()[0];
                PlayerSession.getInstance().SaveClothesIsUnlock(clothesId);
            }
            else
            {
                clothesId = heroModel.NowSelectClothesId;
            }
            ClothesModel clothesModel = ConfigContext.GetInstance().GetClothesModelById(clothesId);
            //创建游戏中人物
            GameObject clothesPrefab = GameAssetPool.GetInstance().GetPrefab(clothesModel.getClothesName(), clothesModel.getAssetPass());
            //初始化heroObject
            heroObject = GameObjectUtil.InstantiateObject(clothesPrefab.transform);
            //设置父类对象
            heroObject.parent = heroNode;
            //获取人物信息
            heroInfo = heroObject.GetComponent<HeroInfo>();
            //初始化控制器
            heroMoveController.InitHeroController();
            // Subscribed only inside the first-build branch, so repeated InitHero calls on the
            // same hero do not stack landing handlers.
            heroMoveController.OnLanding+=heroMoveController_OnLanding;
            // Clothes flagged with getAddHp 1 give one HP over the stored hero HP; for example,
            // stored HP 2 starts the run at 3. FullHp applies the same rule.
            if (clothesModel.getAddHp() == 1)
            {
                heroHP = PlayerSession.getInstance().GetHeroModelById(heroId).HP + 1;
            }
            else
            {
                heroHP = PlayerSession.getInstance().GetHeroModelById(heroId).HP;
            }
        }
        else {
            // On restart the movement and camera follow resume, and the camera fades in over 0.5
            // s; iTween's onstart calls displayThisPanel by name on this GameObject.
            heroMoveController.RestartGamePlay();
            CameraController.Instance.PauseFollow(false);
            //引用 iTween 动画组件
            iTween.CameraFadeTo(iTween.Hash("amount", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "onstart", "displayThisPanel", "onstarttarget", gameObject));
        }
        // Runs in both branches so the model always starts at its node's origin.
        heroObject.localPosition = Vector3.zero;
        //开启游戏表演游戏
        StartCoroutine(PlayerPerf());
        // Sent after heroHP has been set in the first branch, so the HP display reflects the new
        // value.
        NotifyUtil.SendNotifyToGamePlayPanelController(GamePlayPanelControllerEnum.UpdateHP, null);
    }


    /// <summary>
    /// Casts a ray straight down from this transform; the tag of the first hit picks
    /// currentRunPosition. Any other tag, or no hit, leaves the position and the event untouched.
    /// </summary>
    void heroMoveController_OnLanding(Transform characterTransform)
    {
        RaycastHit hit;
        Ray ray = new Ray(transform.position, -Vector3.up);
        if (Physics.Raycast(ray, out hit))
        {
            switch (hit.collider.tag)
            {
                case "Road":
                    currentRunPosition = RunPositions.ground;
                    if (OnLandingMoveCamera != null)
                        OnLandingMoveCamera(currentRunPosition);
                    break;
                case "Bus":
                    currentRunPosition = RunPositions.bus;
                    if (OnLandingMoveCamera != null)
                        OnLandingMoveCamera(currentRunPosition);
                    break;
                case "Station":
                    currentRunPosition = RunPositions.station;
                    if (OnLandingMoveCamera != null)
                        OnLandingMoveCamera(currentRunPosition);
                    break;
                default:
                    break;
            }
        }
    }

    /**
     * 开关喷气背包
     * @param  active 开关
     **/
    public void setXiChengQi(bool active)
    {
        // xcq is assigned by PlayerPerf only after its 0.5 s wait, so this relies on that
        // coroutine having reached that point.
        xcq.setXiChengQiActive(active);
    }



    /**
     * 表演时间参数
     * 
     * 
     **/
    IEnumerator PlayerPerf()
    {
        // Hero actions are closed for the intro, and the camera receives both the performance and
        // the original target transforms.
        heroMoveController.CloseHeroAction();
        CameraController.Instance.InitCameraPos(camTargetPerf, camTargetOrig);
        yield return new WaitForSeconds(0.5f);
        //获取喷气背包控制器
        xcq = xichengqiObject.GetComponent<XiChengQi>();
        // GameObject.Find looks up an active object by name, so an object named FlyBone must exist
        // when the wait ends or the reparenting fails.
        bone = GameObject.Find("FlyBone");
        xichengqiObject.transform.parent = bone.transform;
    }

    /**
     *  游戏主界面开启
     * 
     * 
     **/
    void displayThisPanel()
    {
        //启动主界面UI
        GamePlayPanelController.getInstance().DisplayPopup(GamePlayPanelController.GamePlayUIPanelEnum.GamePlayPanel);
        //启动暂停界面
        GamePlayPanelController.getInstance().DisplayPopup(GamePlayPanelController.GamePlayUIPanelEnum.PausePanel);
    }


    /**
     * 播放HP音频
     * 
     * 
     **/
    public void PlayHpAudio()
    {
        // Uses the session's selected hero id, which Awake also copied into heroId, to pick a
        // random voice clip.
        HeroModel hero = ConfigContext.GetInstance().GetHeroByID(PlayerSession.getInstance().selectHeroId);
        PlayHeroAudio(GameAssetPool.GetInstance().GetAudioClip(hero.getRandomAudioId2()));
    }



    /**
     * 播放角色音频
     * @param  clip                    音频Clip
     **/
    public void PlayHeroAudio(AudioClip clip)
    {
        // Voice plays only when IsPlayVoice is 1; Stop first cuts off the previous clip on this
        // source so lines do not overlap.
        if (PlayerSession.getInstance().PlayerInfo.IsPlayVoice == 1)
        {
            heroAudioSource.Stop();
            heroAudioSource.PlayOneShot(clip, 1f);
        }
    }


    /**
     * 
     * 获取飞行角色的位置
     * @return 角色位置信息
     * 
     **/
    public Transform getFlyStarPoint()
    {
        // Logs and returns null when the point is not assigned, so callers must handle a null
        // result.
        if (flyStarPoint != null)
        {
            return flyStarPoint;
        }
        Debug.Log("flyStarPoint is null");
        return null;
    }

    /**
     * 
     * 角色被弹走无敌处理
     * 
     * 
     * 
     **/
    public void HeroFlicker()
    {
        // Sets the flag first because HeroHide and HeroShow act only while it is true. HeroHide
        // starts a hide/show chain at 0.15 s steps, about 13 toggles, until HeroFlickerOver clears
        // the flag after 2 s. While the flag is set, OnHeroWithHurt returns at once, giving 2 s of
        // immunity.
        isHeroFlicker = true;
        HeroHide();
        Invoke("HeroFlickerOver", 2f);
    }


    /**
     * 角色弹走后处理
     * 
     **/
    private void HeroFlickerOver()
    {
        // Clearing the flag ends the chain: the next pending HeroHide or HeroShow finds it false
        // and schedules nothing more.
        isHeroFlicker = false;
        heroInfo.ShowHeroMeshRender();
    }


    /**
     * 角色显示
     * 
     **/
    private void HeroShow()
    {
        // Each of HeroShow and HeroHide schedules the other, so the chain runs only while
        // isHeroFlicker stays true.
        if (isHeroFlicker)
        {
            heroInfo.ShowHeroMeshRender();
            Invoke("HeroHide", 0.15f);
        }
    }

    /**
     * 角色消失
     * 
     **/
    private void HeroHide()
    {
        if (isHeroFlicker)
        {
            heroInfo.HideHeroMeshRender();
            Invoke("HeroShow", 0.15f);
        }
    }

    /**
     * 改变角色折叠飞机碰撞器设置
     * 
     * 
     **/
    public void ChangeHeroPaperAirplaneCollider(bool flag)
    {
        // Passes straight through to HeroInfo, which is only assigned once InitHero has built the
        // model.
        heroInfo.ChangeAriPlaneCollider(flag);
    }


    /**
     * 改变角色折叠飞机碰撞器大小
     * 
     **/
    public void ChangeHeroPaperAirplaneColliderSize(bool flag)
    {
        heroInfo.ChangeBoomAllItem(flag);
    }


    /**
     * 角色回撤
     * 
     **/
    public void PaperAirplaneMoveBack()
    {
        // Started on this MonoBehaviour, so StopAllCoroutines in the death methods also ends it.
        StartCoroutine(HeroPaperAirplaneMoveBack());
    }


    /**
     * 角色回撤
     * 
     * 
     **/
    IEnumerator HeroPaperAirplaneMoveBack()
    {
        float elapsed = 0;
        // The blend factor elapsed/paperAirplaneMoveTime is applied to the current z each frame, so
        // the approach eases out and may stop short of 0 after paperAirplaneMoveTime (3 s). The
        // forward version does the same toward 2.
        while (elapsed < paperAirplaneMoveTime)
        {
            heroNode.localPosition = new Vector3(heroNode.localPosition.x, heroNode.localPosition.y, Mathf.Lerp(heroNode.localPosition.z, 0f, elapsed / paperAirplaneMoveTime));
            elapsed += Time.deltaTime;
            yield return null;
        }
    }


    /**
     * 角色前趋
     * 
     **/
    public void PaperAirplaneMoveForward()
    {
        StartCoroutine(HeroPaperAirplaneMoveForward());
    }

    /**
     * 角色前趋
     * 
     * 
     **/
    IEnumerator HeroPaperAirplaneMoveForward()
    {
        float elapsed = 0;
        while (elapsed < paperAirplaneMoveTime)
        {
            // Eases heroNode toward z = 2 the same way the back movement eases toward 0.
            heroNode.localPosition = new Vector3(heroNode.localPosition.x, heroNode.localPosition.y, Mathf.Lerp(heroNode.localPosition.z, 2f, elapsed / paperAirplaneMoveTime));
            elapsed += Time.deltaTime;
            yield return null;
        }
    }


    /**
     * 设置磁悬浮滑板技能
     * 
     * 
     **/
    public void setHuaXiangJiSkill(bool flag)
    {
        // Each set...Skill method maps true to SkillActive and false to None; nothing else about
        // the skill changes here.
        if (flag)
            huaXiangJiStatus = SkillStatus.SkillActive;
        else
            huaXiangJiStatus = SkillStatus.None;
    }


    /**
     *  设置折叠技能
     * 
     * 
     **/
    public void setPaperAirplaneSkill(bool flag)
    {
        // While active, OnHeroWithHurt ignores hits.
        if (flag)
            paperAirplaneSkillStatus = SkillStatus.SkillActive;
        else
            paperAirplaneSkillStatus = SkillStatus.None;
    }



    /**
     * 
     *  设置无敌Buff
     * 
     **/
    public void setInvincibleSkill(bool flag)
    {
        // Controls invincibleSkillStatus, one of the statuses that make OnHeroWithHurt return
        // without effect.
        if (flag)
            invincibleSkillStatus = SkillStatus.SkillActive;
        else
            invincibleSkillStatus = SkillStatus.None;
    }


    /**
     * 设置磁悬浮技能状态
     * @param  flag  磁悬浮jineng开关
     **/
    public void setMagnetSkill(bool flag)
    {
        if (flag)
            magentSkillStatus = SkillStatus.SkillActive;
        else
            magentSkillStatus = SkillStatus.None;
    }

    public void setSuperMagnetSkill(bool flag)
    {
        if (flag)
            superMagnetSkillStatus = SkillStatus.SkillActive;
        else
            superMagnetSkillStatus = SkillStatus.None;
    }

    /**
     * 设置时钟走开关
     * @param  flag                true 开启始终
     **/
    public void setClockWorkSkill(bool flag)
    {
        // Within this class colockWorkSkillStatus is only written, here.
        if (flag)
            colockWorkSkillStatus = SkillStatus.SkillActive;
        else
            colockWorkSkillStatus = SkillStatus.None;
    }


    /**
     * 设置淘气堡技能开关
     * @param  flag                   技能开关
     **/
    public void setShieldSkill(bool flag)
    {
        // OnHeroWithHurt also calls this with false when the shield absorbs a hit.
        if (flag)
            shieldSkillStatus = SkillStatus.SkillActive;
        else
            shieldSkillStatus = SkillStatus.None;
    }


    /**
     * 设置翅膀技能开关
     * @param flag       翅膀开关
     **/
    public void setWingSkill(bool flag)
    {
        // While active, the wing status blocks damage in OnHeroWithHurt.
        if (flag)
            wingSkillStatus = SkillStatus.SkillActive;
        else
            wingSkillStatus = SkillStatus.None;
    }

    /**
     * 设置跳台运载
     * 
     * @param flag       运载开关
     */
    public void setJumpBoard(bool flag)
    {
        // Within this class jumpBoardStatus is only written, here.
        if (flag)
            jumpBoardStatus = SkillStatus.SkillActive;
        else
            jumpBoardStatus = SkillStatus.None;
    }


    /**
     * 设置飞行器开关
     * @param  flag              开关
     **/
    public void setFlyCraftStatus(bool flag)
    {
        if (flag)
            flyCraftStatus = SkillStatus.SkillActive;
        else
            flyCraftStatus = SkillStatus.None;
    }

    /**
     * 开关窝牛
     * @param flag   窝牛开关
     * 
     **/
    public void setWoNiuStatus(bool flag)
    {
        // Sets the status that OnHeroWithHurt treats as immunity.
        if (flag)
            woNiuStatus = SkillStatus.SkillActive;
        else
            woNiuStatus = SkillStatus.None;
    }


    /**
     * 加速开关
     * @param isPlay   加速开关
     **/
    public void playJiaSuEffect(bool isPlay)
    {
        // Toggles every effect object together; with an empty array nothing happens.
        for (int i = 0, l = jiasuEffect.Length; i < l; i++)
        {
            jiasuEffect[i].SetActive(isPlay);
        }
    }


    /**
     * 开启窝牛技能
     * @param lifeTime          技能生命周期
     **/
    public void StartZaiJuSkill(float lifeTime)
    {
        // Spawns the woNiu item under skillNode for lifeTime and raises heroNode to (0, 0.9,
        // 0.03).
        ItemModel item = ConfigContext.GetInstance().GetItemById(GameAssetPool.WoNiuItemId);
        PlayerSession.getInstance().itemController.CreateWoNiu(item, skillNode, lifeTime);
        heroNode.transform.localPosition = new Vector3(0, 0.9f, 0.03f);
        // isHeroFlicker is set without starting the blink chain, so hits are ignored at once;
        // blinking begins only when HeroHide fires at lifeTime − 1 s. For example, lifeTime 5
        // starts blinking at 4 s.
        isHeroFlicker = true;
        Invoke("HeroHide", lifeTime - 1f);
    }

    /**
     * 关闭窝牛
     */
    public void StopZaiJuSkill()
    {
        // Puts heroNode back at its origin, and HeroFlickerOver clears the flag and shows the
        // mesh. A HeroHide still pending from StartZaiJuSkill then finds the flag false and does
        // nothing.
        PlayerSession.getInstance().itemController.DestroyZaiJu(GameAssetPool.WoNiuSkillId);
        heroNode.transform.localPosition = Vector3.zero;
        HeroFlickerOver();
    }




    /**
     * 触发Boss来袭
     * 
     * 
     **/
    public void TriggerBoss(Vector3 position)
    {
        // Only active in boss mode; in other game types the call does nothing.
        if (gameType == GameTypeEnum.Boss)
        {
            GamePlayPanelController.getInstance().ShowDialogueText((int)DialogueEnum.BossWarStartDialogue);
            bossController.setBossPosition(position);
            // A new boss model is created when none exists or when the cached one has a different
            // id, which then goes. A model with a matching id is reused as it is.
            if (bossObject == null)
            {
                HeroModel hero = ConfigContext.GetInstance().GetHeroByID(bossId);
                GameObject bossPrefab = GameAssetPool.GetInstance().GetPrefab(hero.Name, hero.getAssetPath());
                bossObject = GameObjectUtil.InstantiateObject(bossPrefab.transform);
                bossObject.GetComponent<HeroInfo>().Id = bossId;
                bossObject.parent = bossNode;
            }
            else
            {
                if (bossObject.GetComponent<HeroInfo>().Id != bossId)
                {
                    Destroy(bossObject.gameObject);
                    HeroModel hero = ConfigContext.GetInstance().GetHeroByID(bossId);
                    GameObject bossPrefab = GameAssetPool.GetInstance().GetPrefab(hero.Name, hero.getAssetPath());
                    bossObject = GameObjectUtil.InstantiateObject(bossPrefab.transform);
                    bossObject.GetComponent<HeroInfo>().Id = bossId;
                    bossObject.parent = bossNode;
                }
            }

            // Chooses the boss yaw from the hero's world heading. The default branch keeps the
            // value from the previous call, which is 0 before any call.
            switch (heroMoveController.getHeroWorldDirection())
            {
                case HeroWorldDirection.Forward:
                    turnRightRoration = 180;
                    break;
                case HeroWorldDirection.Right:
                    turnRightRoration = 270;
                    break;
                case HeroWorldDirection.Back:
                    turnRightRoration = 0;
                    break;
                case HeroWorldDirection.Left:
                    turnRightRoration = 90;
                    break;
                default:

                    break;
            }

            //设置角度
            bossObject.transform.rotation = Quaternion.Euler(0, turnRightRoration, 0);
            // The boss starts at bossNode's origin and tweens to bossPosition over 0.5 s; iTween
            // then calls updateBossPosition by name on this GameObject.
            bossObject.transform.localPosition = Vector3.zero;
            bossObject.gameObject.SetActive(true);
            iTween.MoveTo(bossObject.gameObject, iTween.Hash("position", bossPosition.position, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "oncompletetarget", gameObject, "oncomplete", "updateBossPosition"));
        }
    }


    /**
     * Boss移动后方法
     * 
     * 
     **/
    private void updateBossPosition()
    {
        // Restores the default move and animator speeds once the boss has arrived, then fires the
        // boss skill 0.7 s later, 1.2 s after TriggerBoss in total.
        heroMoveController.setMoveSpeed(HeroMoveController.MOVESPEED);
        heroMoveController.setAnimatorSpeed(HeroMoveController.ANIMATORSPEED);
        Invoke("BossReleaseSkill", 0.7f);
    }

    /**
     * 
     *  Boss发出技能
     * 
     * 
     **/
    public void BossReleaseSkill()
    {
        // Collects difficulty models for the inclusive id range; for example, start 3 and end 5
        // give three entries, and an end below the start gives an empty list.
        List<BossDiffcultModel> bossDiffcultModelList = new List<BossDiffcultModel>();
        for (int i = bossModel.getStartDiffcultId(), l = bossModel.getEndDiffcultId(); i <= l; i++)
        {
            bossDiffcultModelList.Add(ConfigContext.GetInstance().GetBossDiffcultById(i));
        }

        //开启Boss闪电技能
        SkillModel skillModel = ConfigContext.GetInstance().GetSkillById(GameAssetPool.BossLightingId);
        // Owner and effect parent are the boss object here, while ReleaseSkill uses skillNode and
        // effectNode.
        skillModel.setOwner(bossObject);
        skillModel.setEffectParent(bossObject);
        skillModel.setBossDiffcultModelList(bossDiffcultModelList);
        skillModel.setBossId(bossId);
        PlayerSession.getInstance().skillController.OnSkillTrigger(skillModel);
    }


    /**
     * Boss战斗结束
     * 
     * 
     **/
    public void BossWarFinish()
    {
        // The boss voice goes through MusicManager, not PlayHeroAudio, so it skips that method's
        // IsPlayVoice check.
        HeroModel hero = ConfigContext.GetInstance().GetHeroByID(bossId);
        int audioId = hero.getRandomAudioId3();
        AudioClip audioClip = GameAssetPool.GetInstance().GetAudioClip(audioId);
        MusicManager.GetInstance().PlayAudio(audioClip);

        //记录一次Boss战
        if (PlayerSession.getInstance().NowActivityId == 0)
        {
            DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.BossWarType, DailyQuestType.BossWarType_Htl,  1);
        }

        // Switching back to Normal turns TriggerBoss, DistroyBossItem and PlayerDianWenTeXiao into
        // no-ops and changes which animation SwitchToDie plays.
        gameType = GameTypeEnum.Normal;
        bossController.BossWarFinish();
        PlayerSession.getInstance().itemController.DestroyItemsByBossId(bossId);
        PlayerSession.getInstance().mapController.ChangeBossWarType(BossWarEnum.NoBossWar);
        PlayerSession.getInstance().mapController.DeleteBossPrize();

        // Exclusive with the daily quest branch above: a nonzero activity id instead ends the
        // activity's boss round after 1 s.
        if (PlayerSession.getInstance().NowActivityId != 0)
        {
            Invoke("ActivityBossWarFinish", 1f);
        }
    }

    private void ActivityBossWarFinish()
    {
        ActivityController.GetInstance().ActivityBossOver();
    }


    /**
     * 触发器再触发
     * 
     * 
     **/
    void OnTriggerEnter(Collider other)
    {
        // Separate ifs rather than else-if, but a collider carries one tag, so at most one branch
        // runs per contact.
        if (other.CompareTag(PAPERAIRPLANE))
        {
            ReleaseSkill(GameAssetPool.PaperAirplaneSkillId);
        }
        if (other.CompareTag(MAGNET))
        {
            // Magnet, shield and wing pickups also raise a session flag before their skill is
            // released.
            PlayerSession.getInstance().IsGetMagent = true;
            ReleaseSkill(GameAssetPool.MangetSkillId);
        }
        if (other.CompareTag(INVINCIBLE))
        {
            ReleaseSkill(GameAssetPool.InvincibleSkillId);
        }
        if (other.CompareTag(SHIELD))
        {
            PlayerSession.getInstance().IsGetShield = true;
            ReleaseSkill(GameAssetPool.ShieldSkillId);
        }
        if (other.CompareTag(WING))
        { 
            PlayerSession.getInstance().IsGetWing = true;
            // The wing pickup tells the camera about the air position before the skill starts.
            heroMoveController.NotifyMoveCamera(RunPositions.air);
            ReleaseSkill(GameAssetPool.WingSkillId);
        }
    }


    /**
     * 释放技能
     **/
    public void ReleaseSkill(int skillId)
    {
        // Uses a zero position for skills that are not placed at a point.
        ReleaseSkill(skillId, Vector3.zero);
    }

    /**
     * 释放技能
     * 
     * 
     * 
     * 
     **/
    public void ReleaseSkill(int skillId, Vector3 position)
    {
        //技能
        SkillModel skill = ConfigContext.GetInstance().GetSkillById(skillId);
        // Hero skills are owned by skillNode and their effects are parented to effectNode.
        skill.setOwner(skillNode);
        skill.setPositionSkill(position);
        skill.setEffectParent(effectNode);
        PlayerSession.getInstance().skillController.OnSkillTrigger(skill);
    }


    /**
     * hero受到撞击
     * @param  hurtValue               改变血量值
     * 
     **/
    public void OnHeroWithHurt(int hurtValue)
    {
        // Checks run in order: flicker returns; death or any of the wing, invincible, paper
        // airplane or woNiu statuses ignores the hit. Next the shield absorbs it, then the
        // kaiChang shield absorbs it, and only then HP drops. For example, HP 2 with hurt 1 leaves
        // 1 and starts a flicker; HP 1 with hurt 1 reaches 0 and the hero dies.
        if (isHeroFlicker)
        {
            return;
        }
        if (heroLiveStatus == HeroLiveStatus.Live && wingSkillStatus != SkillStatus.SkillActive
                                                  && invincibleSkillStatus != SkillStatus.SkillActive
                                                  && paperAirplaneSkillStatus != SkillStatus.SkillActive
                                                  && woNiuStatus != SkillStatus.SkillActive
            )
        {
            if (shieldSkillStatus == SkillStatus.SkillActive)
            {
                setShieldSkill(false);
                PlayerSession.getInstance().skillController.StopSkillEffect(SkillTypeEnum.Shield);
                PlayerSession.getInstance().ShieldDisappeared = true;
                return;
            }
            //处理阻碍物
            if (kaiCHangHuDunStatus == SkillStatus.SkillActive)
            {
                HideKaiChangHuDun();
                return;
            }

            PlayHpAudio();
            heroHP = heroHP - hurtValue;
            GamePlayPanelController.getInstance().UpdateHP();
            if (heroHP <= 0)
            {//HP空了
                // On death the jet pack and both magnets are switched off, and the Die status
                // makes later hits do nothing.
                setXiChengQi(false);
                setMagnetSkill(false);
                setSuperMagnetSkill(false);
                heroLiveStatus = HeroLiveStatus.Die;
                //开启点闻特效
                PlayerDianWenTeXiao(true);
                SwitchToDie();

            }
            else
            {
                // Surviving a hit gives the 2 s flicker immunity, shows the particle for 1 s and
                // triggers HTLCatch.
                HeroFlicker();
                //隐藏点闻特效
                PlayerDianWenTeXiao(false);
                HTLCatch();
            }
        }
    }


    /**
     * haeo受到撞击
     * @param  hurtValue                血量值
     **/
    public void OnHeroMustWithHurt(int hurtValue)
    {
        // Skips the flicker, skill and shield checks and needs only the Live status. It plays no
        // audio and starts no flicker when the hero survives.
        if (heroLiveStatus == HeroLiveStatus.Live)
        {
            heroHP = heroHP - hurtValue;
            GamePlayPanelController.getInstance().UpdateHP();
            if (heroHP <= 0)
            {//HP空了
                setXiChengQi(false);
                heroLiveStatus = HeroLiveStatus.Die;
                SwitchFallToDie();
                DataEyeEvent.GetInstance().EndlessLevelRunDistanceDistribute(PlayerSession.getInstance().PlayDistance);
            }
        }
    }


    /** 
     * @desc 掉出右边死亡   
     *  新增“角色撞担架、救护车直接死亡”规则
     *  剧情： 1.主角被磁铁吸飞后、晕倒状态下，撞到担架、救护车，直接结束游戏(视觉状态根据是否死亡结算判定动作、UI、镜头，参考XDPQ-214E、XDPQ-214G)
     *  2.主角可以被磁场、甜点、粗G执行场景更新，但被场景更新后，撞到担架、救护车，直接结束游戏                        ;
     * @return  void   无 
    */
    public void OnHeroMustDeadWithWall()
    {
        if (heroLiveStatus == HeroLiveStatus.Live)
        {
            // Deactivates the HTL object first, then forces HP to −1, so the zero check that
            // follows always passes.
            HTLController.main.gameObject.SetActive(false);
            heroHP = -1;
            GamePlayPanelController.getInstance().UpdateHP();
            if (heroHP <= 0)
            {//HP空了
                setXiChengQi(false);
                heroLiveStatus = HeroLiveStatus.Die;
                //开车护盾失效
                if (kaiCHangHuDunStatus == SkillStatus.SkillActive)
                {
                    HideKaiChangHuDun();
                }

                SwitchColliderWallToDie();
                DataEyeEvent.GetInstance().EndlessLevelRunDistanceDistribute(PlayerSession.getInstance().PlayDistance);
            }
        }
    }




    /**
     * 用于BOSS关卡处理
     **/
    public void DistroyBossItem()
    {
        // Outside boss mode this does nothing.
        if (gameType == GameTypeEnum.Boss)
        {
            PlayerSession.getInstance().itemController.DestroyItemsByBossId(bossId);
        }
    }


    /**
     * 增加HP
     * 
     * 
     * 
     **/
    public void AddHp()
    {
        // Caps at the stored hero HP, not at the clothes bonus. With stored HP 2 and bonus clothes
        // starting at 3, HP 1 rises to 2, and further calls stop there.
        if (heroHP >= PlayerSession.getInstance().GetHeroModelById(heroId).HP)
        {
            return;
        }
        else
        {
            heroHP++;
            GamePlayPanelController.getInstance().UpdateHP();
        }
    }


    /**
     * HP加满
     * 
     * 
     **/
    public void FullHp()
    {
        // Acts only when HP is zero or below and resets it to the same value InitHero computes,
        // using the currently selected clothes. It changes only heroHP and the HP display.
        if (heroHP <= 0)
        {//满血
            HeroModel heroModel = PlayerSession.getInstance().GetHeroModelById(heroId);
            ClothesModel clothesModel = ConfigContext.GetInstance().GetClothesModelById(heroModel.NowSelectClothesId);
            if (clothesModel.getAddHp() == 1)
            {
                heroHP = PlayerSession.getInstance().GetHeroModelById(heroId).HP + 1;
            }
            else
            {
                heroHP = PlayerSession.getInstance().GetHeroModelById(heroId).HP;
            }
            GamePlayPanelController.getInstance().UpdateHP();
        }
        else
        {
            return;
        }
    }

    /**
     * 推倒死亡效果实现
     **/
    public void SwitchToDie()
    {
        // Records the run distance, then stops coroutines, including the intro and paper airplane
        // moves, along with hero actions and movement, before ending the game.
        DataEyeEvent.GetInstance().EndlessLevelRunDistanceDistribute(PlayerSession.getInstance().PlayDistance);
        StopAllCoroutines();
        heroMoveController.CloseHeroAction();
        heroMoveController.StopMove();
        //游戏区域游戏停止
        GamePlay.main.GameOver();
        //是否能调直接飞离的死亡动作
        if (heroMoveController.heroCharacterController.isGrounded == false)
        {
            //空中直接飞离画面
            heroMoveController.playImpactOfftheGround();
        }
        // An airborne hero also gets the off-ground impact animation; the camera is then switched
        // to its arc movement.
        CameraController.Instance.cameraPoint.setCameraMoveType(CameraMoveType.Arc);

        //播放死亡动作---2014年几月几号增加了run 死亡动作
        if (PlayerSession.getInstance().NowActivityId == 0 && gameType == GameTypeEnum.Normal)
        {
            heroMoveController.playImpactForwardAnimation();
            Invoke("HTLAction", 0.5f);
        }
        else
        {
            heroMoveController.playImpactBackAnimation();
        }
    }


    /**
     * 抓捕三黄灯重置处理
     * 
     **/
    public void HTLAction()
    {
        // Invoked by name from SwitchToDie.
        HTLController.main.ResetHTLRun();
    }

    /**
     * 抓捕三黄灯处理
     * 
     **/
    public void HTLCatch()
    {
        // Runs only outside activities and while no boss war is on, reactivating the HTL object
        // before its catch.
        if (PlayerSession.getInstance().NowActivityId == 0 && PlayerSession.getInstance().mapController.bossWar == BossWarEnum.NoBossWar)
        {
            HTLController.main.gameObject.SetActive(true);
            HTLController.main.HarryCatch();
        }
    }

    /**
     * 从上坠落死亡效果实现
     **/
    public void SwitchFallToDie()
    {
        // Same stop sequence as SwitchToDie, without the grounded check, camera change or
        // analytics; OnHeroMustWithHurt records the distance itself.
        StopAllCoroutines();
        heroMoveController.CloseHeroAction();
        heroMoveController.StopMove();
        //游戏区域游戏停止
        GamePlay.main.GameOver();
        heroMoveController.playImpactFallDieAnimation();
    }

    /**
     * 从上撞击墙壁死亡效果实现
     * 
     * 
     **/
    public void SwitchColliderWallToDie()
    {
        // Same stop sequence, ending in the fly impact animation; OnHeroMustDeadWithWall records
        // the distance.
        StopAllCoroutines();
        heroMoveController.CloseHeroAction();
        heroMoveController.StopMove();
        //游戏区域游戏停止
        GamePlay.main.GameOver();
        heroMoveController.playImpactFlyAnimation();
    }


    /**
     * 修改人物判断碰撞
     * 
     * 
     * 
     **/
    public void AlertCharacterController()
    {
        // Reads the CharacterController from this GameObject each call and sets its capsule radius
        // to 20.
        CharacterController cc = gameObject.GetComponent<CharacterController>();
        cc.radius = 20f;
    }

    /**
     * 开启点闻特效
     * @param isLoop  是否循环播放，false执行一次消失
     **/
    public void PlayerDianWenTeXiao(bool isLoop)
    {
        // Acts only in boss mode with the particle assigned. CancelInvoke first means repeated
        // one-shot calls restart the 1 s timer; hits at 0 s and 0.6 s hide it at 1.6 s.
        if (gameType == GameTypeEnum.Boss && dianWenParticle != null)
        {
            dianWenParticle.SetActive(true);
            if (!isLoop)
            {
                CancelInvoke("HideDianWen");
                Invoke("HideDianWen", 1.0f);
            }
        }
    }


    /**
     * 隐藏点闻动画
     **/
    public void HideDianWen()
    {
        // Assumes dianWenParticle is assigned, which PlayerDianWenTeXiao checks before scheduling
        // this.
        dianWenParticle.SetActive(false);
    }


    /**
     * 开车护盾开启
     *  
     **/
    public void ShowKaiChangHuDun()
    {
        kaiCHangHuDunStatus = SkillStatus.SkillActive;
        kaiChangHuDun.SetActive(true);
        // With voice off, the shield's AudioSource is left as it was rather than enabled.
        if (PlayerSession.getInstance().PlayerInfo.IsPlayVoice == 1)
        {//没有音效时，不播放播音
            kaiChangHuDun.GetComponent<AudioSource>().enabled = true;
        }
    }


    /**
     * 开车护盾关闭
     * 
     * 
     **/
    public void HideKaiChangHuDun()
    {
        // Clearing the status means OnHeroWithHurt no longer lets this shield absorb a hit.
        kaiCHangHuDunStatus = SkillStatus.None;
        kaiChangHuDun.SetActive(false);
    }
}
