using UnityEngine;

/// <summary>
/// One outfit icon of the clothes panel. A click puts the outfit on the hero in the carousel and
/// saves it as the hero's choice, locked or not; a locked one must then be unlocked to start.
/// </summary>
public class ClothesIconUI : MonoBehaviour
{
	public UISprite icon;

	/// <summary>
	/// The effect on a locked outfit.
	/// </summary>
	public GameObject teXiao;

	public GameObject selectBG;

	private int clothesId;

	private void Start()
	{
		UIEventListener.Get(gameObject).onClick += SelectClothesHandler;
	}

	public void UpdateUI(int clothesId)
	{
		this.clothesId = clothesId;
		icon.spriteName = ConfigContext.GetInstance().GetClothesModelById(clothesId).getBigIcon();
	}

	public void ChangeTeXiao(bool flag)
	{
		teXiao.SetActive(flag);
	}

	public void SetSelectBG(bool flag)
	{
		selectBG.SetActive(flag);
	}

	/// <summary>
	/// One change at a time: the flag is cleared when the outfit is on, or at once by HeroSelect
	/// when it is already worn.
	/// </summary>
	private void SelectClothesHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		if (PlayerSession.getInstance().IsNowChangeClothes)
		{
			return;
		}
		PlayerSession.getInstance().IsNowChangeClothes = true;
		ChangeClothesPanel.GetInstance().DoCloseSelectBG();
		SetSelectBG(true);
		PlayerSession.getInstance().SaveNowHeroSelectClothesId(PlayerSession.getInstance().selectHeroId, clothesId);
		ChangeClothesPanel.GetInstance().SelectClothes(clothesId, null);
		HeroSelect.getInstance().ChangeHeroClothes(clothesId, ChangeClothesFinish, PlayerSession.getInstance().CurrentHeroIndex);
	}

	private void ChangeClothesFinish()
	{
		PlayerSession.getInstance().IsNowChangeClothes = false;
	}
}
