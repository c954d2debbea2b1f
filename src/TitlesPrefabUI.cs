/*
 * One selectable title row. setId must run before ChangeThisUI or a click, since both look up the
 * achievement by id. Clicking a row that is not the current title saves it as the current title,
 * marks the row and notifies the UI.
 */
using UnityEngine;

public class TitlesPrefabUI : MonoBehaviour
{
	private int id;

	public UILabel titleName;

	public Transform titleSelectButton;

	public UISprite titleSelectSprite;

    public TitlesPrefabUI()
    {

    }
	public void setId(int outId)
	{
		id=outId;
	}

	void Start()
	{
		UIEventListener.Get(titleSelectButton.gameObject).onClick += SelectHandler;
	}

	public void ChangeThisUI()
	{
		AchieveModel modelPlayer=PlayerSession.getInstance().GetAchieveModelById(id);
		AchieveModel modelConfig=ConfigContext.GetInstance().GetAchieveById(id);
		titleName.text = modelConfig.getShowName();

		//当前
		if (id == PlayerSession.getInstance().PlayerInfo.NowTitleId)
		{
			titleSelectSprite.gameObject.SetActive(true);
		}
		else
		{
			titleSelectSprite.gameObject.SetActive(false);
		}
	}


	void SelectHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		// Re-selecting the current title does nothing. This row only turns on its own marker;
		// other rows are not touched here.
		if (id == PlayerSession.getInstance().PlayerInfo.NowTitleId)
			return;
		AchieveModel modelConfig=ConfigContext.GetInstance().GetAchieveById(id);
		PlayerSession.getInstance().ChangePlayerTitle(modelConfig.getShowName());
        PlayerSession.getInstance().SaveAchieveModelIsSelect(id);
        titleSelectSprite.gameObject.SetActive(true);
        NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowPlayerLever);
        NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.UpdateTitlesInPlayerInfo);
	}


}
