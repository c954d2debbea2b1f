using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The run's items: laid on the tiles' spawn points, thrown and struck by the boss, left as the
/// boss's prize; taken from GameAssetPool's pool under itemParent, and put back (hidden) by tile
/// (parent sub id) or by owner id (boss id, BossWarPrizeId, WingSkillId). Also the snail the hero rides.
/// </summary>
public class ItemController : MonoBehaviour {
	public Transform itemParent;
	//英雄开始飞行的位置
	public Vector3 heroByWingPoint;
	//复活点前后清除物品的距离
	public float relivePointDistance = 30f;
	//Boss闪电落在英雄前方的距离
	public float bossLightingDistance = 20f;
	//Boss奖励物品的个数与间距
	public int bossPrizeCount = 10;
	public float bossPrizeSpace = 3f;
	private Dictionary<int, GameObject> zaiJuDic = new Dictionary<int, GameObject>();

	void Awake(){
		PlayerSession.getInstance().itemController = this;
	}

	public void CreateItemOnSpawn(ItemModel itemModel){
		CreateItem(itemModel, itemModel.getPosition(), itemModel.getRotation(), itemModel.getParentId(), itemModel.getParentSubId());
	}

	/// <summary>
	/// An item the boss throws, at the model's position and rotation, owned by the boss.
	/// </summary>
	public void CreateItemByBoss(ItemModel itemModel){
		CreateItem(itemModel, itemModel.getPosition(), itemModel.getRotation(), PlayerSession.getInstance().heroController.bossId, 0);
	}

	/// <summary>
	/// A lightning strike: the model's position is the lane offset, taken bossLightingDistance ahead
	/// of the boss, which keeps level with the hero in the middle of the road.
	/// </summary>
	public void CreateLightingByBoss(ItemModel itemModel){
		HeroController hero = PlayerSession.getInstance().heroController;
		Vector3 position = hero.bossController.transform.position
			+ hero.transform.rotation * (itemModel.getPosition() + Vector3.forward * bossLightingDistance);
		CreateItem(itemModel, position, hero.transform.rotation, hero.bossId, 0);
	}

	/// <summary>
	/// The boss's prize: a row of prize items from startPosition along the hero's way, in the middle lane.
	/// </summary>
	public void CreateBossPrizeItems(Vector3 startPosition){
		ItemModel prize = ConfigContext.GetInstance().GetItemById(GameAssetPool.BossWarPrizeId);
		Transform hero = PlayerSession.getInstance().heroController.transform;
		startPosition.y = 0;
		for(int i = 0; i < bossPrizeCount; i++){
			CreateItem(prize, startPosition + hero.forward * (bossPrizeSpace * i), hero.rotation, GameAssetPool.BossWarPrizeId, 0);
		}
	}

	private void CreateItem(ItemModel itemModel, Vector3 position, Quaternion rotation, int parentId, int parentSubId){
		ItemSpawn item = GameAssetPool.GetInstance().GetItem(itemModel, itemParent);
		item.transform.position = position;
		item.transform.rotation = rotation;
		item.setId(itemModel.id);
		item.setParentId(parentId);
		item.setParentSubId(parentSubId);
		item.setItemPosition(itemModel.getItemPosition());
		item.setMyActive(true);
	}

	/// <summary>
	/// Hides the items laid on the tile with this sub id.
	/// </summary>
	public void DestroyItemsByMapId(int subId){
		foreach(ItemSpawn item in GameAssetPool.GetInstance().GetActiveItems()){
			if(item.getParentSubId() == subId){
				item.setMyActive(false);
			}
		}
	}

	/// <summary>
	/// Hides the items owned by this id: a boss's, the boss prize (BossWarPrizeId) or the wing's air coins (WingSkillId).
	/// </summary>
	public void DestroyItemsByBossId(int bossId){
		foreach(ItemSpawn item in GameAssetPool.GetInstance().GetActiveItems()){
			if(item.getParentId() == bossId){
				item.setMyActive(false);
			}
		}
	}

	public void DestroyAllItems(){
		foreach(ItemSpawn item in GameAssetPool.GetInstance().GetActiveItems()){
			item.setMyActive(false);
		}
	}

	/// <summary>
	/// Clears the items within relivePointDistance of where the hero lives again.
	/// </summary>
	public void RemoveItemByRelivePoint(Vector3 point){
		foreach(ItemSpawn item in GameAssetPool.GetInstance().GetActiveItems()){
			if(Vector3.Distance(item.transform.position, point) < relivePointDistance){
				item.setMyActive(false);
			}
		}
	}

	/// <summary>
	/// Makes the obstacles of every item passable (true) or solid again (false).
	/// </summary>
	public void ChangeItemsColliderActive(bool active){
		foreach(ItemSpawn item in GameAssetPool.GetInstance().GetActiveItems()){
			item.setObstructsIsTrigger(active);
		}
	}

	/// <summary>
	/// The snail the hero rides, under parent, kept under its skill id until DestroyZaiJu or lifeTime.
	/// </summary>
	public void CreateWoNiu(ItemModel item, Transform parent, float lifeTime){
		DestroyZaiJu(GameAssetPool.WoNiuSkillId);
		GameObject woNiu = Instantiate(GameAssetPool.GetInstance().GetPrefab(item.getName(), item.getAssetPath()));
		woNiu.transform.parent = parent;
		woNiu.transform.localPosition = Vector3.zero;
		woNiu.transform.localRotation = Quaternion.identity;
		woNiu.SetActive(true);
		zaiJuDic[GameAssetPool.WoNiuSkillId] = woNiu;
		Destroy(woNiu, lifeTime);
	}

	public void DestroyZaiJu(int skillId){
		GameObject zaiJu;
		if(zaiJuDic.TryGetValue(skillId, out zaiJu)){
			zaiJuDic.Remove(skillId);
			Destroy(zaiJu);
		}
	}
}
