using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The shop's item list: one Item row per shop entry, in show order, with the player's count of
/// each item.
/// </summary>
public class ItemBuyPanel : GameBasePanel
{
	public UIGrid grid;

	public GameObject itemPrefab;

	/// <summary>
	/// The last list to wake; GetInstance returns null before that.
	/// </summary>
	private static ItemBuyPanel instance = null;

	public static ItemBuyPanel GetInstance()
	{
		return instance;
	}

	private void Awake()
	{
		instance = this;
	}

	private void Start()
	{
		List<ShopModel> models = ConfigContext.GetInstance().GetAllShopList().OrderBy(s => s.ShowOrder).ToList();
		foreach (ShopModel model in models)
		{
			GameObject go = Instantiate(itemPrefab);
			go.transform.parent = grid.transform;
			go.transform.localScale = Vector3.one;
			Item item = go.GetComponent<Item>();
			item.SetIconSprite(model.Icon);
			item.SetSaleTypeSprite(ConfigContext.GetInstance().GetItemById(model.getPriceItemId()).getIcon());
			item.SetPrice(model.getPriceItemCount() + "");
			if (model.Type == ShopTypeEnum.Mix)
			{
				item.HideCountLabel();
			}
			item.toolId = model.Id;
			item.price = model.getPriceItemCount();
		}
		grid.Reposition();
		OnShowItemCount();
	}

	/// <summary>
	/// Rows whose entry has a Type show the player's count of the item whose id is that Type.
	/// </summary>
	public void OnShowItemCount()
	{
		foreach (Item item in grid.GetComponentsInChildren<Item>())
		{
			ShopModel model = ConfigContext.GetInstance().GetShopById(item.toolId);
			if (model.Type != ShopTypeEnum.Mix)
			{
				item.SetCuontLabel(PlayerSession.getInstance().GetItemModelById((int)model.Type).getCount() + "");
			}
		}
	}
}
