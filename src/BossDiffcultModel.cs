/*
 * Turns the items config string into BossThrowItemModel entries. getRondomItemList first picks one
 * ItemSelectModel, by weight when there are several, then splits its info into item id and
 * position pairs. Each call builds a new list and replaces bossItemList, so the field holds only
 * the latest pick.
 */
using UnityEngine;
using System.Collections.Generic;

public class BossDiffcultModel {
	private int id;
	private float time;
	private string items;
	private List<BossThrowItemModel> bossItemList;
	public BossDiffcultModel ()
	{
	}
	
	public void setId(int id)
	{
		this.id = id;
	}
	
	public int getId()
	{
		return id;
	}

	public float getTime ()
	{
		return this.time;
	}
	
	public void setTime (float time)
	{
		this.time = time;
	}
	
	public void setItems(string items){
		this.items = items;
	}
	
	/// <summary>
	/// Builds a new list on every call, so repeated calls can give different picks; a string with
	/// no ']' is a single "info;weight" entry, otherwise ']'-separated entries are weighted.
	/// </summary>
	public List<BossThrowItemModel> getRondomItemList(){
		List<ItemSelectModel> itemList = new List<ItemSelectModel>();
		// The info starts as null, so when nothing is picked or the config is rejected, the method
		// returns an empty list.
		ItemSelectModel currentItem = new ItemSelectModel();
		if(items.IndexOf(']') == -1){
			if(items.IndexOf(';') == 0){
				Debug.Log ("error config in bossDiffcult config");
			}else{
				string[] itemInfo = items.Split (';');
				ItemSelectModel selectModel = new ItemSelectModel();
				selectModel.setInfo (itemInfo[0]);
				// A lone entry's weight is parsed but never compared, so that entry is always
				// taken.
				selectModel.setWeight (int.Parse(itemInfo[1]));
				currentItem = selectModel;
			}
		}else{
			string[] models = items.Split (']');
			for(int i = 0;i < models.Length;i ++){
				if(models[i].IndexOf(';') == 0){
					Debug.Log ("error config in bossDiffcult config");
					continue;
				}
				string[] modelInfo = models[i].ToString ().Split (';');
				ItemSelectModel model = new ItemSelectModel();
				model.setInfo(modelInfo[0]);
				model.setWeight (int.Parse(modelInfo[1]));
				itemList.Add (model);
			}
			// Random.Range with int arguments excludes its upper bound, so roll is 0 to 10. With
			// weights 3, 4, 3 and roll 5, the running total passes 3 and then reaches 7, so the
			// second entry is picked.
			int roll = Random.Range (0,11);
			int weight = 0;
			// If the weights sum below the roll, no entry matches and nothing is thrown this time.
			for(int j = 0;j < itemList.Count;j ++){
				weight += itemList[j].getWeight ();
				if(roll <= weight){
					currentItem = itemList[j];
					break;
				}
			}
		}
		
		bossItemList = new List<BossThrowItemModel> ();
		if(currentItem.getInfo() == null){
			return bossItemList;
		}
		// IndexOf returns -1 when there is no '%', so a single pair such as "3,1" also takes this
		// branch. The else branch is reached only when info begins with '%'. "3,1%5,2" gives item
		// 3 at position 1 and item 5 at position 2.
		if(currentItem.getInfo().IndexOf('%') != 0){
			string[] itemCtrlArray = currentItem.getInfo ().Split ('%');
			for(int i = 0;i < itemCtrlArray.Length;i ++){
				if(itemCtrlArray[i].IndexOf(',') == 0){
					continue;
				}
				BossThrowItemModel itemModel = new BossThrowItemModel();
				string[] ctrlArray = itemCtrlArray[i].ToString ().Split (',');
				itemModel.setItemId(int.Parse (ctrlArray[0]));
				itemModel.setPosition (int.Parse (ctrlArray[1]));
				bossItemList.Add(itemModel);
			}
		}else if(currentItem.getInfo().IndexOf(',') != 0){
			BossThrowItemModel itemModel = new BossThrowItemModel();
			string[] ctrlArray = currentItem.getInfo ().Split (',');
			itemModel.setItemId(int.Parse (ctrlArray[0]));
			itemModel.setPosition (int.Parse (ctrlArray[1]));
			bossItemList.Add(itemModel);
		}
		return bossItemList;
	}
}
