using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The shop's recharge list: one RechargeUI row per recharge pack, in show order, and the special
/// offer pack while it is still offered.
/// </summary>
public class RechargePanel : MonoBehaviour
{
	public UIGrid grid;

	public GameObject rechargePrefab;

	/// <summary>
	/// The special offer pack's row in the grid.
	/// </summary>
	public GameObject teShuYouHuiLiBao;

	/// <summary>
	/// The last list to wake; GetInstance returns null before that.
	/// </summary>
	private static RechargePanel instance = null;

	public static RechargePanel GetInstance()
	{
		return instance;
	}

	private void Awake()
	{
		instance = this;
	}

	private void Start()
	{
		List<RechargeModel> models = ConfigContext.GetInstance().GetRechargeList().OrderBy(r => r.ShowOrder).ToList();
		foreach (RechargeModel model in models)
		{
			GameObject go = Instantiate(rechargePrefab);
			go.transform.parent = grid.transform;
			go.transform.localScale = Vector3.one;
			go.GetComponent<RechargeUI>().UpdateUI(model);
		}
		UpdateRechargePanel();
	}

	/// <summary>
	/// The special offer goes, as the menu's button does, once it has been bought 5 times.
	/// </summary>
	public void UpdateRechargePanel()
	{
		teShuYouHuiLiBao.SetActive(PlayerSession.getInstance().PlayerInfo.IsTeShuYouHuiLiBaoBuyTimes < 5);
		grid.Reposition();
	}
}
