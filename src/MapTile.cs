/*
 * One segment of the running track: spawner code configures it through setters (ids, difficulty,
 * boss state, item-type lists) and then shows it with setMyActive. Activation with isCreateItems
 * set to CreateItems starts a coroutine chain, SpawanInspector then ReadyCreateItem then
 * CreateItem, that spreads item creation over frames, one spawn point per frame. For each type id
 * it asks ConfigContext for a random item and passes it to the session's itemController. OnEnable
 * makes the hole colliders solid or trigger depending on the hero's skills, and OnDisable clears
 * the boss-war state.
 */
using UnityEngine;
#region Using
using System.Collections;
using System.Collections.Generic;
using System;
#endregion


public class MapTile : MonoBehaviour
{
    #region public fields

    public GoldCoinRoot goldCoinRoot;

    public TileTypeEnum tileType = TileTypeEnum.Line;


    public int id;
    public int difficult;
    public Transform endPointCenter;

    public Transform spawnParent;

    /// <summary>
    /// May be left empty in the inspector, in which case SpawanInspector fills it from
    /// spawnParent's children; index i here pairs with list i of the item-type lists.
    /// </summary>
    public Transform[] spawnPoints;

    /// <summary>
    /// Hole colliders whose isTrigger flag is switched in OnEnable through setHolesIsTrigger.
    /// </summary>
    public BoxCollider[] holes;

    /// <summary>
    /// Only CreateItems lets setMyActive(true) start item spawning.
    /// </summary>
    public BossWarEnum isCreateItems = BossWarEnum.CreateItems;

    public BossWarEnum bossWar = BossWarEnum.NoBossWar;

    public int bossId = 1;

    public int subId = 0;

    public int sceneId = 1;

    //障碍物id
    public int tileItemId;

    //用于记录里程碑
    public int distance;

    /// <summary>
    /// Ids of every item this tile spawns through CreateItem; this class only appends to it.
    /// </summary>
    public List<int> itemList = new List<int>();

    //关卡难度
    public int mapTileDiffcult = 1;

    #endregion

    #region Private fields
    private TileSortTypeEnum tileSortType = TileSortTypeEnum.TypeA;

    /// <summary>
    /// 加载每个Tile障碍物难度数组RomDifficult
    /// </summary>
    private List<TileItemModel> tileItemList;

    private bool isCreateBossPrize = false;


    //内置的理想速度
    private float heroSpeed = 12;

    //是否是第一个5个Tile
    private bool isFirstFive = false;

    #endregion

    private void OnEnable()
    {
        // Paper airplane or woNiu active makes every hole a solid collider, otherwise holes are
        // triggers; this is decided only when the tile is enabled, so a skill that starts while
        // the tile is already active does not change it.
        if (PlayerSession.getInstance().heroController.paperAirplaneSkillStatus == SkillStatus.SkillActive || PlayerSession.getInstance().heroController.woNiuStatus == SkillStatus.SkillActive)
        {
            setHolesIsTrigger(false);
        }
        else
        {
            setHolesIsTrigger(true);
        }
    }

    /// <summary>
    /// 设置是否是第一个5个Tile
    /// </summary>
    /// <param name="flag"></param>
    public void setIsFirstFive(bool flag)
    {
        isFirstFive = flag;
    }

    public void setTileItemId(int tileItemId)
    {
        this.tileItemId = tileItemId;
    }

    public int getTileItemId()
    {
        return tileItemId;
    }

    public int getDistance()
    {
        return distance;
    }

    public void setDistance(int distances)
    {
        this.distance = distances;
    }

    public void setBossWarPrize()
    {
        isCreateBossPrize = true;
    }

    public bool getBossWarPrize()
    {
        return isCreateBossPrize;
    }

    private void OnDisable()
    {
        // Reset on disable, so a later activation has no boss war unless setBossWar is called
        // again.
        bossWar = BossWarEnum.NoBossWar;
    }

    /// <summary>
    /// 优化代码，用来获取heroController控制脚本内的速度
    /// </summary>
    /// <param name="speed"></param>
    public void setHeroSpeed(float speed)
    {
        heroSpeed = speed;
    }

    public float getHeroSpeed()
    {
        return heroSpeed;
    }


    /// <summary>
    /// 将地图总难度分配给每个地图
    /// </summary>
    /// <param name="mapTileDiffcult"></param>
    public void setMapTileDiffcult(int mapTileDiffcult)
    {
        this.mapTileDiffcult = mapTileDiffcult;
    }

    public int getMapTileDiffcult()
    {
        return mapTileDiffcult;
    }

    public void setBossWar(BossWarEnum bossWar)
    {
        this.bossWar = bossWar;
    }

    public BossWarEnum getBossWar()
    {
        return bossWar;
    }

    public void setIsCreateItem(BossWarEnum bossWar)
    {
        this.isCreateItems = bossWar;
    }

    public BossWarEnum getIsCreateItem()
    {
        return isCreateItems;
    }

    public int getBossWarId()
    {
        return bossId;
    }

    public void setBossId(int bossId)
    {
        this.bossId = bossId;
    }

    public int getSceneId()
    {
        return sceneId;
    }

    public void setSceneId(int sceneId)
    {
        this.sceneId = sceneId;
    }

    public int getId()
    {
        return id;
    }

    public void setId(int id)
    {
        this.id = id;
    }

    public int getSubId()
    {
        return subId;
    }

    public void setSubId(int subId)
    {
        this.subId = subId;
    }

    public int getDifficult()
    {
        return difficult;
    }

    public void setDifficult(int difficult)
    {
        this.difficult = difficult;
    }

    public TileTypeEnum getTileType()
    {
        return tileType;
    }

    public void setTileType(TileTypeEnum tileType)
    {
        this.tileType = tileType;
    }

    public void setTileSortType(TileSortTypeEnum tst)
    {
        this.tileSortType = tst;
    }

    public TileSortTypeEnum getTileSortType()
    {
        return tileSortType;
    }

    public void setHolesIsTrigger(bool active)
    {
        for (int i = 0; i < holes.Length; i++)
        {
            holes[i].isTrigger = active;
        }
    }

    /// <summary>
    /// One list of item-type ids per spawn point; ReadyCreateItem reads its Length, so
    /// setItemTypeList has to be called before the tile is activated with spawning on.
    /// </summary>
    private List<int>[] itemTypeList;
    public void setItemTypeList(List<int>[] outItemTypeList)
    {
        this.itemTypeList = outItemTypeList;
    }

	
	/// <summary>
	/// Activates before starting the coroutine, because StartCoroutine fails on an inactive object;
	/// a tile being hidden spawns nothing.
	/// </summary>
	public void setMyActive(bool active)
	{
		gameObject.SetActive(active);

        if (active && isCreateItems == BossWarEnum.CreateItems)
        {
            StartCoroutine(SpawanInspector());
        }
	}

    IEnumerator SpawanInspector()
    {
        // Waits one frame after activation before reading the spawn points.
        yield return null;

        if (spawnPoints==null || spawnPoints.Length ==0)
        {
            // Falls back to the children of spawnParent when no points were assigned.
            spawnPoints = GameObjectUtil.GetChildren(spawnParent);
        }

        yield return null;

        // With no spawn points at all, nothing is spawned.
        if (spawnPoints.Length > 0)
        {
            StartCoroutine(ReadyCreateItem());
        }
    }


    IEnumerator CreateBossPrize()
    {
        yield return null;

        Debug.Log("create boss war prize");
    }

    public void GetMyItemList()
    {
        if (tileItemList == null)
        {
            // Loaded once; later calls keep the first list even if difficult has changed.
            tileItemList = ConfigContext.GetInstance().GetTileItemByDifficult(difficult);
        }
    }

    public void CreateWingItem()
    {
        Vector3[] specialSpawnPoints = new Vector3[spawnPoints.Length];
        for (int i = 0; i < spawnPoints.Length; i++)
        {
            // Wing items use each spawn point's x and z but a fixed height of 11.
            specialSpawnPoints[i] = new Vector3(spawnPoints[i].position.x,11,spawnPoints[i].position.z);
        }
        List<TileItemModel> WingItemList = ConfigContext.GetInstance().GetWingItemList();
        // Random.Range with ints excludes the upper bound, so any entry of the wing list can be
        // picked.
        int wingItemIndex = UnityEngine.Random.Range(0, WingItemList.Count);

        List<int>[] itemsid = WingItemList[wingItemIndex].getItemsId();
        int loopCount = itemsid.Length;
        // Clamps to the shorter of lists and points: 5 lists on 3 points gives loopCount 3 and
        // lists 3 and 4 are dropped, while 2 lists on 3 points gives 2 and the third point stays
        // empty; both mismatches are logged as errors but spawning goes on.
        if (loopCount > spawnPoints.Length)
        {
            loopCount = spawnPoints.Length;
            Debug.LogError("loopCount > spawnPoints.Length,TileId="+id);
        }
        else if (loopCount < spawnPoints.Length)
        {
            Debug.LogError("loopCount < spawnPoints.Length,TileId=" + id);
        }
        // Wing items are tagged with GameAssetPool.WingSkillId as parent id instead of this tile's
        // id.
        StartCoroutine(CreateItem(itemsid, loopCount, specialSpawnPoints, GameAssetPool.WingSkillId));
    }


    IEnumerator ReadyCreateItem()
    {
        yield return null;

        List<int>[] itemsid = itemTypeList;
        int loopCount = itemsid.Length;
        if (loopCount > spawnPoints.Length)
        {
            loopCount = spawnPoints.Length;
            Debug.LogError("loopCount > spawnPoints.Length,TileId="+id);
        }
        else if (loopCount < spawnPoints.Length)
        {
            Debug.LogError("loopCount < spawnPoints.Length,TileId=" + id);
        }

        // Positions are copied into an array so CreateItem can take either these or the raised
        // wing positions through the same parameter.
        Vector3[] spawnPointPosition = new Vector3[spawnPoints.Length];
        for (int i = 0; i < spawnPoints.Length; i++)
        {
            spawnPointPosition[i] = spawnPoints[i].position;
        }

        StartCoroutine(CreateItem(itemsid, loopCount, spawnPointPosition,id));
        yield return null;
    }


    IEnumerator CreateItem(List<int>[] itemsid,int loopCount,Vector3[] spawnPointsLocal,int parentId)
    {
        yield return null;
        
        // Each outer pass handles one spawn point and yields once, so a tile with 6 points
        // finishes over about 6 frames; a null list or a type id of 0 means no item.
        for (int i = 0; i < loopCount; i++)
        {
            if(itemsid[i] != null){
                for (int j = 0; j < itemsid[i].Count; j++)
                {
                    if (itemsid[i][j] != 0)
                    {
                        ItemModel itemModel = null;
                        itemModel = ConfigContext.GetInstance().GetRandomItemByType(itemsid[i][j]);
                        // A type with no configured item is skipped without stopping the remaining
                        // entries.
                        if (itemModel == null)
                        {
                            continue;
                        }

                        itemModel.setParentId(parentId);
                        itemModel.setParentSubId(subId);

                        // Position comes from the passed array, but rotation and lane always come
                        // from the spawn point transform itself.
                        itemModel.setPosition(spawnPointsLocal[i]);
                        itemModel.setRotation(spawnPoints[i].rotation);

                        // Lane is the sign of the point's local x: -2 gives Left, exactly 0 gives
                        // Middle, 1.5 gives Right; the comparison with 0 is exact.
                        if (spawnPoints[i].localPosition.x < 0)
                        {
                            itemModel.setItemPosition(ItemPositionEnum.Left);
                        }
                        if (spawnPoints[i].localPosition.x == 0)
                        {
                            itemModel.setItemPosition(ItemPositionEnum.Middle);
                        }
                        if (spawnPoints[i].localPosition.x > 0)
                        {
                            itemModel.setItemPosition(ItemPositionEnum.Right);
                        }

                        this.itemList.Add(itemModel.id);
                        PlayerSession.getInstance().itemController.CreateItemOnSpawn(itemModel);
                    }
                }
            }
            yield return null;
        }

    }


    public void RandomSpawnItem(Transform[] points)
    {
        // Exactly four points are used; arrays with fewer than four spawn nothing.
        int skillItemCount = 4;
        if (points == null || points.Length < skillItemCount)
        {
            return;
        }

        StartCoroutine(ItemSpawaInspector(points,skillItemCount));
    }

    IEnumerator ItemSpawaInspector(Transform[] points,int count)
    {
        // Works on a copy so picked points can be removed without touching the caller's array,
        // which keeps the four picks distinct.
        List<Transform> list = new List<Transform>(points);

        int index = 0;
        int counter = count;
        while (counter>0)
        {
            counter--;
            // Picks only from the points still left: with 6 points the picks come from 6, 5, 4 and
            // then 3 candidates, one pick per frame.
            index = UnityEngine.Random.Range(0, list.Count);
            Transform point = list[index];
            InstantiateItem(point.position,point.rotation);
            list.Remove(point);

            yield return null;
        }
    }

    private void InstantiateItem(Vector3 pos, Quaternion rotation)
    {
        // Local list taken from GameAssetPool, separate from this tile's itemList field; if it is
        // empty, nothing is spawned.
        var itemList = GameAssetPool.GetInstance().GetItemListByDiffcultId();

        if (itemList.Count > 0)
        {
            int itemListIndex = UnityEngine.Random.Range(0, itemList.Count);
            ItemModel itemModel = itemList[itemListIndex];

            itemModel.setParentId(id);
            itemModel.setPosition(pos);
            itemModel.setRotation(rotation);

            // Unlike CreateItem, this goes through NotifyUtil and sets only the parent id, not the
            // parent sub id.
            NotifyUtil.SendNotifyToLogic(ItemControllerEnum.CreateItemOnSpawn, itemModel);
        }
    }
}
