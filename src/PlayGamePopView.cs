/*
 * Shows the coin and diamond counts with the opaque mask behind them whenever the pop is enabled;
 * the back button hides both.
 */
using UnityEngine;

public class PlayGamePopView : MonoBehaviour {

	public GameObject backButton;

	public UILabel topPopStar;

	public UILabel topPopGem;

	public GameObject mask_Opaque;

	// Use this for initialization
	private void Awake () {
		UIEventListener.Get(this.backButton).onClick += this.BackButtonButtonHandler;
		
	}
	
	/// <summary>
	/// Counts are read on each enable, so the labels follow the current totals rather than those at
	/// Awake.
	/// </summary>
	private void OnEnable(){
		mask_Opaque.SetActive(true);
		ItemModel starItem = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().GoldCoinItemId);
		this.topPopStar.text = starItem.getCount().ToString();
		ItemModel gemItem = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().DiamondItemId);
		this.topPopGem.text = gemItem.getCount().ToString();
		
	}
	private void BackButtonButtonHandler(GameObject go)
	{
		this.gameObject.SetActive(false);
		mask_Opaque.SetActive(false);
	}
}
