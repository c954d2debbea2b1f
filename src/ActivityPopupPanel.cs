/*
 * Popup listing activities. Awake publishes the instance in the static main so entries can close
 * it. Each enable destroys the old entries, reads every ActivityModel from config and, one frame
 * later, spawns entries one per frame, then repositions the grid. Only the model whose Id is
 * ActivityTypeEnum.HTLChallenge gets an entry. Each entry receives its id, background sprite and
 * remaining play count.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;


public class ActivityPopupPanel : MonoBehaviour {
    /// <summary>
    /// Assigned in Awake; holds the most recently awakened panel.
    /// </summary>
    public static ActivityPopupPanel main;
    public Transform closeMenu;
    public Transform signInMenu;
    public Transform bigBagGiftMenu;
    public Transform activityParent;

    public GameObject activityPrefab;
    private void Awake()
    {
        main = this;
    }
    // Use this for initialization
    void Start () {

        UIEventListener.Get(closeMenu.gameObject).onClick += ClosePopupHandler;
    }

    void OnEnable()
    {
        GameObjectUtil.DestroyChildren(activityParent);
        List<ActivityModel> models = ConfigContext.GetInstance().GetAllActivityModel();
        StartCoroutine(UpdateActivity(models));    
    }
	
    private IEnumerator UpdateActivity(List<ActivityModel> models)
    {
        yield return null;


        foreach (ActivityModel model in models)
        {
			// Every other activity type in config is skipped.
			if(model.Id == (int)ActivityTypeEnum.HTLChallenge)
			{
		        GameObject go = CreateActivity();
		        if (go != null)
		        {
		            go.transform.parent = activityParent;
		            go.transform.localScale = Vector3.one;
		            setActivityUI(go, model);
		            yield return null;
		        }
			}
        }
        activityParent.GetComponent<UIGrid>().Reposition();
    }



    private void setActivityUI(GameObject go, ActivityModel model)
    {
		go.GetComponent<Activity>().setId(model.Id);
        go.GetComponent<Activity>().setActivityName(model.getName());
        go.GetComponent<Activity>().setAwardSprite(model.getPrize());
        go.GetComponent<Activity>().setBgSprite(model.getIcon());

		// The config model supplies the limit, and PlayerSession's model for the same id supplies
		// the plays used.
		ActivityModel pModel = PlayerSession.getInstance().GetActivityModelById(model.Id);
		int leftPlayTimes = model.getMaxPlayTimes() - pModel.PlayTimes;
		// Clamps to zero, e.g. a limit of 5 with 7 plays gives -2, shown as 0.
		if(leftPlayTimes <= 0)
		{
			leftPlayTimes = 0;
		}
		go.GetComponent<Activity>().setLeftPlayTimesLabel(leftPlayTimes);
		
    }
    private GameObject CreateActivity()
    {
        return Instantiate(activityPrefab);
    }

    private void ClosePopupHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.ActivityMenuPanel);
        PanelController.getInstance().HideBlackBackGround();
    }
    
	/// <summary>
	/// Same steps as the close button handler, made public so Activity can close the popup.
	/// </summary>
	public void ClosePanel()
	{
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.ActivityMenuPanel);
        PanelController.getInstance().HideBlackBackGround();
	}
    /// <summary>
    /// Swaps this popup for the duty menu popup, hiding and reshowing the black background, then
    /// asks the UI to show the sign-in items.
    /// </summary>
    private void SignInHandler(GameObject go)
    {
        PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.ActivityMenuPanel);
        PanelController.getInstance().HideBlackBackGround();
        PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.DutyMenuPanel);
        PanelController.getInstance().ShowBlackBackGround();
        NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowSignItems, null);

    }
    /// <summary>
    /// Swaps this popup for the bargain gift popup the same way, without a notification.
    /// </summary>
    private void BIgBagGiftHandler(GameObject go)
    {
        PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.ActivityMenuPanel);
        PanelController.getInstance().HideBlackBackGround();
        PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.BargainGiftMenuPanel);
        PanelController.getInstance().ShowBlackBackGround();
    }
}
