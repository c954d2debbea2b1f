/*
 * Award popup with three tabs: ranking list, achievements and player status. Start wires the close
 * button and each tab button. Each tab handler shows its own sub panel through
 * AwardPopupPanelController and hides the other two. It also sets all three button sprite names,
 * so only the pressed tab shows its selected sprite. Closing hides the popup, the black background
 * and the achievement sub panel.
 */
using UnityEngine;
public class AwardPopupPanel : GameBasePanel {

    public Transform closeMenu;
    public Transform ranklistButton;
    public Transform achieveButton;
    public Transform playerStausButton;
	// Use this for initialization
	void Start () {

        // Start runs once, so each button is subscribed a single time however often the popup is
        // shown.
        UIEventListener.Get(closeMenu.gameObject).onClick += ClosePopupHandler;
        UIEventListener.Get(ranklistButton.gameObject).onClick += ShowRankingListHandler;
        UIEventListener.Get(achieveButton.gameObject).onClick += ShowAchieveHandler;
        UIEventListener.Get(playerStausButton.gameObject).onClick += ShowPlayerStausHandler;
	}
	
    //操作界面事件处理
    private void ClosePopupHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.AwardMenuPanel);
        PanelController.getInstance().HideBlackBackGround();
        // Only the achievement sub panel is hidden on close; the ranking and status panels keep
        // their current state.
        AwardPopupPanelController.getInstance().HidePanel(AwardPopupPanelController.UIPanelEnum.AchievePanel);
    }

    private void ShowRankingListHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        AwardPopupPanelController.getInstance().ShowPanel(AwardPopupPanelController.UIPanelEnum.RankingListPanel);
        AwardPopupPanelController.getInstance().HidePanel(AwardPopupPanelController.UIPanelEnum.AchievePanel);
        AwardPopupPanelController.getInstance().HidePanel(AwardPopupPanelController.UIPanelEnum.PlayerStauePanel);

		// All three sprites are set, so the result does not depend on which tab was selected
		// before.
		ranklistButton.gameObject.GetComponent<UISprite>().spriteName = "RanklistSelected";
		achieveButton.gameObject.GetComponent<UISprite>().spriteName = "AcheivementButton";
		playerStausButton.gameObject.GetComponent<UISprite>().spriteName = "PlayerStaus";
    }
    private void ShowAchieveHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        AwardPopupPanelController.getInstance().ShowPanel(AwardPopupPanelController.UIPanelEnum.AchievePanel);
        AwardPopupPanelController.getInstance().HidePanel(AwardPopupPanelController.UIPanelEnum.RankingListPanel);
        AwardPopupPanelController.getInstance().HidePanel(AwardPopupPanelController.UIPanelEnum.PlayerStauePanel);

		// The achievement tab's unselected name, "AcheivementButton", is set by the other two
		// handlers.
		achieveButton.gameObject.GetComponent<UISprite>().spriteName = "AchievementSelected";
		ranklistButton.gameObject.GetComponent<UISprite>().spriteName = "Ranklist";
		playerStausButton.gameObject.GetComponent<UISprite>().spriteName = "PlayerStaus";
    }
    private void ShowPlayerStausHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        AwardPopupPanelController.getInstance().ShowPanel(AwardPopupPanelController.UIPanelEnum.PlayerStauePanel);
        AwardPopupPanelController.getInstance().HidePanel(AwardPopupPanelController.UIPanelEnum.RankingListPanel);
        AwardPopupPanelController.getInstance().HidePanel(AwardPopupPanelController.UIPanelEnum.AchievePanel);

		playerStausButton.gameObject.GetComponent<UISprite>().spriteName = "PlayerStausSelected";
		achieveButton.gameObject.GetComponent<UISprite>().spriteName = "AcheivementButton";
		ranklistButton.gameObject.GetComponent<UISprite>().spriteName = "Ranklist";
    }
}
