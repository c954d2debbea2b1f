using UnityEngine;
using System.Collections.Generic;

public class GoldBoxPrizeList : MonoBehaviour {
	
	//奖品1  N115_Star  星星				
	public GameObject xingXing;
	
	//奖品2  N115_Gem   宝石
	public GameObject baoShi;
	
	//奖品3  N115_VacuumCleaner  吸尘器
	public GameObject xiChenQi;
	
	//奖品4  N115_Shield  护盾
	public GameObject huDun;
	
	//奖品5  N115_Aircraft  飞行器
	public GameObject feiXingQi;
	
	//奖品6  N115_DoubleStars  双倍星星
	public GameObject shuangBeiXingXing;
	
	//奖品7  N115_Scarf  围巾
	public GameObject weiJing;
	
	//奖品8  N115_SmallBell  铃铛
	public GameObject linDang;
	
	//奖品9  N115_Bellyband 衣服
	public GameObject yiFu;
		
	//奖品10  N115_Armlet  手环	
	public GameObject shouHua;
	
	/// <summary>
	/// Keys are item icon names; ShowOnePrizeByKey must receive exactly one of them to show any
	/// prize.
	/// </summary>
	private readonly Dictionary<string,GameObject> prizeDic = new Dictionary<string, GameObject>();

	/// <summary>
	/// Clears the dictionary first, so calling this on each OnEnable does not throw on duplicate
	/// keys.
	/// </summary>
	public void AddGameIntoDic()
	{
		prizeDic.Clear();
		prizeDic.Add("N115_Star",xingXing);
		prizeDic.Add("N115_Gem",baoShi);
		prizeDic.Add("N115_VacuumCleaner",xiChenQi);
		prizeDic.Add("N115_Shield",huDun);
		prizeDic.Add("N115_Aircraft",feiXingQi);
		prizeDic.Add("N115_DoubleStars",shuangBeiXingXing);
		prizeDic.Add("N115_Scarf",weiJing);
		prizeDic.Add("N115_SmallBell",linDang);
		prizeDic.Add("N115_Bellyband",yiFu);
		prizeDic.Add("N115_Armlet",shouHua);
	}
	
	/// <summary>
	/// An unknown key hides every prize and shows none.
	/// </summary>
	public void ShowOnePrizeByKey(string key)
	{
		foreach(KeyValuePair<string,GameObject> pair in prizeDic)
		{
			if (pair.Key.Equals(key))
			{
				pair.Value.SetActive(true);
				// Each reveal scales up from zero to the prize's full scale over 1.05 s; a grow cut
				// short keeps its target, so a reshown prize does not take its partial scale.
				TweenScale grow = pair.Value.GetComponent<TweenScale>();
				ScalePrize(pair.Value,1.05f,grow != null ? grow.to : pair.Value.transform.localScale);
			}
			else
			{
				pair.Value.SetActive(false);
			}
		}
	}
	
	public void ScalePrize(GameObject go,float time,Vector3 maxScale)
	{
		go.transform.localScale = Vector3.zero;
		TweenScale.Begin(go,time,maxScale);
	}
	
	public void CloseAllPrize()
	{
		foreach(GameObject go in prizeDic.Values)
		{
			go.SetActive(false);
		}
	}
}
