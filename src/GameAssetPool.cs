using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The run's assets (singleton): the skill, item and tile ids the game uses, prefabs by name and
/// Resources path, audio clips by audio id, the road tiles and the items, each pooled and reused
/// once hidden, and the difficulties of the game rule with the current one.
/// </summary>
public class GameAssetPool {
	//技能ID
	public const int MangetSkillId = 4005;
	public const int SuperMagnetSkillId = 4007;
	public const int ShieldSkillId = 4002;
	public const int WingSkillId = 4006;
	public const int DoubleGoldCoinSkillId = 4008;
	public const int ColckWorkSkillId = 4003;
	public const int InvincibleSkillId = 4001;
	public const int PaperAirplaneSkillId = 4004;
	public const int WoNiuSkillId = 4009;
	public const int ReliveSkillId = 4010;
	public const int CakeSkillId = 4011;
	public const int GetGoldCionSkillId = 4012;
	public const int BossLightingId = 4013;
	//物品ID
	public const int WoNiuItemId = 5501;
	public const int BossWarPrizeId = 5701;
	//地图ID
	public const int MapStartId = 1;
	public const int MapGuideId = 2;
	//无尽模式的游戏规则
	public const int GameRuleId = 1;

	private static GameAssetPool instance;

	private Transform mapParent;
	private Dictionary<string, GameObject> prefabDic = new Dictionary<string, GameObject>();
	private Dictionary<int, AudioClip> audioClipDic = new Dictionary<int, AudioClip>();
	private List<MapTile> tilePool = new List<MapTile>();
	private Dictionary<string, List<ItemSpawn>> itemPool = new Dictionary<string, List<ItemSpawn>>();
	private int subIdCount;
	private DiffcultModel[] diffcultArray;
	private int diffcultIndex;

	public static GameAssetPool GetInstance(){
		if(instance == null){
			instance = new GameAssetPool();
		}
		return instance;
	}

	/// <summary>
	/// A new run scene: its tiles go under mapParent; the pools of the scene before are gone with it,
	/// and the map controller lays its first tiles.
	/// </summary>
	public void CreateGameAsset(Transform mapParent, Transform effectParent){
		this.mapParent = mapParent;
		tilePool.Clear();
		itemPool.Clear();
		NotifyUtil.SendNotifyToLogic(MapControllerEnum.CreateMapTileFinish, null);
	}

	public GameObject GetPrefab(string name, string path){
		GameObject prefab;
		if(!prefabDic.TryGetValue(name, out prefab)){
			prefab = Resources.Load(path) as GameObject;
			prefabDic[name] = prefab;
		}
		return prefab;
	}

	/// <summary>
	/// The prefab at this Resources path.
	/// </summary>
	public GameObject GetPrefab(string path){
		return GetPrefab(path, path);
	}

	/// <summary>
	/// The clip of the audio row with this id, or null when there is none.
	/// </summary>
	public AudioClip GetAudioClip(int audioId){
		AudioClip clip;
		if(!audioClipDic.TryGetValue(audioId, out clip)){
			AudioModel audio = ConfigContext.GetInstance().GetAudioModelById(audioId);
			clip = audio == null ? null : Resources.Load(audio.Asset, typeof(AudioClip)) as AudioClip;
			audioClipDic[audioId] = clip;
		}
		return clip;
	}

	#region Tile
	/// <summary>
	/// A hidden tile with this id that is not in tileList, else a new one from its prefab.
	/// </summary>
	public MapTile GetTileById(int id, List<MapTile> tileList){
		foreach(MapTile tile in tilePool){
			if(tile.getId() == id && !tile.gameObject.activeSelf && !tileList.Contains(tile)){
				return tile;
			}
		}
		return CreateTile(ConfigContext.GetInstance().GetTileByID(id));
	}

	public MapTile GetTileById(int id){
		return GetTileById(id, new List<MapTile>());
	}

	/// <summary>
	/// A tile of this type in this scene, chosen at random from the tile table.
	/// </summary>
	public MapTile GetRandomTileBySceneType(List<MapTile> tileList, TileTypeEnum tileType, int sceneId){
		List<TileModel> models = new List<TileModel>();
		foreach(TileModel model in ConfigContext.GetInstance().GetTileList()){
			if(model.getType() == tileType && model.getSceneId() == sceneId){
				models.Add(model);
			}
		}
		return GetTileById(models[Random.Range(0, models.Count)].getId(), tileList);
	}

	/// <summary>
	/// A new hidden tile under mapParent, with its table row's values and a sub id of its own that
	/// its items are laid with.
	/// </summary>
	private MapTile CreateTile(TileModel model){
		GameObject tileObject = Object.Instantiate(GetPrefab(model.getName(), model.getAssetPath()));
		tileObject.transform.parent = mapParent;
		tileObject.SetActive(false);
		MapTile tile = tileObject.GetComponent<MapTile>();
		tile.setId(model.getId());
		tile.setSceneId(model.getSceneId());
		tile.setDistance(model.getDistance());
		tile.setDifficult(model.getDifficult());
		tile.setTileType(model.getType());
		tile.setSubId(++subIdCount);
		tilePool.Add(tile);
		return tile;
	}
	#endregion

	#region Item
	/// <summary>
	/// A hidden item of this model's prefab under parent, reused from the pool or new.
	/// </summary>
	public ItemSpawn GetItem(ItemModel itemModel, Transform parent){
		List<ItemSpawn> pool;
		if(!itemPool.TryGetValue(itemModel.getAssetPath(), out pool)){
			pool = new List<ItemSpawn>();
			itemPool[itemModel.getAssetPath()] = pool;
		}
		foreach(ItemSpawn item in pool){
			if(!item.gameObject.activeSelf){
				return item;
			}
		}
		GameObject itemObject = Object.Instantiate(GetPrefab(itemModel.getName(), itemModel.getAssetPath()));
		itemObject.transform.parent = parent;
		itemObject.SetActive(false);
		ItemSpawn newItem = itemObject.GetComponent<ItemSpawn>();
		pool.Add(newItem);
		return newItem;
	}

	public List<ItemSpawn> GetActiveItems(){
		List<ItemSpawn> items = new List<ItemSpawn>();
		foreach(List<ItemSpawn> pool in itemPool.Values){
			foreach(ItemSpawn item in pool){
				if(item.gameObject.activeSelf){
					items.Add(item);
				}
			}
		}
		return items;
	}

	/// <summary>
	/// Frees the pooled items that are hidden.
	/// </summary>
	public void DeleteItems(){
		foreach(List<ItemSpawn> pool in itemPool.Values){
			foreach(ItemSpawn item in pool.ToArray()){
				if(!item.gameObject.activeSelf){
					pool.Remove(item);
					Object.Destroy(item.gameObject);
				}
			}
		}
	}

	/// <summary>
	/// The items of the current difficulty.
	/// </summary>
	public List<ItemModel> GetItemListByDiffcultId(){
		return ConfigContext.GetInstance().GetItemListByDiffcultId(GetCurrentDiffcultModel().getId());
	}
	#endregion

	#region Diffcult
	/// <summary>
	/// Reads the difficulties of the endless game rule and starts at the first.
	/// </summary>
	public void GetDiffcultArrayByGameRule(){
		DiffcultModel[] diffcultIds = ConfigContext.GetInstance().GetGameRuleByID(GameRuleId).getDiffcultList();
		diffcultArray = new DiffcultModel[diffcultIds.Length];
		for(int i = 0; i < diffcultIds.Length; i++){
			diffcultArray[i] = ConfigContext.GetInstance().GetDiffcultById(diffcultIds[i].getId());
		}
		diffcultIndex = 0;
	}

	public DiffcultModel GetCurrentDiffcultModel(){
		return diffcultArray[diffcultIndex];
	}

	public void ResetDiffcult(){
		diffcultIndex = 0;
	}
	#endregion
}
