using UnityEngine;

/// <summary>
/// The hero's card in the upgrade and unlock menu: name, special skill, level stars and unlock
/// price, with the effect that marks it.
/// </summary>
public class ShowUpgradeAndUnlock : MonoBehaviour
{
	public GameObject teXiao;

	public UILabel heroNameLabel;

	public UILabel specialSkillLabel;

	/// <summary>
	/// One star per hero level, lit up to the player's level.
	/// </summary>
	public UISprite[] starSprites;

	public UILabel unlockPriceLabel;

	public void SetTeXiaoGameObject(bool flag)
	{
		teXiao.SetActive(flag);
	}

	public void SetHeroName(string heroName)
	{
		heroNameLabel.text = heroName;
	}

	public void SetSpecialSkills(HeroModel cModel)
	{
		specialSkillLabel.text = cModel.getSkillDesc();
	}

	public void SetStarSprites(HeroModel pModel)
	{
		for (int i = 0; i < starSprites.Length; i++)
		{
			starSprites[i].gameObject.SetActive(i < pModel.Level);
		}
	}

	public void SetUnlockPrice(string price)
	{
		unlockPriceLabel.text = price;
	}
}
