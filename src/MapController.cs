/*
 * Builds an endless run track from pooled tiles, placing each new tile at the end point and
 * rotation of the last one, while tileList keeps at most tileCountMax live tiles and hands the
 * oldest to DelayDestroy. Normal play (NowActivityId 0) uses UpdateNewTile, driven by the
 * CreateMapTile coroutine as the hero's z position grows. Activity play uses UpdateTile, which is
 * called with a road direction and also handles fork choices, boss wars and the end of the
 * activity. A run starts with RestartSetup, which retires all tiles and 0.6 s later calls
 * CreateMapTileFinish; that restores tileCount from the session, and StartTile lays the first
 * tiles before the hero is initialised.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

public class MapController : MonoBehaviour
{

    public Transform mapParent;
    public Transform effectParent;
    public List<MapTile> tileList;


    /// <summary>
    /// Size of the live tile window: adding a sixth tile retires the oldest, and StartTile lays
    /// this many tiles at the start of a run.
    /// </summary>
    private int tileCountMax = 5;
    /// <summary>
    /// Loaded from the difficulty model and lowered by one for each tile UpdateTile adds, except
    /// while forkRoadType is BossWar.
    /// </summary>
    private int tileLoopCount;
    /// <summary>
    /// Set when UpdateTile builds a fork tile; while it is set, calls with a Default direction add
    /// nothing.
    /// </summary>
    private bool isWaitingForkChoice = false;
    private ForkRoadType forkRoadType = ForkRoadType.Tile;
    private ForkRoadModel forkRoadInfo;
    /// <summary>
    /// Position inside the current tile sort sequence; restored from PlayerSession.MapTileCount
    /// when a run starts, and wrapped back to 1 in UpdateTile's normal mode once it passes
    /// maxOneTileTypeCount.
    /// </summary>
    private int tileCount;

    private bool isUpdate = true;
    /// <summary>
    /// Counts the tiles UpdateTile builds outside boss wars; no shown code resets it, so the speed
    /// table lookup keeps rising even when tileCount wraps.
    /// </summary>
    private int speedAndBossCount;
    /// <summary>
    /// Hero speed given to every boss war filler tile; replaced by the speed of the tile that opens
    /// a boss war.
    /// </summary>
    private float bossWarSpeed = 16f;
    private int sceneId = 4;
    /// <summary>
    /// Tiles since the last GameAssetPool.DeleteItems call; once it exceeds deleteItemMaxCount it
    /// resets to 1 and DeleteItems runs.
    /// </summary>
    private int delteItemCount;
    private bool isDeleteBossPrizeRoad;
    /// <summary>
    /// Remaining characters from the session; GetFirstFiveTileType consumes one per call.
    /// </summary>
    private List<char> firstFive;
    private bool isFirstFive;
    public BossWarEnum bossWar;
    public TileSortTypeEnum tileSortType = TileSortTypeEnum.TypeA;
    /// <summary>
    /// With the default of 32, the 33rd counted tile makes RandomTileType pick a new sort type and
    /// restarts tileCount at 1.
    /// </summary>
    public int maxOneTileTypeCount = 32;
    /// <summary>
    /// Exclusive upper bound for RandomTileType; the default of 1 can only yield TypeA.
    /// </summary>
    public int maxTileTypeCount = 1;
    public int deleteItemMaxCount = 30;
    /// <summary>
    /// UpdateNewTile starts new chains from the easy pool while tileCount is at most this value.
    /// </summary>
    public int easyTileCount = 40;
    /// <summary>
    /// Set when UpdateNewTile places the guide tile; CreateMapTile consumes it to skip distance
    /// thresholds.
    /// </summary>
    private bool isGuide = false;
    /// <summary>
    /// Id of the next TileAndItem entry in the current chain; 0 means a new chain is picked on the
    /// next tile.
    /// </summary>
    private int nextId = 0;
    private void Awake()
    {
        // The difficulty array must be built from the game rule before the current model is asked
        // for its tile count.
        GameAssetPool.GetInstance().GetDiffcultArrayByGameRule();
        tileLoopCount = GameAssetPool.GetInstance().GetCurrentDiffcultModel().getTilesCount();
        PlayerSession.getInstance().mapController = this;
        firstFive = PlayerSession.getInstance().GetFirstFive();
    }

    public int GetTileCount()
    {
        return tileCount;
    }
    public int GetSpeedAndBossCount()
    {
        return speedAndBossCount;
    }

    void Update()
    {
        if (isUpdate)
        {
            switch ((ActivityTypeEnum)PlayerSession.getInstance().NowActivityId)
            {
                // In the two timed activities, a negative RemainTime ends the activity once: the
                // time is clamped to 0, and clearing isUpdate stops any further checks.
                case ActivityTypeEnum.LimitRace:
                    if ((PlayerSession.getInstance().NowActivityId != 0 && PlayerSession.getInstance().RemainTime < 0))
                    {
                        ActivityController.GetInstance().ActivityTimeOver();
                        PlayerSession.getInstance().RemainTime = 0;
                        isUpdate = false;
                    }
                    break;
                case ActivityTypeEnum.GetStar:

                    break;
                case ActivityTypeEnum.ThirtySeconds:
                    if ((PlayerSession.getInstance().NowActivityId != 0 && PlayerSession.getInstance().RemainTime < 0))
                    {
                        ActivityController.GetInstance().ActivityTimeOver();
                        PlayerSession.getInstance().RemainTime = 0;
                        isUpdate = false;
                    }
                    break;
                case ActivityTypeEnum.HTLChallenge:


                    break;
                case ActivityTypeEnum.SheerBucket:
                    break;
                default:
                    break;
            }
        }
    }
    void Start()
    {
        GameAssetPool.GetInstance().CreateGameAsset(mapParent, effectParent);
    }

    public void RestartSetup()
    {
        // Each live tile is retired through its own coroutine, which keeps its own reference to
        // the tile, so the list can be cleared right after.
        for (int i = 0; i < tileList.Count; i++)
        {
            StartCoroutine(DelayDestroy(tileList[i]));
        }
        GameAssetPool.GetInstance().ResetDiffcult();
        tileList.Clear();
        // The last run's spawner stops; StartTile starts a new one with the fresh tiles.
        StopCoroutine("CreateMapTile");
        tileLoopCount = GameAssetPool.GetInstance().GetCurrentDiffcultModel().getTilesCount();
        isWaitingForkChoice = false;
        // CreateMapTileFinish is invoked by name, so renaming that method stops restarts from
        // building a new track.
        Invoke("CreateMapTileFinish", 0.6f);
    }
    public void CreateMapTileFinish()
    {
        ActivityController.GetInstance().Start();
        // Resumes the tile sequence at the count saved in the session rather than at zero.
        tileCount = PlayerSession.getInstance().MapTileCount;
        StartCoroutine(StartTile());
    }
    private IEnumerator StartTile()
    {
        // Lays tileCountMax tiles, one per frame; the first call sees an empty list and places its
        // opening tile at the world origin.
        for (int i = 0; i < tileCountMax; i++)
        {
            if (PlayerSession.getInstance().NowActivityId == 0)
            {
                UpdateNewTile();
            }
            else
            {
                UpdateTile(RoadDirectionTypeEnum.Default);
            }
            yield return null;
        }
        // The hero is set up only after the whole window of tiles exists.
        PlayerSession.getInstance().heroController.InitHero();
        if (PlayerSession.getInstance().NowActivityId == 0)
        {
            // Started by name so that RestartSetup can stop it with
            // StopCoroutine("CreateMapTile"); in activity mode, tiles come from calls to
            // UpdateTile instead.
            StartCoroutine("CreateMapTile");
        }
    }

    private IEnumerator CreateMapTile()
    {
        // The next tile is due once the hero's z passes 40 * mapNum + 10: with mapNum 1 that is z
        // 50, then 90, 130 and so on, one tile per threshold crossed.
        int mapNum = 1;
        int roadDistance = 40;
        while (true)
        {
            // After the guide tile the count jumps from 2 to 6, so the next tile waits until z
            // passes 250 instead of 90.
            if (isGuide && mapNum == 2)
            {
                mapNum = 6;              
                isGuide = false;
            }          
            if (PlayerSession.getInstance().heroController.gameObject.transform.position.z > ((roadDistance * mapNum) + 10))
            {
                mapNum++;
                UpdateNewTile();
            }
            // Adds at most one tile per frame, even if the hero passes several thresholds at once.
            yield return null;
        }
    }

    private void RandomTileType()
    {
        isFirstFive = false;
        // Random.Range on ints excludes the upper bound, so maxTileTypeCount 5 chooses among TypeA
        // to TypeE, and results of 5 or more fall to default and keep the previous type.
        int ran = Random.Range(0, maxTileTypeCount);
        switch (ran)
        {
            case 0:
                tileSortType = TileSortTypeEnum.TypeA;
                break;
            case 1:
                tileSortType = TileSortTypeEnum.TypeB;
                break;
            case 2:
                tileSortType = TileSortTypeEnum.TypeC;
                break;
            case 3:
                tileSortType = TileSortTypeEnum.TypeD;
                break;
            case 4:
                tileSortType = TileSortTypeEnum.TypeE;
                break;
            default:

                break;
        }
    }

    private void GetFirstFiveTileType()
    {
        // A null or empty list changes nothing, including isFirstFive.
        if (firstFive != null && firstFive.Count != 0)
        {
            isFirstFive = true;
            // A random entry selects one of the five first-five sort types; any other character
            // leaves tileSortType unchanged but is still removed below.
            char ran = firstFive[Random.Range(0, firstFive.Count)];
            switch (ran)
            {
                case '1':
                    tileSortType = TileSortTypeEnum.TypeFirst5A;
                    break;
                case '2':
                    tileSortType = TileSortTypeEnum.TypeFirst5B;
                    break;
                case '3':
                    tileSortType = TileSortTypeEnum.TypeFirst5C;
                    break;
                case '4':
                    tileSortType = TileSortTypeEnum.TypeFirst5D;
                    break;
                case '5':
                    tileSortType = TileSortTypeEnum.TypeFirst5E;
                    break;
            }
            // List.Remove drops only the first matching character, and saving the shortened list
            // to the session means each drawn entry is used up.
            firstFive.Remove(ran);
            PlayerSession.getInstance().SaveFirstFive(firstFive);
        }
    }
    /// <summary>
    /// A non-Default direction means the player chose a fork branch: it clears the fork lock and
    /// records the branch type. While isWaitingForkChoice stays set, no tile is added.
    /// </summary>
    public void UpdateTile(RoadDirectionTypeEnum roadDirectionType)
    {
        if (roadDirectionType != RoadDirectionTypeEnum.Default)
        {
            isWaitingForkChoice = false;
            ForkRoadLogic(roadDirectionType);
        }

        if (isWaitingForkChoice)
        {
            return;
        }
        MapTile tileInfo;
        Vector3 endPoint = Vector3.zero;
        Quaternion tileRotation = Quaternion.identity;
        // The first tile of a run sits at the origin with no items; its sort entry comes from the
        // activity table, or in normal mode from tileSortType at the restored tileCount.
        if (tileList.Count == 0)
        {
            TileSortModel tileSort = null;
            if (PlayerSession.getInstance().NowActivityId != 0)
                tileSort = ConfigContext.GetInstance().GetActivityTileSortByTilesCount(tileCount);
            else
                tileSort = ConfigContext.GetInstance().GetTileSortByTilesCountAndType(tileCount, tileSortType);

            tileInfo = GameAssetPool.GetInstance().GetTileById(tileSort.getTileId(), tileList);
            tileInfo.setIsCreateItem(BossWarEnum.NoCreateItems);
        }
        else
        {
            if (PlayerSession.getInstance().NowActivityId != 0)
            {
                // When the activity reports that it has finished, the activity is ended and no
                // tile is added.
                if (ActivityController.GetInstance().GetFinishInfo())
                {
                    ActivityController.GetInstance().EndStartActivity();
                    return;
                }
            }
            // On a first play the guide tile is placed without items, and the first play is
            // recorded in the session.
            if (PlayerSession.getInstance().PlayerInfo.IsFirstPlayGame == 1)
            {
                tileInfo = GameAssetPool.GetInstance().GetTileById(GameAssetPool.MapGuideId);
                tileInfo.setIsCreateItem(BossWarEnum.NoCreateItems);
                PlayerSession.getInstance().SaveFirstPlayGame();
                PlayerSession.getInstance().IsGuide = true;
                DataEyeEvent.GetInstance().GuideEvent(GuideEnum.GameOperateGuide, true);
            }
            else
            {
                // During a boss war no sort entry is read and no counter advances: each tile is a
                // random Line tile from the pool, set to the stored boss speed.
                if (bossWar == BossWarEnum.BossWar)
                {
                    tileInfo = GameAssetPool.GetInstance().GetRandomTileBySceneType(tileList, TileTypeEnum.Line, 4);
                    tileInfo.setHeroSpeed(bossWarSpeed);
                    tileInfo.setIsCreateItem(BossWarEnum.NoCreateItems);
                }
                else
                {


                    tileCount++;
                    speedAndBossCount++;
                    delteItemCount++;
                    if (PlayerSession.getInstance().NowActivityId == 0)
                    {

                        // Normal mode only: with the default limit of 32, the 33rd tile triggers a
                        // new sort type and tileCount restarts at 1, so the sort table is read
                        // from its start again.
                        if (tileCount > maxOneTileTypeCount)
                        {
                            RandomTileType();
                            tileCount = 1;
                        }
                        // With deleteItemMaxCount at 30, DeleteItems runs on every 31st counted
                        // tile, and the counter restarts at 1.
                        if (delteItemCount > deleteItemMaxCount)
                        {
                            delteItemCount = 1;
                            GameAssetPool.GetInstance().DeleteItems();
                        }
                    }

                    TileSortModel tileSort;
                    // The session count rises on every tile built here, while tileCount may wrap.
                    PlayerSession.getInstance().MapTileCount++;
                    tileSort = null;
                    if (PlayerSession.getInstance().NowActivityId != 0)
                    {
                        tileSort = ConfigContext.GetInstance().GetActivityTileSortByTilesCount(tileCount);
                    }
                    else
                        tileSort = ConfigContext.GetInstance().GetTileSortByTilesCountAndType(tileCount, tileSortType);

                    tileInfo = GameAssetPool.GetInstance().GetTileById(tileSort.getTiles(), tileList);

                    // A pending DeleteBossPrize request is applied to this tile and then cleared.
                    if (isDeleteBossPrizeRoad)
                    {
                        tileInfo.setBossWarPrize();
                        isDeleteBossPrizeRoad = false;
                    }

                    // A fork tile draws its branch layout now and locks UpdateTile until a call
                    // with a branch direction lets ForkRoadLogic read that layout.
                    if (tileInfo.getTileType() == TileTypeEnum.ForkRoad)
                    {
                        forkRoadInfo = ConfigContext.GetInstance().GetRandomForkRoad();
                        isWaitingForkChoice = true;
                    }

                    // Activity tiles take their speed and item ids straight from the sort entry;
                    // normal tiles look up their speed in the speed table by speedAndBossCount.
                    if (PlayerSession.getInstance().NowActivityId != 0)
                    {
                        tileInfo.setHeroSpeed(tileSort.getHeroSpeed());
                        tileInfo.setTileItemId(tileSort.getTileItemId());
                        tileInfo.setItemTypeList(ConfigContext.GetInstance().GetTileItemById(tileSort.getTileItemId()).getItemsId());
                    }
                    else
                    {
                        TileSpeedModel tileSpeed = ConfigContext.GetInstance().GetTileSpeedByTilesCount(speedAndBossCount);
                        tileInfo.setHeroSpeed(tileSpeed.getHeroSpeed());
                        if (isFirstFive)
                        {
                            tileInfo.setTileItemId(tileSort.getTileItemId());
                            tileInfo.setIsFirstFive(true);
                        }
                        else
                        {
                            // The item id joins the decimal digits of the tile id and the
                            // difficulty: tile id 12 with difficulty 3 gives "123", so 123; the
                            // joined text must fit in an int for int.Parse.
                            int itemId = int.Parse(tileSort.getTileId().ToString() + tileSpeed.getDiffcult().ToString());
                            tileInfo.setTileItemId(itemId);
                            tileInfo.setIsFirstFive(false);
                        }
                    }
                    // A BossWar result sends every later call into the boss branch above until
                    // ChangeBossWarType sets another value.
                    bossWar = tileSort.getBossWar();
                    tileInfo.setBossId(tileSort.getBossId());
                    tileInfo.setBossWar(bossWar);

                    sceneId = tileInfo.getSceneId();

                    tileInfo.setMapTileDiffcult(tileSort.getDiffcult());

                    // The speed of the tile that opens the boss war becomes bossWarSpeed for the
                    // filler tiles that follow it.
                    if (bossWar == BossWarEnum.BossWar)
                    {
                        bossWarSpeed = tileInfo.getHeroSpeed();
                        GamePlayPanelController.getInstance().ShowBossComing();
                        tileInfo.setIsCreateItem(BossWarEnum.NoCreateItems);
                    }
                    else
                    {
                        tileInfo.setIsCreateItem(BossWarEnum.CreateItems);
                    }
                    tileInfo.setTileSortType(tileSort.getTileSortType());
                }



            }

            // The new tile continues from the last tile's endPointCenter position and rotation;
            // when the last tile is a fork, the direction passed in decides, and Middle uses
            // endPointCenter.
            MapTile lastTile = tileList[tileList.Count - 1];
            switch (lastTile.getTileType())
            {
                case TileTypeEnum.Line:
                    endPoint = new Vector3(lastTile.endPointCenter.position.x, lastTile.endPointCenter.position.y, lastTile.endPointCenter.position.z);
                    tileRotation = lastTile.endPointCenter.rotation;
                    break;
                case TileTypeEnum.Narrow:
                    endPoint = new Vector3(lastTile.endPointCenter.position.x, lastTile.endPointCenter.position.y, lastTile.endPointCenter.position.z);
                    tileRotation = lastTile.endPointCenter.rotation;
                    break;
                case TileTypeEnum.Ramp:
                    endPoint = new Vector3(lastTile.endPointCenter.position.x, lastTile.endPointCenter.position.y, lastTile.endPointCenter.position.z);
                    tileRotation = lastTile.endPointCenter.rotation;
                    break;
                case TileTypeEnum.ForkRoad:
                    switch (roadDirectionType)
                    {
                        case RoadDirectionTypeEnum.Left:

                            break;
                        case RoadDirectionTypeEnum.Middle:
                            endPoint = new Vector3(lastTile.endPointCenter.position.x, lastTile.endPointCenter.position.y, lastTile.endPointCenter.position.z);
                            tileRotation = lastTile.endPointCenter.rotation;
                            break;
                        case RoadDirectionTypeEnum.Right:

                            break;
                    }
                    break;
                case TileTypeEnum.Spiral:
                    endPoint = new Vector3(lastTile.endPointCenter.position.x, lastTile.endPointCenter.position.y, lastTile.endPointCenter.position.z);
                    tileRotation = lastTile.endPointCenter.rotation;
                    break;
                default:
                    endPoint = new Vector3(lastTile.endPointCenter.position.x, lastTile.endPointCenter.position.y, lastTile.endPointCenter.position.z);
                    tileRotation = lastTile.endPointCenter.rotation;
                    break;
            }
        }

        tileInfo.gameObject.transform.position = endPoint;
        tileInfo.gameObject.transform.rotation = tileRotation;
        tileInfo.setMyActive(true);
        tileList.Add(tileInfo);
        // tileLoopCount does not drop while the chosen fork branch is BossWar.
        if (forkRoadType != ForkRoadType.BossWar)
        {
            tileLoopCount--;
        }
        // Keeps the window at tileCountMax: the sixth tile pushes out the oldest, which
        // DelayDestroy then hides.
        if (tileList.Count > tileCountMax)
        {
            MapTile oldestTile = tileList[0];
            tileList.RemoveAt(0);
            StartCoroutine(DelayDestroy(oldestTile));
        }
    }

    public void UpdateNewTile()
    {
        MapTile tileInfo;

        Vector3 endPoint = Vector3.zero;
        Quaternion tileRotation = Quaternion.identity;
        // The first tile of a normal run is the fixed start tile, placed at the origin without
        // items.
        if (tileList.Count == 0)
        {
            tileInfo = GameAssetPool.GetInstance().GetTileById(GameAssetPool.MapStartId, tileList);
            tileInfo.setIsCreateItem(BossWarEnum.NoCreateItems);
        }
        else
        {
            // Every later tile advances tileCount, which is not wrapped here and drives both the
            // easy-pool choice and the speed table.
            tileCount++;
            delteItemCount++;
            if (delteItemCount > deleteItemMaxCount)
            {
                delteItemCount = 1;
                GameAssetPool.GetInstance().DeleteItems();
            }
            if (PlayerSession.getInstance().PlayerInfo.IsFirstPlayGame == 1)
            {
                tileInfo = GameAssetPool.GetInstance().GetTileById(GameAssetPool.MapGuideId);
                tileInfo.setIsCreateItem(BossWarEnum.NoCreateItems);
                PlayerSession.getInstance().SaveFirstPlayGame();
                PlayerSession.getInstance().IsGuide = true;
                // isGuide makes CreateMapTile jump its distance count once that count reaches 2.
                isGuide = true;
                DataEyeEvent.GetInstance().GuideEvent(GuideEnum.GameOperateGuide, true);
            }
            else
            {
                TileAndItemModel tileAndItem = null;
                // Tiles follow chains in the TileAndItem table: with no active chain, one starts
                // from the easy pool up to easyTileCount tiles and from the full pool after that;
                // each entry names the next, and a next id of 0 starts a new chain on the
                // following tile.
                if (nextId == 0)
                {
                    if (tileCount > easyTileCount)
                        nextId = ConfigContext.GetInstance().GetRandomTileAndItemId();
                    else
                        nextId = ConfigContext.GetInstance().GetRandomEasyTileAndItemId();
                }
                tileAndItem = ConfigContext.GetInstance().GetTileAndItemModelById(nextId);
                nextId = tileAndItem.getNextId();
                // The chain fixes only the tile type; the actual tile is a random one of that
                // type.
                int tileId = ConfigContext.GetInstance().GetRandomTileIdByTileType(tileAndItem.getTileType());
                tileInfo = GameAssetPool.GetInstance().GetTileById(tileId, tileList);
                tileInfo.setIsCreateItem(BossWarEnum.CreateItems);
                // From tile 999 onward the speed is the fixed top speed rather than a table
                // lookup.
                if (tileCount > 998)
                    tileInfo.setHeroSpeed(MyParameter.topFloatSpeed);
                else
                {
                    TileSpeedModel tileSpeed = ConfigContext.GetInstance().GetTileSpeedByTilesCount(tileCount);
                    tileInfo.setHeroSpeed(tileSpeed.getHeroSpeed());
                }
                tileInfo.setItemTypeList(tileAndItem.getItemTypeList());
            }

            // Normal tiles always continue from the last tile's endPointCenter.
            MapTile lastTile = tileList[tileList.Count - 1];
            endPoint = new Vector3(lastTile.endPointCenter.position.x, lastTile.endPointCenter.position.y, lastTile.endPointCenter.position.z);
            tileRotation = lastTile.endPointCenter.rotation;
        }


        tileInfo.gameObject.transform.position = endPoint;
        tileInfo.gameObject.transform.rotation = tileRotation;
        tileInfo.setMyActive(true);
        tileList.Add(tileInfo);

        if (tileList.Count > tileCountMax)
        {
            MapTile oldestTile = tileList[0];
            tileList.RemoveAt(0);
            StartCoroutine(DelayDestroy(oldestTile));
        }
    }

    /// <summary>
    /// Waits one frame, then hides the tile, and one second later removes the items registered
    /// under its sub id; once the activity has finished, the tile is left as it is.
    /// </summary>
    private IEnumerator DelayDestroy(MapTile tile)
    {
        yield return null;
        if (!PlayerSession.getInstance().IsFinishActivity)
        {
            tile.gameObject.SetActive(false);
            yield return new WaitForSeconds(1.0f);
            PlayerSession.getInstance().itemController.DestroyItemsByMapId(tile.getSubId());
        }
        
    }

    public void ChangeTilesCollider(bool active)
    {
        StartCoroutine(SetTilesCollider(active));
    }
    /// <summary>
    /// Sets the hole trigger state on one tile per frame; the count is read again each frame, so
    /// tiles added in the meantime are covered too.
    /// </summary>
    private IEnumerator SetTilesCollider(bool active)
    {
        for (int i = 0; i < tileList.Count; i++)
        {
            tileList[i].setHolesIsTrigger(active);
            yield return null;
        }
    }

    /// <summary>
    /// Maps the chosen branch to the road type that the last fork tile stored in forkRoadInfo;
    /// Default keeps the current type.
    /// </summary>
    private void ForkRoadLogic(RoadDirectionTypeEnum roadDirectionType)
    {
        switch (roadDirectionType)
        {
            case RoadDirectionTypeEnum.Left:
                forkRoadType = forkRoadInfo.getLeftRoadtype();
                break;
            case RoadDirectionTypeEnum.Middle:
                forkRoadType = forkRoadInfo.getMiddleRoadtype();
                break;
            case RoadDirectionTypeEnum.Right:
                forkRoadType = forkRoadInfo.getRightRoadtype();
                break;
            default:

                break;
        }
    }

    public void ChangeForkRoadType(ForkRoadType forkRoad)
    {
        forkRoadType = forkRoad;
    }
    public void ChangeBossWarType(BossWarEnum bossWarType)
    {
        bossWar = bossWarType;
    }

    /// <summary>
    /// Only raises a flag; the next tile built in UpdateTile's normal branch receives
    /// setBossWarPrize.
    /// </summary>
    public void DeleteBossPrize()
    {
        isDeleteBossPrizeRoad = true;

    }
}
