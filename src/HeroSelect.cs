/*
 * Runs a hero selection screen in which one hero model at a time slides to the centre while the
 * others are parked out of view. Start runs LoadingHero, which builds or reuses a clothes model
 * for each USER hero in the config, fills the parallel lists, and picks the starting hero. Swipes,
 * OnHeroMoveLeft/Right and OnChangeHero move heroIndex around the range 0..maxHeroCount with
 * wraparound, then call ChangeHero. ChangeHero records the choice in PlayerSession, slides the
 * hero in with RoleSelectMove, and restarts an Invoke-driven loop of Animator bools for that hero.
 * ChangeHeroClothes swaps the model in one slot for another clothes model.
 */
using UnityEngine;
using System.Collections.Generic;
using C_Enum;
using System.Collections;

public class HeroSelect : GameBasePanel
{

    /// <summary>
    /// Set by SwipeStart and cleared by the first accepted Swipe, so one swipe gesture changes the
    /// hero at most once even if On_Swipe fires repeatedly.
    /// </summary>
    private bool isSwipeActive;
    /// <summary>
    /// Filled in the same order as selectRoles; the level-up and unlock handlers use its indexer
    /// and Next link.
    /// </summary>
    private LoopLink<GameObject> heros = new LoopLink<GameObject>();
    public GameObject herosParent;
	public UISprite blackBroad;
    /// <summary>
    /// Index of the shown hero in selectRoles; the move methods keep it within 0..maxHeroCount.
    /// </summary>
    private int heroIndex;
    /// <summary>
    /// Counts USER heroes while LoadingHero runs, then is reduced by one, so afterwards it is the
    /// highest valid index, not the count. Example: six heroes gives 5.
    /// </summary>
    private int maxHeroCount;
    /// <summary>
    /// Animator of the shown hero, replaced by PlayIdleAnimation; every idle step writes to it.
    /// </summary>
    private Animator nowHeroAnimator;
    /// <summary>
    /// Hero whose voice PlayAudio plays, set in ChangeHero.
    /// </summary>
    private GameObject nowHeroGameObject;
    /// <summary>
    /// Animator parameter hashes computed once in Awake. The XHH set is shared by both the xhh and
    /// the xxx hero ids.
    /// </summary>
    private int isDisplay1;
    private int isDisplay1Over;
    private int isDisplay2;
    private int isDisplay3;
    private int isIdleEye;
    private int isDisplay1XHH;
    private int isDisplay2XHH;
    private int isDisplay3XHH;
    private int isDisplay1LYY;
    private int isDisplay2LYY;
    private int isDisplay2LYYOver;
    private int isDisplay3LYY;
    private int isDisplay4LYY;
    private int isDisplay1MYY;
    private int isDisplay2MYY;
    private int isDisplay3MYY;
    private int isDisplay1FYY;
    private int isDisplay2FYY;
    private int isDisplay3FYY;

    /// <summary>
    /// Callback with no arguments, run once by ChangeHeroClothes after a successful swap.
    /// </summary>
    public delegate void ChangeHeroClothesFinish();

    private ChangeHeroClothesFinish changeHeroClothesFinishFuc;

    /// <summary>
    /// Direction of the last change. RoleSelectMove starts the slide at x = -3 for Left and Default
    /// and at x = 3 for Rignt.
    /// </summary>
    public enum CurrentGestrue
    {
        Left, Rignt, Default
    }

    private CurrentGestrue currentGesture = CurrentGestrue.Default;

	/// <summary>
	/// Slot that RoleSelectMove animates. ChangeHero copies it from its argument so the coroutine
	/// needs no parameter.
	/// </summary>
	private int currentIndex;
	/// <summary>
	/// The model shown for each hero slot. Indices match heroIndex, and ChangeHeroClothes replaces
	/// entries in place.
	/// </summary>
	List<GameObject> selectRoles = new List<GameObject>();
	/// <summary>
	/// HeroInfo of every clothes model created so far, shown or hidden.
	/// GetClothesGameObjectByNameAndPath searches it to reuse hidden models.
	/// </summary>
	List<HeroInfo> clothesList = new List<HeroInfo>();

    /// <summary>
    /// Set in Awake, so getInstance returns null until this component has woken.
    /// </summary>
    private static HeroSelect instance = null;
    public static HeroSelect getInstance()
    {
        return instance;
    }
	public GameObject touchBox;
    /// <summary>
    /// Sets the static instance and precomputes all Animator parameter hashes before any idle step
    /// can use them.
    /// </summary>
    void Awake()
    {
        instance = this;
        isDisplay1 = Animator.StringToHash("isDisplay1");
        isDisplay1Over = Animator.StringToHash("isDisplay1Over");
        isDisplay2 = Animator.StringToHash("isDisplay2");
        isDisplay3 = Animator.StringToHash("isDisplay3");
        isIdleEye = Animator.StringToHash("isIdleEye");
        isDisplay1XHH = Animator.StringToHash("isDisplay1XHH");
        isDisplay2XHH = Animator.StringToHash("isDisplay2XHH");
        isDisplay3XHH = Animator.StringToHash("isDisplay3XHH");
        isDisplay1LYY = Animator.StringToHash("isDisplay1LYY");
        isDisplay2LYY = Animator.StringToHash("isDisplay2LYY");
        isDisplay2LYYOver = Animator.StringToHash("isDisplay2LYYOver");
        isDisplay3LYY = Animator.StringToHash("isDisplay3LYY");
        isDisplay4LYY = Animator.StringToHash("isDisplay4LYY");
        isDisplay1MYY = Animator.StringToHash("isDisplay1MYY");
        isDisplay2MYY = Animator.StringToHash("isDisplay2MYY");
        isDisplay3MYY = Animator.StringToHash("isDisplay3MYY");
        isDisplay1FYY = Animator.StringToHash("isDisplay1FYY");
        isDisplay2FYY = Animator.StringToHash("isDisplay2FYY");
        isDisplay3FYY = Animator.StringToHash("isDisplay3FYY");
    }
    void OnEnable()
    {
        // Subscribed on enable and removed on disable, so a hidden panel gets no swipe callbacks.
        // Removing a handler that is not attached has no effect, so the second removal in
        // OnDestroy does no harm.
        EasyTouch.On_SwipeEnd += SwipeEnd;
        EasyTouch.On_Swipe += Swipe;
        EasyTouch.On_SwipeStart += SwipeStart;
    }
    void OnDisable()
    {
        UnsubscribeEvent();
    }

    void OnDestroy()
    {
        UnsubscribeEvent();
    }

    void UnsubscribeEvent()
    {
        EasyTouch.On_SwipeEnd -= SwipeEnd;
        EasyTouch.On_Swipe -= Swipe;
        EasyTouch.On_SwipeStart -= SwipeStart;
    }

    void SwipeStart(Gesture gesture)
    {
        isSwipeActive = true;
    }

    void SwipeEnd(Gesture gesture)
    {
        isSwipeActive = false;
    }

    void Swipe(Gesture gesture)
    {
        // Ignores swipe updates that do not follow a SwipeStart, or that come after one update
        // from the same gesture was already used.
        if (isSwipeActive == false)
            return;

        // The flag is cleared before the time-scale check, so a swipe made while time runs below
        // 0.25 is used up without changing the hero.
        isSwipeActive = false;
        if (Time.timeScale < 0.25f)
            return;
        // A left swipe moves to the next hero and marks the gesture Rignt, so the new hero slides
        // in from x = 3. Example: with maxHeroCount 5, index 5 wraps to 0.
        if (gesture.swipe == EasyTouch.SwipeType.Left)
        {
            // No change while a mask is shown or while the unlock guide flag equals 1.
            if (PlayerSession.getInstance().IsShowMask)
                return;
            if (PlayerSession.getInstance().IsUnClockGuide == 1)
                return;
            if (heroIndex == maxHeroCount)
            {
                heroIndex = 0;
            }
            else
            {
                heroIndex++;
            }
            currentGesture = CurrentGestrue.Rignt;
            ChangeHero(heroIndex);
            NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.NextHeroSelect, heroIndex);
        }
        // A right swipe moves to the previous hero, wrapping 0 to maxHeroCount, and slides in from
        // x = -3.
        if (gesture.swipe == EasyTouch.SwipeType.Right)
        {
            if (PlayerSession.getInstance().IsShowMask)
                return;
            if (PlayerSession.getInstance().IsUnClockGuide == 1)
                return;
            if (heroIndex == 0)
            {
                heroIndex = maxHeroCount;
            }
            else
            {
                heroIndex--;
            }
            currentGesture = CurrentGestrue.Left;
            ChangeHero(heroIndex);
            NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.PreviousHeroSelect, heroIndex);
        }
    }

    /// <summary>
    /// Steps to the previous hero with the same wraparound as a right swipe, but leaves
    /// currentGesture unchanged, so the slide comes from the side of the last change.
    /// </summary>
    public void OnHeroMoveLeft()
    {
        if (heroIndex == 0)
        {
            heroIndex = maxHeroCount;
        }
        else
        {
            heroIndex--;
        }
        ChangeHero(heroIndex);
        NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.PreviousHeroSelect, heroIndex);
    }

    /// <summary>
    /// Steps to the next hero, wrapping maxHeroCount to 0. Like OnHeroMoveLeft, it does not set the
    /// slide direction.
    /// </summary>
    public void OnHeroMoveRight()
    {
        if (heroIndex == maxHeroCount)
        {
            heroIndex = 0;
        }
        else
        {
            heroIndex++;
        }
        ChangeHero(heroIndex);
        NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.NextHeroSelect, heroIndex);
    }
    void Start()
    {
		StartCoroutine(LoadingHero());
    }

	/// <summary>
	/// Builds one model per USER hero, spreading the work over frames, then chooses the starting
	/// hero. It waits one frame before touching the config.
	/// </summary>
	IEnumerator LoadingHero()
	{
		yield return null;

		List<HeroModel> heroList = ConfigContext.GetInstance().GetHeroList();
		for (int i = 0; i < heroList.Count; i++)
		{
			if (heroList[i].GetHeroType() == HeroType.USER)
			{
				HeroModel pModel = PlayerSession.getInstance().GetHeroModelById(heroList[i].Id);
				int clothesId = 0;
				// A stored clothes id of 0 means none has been chosen. The first clothes in the
				// hero's config list becomes the choice and is saved.
				if (pModel.NowSelectClothesId == 0)
				{
                    clothesId = heroList[i].getClothesList()[0];
					PlayerSession.getInstance().SaveNowHeroSelectClothesId(heroList[i].Id, clothesId);
					ClothesModel clothesModel = ConfigContext.GetInstance().GetClothesModelById(clothesId);
					// When the config marks this clothes as unlocked by default, the clothes and
					// its owner hero are saved as unlocked, and the scene object named 1001 is
					// hidden.
					if (clothesModel.getIsMoRen() == MyParameter.moRenUnlockClothes)
					{
						//check morenunlock
						PlayerSession.getInstance().SaveClothesIsUnlock(clothesId);
						PlayerSession.getInstance().SaveHeroUnlockInfoById(clothesModel.getClotheOwner());
                        GameObject.Find("1001").SetActive(false);
					}
				}
				else
				{
					clothesId = pModel.NowSelectClothesId;
				}

				// Returns either a hidden cached model with this clothes id or a newly
				// instantiated one. It can return null only if the id is already on screen.
				GameObject prefab = GetClothesGameObjectByNameAndPath(clothesId);
				Transform heroObject = prefab.transform;
				heroObject.transform.localPosition = new Vector3(-3.3f, 0.3f, 0.8f);
				Quaternion rotate = heroObject.transform.rotation;
				// Faces the model 180 degrees about Y before it is reparented under herosParent.
				heroObject.transform.rotation = Quaternion.Euler(rotate.x, 180, rotate.z);
				heroObject.parent = herosParent.transform;
                // Copies the config id, unlock state and voice string onto the model's HeroInfo,
                // and registers the model in all three lists at the same index.
                heroObject.GetComponent<HeroInfo>().Id = heroList[i].Id;
                heroObject.GetComponent<HeroInfo>().IsUnlock = heroList[i].IsUnLock;
                heroObject.GetComponent<HeroInfo>().setAudioStr(heroList[i].getAudioStr());
                clothesList.Add(heroObject.GetComponent<HeroInfo>());
                selectRoles.Add(heroObject.gameObject);
                heros.Add(heroObject.gameObject);

				if(pModel.Id == MyParameter.xyyHeroId)
				{
					// Stores i, the position in the full config list. That list also counts
					// non-USER heroes, so this can differ from the slot in selectRoles.
					PlayerSession.getInstance().xyyIndex = i;
				}
				
				maxHeroCount++;
				// Yields after each hero, so each model is created on its own frame.
				yield return null;
			}
		}
		// Turns the count into the last index. With no USER heroes it becomes -1.
		maxHeroCount -= 1;

        // When PlayGameTimes is a nonzero multiple of six, the screen opens on the first locked
        // hero in the order xxx, lyy, myy, xhh, fyy, xyy. If all are unlocked, it uses the saved
        // index. The slot numbers are literals, so they point at the named hero only if the config
        // lists USER heroes in that order.
        if (PlayerSession.getInstance().PlayGameTimes % 6 == 0 && PlayerSession.getInstance().PlayGameTimes != 0)
        {
            HeroModel heroModelXXX = PlayerSession.getInstance().GetHeroModelById(MyParameter.xxxHeroId);
            if (heroModelXXX.IsUnLock == 0)
            {
                heroIndex = 3;
                Debug.Log("xxx");
            }
            else
            {
                HeroModel heroModelLYY = PlayerSession.getInstance().GetHeroModelById(MyParameter.lyyHeroId);
                if (heroModelLYY.IsUnLock == 0)
                {
                    heroIndex = 2;
                    Debug.Log("lyy");
                }
                else
                {
                    HeroModel heroModelMYY = PlayerSession.getInstance().GetHeroModelById(MyParameter.myyHeroId);
                    if (heroModelMYY.IsUnLock == 0)
                    {
                        heroIndex = 1;
                        Debug.Log("myy");
                    }
                    else
                    {
                        HeroModel heroModelXHH = PlayerSession.getInstance().GetHeroModelById(MyParameter.xhhHeroId);
                        if (heroModelXHH.IsUnLock == 0)
                        {
                            heroIndex = 4;
                            Debug.Log("xhh");
                        }
                        else
                        {
                            HeroModel heroModeFYY = PlayerSession.getInstance().GetHeroModelById(MyParameter.fyyHeroId);
                            if (heroModeFYY.IsUnLock == 0)
                            {
                                heroIndex = 5;
                                Debug.Log("fyy");
                            }
                            else
                            {
                                HeroModel heroModelXYY = PlayerSession.getInstance().GetHeroModelById(MyParameter.xyyHeroId);
                                if (heroModelXYY.IsUnLock == 0)
                                {
                                    heroIndex = 0;
                                    Debug.Log("xyy");
                                }
                                else
                                {
                                    heroIndex = PlayerSession.getInstance().CurrentHeroIndex;
                                }
                            }
                        }
                    }

                }


            }
        }
        else
        {
            heroIndex = PlayerSession.getInstance().CurrentHeroIndex;
        }

        // Run even when the index was restored from the session, so the first hero always slides
        // in and starts its idle loop.
        ChangeHero(heroIndex);
	}

    /// <summary>
    /// Replaces the model in slot nowHeroIndex with the model for clothesId. The slot's transform
    /// and HeroInfo data move to the new model, and the old one is hidden but stays in clothesList
    /// for reuse. The callback runs only on success.
    /// </summary>
    public void ChangeHeroClothes(int clothesId, ChangeHeroClothesFinish fuction,int nowHeroIndex)
    {
        changeHeroClothesFinishFuc = fuction;

		int index = nowHeroIndex;

        GameObject resource = GetClothesGameObjectByNameAndPath(clothesId);
		// Null means this clothes model is already active on screen. The change flag in
		// PlayerSession is cleared, and the callback is not run.
		if (resource == null)
		{
			Debug.Log("now acitve....");
			PlayerSession.getInstance().IsNowChangeClothes = false;
			return;
		}

        Transform newHeroGameObject = resource.transform;

        //set new hero position
		selectRoles[index].SetActive(false);
		newHeroGameObject.transform.localPosition = selectRoles[index].transform.localPosition;
		newHeroGameObject.transform.rotation = selectRoles[index].transform.rotation;
		newHeroGameObject.parent = selectRoles[index].transform.parent;
		newHeroGameObject.GetComponent<HeroInfo>().Id = selectRoles[index].GetComponent<HeroInfo>().Id;
		newHeroGameObject.GetComponent<HeroInfo>().IsUnlock = selectRoles[index].GetComponent<HeroInfo>().IsUnlock;
		newHeroGameObject.GetComponent<HeroInfo>().setAudioStr(selectRoles[index].GetComponent<HeroInfo>().getAudioStr());
		newHeroGameObject.GetComponent<HeroInfo>().clothesId =clothesId;
		newHeroGameObject.gameObject.SetActive(true);

		// Updating the slot before PlayIdleAnimation makes the idle loop drive the new model's
		// Animator.
		selectRoles[index] = newHeroGameObject.gameObject;
        PlayIdleAnimation(selectRoles[index]);
        

        //call function
        if (changeHeroClothesFinishFuc != null) {
            changeHeroClothesFinishFuc();
            // Cleared after the call so a later swap cannot run a stale callback.
            changeHeroClothesFinishFuc = null;
        }

    }


	/// <summary>
	/// Looks in clothesList for the first entry with this clothes id. A hidden match is returned
	/// for reuse, and an active match returns null. With no match, the prefab named by the clothes
	/// config is fetched from the asset pool, instantiated, registered and activated.
	/// </summary>
	GameObject GetClothesGameObjectByNameAndPath(int clothesId)
	{
		for(int i =0;i < clothesList.Count;i++)
		{
			if(clothesList[i].clothesId == clothesId&&!clothesList[i].gameObject.activeSelf)
			{
				return clothesList[i].gameObject;
			}
			else if(clothesList[i].clothesId == clothesId&&clothesList[i].gameObject.activeSelf)
			{
				return null;
			}
		}

		ClothesModel pModel = ConfigContext.GetInstance().GetClothesModelById(clothesId);
		GameObject prefabGb = GameAssetPool.GetInstance().GetPrefab(pModel.getClothesName(),pModel.getAssetPass());
		Transform resourceLoad = GameObjectUtil.InstantiateObject(prefabGb.transform);
        clothesList.Add(resourceLoad.GetComponent<HeroInfo>());
        resourceLoad.gameObject.SetActive(true);

        return resourceLoad.gameObject;
	}

	/// <summary>
	/// Takes the target index as a string; int.Parse throws on text that is not a number. A lower
	/// target slides in from the left (x = -3). An equal or higher one slides in from the right (x
	/// = 3).
	/// </summary>
	public void OnChangeHero(string str)
	{
		if(heroIndex > int.Parse(str))
		{
			currentGesture = CurrentGestrue.Left;
		}
		else
		{
			currentGesture = CurrentGestrue.Rignt;
		}
		heroIndex = int.Parse(str);
		ChangeHero(int.Parse(str));
	}

	/// <summary>
	/// The order matters. selectHeroId and nowHeroGameObject must be set before PlayIdleAnimation,
	/// because the first idle step switches on that id and plays that object's voice. Every other
	/// slot is moved to (-3, -0.15, 0) out of view, and the UI is told to refresh the hero info.
	/// </summary>
	private void ChangeHero(int index)
	{
        currentIndex = index;
		PlayerSession.getInstance().CurrentHeroIndex = index;
		PlayerSession.getInstance().selectHeroId = selectRoles[index].GetComponent<HeroInfo>().id;
		nowHeroGameObject = selectRoles[index];

		PlayIdleAnimation(selectRoles[index]);

        // Started by name, so a quick change stops the slide still moving the last hero.
        StopCoroutine("RoleSelectMove");
        StartCoroutine("RoleSelectMove");
		for(int i=0;i<selectRoles.Count;i++)
		{
			if(i != index)
			{
				selectRoles[i].transform.localPosition = new Vector3(-3, -0.15f, 0f);
			}
		}
		//for the change hero info
		NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowHeroInfo, null);
	}

	

	/// <summary>
	/// Moves the current slot from (position_x, 0.3, 0.8) to the centre (-0.3, 0.3, 0.8) over 0.3 s
	/// of frame time. Example: coming from x = 3, at 0.15 s x is 3 + (-0.3 - 3) * 0.5 = 1.35.
	/// </summary>
	IEnumerator RoleSelectMove()
	{
		float currentTime = 0;
		float totalTime = 0.3f;
		float position_x = 0;
		switch (currentGesture)
		{
                case CurrentGestrue.Left:
                position_x = -3;
				break;
                case CurrentGestrue.Rignt:
                    position_x = 3;
				break;
                case CurrentGestrue.Default:
                    position_x = -3;
				break;
			}
		while (currentTime <= totalTime)
		{
            selectRoles[currentIndex].transform.localPosition = Vector3.Lerp(new Vector3(position_x, 0.3f, 0.8f), new Vector3(-0.3f, 0.3f, 0.8f), currentTime / totalTime);
			currentTime += Time.deltaTime;
			yield return null;
        }
        // The loop stops once elapsed time passes 0.3 s, before the last frame reaches the end of
        // the move, so the final position is set exactly here.
        selectRoles[currentIndex].transform.localPosition = new Vector3(-0.3f, 0.3f, 0.8f);

	}

    private void PlayAudio()
    {
        // No voice while the start-game popup flag is set.
        if (PlayerSession.getInstance().IsStartGameClickPop)
        {
            return;
        }
        nowHeroGameObject.GetComponent<HeroInfo>().PlayVoice();
    }

    /// <summary>
    /// Switches the idle loop to a new model. Every pending idle step is cancelled by name first,
    /// so timers from the previous hero cannot fire on the new Animator. The loop then restarts at
    /// its first step.
    /// </summary>
    private void PlayIdleAnimation(GameObject nowHero)
    {
        nowHeroAnimator = nowHero.GetComponent<Animator>();
        CancelInvoke("IdleDisplay1");
        CancelInvoke("IdleDisplay2");
        CancelInvoke("IdleDisplay3");
        CancelInvoke("IdleDisplayEye");

        CancelInvoke("PlayIdle2");
        CancelInvoke("PlayIdle3");
        CancelInvoke("PlayIdleEye");

        CancelInvoke("PlayerIdle1");
        CancelInvoke("XYYDisplay1Over");
        PlayerIdle1();



    }

    /// <summary>
    /// First step of the repeating idle loop, which also plays the hero's voice each time round.
    /// For each known hero id, it sets that hero's display 1 bool and schedules a short reset and
    /// the next step. The xyy hero goes through XYYDisplay1Over instead of straight to PlayIdle2.
    /// An unknown id sets nothing and schedules nothing, so the loop stops.
    /// </summary>
    private void PlayerIdle1()
    {

        PlayAudio();
        switch (PlayerSession.getInstance().selectHeroId)
        {
            case MyParameter.xyyHeroId:
                nowHeroAnimator.SetBool(isDisplay1, true);
                nowHeroAnimator.SetBool(isDisplay2, false);
                nowHeroAnimator.SetBool(isDisplay3, false);
                nowHeroAnimator.SetBool(isIdleEye, false);
                Invoke("IdleDisplay1", 0.2f);
                // xyy timeline: display 1 at 0 s, reset at 0.2 s, Over at 3 s, display 2 at 5 s,
                // display 3 at 9 s, eye at 12 s, and back here at 15 s.
                Invoke("XYYDisplay1Over", 3f);
                break;
            case MyParameter.myyHeroId:
                nowHeroAnimator.SetBool(isDisplay1MYY, true);
                nowHeroAnimator.SetBool(isDisplay2MYY, false);
                nowHeroAnimator.SetBool(isDisplay3MYY, false);
                nowHeroAnimator.SetBool(isIdleEye, false);
                Invoke("IdleDisplay1", 0.2f);
                Invoke("PlayIdle2", 4f);
                break;
            case MyParameter.lyyHeroId:
                nowHeroAnimator.SetBool(isDisplay1LYY, true);
                nowHeroAnimator.SetBool(isDisplay2LYY, false);
                nowHeroAnimator.SetBool(isDisplay3LYY, false);
                nowHeroAnimator.SetBool(isIdleEye, false);
                Invoke("IdleDisplay1", 0.2f);
                Invoke("PlayIdle2", 4f);
                break;
            case MyParameter.xhhHeroId:
                nowHeroAnimator.SetBool(isDisplay1XHH, true);
                nowHeroAnimator.SetBool(isDisplay2XHH, false);
                nowHeroAnimator.SetBool(isDisplay3XHH, false);
                nowHeroAnimator.SetBool(isIdleEye, false);
                Invoke("IdleDisplay1", 0.1f);
                Invoke("PlayIdle2", 3f);
                break;
            case MyParameter.xxxHeroId:
                nowHeroAnimator.SetBool(isDisplay1XHH, true);
                nowHeroAnimator.SetBool(isDisplay2XHH, false);
                nowHeroAnimator.SetBool(isDisplay3XHH, false);
                nowHeroAnimator.SetBool(isIdleEye, false);
                Invoke("IdleDisplay1", 0.1f);
                Invoke("PlayIdle2", 3f);
                break;
            case MyParameter.fyyHeroId:
                nowHeroAnimator.SetBool(isDisplay1FYY, true);
                nowHeroAnimator.SetBool(isDisplay2FYY, false);
                nowHeroAnimator.SetBool(isDisplay3FYY, false);
                nowHeroAnimator.SetBool(isIdleEye, false);
                Invoke("IdleDisplay1", 0.1f);
                Invoke("PlayIdle2", 3f);
                break;
        }
    }

    /// <summary>
    /// Sets the display 1 bool back to false shortly after it was raised, so the Animator sees only
    /// a short pulse. The hero is read again when the step fires.
    /// </summary>
    private void IdleDisplay1()
    {
        switch (PlayerSession.getInstance().selectHeroId)
        {
            case MyParameter.xyyHeroId:
                nowHeroAnimator.SetBool(isDisplay1, false);
                break;
            case MyParameter.myyHeroId:
                nowHeroAnimator.SetBool(isDisplay1MYY, false);
                break;
            case MyParameter.lyyHeroId:
                nowHeroAnimator.SetBool(isDisplay1LYY, false);
                break;
            case MyParameter.xhhHeroId:
                nowHeroAnimator.SetBool(isDisplay1XHH, false);
                break;
            case MyParameter.xxxHeroId:
                nowHeroAnimator.SetBool(isDisplay1XHH, false);
                break;
            case MyParameter.fyyHeroId:
                nowHeroAnimator.SetBool(isDisplay1FYY, false);
                break;
        }
    }

    /// <summary>
    /// Used only on the xyy path. It raises isDisplay1Over, which IdleDisplay2 clears, and starts
    /// display 2 two seconds later.
    /// </summary>
    private void XYYDisplay1Over()
    {
        nowHeroAnimator.SetBool(isDisplay1Over, true);
        Invoke("PlayIdle2", 2f);
    }

    /// <summary>
    /// Second idle step. It raises each hero's display 2 bool, clears the others, and schedules its
    /// reset and PlayIdle3. For lyy it also raises isDisplay2LYYOver; IdleDisplay2 clears only that
    /// one, and isDisplay2LYY stays true until PlayIdle3.
    /// </summary>
    private void PlayIdle2()
    {
        switch (PlayerSession.getInstance().selectHeroId)
        {
            case MyParameter.xyyHeroId:
                nowHeroAnimator.SetBool(isDisplay2, true);
                nowHeroAnimator.SetBool(isDisplay3, false);
                nowHeroAnimator.SetBool(isIdleEye, false);
                Invoke("IdleDisplay2", 1f);
                Invoke("PlayIdle3", 4f);
                break;
            case MyParameter.myyHeroId:
                nowHeroAnimator.SetBool(isDisplay1MYY, false);
                nowHeroAnimator.SetBool(isDisplay2MYY, true);
                nowHeroAnimator.SetBool(isDisplay3MYY, false);
                nowHeroAnimator.SetBool(isIdleEye, false);
                Invoke("IdleDisplay2", 0.2f);
                Invoke("PlayIdle3", 4f);
                break;
            case MyParameter.lyyHeroId:
                nowHeroAnimator.SetBool(isDisplay1LYY, false);
                nowHeroAnimator.SetBool(isDisplay2LYY, true);
                nowHeroAnimator.SetBool(isDisplay3LYY, false);
                nowHeroAnimator.SetBool(isDisplay2LYYOver, true);
                nowHeroAnimator.SetBool(isIdleEye, false);
                Invoke("IdleDisplay2", 0.1f);
                Invoke("PlayIdle3", 3f);
                break;
            case MyParameter.xhhHeroId:
                nowHeroAnimator.SetBool(isDisplay1XHH, false);
                nowHeroAnimator.SetBool(isDisplay2XHH, true);
                nowHeroAnimator.SetBool(isDisplay3XHH, false);
                nowHeroAnimator.SetBool(isIdleEye, false);
                Invoke("IdleDisplay2", 0.2f);
                Invoke("PlayIdle3", 5f);
                break;
            case MyParameter.xxxHeroId:
                nowHeroAnimator.SetBool(isDisplay1XHH, false);
                nowHeroAnimator.SetBool(isDisplay2XHH, true);
                nowHeroAnimator.SetBool(isDisplay3XHH, false);
                nowHeroAnimator.SetBool(isIdleEye, false);
                Invoke("IdleDisplay2", 0.2f);
                Invoke("PlayIdle3", 5f);
                break;
            case MyParameter.fyyHeroId:
                nowHeroAnimator.SetBool(isDisplay1FYY, false);
                nowHeroAnimator.SetBool(isDisplay2FYY, true);
                nowHeroAnimator.SetBool(isDisplay3FYY, false);
                nowHeroAnimator.SetBool(isIdleEye, false);
                Invoke("IdleDisplay2", 0.2f);
                Invoke("PlayIdle3", 5f);
                break;
        }
    }

    /// <summary>
    /// Ends the display 2 pulse. For xyy it also clears isDisplay1Over.
    /// </summary>
    private void IdleDisplay2()
    {
        switch (PlayerSession.getInstance().selectHeroId)
        {
            case MyParameter.xyyHeroId:
                nowHeroAnimator.SetBool(isDisplay2, false);
                nowHeroAnimator.SetBool(isDisplay1Over, false);
                break;
            case MyParameter.myyHeroId:
                nowHeroAnimator.SetBool(isDisplay2MYY, false);
                break;
            case MyParameter.lyyHeroId:
                nowHeroAnimator.SetBool(isDisplay2LYYOver, false);
                break;
            case MyParameter.xhhHeroId:
                nowHeroAnimator.SetBool(isDisplay2XHH, false);
                break;
            case MyParameter.xxxHeroId:
                nowHeroAnimator.SetBool(isDisplay2XHH, false);
                break;
            case MyParameter.fyyHeroId:
                nowHeroAnimator.SetBool(isDisplay2FYY, false);
                break;
        }
    }

    /// <summary>
    /// Third idle step, which schedules its reset and then the eye step. The lyy hero uses
    /// isDisplay4LYY here rather than isDisplay3LYY.
    /// </summary>
    private void PlayIdle3()
    {
        switch (PlayerSession.getInstance().selectHeroId)
        {
            case MyParameter.xyyHeroId:
                nowHeroAnimator.SetBool(isDisplay1, false);
                nowHeroAnimator.SetBool(isDisplay2, false);
                nowHeroAnimator.SetBool(isDisplay3, true);
                nowHeroAnimator.SetBool(isIdleEye, false);
                Invoke("IdleDisplay3", 1f);
                Invoke("PlayIdleEye", 3f);
                break;
            case MyParameter.myyHeroId:
                nowHeroAnimator.SetBool(isDisplay1MYY, false);
                nowHeroAnimator.SetBool(isDisplay2MYY, false);
                nowHeroAnimator.SetBool(isDisplay3MYY, true);
                nowHeroAnimator.SetBool(isIdleEye, false);
                Invoke("IdleDisplay3", 0.3f);
                Invoke("PlayIdleEye", 5f);
                break;
            case MyParameter.lyyHeroId:
                nowHeroAnimator.SetBool(isDisplay1LYY, false);
                nowHeroAnimator.SetBool(isDisplay2LYY, false);
                nowHeroAnimator.SetBool(isDisplay4LYY, true);
                nowHeroAnimator.SetBool(isIdleEye, false);
                Invoke("IdleDisplay3", 0.3f);
                Invoke("PlayIdleEye", 3f);
                break;
            case MyParameter.xhhHeroId:
                nowHeroAnimator.SetBool(isDisplay1XHH, false);
                nowHeroAnimator.SetBool(isDisplay2XHH, false);
                nowHeroAnimator.SetBool(isDisplay3XHH, true);
                nowHeroAnimator.SetBool(isIdleEye, false);
                Invoke("IdleDisplay3", 0.3f);
                Invoke("PlayIdleEye", 3f);
                break;
            case MyParameter.xxxHeroId:
                nowHeroAnimator.SetBool(isDisplay1XHH, false);
                nowHeroAnimator.SetBool(isDisplay2XHH, false);
                nowHeroAnimator.SetBool(isDisplay3XHH, true);
                nowHeroAnimator.SetBool(isIdleEye, false);
                Invoke("IdleDisplay3", 0.3f);
                Invoke("PlayIdleEye", 3f);
                break;
            case MyParameter.fyyHeroId:
                nowHeroAnimator.SetBool(isDisplay1FYY, false);
                nowHeroAnimator.SetBool(isDisplay2FYY, false);
                nowHeroAnimator.SetBool(isDisplay3FYY, true);
                nowHeroAnimator.SetBool(isIdleEye, false);
                Invoke("IdleDisplay3", 0.3f);
                Invoke("PlayIdleEye", 3f);
                break;
        }
    }

    /// <summary>
    /// Ends the display 3 pulse, or the display 4 pulse for lyy, to match what PlayIdle3 raised.
    /// </summary>
    private void IdleDisplay3()
    {
        switch (PlayerSession.getInstance().selectHeroId)
        {
            case MyParameter.xyyHeroId:
                nowHeroAnimator.SetBool(isDisplay3, false);
                break;
            case MyParameter.myyHeroId:
                nowHeroAnimator.SetBool(isDisplay3MYY, false);
                break;
            case MyParameter.lyyHeroId:
                nowHeroAnimator.SetBool(isDisplay4LYY, false);
                break;
            case MyParameter.xhhHeroId:
                nowHeroAnimator.SetBool(isDisplay3XHH, false);
                break;
            case MyParameter.xxxHeroId:
                nowHeroAnimator.SetBool(isDisplay3XHH, false);
                break;
            case MyParameter.fyyHeroId:
                nowHeroAnimator.SetBool(isDisplay3FYY, false);
                break;
        }
    }

    /// <summary>
    /// Last idle step. It clears the display bools, raises the isIdleEye bool that all heroes
    /// share, and schedules PlayerIdle1 to start the loop again, after 4 s for myy and 3 s for the
    /// others.
    /// </summary>
    private void PlayIdleEye()
    {
        switch (PlayerSession.getInstance().selectHeroId)
        {
            case MyParameter.xyyHeroId:
                nowHeroAnimator.SetBool(isDisplay1, false);
                nowHeroAnimator.SetBool(isDisplay2, false);
                nowHeroAnimator.SetBool(isDisplay3, false);
                nowHeroAnimator.SetBool(isIdleEye, true);
                Invoke("IdleDisplayEye", 0.3f);
                Invoke("PlayerIdle1", 3f);
                break;
            case MyParameter.myyHeroId:
                nowHeroAnimator.SetBool(isDisplay1MYY, false);
                nowHeroAnimator.SetBool(isDisplay2MYY, false);
                nowHeroAnimator.SetBool(isDisplay3MYY, false);
                nowHeroAnimator.SetBool(isIdleEye, true);
                Invoke("IdleDisplayEye", 0.5f);
                Invoke("PlayerIdle1", 4f);
                break;
            case MyParameter.lyyHeroId:
                nowHeroAnimator.SetBool(isDisplay1LYY, false);
                nowHeroAnimator.SetBool(isDisplay2LYY, false);
                nowHeroAnimator.SetBool(isDisplay3LYY, false);
                nowHeroAnimator.SetBool(isIdleEye, true);
                Invoke("IdleDisplayEye", 0.3f);
                Invoke("PlayerIdle1", 3f);
                break;
            case MyParameter.xhhHeroId:
                nowHeroAnimator.SetBool(isDisplay1XHH, false);
                nowHeroAnimator.SetBool(isDisplay2XHH, false);
                nowHeroAnimator.SetBool(isDisplay3XHH, false);
                nowHeroAnimator.SetBool(isIdleEye, true);
                Invoke("IdleDisplayEye", 0.3f);
                Invoke("PlayerIdle1", 3f);
                break;
            case MyParameter.xxxHeroId:
                nowHeroAnimator.SetBool(isDisplay1XHH, false);
                nowHeroAnimator.SetBool(isDisplay2XHH, false);
                nowHeroAnimator.SetBool(isDisplay3XHH, false);
                nowHeroAnimator.SetBool(isIdleEye, true);
                Invoke("IdleDisplayEye", 0.3f);
                Invoke("PlayerIdle1", 3f);
                break;
            case MyParameter.fyyHeroId:
                nowHeroAnimator.SetBool(isDisplay1FYY, false);
                nowHeroAnimator.SetBool(isDisplay2FYY, false);
                nowHeroAnimator.SetBool(isDisplay3FYY, false);
                nowHeroAnimator.SetBool(isIdleEye, true);
                Invoke("IdleDisplayEye", 0.3f);
                Invoke("PlayerIdle1", 3f);
                break;
        }
    }

    /// <summary>
    /// Needs no hero switch, because every hero uses the same isIdleEye parameter.
    /// </summary>
    private void IdleDisplayEye()
    {
        nowHeroAnimator.SetBool(isIdleEye, false);
    }

    /// <summary>
    /// Looks up the hero after the given index in the heros loop list, filled as the heroes load,
    /// and sends its id.
    /// </summary>
    private void OnShowNowHeroToLevelUp(string heroIndex)
    {
            
            // The string must parse as an index into heros.
            int index = int.Parse(heroIndex);
            LoopLinkNode<GameObject> indexNode = heros[index];
            NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowHeroLevelInfo, indexNode.Next.Data.GetComponent<HeroInfo>().Id.ToString());
        
        
    }

    /// <summary>
    /// Uses the same lookup of the following hero as OnShowNowHeroToLevelUp, but sends its id as
    /// the unlock or level-up notice.
    /// </summary>
    private void OnHeroIdToUnlockUp(string heroIndex)
    {
            int index = int.Parse(heroIndex);
            LoopLinkNode<GameObject> indexNode = heros[index];
            NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnUnlockOrLevelUp, indexNode.Next.Data.GetComponent<HeroInfo>().Id.ToString());
       
       
    }    

	
}
