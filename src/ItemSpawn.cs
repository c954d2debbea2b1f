/*
 * Base component for spawned track items, holding ids, parent ids, type, lane position and attack
 * value behind getters and setters. Enabling the object marks it active and calls the virtual
 * MyOnEnableAction hook. The other virtual hooks do nothing here, so subclasses such as
 * GoldCoinRoot override the ones they need.
 */
using UnityEngine;

public class ItemSpawn : MonoBehaviour {
	public ItemTypeEnum itemType=ItemTypeEnum.GoldCoin;
	public DynamicObstruct[] obstructs;
	public int id;
	public bool myActive=false;
	public int parentId;
	public int parentSubId;
	/// <summary>
	/// The attack value defaults to 1 and is reachable only through its accessors.
	/// </summary>
	private int attackValue=1;
	public ItemPositionEnum itemPosition=ItemPositionEnum.Middle;
	
	public int getId(){
		return id;
	}
	public void setId(int id){
		this.id=id;
	}
	
	public int getParentId(){
		return parentId;
	}
	
	public void setParentId(int parentId){
		this.parentId=parentId;
	}
	
	public int getParentSubId(){
		return parentSubId;
	}
	
	public void setParentSubId(int parentSubId){
		this.parentSubId=parentSubId;
	}
	
	public ItemTypeEnum getItemType(){
		return itemType;
	}
	
	public void setItemType(ItemTypeEnum itemType){
		this.itemType=itemType;
	}
	
	public bool getMyActive(){
		return myActive;
	}
	
	public int getAttackValue(){
		return attackValue;
	}
	
	public void setAttackValue(int attackValue){
		this.attackValue=attackValue;
	}
	
	public ItemPositionEnum getItemPosition(){
		return itemPosition;
	}
	
	public void setItemPosition(ItemPositionEnum itemPosition){
		this.itemPosition=itemPosition;
	}
	
	private void OnEnable(){
		myActive=true;
		MyOnEnableAction ();
	} 
	
   /// <summary>
   /// Per-item enable hook; it runs after myActive is set.
   /// </summary>
   public virtual void MyOnEnableAction(){}
	
	/// <summary>
	/// Keeps the flag in step with the object's active state.
	/// </summary>
	public void setMyActive(bool active){
		myActive=active;
		gameObject.SetActive(active);
	}
	
	/// <summary>
	/// Switches each listed obstruct's BoxCollider between trigger and solid; null entries are
	/// logged and skipped.
	/// </summary>
	public void setObstructsIsTrigger(bool active){
		if(obstructs.Length > 0){
			for(int i=0;i<obstructs.Length;i++){
				if(obstructs[i] != null){
					BoxCollider bc = obstructs[i].gameObject.GetComponent<BoxCollider>();
					bc.isTrigger = active;
				}else{
					Debug.Log("obstructs is null");
				}
			}
		}		
	}

	public virtual void setGoldCoinsCollider(bool active){	}
	
	public virtual void setGoldCoinHeight(bool active){		
	}

	public virtual void DoSth(){

	}


	
}
