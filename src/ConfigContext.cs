/*
 * Loads each game table from an XML TextAsset under the Resources Config folder into a typed list,
 * then answers lookups, filtered sublists and random picks over those lists. Parsing happens in
 * the private constructor, which runs on the first GetInstance call; after that this class only
 * reads the lists, apart from testIndexList. Each loader selects root/child elements, copies named
 * attributes into a model object and appends rows in file order. Most getters scan linearly and
 * return the first match; when a table is missing, empty or lacks the key, they log through
 * Debug.Log and return null. A few queries join tables, such as a difficulty row resolved into its
 * tiles and items.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using UnityEngine;

/// <summary>
/// Holds one list field per table. Each field starts null and stays null when Resources.Load cannot
/// find that table's asset. The null-or-empty guard at the top of most getters checks for this
/// state.
/// </summary>
public class ConfigContext
{
    /// <summary>
    /// Public and mutable. In this class only GetRandomTileAndItemId writes to it: it appends each
    /// random index it draws and trims from the front, so the list holds at most the twenty most
    /// recent draws.
    /// </summary>
    public List<int> testIndexList = new List<int>();
    /// <summary>
    /// Private, so the only way to get an instance is GetInstance. None of these loaders reads
    /// another table's list, so reordering the calls does not change what gets loaded. If a
    /// malformed row throws, for example a FormatException from int.Parse or a
    /// NullReferenceException from a missing attribute, the exception leaves the constructor. Later
    /// tables are then not loaded, _instance keeps its null value, and the next GetInstance call
    /// starts the whole load again.
    /// </summary>
    private ConfigContext()
    {
        LoadGameRuleConfig();
        LoadHeroConfig();
        LoadTileConfig();
        LoadItemConfig();
        LoadDiffcultConfig();
        LoadRechargeConfig();
        LoadSkillConfig();
        LoadEffectConfig();
        LoadAchieveConfig();
        LoadDialogueConfig();
        LoadShopConfig();
        LoadForkRoadConfig();
        LoadSignInConfig();
        LoadHeroLvConfig();
        LoadLuckDrawConfig();
        LoadGiftBagConfig();
        LoadPlayerLvConfig();
        LoadAudioConfig();
        LoadTileItemConfig();
        LoadBossConfig();
        LoadBossDiffcultConfig();
        LoadAchieveTypeConfig();
        LoadAlertTextConfig();
        LoadNPCNameConfig();
        LoadActivityConfig();
        LoadActivityTileSortConfig();
        LoadTileSortConfig();
        LoadTileSortTestConfig();
        LoadWingItemConfig();
        LoadTileBossConfig();
        LoadTileSpeedConfig();
        LoadTipsConfig();
        LoadPlayerNameConfig();
        LoadSkillLvUpPriceConfig();
        LoadSkillRateConfig();
        //1225 新增
        LoadDailyQuestTypeConfig();
        LoadDailyQuestConfig();
        LoadGreetingTypeConfig();
        LoadGreetingTextConfig();
        LoadCollectionConfig();
        LoadObstructsIndexConfig();
        LoadObstructsEasyIndexConfig();
        LoadTileAndItemConfig();
        LoadClothesConfig();
        LoadGiftCodeConfig();
    }

    /// <summary>
    /// Created lazily and never replaced or cleared in this class, so every caller shares the same
    /// lists for the life of the process.
    /// </summary>
    private static ConfigContext _instance = null;
    public static ConfigContext GetInstance()
    {
        // The first call pays for parsing every XML table in one go. Later calls skip the
        // constructor and return the cached object.
        if (_instance == null)
        {
            _instance = new ConfigContext();
        }
        return _instance;
    }
    #region GameRule
    /// <summary>
    /// Holds GameRuleModel rows in file order, duplicates included. It stays null if the asset is
    /// missing.
    /// </summary>
    List<GameRuleModel> gameRuleList;
    /// <summary>
    /// Expects a document shaped gamerules &gt; gamerule, with id, name and diffcults attributes on
    /// each element. The diffcults value is passed as raw text, and any splitting of it is left to
    /// GameRuleModel.
    /// </summary>
    private void LoadGameRuleConfig()
    {
        // Resources.Load returns null when no asset exists at this path, and the as-cast gives
        // null if the asset is not a TextAsset. Either way the loader ends here without ever
        // creating the list.
        TextAsset textAsset = Resources.Load("Config/GameRule_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        // LoadXml throws XmlException on text that is not well-formed XML. Nothing here catches
        // it, so it propagates out of the constructor.
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        // The XPath is relative to the document node, so the root element name must match exactly
        // and is case-sensitive. A different root gives an empty node list, which leaves an empty
        // but non-null table.
        XmlNodeList nodes = xml.SelectNodes("gamerules/gamerule");
        // The list is created only after the asset was found. A missing file therefore leaves the
        // field null, while a file with no matching elements leaves it empty. The getters treat
        // the two cases alike.
        this.gameRuleList = new List<GameRuleModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            GameRuleModel gameRuleModel = new GameRuleModel();
            // GetNamedItem returns null for an absent attribute, so reading Value on it throws.
            // Every attribute read in these loaders is therefore mandatory on every row, and
            // int.Parse also rejects empty or non-numeric text.
            gameRuleModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            gameRuleModel.setName(node.Attributes.GetNamedItem("name").Value);
            gameRuleModel.setDiffcults(node.Attributes.GetNamedItem("diffcults").Value);
            this.gameRuleList.Add(gameRuleModel);
        }
    }
    /// <summary>
    /// Linear scan that returns the first row whose getId() matches. With duplicate ids, the later
    /// rows can never be reached. Logs and returns null when the table is absent, empty or lacks
    /// the id, so callers must check for null.
    /// </summary>
    public GameRuleModel GetGameRuleByID(int id)
    {
        if (gameRuleList == null || gameRuleList.Count == 0)
        {
            Debug.Log("All GameRule data is null!!!");
            return null;
        }
        // The loop walks in file order, so lookup cost grows with the table size on every call; no
        // index or dictionary is kept.
        for (int i = 0; i < gameRuleList.Count; i++)
        {
            if (gameRuleList[i].getId() == id)
            {
                return gameRuleList[i];
            }
        }
        Debug.Log("GameRule can not find that id = " + id + "!!!!");
        return null;
    }
    #endregion
    #region Hero
    /// <summary>
    /// Filled by LoadHeroConfig just below. Its getters, GetHeroList and GetHeroByID, are placed
    /// further down in the Tile region.
    /// </summary>
    List<HeroModel> heroList;
    /// <summary>
    /// Reads twenty-two attributes per hero element under heros &gt; hero. The integer type and
    /// unlockType values are cast straight to HeroType and HeroUnlockEnum without a range check, so
    /// an undefined number becomes an unnamed enum value instead of raising an error.
    /// </summary>
    private void LoadHeroConfig()
    {
        TextAsset textAsset = Resources.Load("Config/Hero_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("heros/hero");
        this.heroList = new List<HeroModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            HeroModel heroModel = new HeroModel();
            heroModel.Id = int.Parse(node.Attributes.GetNamedItem("id").Value);
            heroModel.Name = node.Attributes.GetNamedItem("name").Value;
            heroModel.HP = int.Parse(node.Attributes.GetNamedItem("initHP").Value);
            heroModel.Level = int.Parse(node.Attributes.GetNamedItem("initLv").Value);
            heroModel.Speed = int.Parse(node.Attributes.GetNamedItem("initSpeed").Value);
            // An int-to-enum cast never throws. For example, a type of 99 stores (HeroType)99 even
            // when no member has that value, and later switches on it fall to their default
            // branch.
            heroModel.setHeroType((HeroType)int.Parse(node.Attributes.GetNamedItem("type").Value));
            heroModel.setAssetPath(node.Attributes.GetNamedItem("asset").Value);
            heroModel.setShowName(node.Attributes.GetNamedItem("showName").Value);
            heroModel.setPassiveSkill(node.Attributes.GetNamedItem("passiveSkills").Value);
            heroModel.setUnLockType((HeroUnlockEnum)int.Parse(node.Attributes.GetNamedItem("unlockType").Value));
            // unlockCost, showPrice, passiveSkills and clothesIdList are handed to HeroModel as
            // raw strings. Any list or number parsing inside them happens in the model, not here.
            heroModel.setUnLockCost(node.Attributes.GetNamedItem("unlockCost").Value);
            heroModel.setUnLockSMSId(int.Parse(node.Attributes.GetNamedItem("unlockSMSId").Value));
            heroModel.setShowPrice(node.Attributes.GetNamedItem("showPrice").Value);
            heroModel.setOrder(int.Parse(node.Attributes.GetNamedItem("order").Value));
            heroModel.setAudioStr(node.Attributes.GetNamedItem("audio").Value);
            heroModel.setAudioStr2(node.Attributes.GetNamedItem("audio2").Value);
            heroModel.setAudioStr3(node.Attributes.GetNamedItem("audio3").Value);
            heroModel.setSkillDesc(node.Attributes.GetNamedItem("skillDesc").Value);
            // The XML column audio4 feeds setBossStartVoiceId, so this attribute name differs from
            // the setter it fills. Renaming either side needs the other to follow.
            heroModel.setBossStartVoiceId(node.Attributes.GetNamedItem("audio4").Value);
            heroModel.setHiAudioId(node.Attributes.GetNamedItem("hiAudio").Value);
            heroModel.setJumpAudioId(node.Attributes.GetNamedItem("jumpAudio").Value);
            heroModel.setClothesList(node.Attributes.GetNamedItem("clothesIdList").Value);
            this.heroList.Add(heroModel);
        }
    }
    #endregion
    #region  HeroLv
    /// <summary>
    /// Per-level hero rows, kept in file order. GetHeroLvByLv searches them by level, not by id.
    /// </summary>
    List<HeroLvModel> heroLvList;
    /// <summary>
    /// Reads herolvs &gt; herolv. lvUpType is cast to HeroLvUpEnum, lvUpCost stays a string, and
    /// goldAddition is parsed with float.Parse, which uses the current culture's decimal separator.
    /// </summary>
    private void LoadHeroLvConfig()
    {
        TextAsset textAsset = Resources.Load("Config/HeroLv_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("herolvs/herolv");
        this.heroLvList = new List<HeroLvModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            HeroLvModel model = new HeroLvModel();
            model.Id = int.Parse(node.Attributes.GetNamedItem("id").Value);
            model.Lv = int.Parse(node.Attributes.GetNamedItem("lv").Value);
            model.HP = int.Parse(node.Attributes.GetNamedItem("hp").Value);
            model.StarAdd = int.Parse(node.Attributes.GetNamedItem("starAdd").Value);
            model.SkillState = int.Parse(node.Attributes.GetNamedItem("skillState").Value);
            model.LvUpType = (HeroLvUpEnum)int.Parse(node.Attributes.GetNamedItem("lvUpType").Value);
            model.LvUpCost = node.Attributes.GetNamedItem("lvUpCost").Value;
            // The only float in this row. A value such as 0.5 is stored as a float multiplier or
            // addition as given, with no scaling here.
            model.GoldCoinAddition = float.Parse(node.Attributes.GetNamedItem("goldAddition").Value);
            this.heroLvList.Add(model);
        }
    }

    /// <summary>
    /// Matches on the Lv property rather than Id, so two rows sharing a level return the earlier
    /// one. Example: with rows at Lv 1, 2 and 3, asking for lv 2 returns the second row, and asking
    /// for lv 4 logs and returns null.
    /// </summary>
    public HeroLvModel GetHeroLvByLv(int lv)
    {
        if (heroLvList == null || heroLvList.Count == 0)
        {
            Debug.Log("All Hero data is null!!!");
            return null;
        }
        for (int i = 0; i < heroLvList.Count; i++)
        {
            if (heroLvList[i].Lv == lv)
            {
                return heroLvList[i];
            }
        }
        Debug.Log("HeroLv can not find that lv = " + lv + "!!!!");
        return null;
    }
    #endregion
    #region Tile
    /// <summary>
    /// Tile rows in file order. This list is used by GetTileByID, GetTileList,
    /// GetTileListByDiffcultId and GetRandomTileIdByTileType.
    /// </summary>
    List<TileModel> tileList;
    /// <summary>
    /// Each tile row carries both type, cast to TileTypeEnum, and a separate integer tileType.
    /// GetRandomTileIdByTileType filters on the integer tileType, not on the enum.
    /// </summary>
    private void LoadTileConfig()
    {
        TextAsset textAsset = Resources.Load("Config/Tile_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("tiles/tile");
        tileList = new List<TileModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            TileModel tileModel = new TileModel();
            tileModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            // An undefined number here becomes an unnamed TileTypeEnum value without an exception,
            // just as with the other enum casts in this class.
            tileModel.setType((TileTypeEnum)int.Parse(node.Attributes.GetNamedItem("type").Value));
            tileModel.setName(node.Attributes.GetNamedItem("name").Value);
            tileModel.setDifficult(int.Parse(node.Attributes.GetNamedItem("difficult").Value));
            tileModel.setAssetPath(node.Attributes.GetNamedItem("asset").Value);
            tileModel.setSceneId(int.Parse(node.Attributes.GetNamedItem("sceneId").Value));
            tileModel.setDistance(int.Parse(node.Attributes.GetNamedItem("distance").Value));
            // Stored as a plain int, separate from the enum set above. Keep this value consistent
            // with what GetRandomTileIdByTileType callers pass in.
            tileModel.setTileType(int.Parse(node.Attributes.GetNamedItem("tileType").Value));
            tileList.Add(tileModel);
        }
    }
    /// <summary>
    /// Returns the live list, not a copy. Sorting or removing through the returned reference
    /// changes what every later caller sees. An empty table yields null, not an empty list.
    /// </summary>
    public List<HeroModel> GetHeroList()
    {
        if (heroList == null || heroList.Count == 0)
        {
            Debug.Log("All hero data is null!!!");
            return null;
        }
        return heroList;
    }
    /// <summary>
    /// Compares the Id property; otherwise this is the same first-match, log-and-null lookup used
    /// for the other tables.
    /// </summary>
    public HeroModel GetHeroByID(int id)
    {
        if (heroList == null || heroList.Count == 0)
        {
            Debug.Log("All Hero data is null!!!");
            return null;
        }
        for (int i = 0; i < heroList.Count; i++)
        {
            if (heroList[i].Id == id)
            {
                return heroList[i];
            }
        }
        Debug.Log("Hero can not find that id = " + id + "!!!!");
        return null;
    }

    /// <summary>
    /// Searches the tile table by getId(). It is independent of GetTileListByDiffcultId, which does
    /// its own inner scan instead of calling this.
    /// </summary>
    public TileModel GetTileByID(int id)
    {
        if (tileList == null || tileList.Count == 0)
        {
            Debug.Log("All tile data is null!!!");
            return null;
        }
        for (int i = 0; i < tileList.Count; i++)
        {
            if (tileList[i].getId() == id)
            {
                return tileList[i];
            }
        }
        Debug.Log("Tile can not find that id = " + id + "!!!!");
        return null;
    }
    /// <summary>
    /// Returns the shared tile list, or null when the table is missing or has no rows.
    /// </summary>
    public List<TileModel> GetTileList()
    {
        if (tileList == null || tileList.Count == 0)
        {
            Debug.Log("All tile data is null!!!");
            return null;
        }
        return tileList;
    }
    #endregion
    #region Item
    /// <summary>
    /// Item rows in file order. Besides the id lookup, this list is used by GetItemListByDiffcultId
    /// and GetRandomItemByType.
    /// </summary>
    List<ItemModel> itemList;
    /// <summary>
    /// Reads items &gt; item. The model gets an enum type, a skill id, an integer itemType, icon
    /// and asset strings, and an integer audio id.
    /// </summary>
    private void LoadItemConfig()
    {
        TextAsset textAsset = Resources.Load("Config/Item_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("items/item");
        itemList = new List<ItemModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            ItemModel model = new ItemModel();
            // The value goes int → byte → ItemTypeEnum. In an unchecked context the byte cast
            // keeps only the low eight bits, so 300 becomes 44 and 256 becomes 0.
            model.setType((ItemTypeEnum)(byte)(int.Parse(node.Attributes.GetNamedItem("type").Value)));
            model.setName(node.Attributes.GetNamedItem("name").Value);
            model.setAssetPath(node.Attributes.GetNamedItem("asset").Value);
            model.SkillId = int.Parse(node.Attributes.GetNamedItem("skillID").Value);
            model.setIcon(node.Attributes.GetNamedItem("icon").Value);
            model.id = int.Parse(node.Attributes.GetNamedItem("id").Value);
            model.setAudioId(int.Parse(node.Attributes.GetNamedItem("audio").Value));
            // itemType is kept as its own integer, separate from the enum type.
            // GetRandomItemByType filters on this value.
            model.setItemType(int.Parse(node.Attributes.GetNamedItem("itemType").Value));
            model.setItemUseDesc(node.Attributes.GetNamedItem("itemUseDesc").Value);
            itemList.Add(model);
        }
    }

    /// <summary>
    /// Compares the public id field and returns the first matching item. A miss logs and returns
    /// null.
    /// </summary>
    public ItemModel GetItemById(int id)
    {
        if (itemList == null || itemList.Count == 0)
        {
            Debug.Log("All Item data is null!!!");
            return null;
        }
        for (int i = 0; i < itemList.Count; i++)
        {
            if (itemList[i].id == id)
            {
                return itemList[i];
            }
        }
        Debug.Log("Item can not find that id = " + id + "!!!!");
        return null;
    }
    /// <summary>
    /// Resolves the difficulty row through GetDiffcultById, then turns its item id array into
    /// ItemModel rows in array order, taking the first item that has each id. Ids with no matching
    /// item are dropped without a log, and a repeated id repeats its item. Example: ids [3, 7, 3]
    /// with no item 7 give [item 3, item 3].
    /// </summary>
    public List<ItemModel> GetItemListByDiffcultId(int id)
    {
        if (tileList == null || tileList.Count == 0)
        {
            Debug.Log("All tile data is null!!!");
            return null;
        }
        // A null from GetDiffcultById has already been logged there and is passed back as null.
        DiffcultModel diffcultModel = GetDiffcultById(id);
        if (diffcultModel == null)
        {
            return null;
        }
        int[] itemListArray = diffcultModel.getItemsId();
        List<ItemModel> itemModelList = new List<ItemModel>();
        // The outer loop follows the difficulty's configured order, so the result keeps that order
        // rather than the item table's order.
        for (int i = 0; i < itemListArray.Length; i++)
        {
            for (int j = 0; j < itemList.Count; j++)
            {
                if (itemList[j].id == itemListArray[i])
                {
                    itemModelList.Add(itemList[j]);
                    break;
                }
            }
        }
        return itemModelList;
    }
    #endregion

    #region ForkRoad
    /// <summary>
    /// Fork road rows. They can be fetched by id or picked at random.
    /// </summary>
    List<ForkRoadModel> forkRoadList;
    /// <summary>
    /// Reads forkRoads &gt; forkRoad. Each row has a road type for the left, middle and right
    /// branch, each cast through byte to ForkRoadType, plus a difficulty string for each branch
    /// that the model receives unparsed.
    /// </summary>
    private void LoadForkRoadConfig()
    {
        TextAsset textAsset = Resources.Load("Config/ForkRoad_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("forkRoads/forkRoad");
        forkRoadList = new List<ForkRoadModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            ForkRoadModel forkRoadModel = new ForkRoadModel();
            forkRoadModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            forkRoadModel.setName(node.Attributes.GetNamedItem("name").Value);
            forkRoadModel.setTitleId(int.Parse(node.Attributes.GetNamedItem("tileId").Value));
            // The same byte narrowing as the item type applies to all three branch types, so
            // values above 255 wrap.
            forkRoadModel.setLeftRoadtype((ForkRoadType)(byte)(int.Parse(node.Attributes.GetNamedItem("leftRoadtype").Value)));
            forkRoadModel.setLeftRoadDiffcult(node.Attributes.GetNamedItem("leftRoadDiffcult").Value);
            forkRoadModel.setMiddleRoadtype((ForkRoadType)(byte)(int.Parse(node.Attributes.GetNamedItem("middleRoadtype").Value)));
            forkRoadModel.setMiddleDiffcult(node.Attributes.GetNamedItem("middleDiffcult").Value);
            forkRoadModel.setRightRoadtype((ForkRoadType)(byte)(int.Parse(node.Attributes.GetNamedItem("rightRoadtype").Value)));
            forkRoadModel.setRightDiffcult(node.Attributes.GetNamedItem("rightDiffcult").Value);
            forkRoadList.Add(forkRoadModel);
        }
    }
    /// <summary>
    /// Linear first-match search on getId(). A miss logs and returns null.
    /// </summary>
    public ForkRoadModel GetForkRoadById(int id)
    {
        if (forkRoadList == null || forkRoadList.Count == 0)
        {
            Debug.Log("All ForkRoad data is null!!!");
            return null;
        }
        for (int i = 0; i < forkRoadList.Count; i++)
        {
            if (forkRoadList[i].getId() == id)
            {
                return forkRoadList[i];
            }
        }
        Debug.Log("ForkRoad can not find that id = " + id + "!!!!");
        return null;
    }
    /// <summary>
    /// Ignores ids and picks any row with equal chance, so listing a row twice in the XML doubles
    /// its odds.
    /// </summary>
    public ForkRoadModel GetRandomForkRoad()
    {
        if (forkRoadList == null || forkRoadList.Count == 0)
        {
            Debug.Log("All ForkRoad data is null!!!");
            return null;
        }
        // Random.Range with int bounds excludes the upper bound, so the index runs from 0 to
        // Count-1. With three rows, each has a one-in-three chance.
        int index = UnityEngine.Random.Range(0, forkRoadList.Count);
        return forkRoadList[index];
    }

    #endregion
    #region Diffcult
    /// <summary>
    /// Difficulty rows. They are the entry point that GetItemListByDiffcultId and
    /// GetTileListByDiffcultId resolve first.
    /// </summary>
    List<DiffcultModel> diffcultList;
    /// <summary>
    /// Reads diffcults &gt; diffcult. The tiles string is stored raw, with tilesCount and
    /// forkRoadId parsed as int. getTilesId on the model provides the id array that
    /// GetTileListByDiffcultId walks.
    /// </summary>
    private void LoadDiffcultConfig()
    {
        TextAsset textAsset = Resources.Load("Config/Diffcult_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("diffcults/diffcult");
        diffcultList = new List<DiffcultModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            DiffcultModel diffcultModel = new DiffcultModel();
            diffcultModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            diffcultModel.setName(node.Attributes.GetNamedItem("name").Value);
            // The tile id list arrives as one string. Splitting it into ids is up to
            // DiffcultModel.
            diffcultModel.setTiles(node.Attributes.GetNamedItem("tiles").Value);
            diffcultModel.setTilesCount(int.Parse(node.Attributes.GetNamedItem("tilesCount").Value));
            diffcultModel.setForkRoadId(int.Parse(node.Attributes.GetNamedItem("forkRoadId").Value));
            this.diffcultList.Add(diffcultModel);
        }
    }
    /// <summary>
    /// Shared by both difficulty-based list queries. A miss logs here, and those callers just
    /// return null.
    /// </summary>
    public DiffcultModel GetDiffcultById(int id)
    {
        if (diffcultList == null || diffcultList.Count == 0)
        {
            Debug.Log("All Diffcult data is null!!!");
            return null;
        }
        for (int i = 0; i < diffcultList.Count; i++)
        {
            if (diffcultList[i].getId() == id)
            {
                return diffcultList[i];
            }
        }
        Debug.Log("Diffcult can not find that id = " + id + "!!!!");
        return null;
    }
    /// <summary>
    /// Works like GetItemListByDiffcultId but against the tile table. Tile ids from the difficulty
    /// row are replaced, in listed order, by the first TileModel with each id. Unknown ids drop
    /// out, so the result can be shorter than the id array, or empty, but it is non-null once the
    /// difficulty row exists. Example: ids [2, 5] where only tile 2 exists give a one-element list.
    /// </summary>
    public List<TileModel> GetTileListByDiffcultId(int id)
    {
        if (tileList == null || tileList.Count == 0)
        {
            Debug.Log("All tile data is null!!!");
            return null;
        }
        DiffcultModel diffcultModel = GetDiffcultById(id);
        if (diffcultModel == null)
        {
            return null;
        }
        // The order of this array decides the order of the returned tiles.
        int[] tileListArray = diffcultModel.getTilesId();
        List<TileModel> tileModelList = new List<TileModel>();
        for (int i = 0; i < tileListArray.Length; i++)
        {
            for (int j = 0; j < tileList.Count; j++)
            {
                // The inner scan compares by getId(). The break below stops at the first hit, so
                // duplicate tile ids in the table never add two tiles for one listed id.
                if (tileList[j].getId() == tileListArray[i])
                {
                    tileModelList.Add(tileList[j]);
                    break;
                }
            }
        }
        return tileModelList;
    }
    #endregion
    #region Skill
    /// <summary>
    /// Skill rows. Served by id, or handed out whole by GetAllSkillModel.
    /// </summary>
    List<SkillModel> skillList;
    /// <summary>
    /// Reads skills &gt; skill. The type goes through byte to SkillTypeEnum, cd and lifeTime are
    /// floats, and effect, audio, parameter1, showName and skillIcon stay strings.
    /// </summary>
    private void LoadSkillConfig()
    {
        TextAsset textAsset = Resources.Load("Config/Skill_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("skills/skill");
        skillList = new List<SkillModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            SkillModel skillModel = new SkillModel();
            skillModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            skillModel.setSkillType((SkillTypeEnum)(byte)(int.Parse(node.Attributes.GetNamedItem("type").Value)));
            skillModel.setName(node.Attributes.GetNamedItem("name").Value);
            // cd and lifeTime use float.Parse with the current culture, so values such as 1.5
            // depend on the decimal separator of the running system. lifeTime is stored through
            // setLeftTime.
            skillModel.setCd(float.Parse(node.Attributes.GetNamedItem("cd").Value));
            skillModel.setLeftTime(float.Parse(node.Attributes.GetNamedItem("lifeTime").Value));
            skillModel.setEffect(node.Attributes.GetNamedItem("effect").Value);
            skillModel.setAudio(node.Attributes.GetNamedItem("audio").Value);
            skillModel.setParameter(node.Attributes.GetNamedItem("parameter1").Value);
            skillModel.setShowName(node.Attributes.GetNamedItem("showName").Value);
            skillModel.setIcon(node.Attributes.GetNamedItem("skillIcon").Value);
            skillList.Add(skillModel);
        }
    }
    /// <summary>
    /// Linear search by getId(). A miss logs and returns null.
    /// </summary>
    public SkillModel GetSkillById(int id)
    {
        if (skillList == null || skillList.Count == 0)
        {
            Debug.Log("All Skill data is null!!!");
            return null;
        }
        for (int i = 0; i < skillList.Count; i++)
        {
            if (skillList[i].getId() == id)
            {
                return skillList[i];
            }
        }
        Debug.Log("Skill can not find that id = " + id + "!!!!");
        return null;
    }
    /// <summary>
    /// Returns the shared skill list, or null when the table is absent or empty.
    /// </summary>
    public List<SkillModel> GetAllSkillModel()
    {
        if (skillList == null || skillList.Count == 0)
        {
            Debug.Log("All Skill data is null!!!");
            return null;
        }
        return skillList;
    }
    #endregion
    #region recharge
    /// <summary>
    /// Recharge offers. GetRechargeById and GetFirstCanBuyRechargeModel search this list.
    /// </summary>
    List<RechargeModel> rechargeList;
    /// <summary>
    /// Reads recharges &gt; recharge, with the numeric columns id, price, showOrder and SMSNum1.
    /// ItemId and ItemNum, which GetFirstCanBuyRechargeModel reads, are not assigned by this
    /// loader.
    /// </summary>
    private void LoadRechargeConfig()
    {
        TextAsset textAsset = Resources.Load("Config/Recharge_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("recharges/recharge");
        this.rechargeList = new List<RechargeModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            RechargeModel rechargeModel = new RechargeModel();
            rechargeModel.Id = int.Parse(node.Attributes.GetNamedItem("id").Value);
            rechargeModel.Name = node.Attributes.GetNamedItem("name").Value;
            rechargeModel.Price = int.Parse(node.Attributes.GetNamedItem("price").Value);
            rechargeModel.ShowStr = node.Attributes.GetNamedItem("showStr").Value;
            // The items string goes to SetItems as raw text. This is the only per-row input
            // besides the scalar columns, so any item contents on the model come from the model's
            // handling of it.
            rechargeModel.SetItems(node.Attributes.GetNamedItem("items").Value);
            rechargeModel.Icon = node.Attributes.GetNamedItem("icon").Value;
            rechargeModel.Discount = node.Attributes.GetNamedItem("discount").Value;
            rechargeModel.ShowOrder = int.Parse(node.Attributes.GetNamedItem("showOrder").Value);
            rechargeModel.SMSNum = int.Parse(node.Attributes.GetNamedItem("SMSNum1").Value);
            this.rechargeList.Add(rechargeModel);
        }
    }
    /// <summary>
    /// 返回按钮对应数据
    /// </summary>
    /// <returns></returns>
    public List<RechargeModel> GetRechargeList()
    {
        // Returns the shared recharge list, or null when empty. The rows stay in file order, not
        // sorted by ShowOrder.
        if (rechargeList == null || rechargeList.Count == 0)
        {
            Debug.Log("All goods data is null!!!");
            return null;
        }
        return rechargeList;
    }
    /// <summary>
    /// Iterates with foreach and returns the first row with a matching Id. A miss returns null
    /// without writing a log line.
    /// </summary>
    public RechargeModel GetRechargeById(int id)
    {
        foreach (RechargeModel rechargeModel in rechargeList)
        {
            if (rechargeModel.Id == id)
            {
                return rechargeModel;
            }
        }
        return null;
    }
    /// <summary>
    /// Finds the cheapest-sized offer that still covers a requested quantity of one item. It
    /// filters by item and price, sorts by pack size, and returns the first pack holding at least
    /// count; if none is big enough, it returns the biggest pack.
    /// </summary>
    public RechargeModel GetFirstCanBuyRechargeModel(int itemId, int count)
    {
        if (rechargeList == null || rechargeList.Count == 0)
        {
            Debug.Log("All goods data is null!!!");
            return null;
        }
        List<RechargeModel> canBuyRechargeList = new List<RechargeModel>();
        for (int i = 0; i < rechargeList.Count; i++)
        {
            // Rows whose Price is exactly 2 are never candidates, whatever their item.
            if (rechargeList[i].ItemId == itemId && rechargeList[i].Price != 2)
            {
                canBuyRechargeList.Add(rechargeList[i]);
            }
        }

        // OrderBy is stable, so rows with equal ItemNum keep their file order and the earlier row
        // wins a tie.
        List<RechargeModel> sortList = canBuyRechargeList.OrderBy(s => s.ItemNum).ToList();
        // Example: candidates with ItemNum 5, 10 and 20. A count of 12 returns the 20 row, a count
        // of 10 returns the 10 row because the test is >=, and a count of 3 returns the 5 row.
        for (int i = 0; i < sortList.Count; i++)
        {
            if (sortList[i].ItemNum >= count)
            {
                return sortList[i];
            }
        }
        // Used when no candidate reaches count. With ItemNum 5, 10 and 20 and a count of 30, this
        // returns the 20 row.
        return sortList[sortList.Count - 1];
    }
    #endregion

    #region Dialogue
    /// <summary>
    /// Dialogue lines with their icon. They can be fetched by id or as the whole list.
    /// </summary>
    List<DialogueModel> dialogueList;
    /// <summary>
    /// Reads dialogues &gt; dialogue, taking an id plus dialogueShowText and dialogueIcon strings
    /// for each row.
    /// </summary>
    private void LoadDialogueConfig()
    {
        TextAsset textAsset = Resources.Load("Config/Dialogue_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("dialogues/dialogue");
        dialogueList = new List<DialogueModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            DialogueModel dialogueModel = new DialogueModel();
            dialogueModel.Id = int.Parse(node.Attributes.GetNamedItem("id").Value);
            dialogueModel.setDialogueShowText(node.Attributes.GetNamedItem("dialogueShowText").Value);
            dialogueModel.setDialogueIcon(node.Attributes.GetNamedItem("dialogueIcon").Value);
            dialogueList.Add(dialogueModel);
        }
    }

    /// <summary>
    /// foreach scan that returns the first dialogue whose Id equals dialogueId. A miss returns null
    /// without a log.
    /// </summary>
    public DialogueModel GetDialogueById(int dialogueId)
    {
        foreach (DialogueModel dialogueModel in dialogueList)
        {
            if (dialogueId == dialogueModel.Id)
            {
                return dialogueModel;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the shared dialogue list, or null when empty.
    /// </summary>
    public List<DialogueModel> GetDialogueList()
    {
        if (dialogueList == null || dialogueList.Count == 0)
        {
            Debug.Log("All dialogue data is null!!!");
            return null;
        }
        return dialogueList;
    }
    #endregion

    #region Achieve
    /// <summary>
    /// Achievement rows. They can be fetched by id or listed whole.
    /// </summary>
    List<AchieveModel> achieveList;
    /// <summary>
    /// Reads achieves &gt; achieve. prize, achieveIcon, showDesc and showName stay strings; id,
    /// showOrder, exp, nextId, parameter and completeType are parsed as int, so an empty value in
    /// any of these throws.
    /// </summary>
    private void LoadAchieveConfig()
    {
        TextAsset textAsset = Resources.Load("Config/Achieve_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("achieves/achieve");
        achieveList = new List<AchieveModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            AchieveModel achieveModel = new AchieveModel();
            achieveModel.Id = int.Parse(node.Attributes.GetNamedItem("id").Value);
            achieveModel.ShowOrder = int.Parse(node.Attributes.GetNamedItem("showOrder").Value);
            achieveModel.setExp(int.Parse(node.Attributes.GetNamedItem("exp").Value));
            achieveModel.setPrize(node.Attributes.GetNamedItem("prize").Value);
            achieveModel.setNextId(int.Parse(node.Attributes.GetNamedItem("nextId").Value));
            achieveModel.setParameter(int.Parse(node.Attributes.GetNamedItem("parameter").Value));
            achieveModel.setCompleteType(int.Parse(node.Attributes.GetNamedItem("completeType").Value));
            achieveModel.setAchieveType(int.Parse(node.Attributes.GetNamedItem("showOrder").Value));
            achieveModel.setAchieveIcon(node.Attributes.GetNamedItem("achieveIcon").Value);
            achieveModel.setShowDesc(node.Attributes.GetNamedItem("showDesc").Value);
            achieveModel.setShowName(node.Attributes.GetNamedItem("showName").Value);
            achieveList.Add(achieveModel);
        }
    }

    /// <summary>
    /// foreach scan on Id. It returns the first match, or null without a log.
    /// </summary>
    public AchieveModel GetAchieveById(int achieveId)
    {
        foreach (AchieveModel achieveModel in achieveList)
        {
            if (achieveId == achieveModel.Id)
            {
                return achieveModel;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the shared achievement list, or null when empty.
    /// </summary>
    public List<AchieveModel> GetAchieveList()
    {
        if (achieveList == null || achieveList.Count == 0)
        {
            Debug.Log("All achieve data is null!!!");
            return null;
        }
        return achieveList;
    }
    #endregion

    #region Effect
    /// <summary>
    /// Visual effect rows. GetEffectByID and GetEffectList read them.
    /// </summary>
    List<EffectModel> effectList;
    /// <summary>
    /// Reads effects &gt; effect. id is parsed as int and lifeTime as float, while name and asset
    /// path stay strings.
    /// </summary>
    private void LoadEffectConfig()
    {
        TextAsset textAsset = Resources.Load("Config/Effect_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("effects/effect");
        effectList = new List<EffectModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            EffectModel effectModel = new EffectModel();
            effectModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            effectModel.setName(node.Attributes.GetNamedItem("name").Value);
            // lifeTime is a culture-sensitive float parse, like the other float columns in this
            // class.
            effectModel.setLifeTime(float.Parse(node.Attributes.GetNamedItem("lifeTime").Value));
            effectModel.setAssetPath(node.Attributes.GetNamedItem("asset").Value);
            effectList.Add(effectModel);
        }
    }
    /// <summary>
    /// Linear search by getId(). A miss logs and returns null.
    /// </summary>
    public EffectModel GetEffectByID(int id)
    {
        if (effectList == null || effectList.Count == 0)
        {
            Debug.Log("All effect data is null!!!");
            return null;
        }
        for (int i = 0; i < effectList.Count; i++)
        {
            if (effectList[i].getId() == id)
            {
                return effectList[i];
            }
        }
        Debug.Log("Effect can not find that id = " + id + "!!!!");
        return null;
    }
    /// <summary>
    /// Returns the shared effect list, or null when empty.
    /// </summary>
    public List<EffectModel> GetEffectList()
    {
        if (effectList == null || effectList.Count == 0)
        {
            Debug.Log("All effect data is null!!!");
            return null;
        }
        return effectList;
    }
    /// <summary>
    /// Although it sits in the Effect region, this returns the item table filled by LoadItemConfig.
    /// It returns the same list reference each time, or null when that table is empty.
    /// </summary>
    public List<ItemModel> GetItemList()
    {
        if (itemList == null || itemList.Count == 0)
        {
            Debug.Log("All tools data is null!!!");
            return null;
        }
        return itemList;
    }

    #endregion

    #region Shop
    /// <summary>
    /// Shop rows. They can be listed whole or fetched by id.
    /// </summary>
    List<ShopModel> shopList;
    /// <summary>
    /// Reads shops &gt; shop. type is cast straight from int to ShopTypeEnum, and price and items
    /// are handed to setters as raw strings.
    /// </summary>
    private void LoadShopConfig()
    {
        TextAsset textAsset = Resources.Load("Config/Shop_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("shops/shop");
        this.shopList = new List<ShopModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            ShopModel shopModel = new ShopModel();
            shopModel.Id = int.Parse(node.Attributes.GetNamedItem("id").Value);
            shopModel.Name = node.Attributes.GetNamedItem("name").Value;
            // Unlike the byte-narrowed casts elsewhere, this cast keeps the full int range before
            // conversion.
            shopModel.Type = (ShopTypeEnum)(int.Parse(node.Attributes.GetNamedItem("type").Value));
            shopModel.ShowStr = node.Attributes.GetNamedItem("showStr").Value;
            shopModel.Icon = node.Attributes.GetNamedItem("icon").Value;
            shopModel.ShowOrder = int.Parse(node.Attributes.GetNamedItem("showOrder").Value);
            shopModel.setPrice(node.Attributes.GetNamedItem("price").Value);
            shopModel.setItems(node.Attributes.GetNamedItem("items").Value);

            this.shopList.Add(shopModel);
        }
    }

    /// <summary>
    /// 返回按钮对应数据
    /// </summary>
    /// <returns></returns>
    public List<ShopModel> GetAllShopList()
    {
        // Returns the shared list in file order. A caller that wants a display order has to sort
        // by ShowOrder itself.
        if (shopList == null || shopList.Count == 0)
        {
            Debug.Log("All shop data is null!!!");
            return null;
        }
        return shopList;
    }

    /// <summary>
    /// Guarded like the other lookups. The foreach returns the first ShopModel with a matching Id,
    /// or null after a log line.
    /// </summary>
    public ShopModel GetShopById(int id)
    {
        if (shopList == null || shopList.Count == 0)
        {
            Debug.Log("All shop data is null!!!");
            return null;
        }
        foreach (ShopModel shopModel in shopList)
        {
            if (shopModel.Id == id)
            {
                return shopModel;
            }
        }
        Debug.Log("Effect can not find that id = " + id + "!!!!");
        return null;
    }
    #endregion

    #region SignIn
    /// <summary>
    /// Sign-in reward rows. They can be looked up by Id or by Day.
    /// </summary>
    List<SignInModel> signInList;
    /// <summary>
    /// Reads signIns &gt; signIn. The item attribute feeds setPrize, buQianCost stays a string, and
    /// Day is its own integer column.
    /// </summary>
    private void LoadSignInConfig()
    {
        TextAsset textAsset = Resources.Load("Config/SignIn_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("signIns/signIn");
        this.signInList = new List<SignInModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            SignInModel model = new SignInModel();
            model.Id = int.Parse(node.Attributes.GetNamedItem("id").Value);
            // Day is independent of Id, which is why two separate lookups exist.
            model.Day = int.Parse(node.Attributes.GetNamedItem("day").Value);
            model.setPrize(node.Attributes.GetNamedItem("item").Value);
            model.setBuQianCost(node.Attributes.GetNamedItem("buQianCost").Value);

            this.signInList.Add(model);
        }
    }

    /// <summary>
    /// 返回按钮对应数据
    /// </summary>
    /// <returns></returns>
    public List<SignInModel> GetAllSignInList()
    {
        if (signInList == null || signInList.Count == 0)
        {
            Debug.Log("All signIn data is null!!!");
            return null;
        }
        return signInList;
    }

    /// <summary>
    /// First row whose Id matches. A miss logs and returns null.
    /// </summary>
    public SignInModel GetSignInModelById(int id)
    {
        if (signInList == null || signInList.Count == 0)
        {
            Debug.Log("All signIn data is null!!!");
            return null;
        }
        for (int i = 0; i < signInList.Count; i++)
        {
            if (signInList[i].Id == id)
            {
                return signInList[i];
            }
        }
        Debug.Log("signIn can not find that id = " + id + "!!!!");
        return null;
    }
    /// <summary>
    /// Keys on Day rather than Id. With rows for days 1 to 7, asking for day 8 logs and returns
    /// null, and a duplicated day returns its earlier row.
    /// </summary>
    public SignInModel GetSignInModelByDay(int day)
    {
        if (signInList == null || signInList.Count == 0)
        {
            Debug.Log("All signIn data is null!!!");
            return null;
        }
        for (int i = 0; i < signInList.Count; i++)
        {
            if (signInList[i].Day == day)
            {
                return signInList[i];
            }
        }
        Debug.Log("signIn can not find that day = " + day + "!!!!");
        return null;
    }
    #endregion
    #region luckDraw
    /// <summary>
    /// Lucky draw entries. They can be listed whole or fetched by id.
    /// </summary>
    List<LuckDrawModel> luckDrawList;
    /// <summary>
    /// Reads luckdraws &gt; luckdraw. prizeType is cast to LuckDrawEnum and stored through
    /// setPriceType, and prize and prizeUseDesc stay strings.
    /// </summary>
    private void LoadLuckDrawConfig()
    {
        TextAsset textAsset = Resources.Load("Config/LuckDraw_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("luckdraws/luckdraw");
        this.luckDrawList = new List<LuckDrawModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            LuckDrawModel model = new LuckDrawModel();
            model.Id = int.Parse(node.Attributes.GetNamedItem("id").Value);
            model.setName(node.Attributes.GetNamedItem("name").Value);
            model.setPriceType((LuckDrawEnum)int.Parse(node.Attributes.GetNamedItem("prizeType").Value));
            model.setPrize(node.Attributes.GetNamedItem("prize").Value);
            // weight is only stored here. No weighted pick over this table happens in this class.
            model.setWeight(int.Parse(node.Attributes.GetNamedItem("weight").Value));
            model.setPrizeUseDesc(node.Attributes.GetNamedItem("prizeUseDesc").Value);
            this.luckDrawList.Add(model);
        }
    }

    /// <summary>
    /// 返回按钮对应数据
    /// </summary>
    /// <returns></returns>
    public List<LuckDrawModel> GetLuckDrawList()
    {
        // Returns the shared draw list, or null when empty.
        if (luckDrawList == null || luckDrawList.Count == 0)
        {
            Debug.Log("All luckDraw data is null!!!");
            return null;
        }
        return luckDrawList;
    }

    /// <summary>
    /// foreach scan on Id. It returns the first match, or null after a log.
    /// </summary>
    public LuckDrawModel GetLuckDrawModelById(int id)
    {
        if (luckDrawList == null || luckDrawList.Count == 0)
        {
            Debug.Log("All luckDraw data is null!!!");
            return null;
        }
        foreach (LuckDrawModel luckDrawModel in luckDrawList)
        {
            if (luckDrawModel.Id == id)
            {
                return luckDrawModel;
            }
        }
        Debug.Log("Effect can not find that id = " + id + "!!!!");
        return null;
    }
    #endregion
    #region giftBag
    /// <summary>
    /// Gift bag rows. They can be listed whole or fetched by id.
    /// </summary>
    List<GiftBagModel> giftBagList;
    /// <summary>
    /// Reads giftbags &gt; giftbag, with ten attributes per row. type becomes a GiftBagEnum, and
    /// isDisappear, SMSPay and heroId are ints.
    /// </summary>
    private void LoadGiftBagConfig()
    {
        TextAsset textAsset = Resources.Load("Config/GiftBag_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("giftbags/giftbag");
        this.giftBagList = new List<GiftBagModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            GiftBagModel model = new GiftBagModel();
            model.Id = int.Parse(node.Attributes.GetNamedItem("id").Value);
            model.Name = node.Attributes.GetNamedItem("name").Value;
            model.ShowOrder = int.Parse(node.Attributes.GetNamedItem("showOrder").Value);
            model.Type = (GiftBagEnum)int.Parse(node.Attributes.GetNamedItem("type").Value);
            model.Icon = node.Attributes.GetNamedItem("icon").Value;
            // IsDisappear is stored as an int, not a bool, so whatever numbers the XML uses pass
            // through unchanged.
            model.IsDisappear = int.Parse(node.Attributes.GetNamedItem("isDisappear").Value);
            model.Goods = node.Attributes.GetNamedItem("goods").Value;
            model.SMS = int.Parse(node.Attributes.GetNamedItem("SMSPay").Value);
            model.HeroId = int.Parse(node.Attributes.GetNamedItem("heroId").Value);
            model.ShowPrice = node.Attributes.GetNamedItem("showPrice").Value;
            this.giftBagList.Add(model);
        }
    }

    /// <summary>
    /// 返回按钮对应数据
    /// </summary>
    /// <returns></returns>
    public List<GiftBagModel> GetGiftBagList()
    {
        // Returns the shared gift bag list, or null when empty.
        if (giftBagList == null || giftBagList.Count == 0)
        {
            Debug.Log("All luckDraw data is null!!!");
            return null;
        }
        return giftBagList;
    }
    /// <summary>
    /// foreach scan on Id. It returns the first match, or null after a log.
    /// </summary>
    public GiftBagModel GetGiftBagModelById(int id)
    {
        if (giftBagList == null || giftBagList.Count == 0)
        {
            Debug.Log("All luckDraw data is null!!!");
            return null;
        }
        foreach (GiftBagModel s in giftBagList)
        {
            if (s.Id == id)
            {
                return s;
            }
        }
        Debug.Log("Gift can not find that id = " + id + "!!!!");
        return null;
    }
    #endregion
    #region  PlayerLv
    /// <summary>
    /// Player level rows, looked up by level number.
    /// </summary>
    List<PlayerLvModel> playerLvList;
    /// <summary>
    /// Reads playerLvs &gt; playerLv. The name column is stored as ShowName, and maxExp,
    /// totalMaxExp and lv are ints.
    /// </summary>
    private void LoadPlayerLvConfig()
    {
        TextAsset textAsset = Resources.Load("Config/PlayerLv_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("playerLvs/playerLv");
        this.playerLvList = new List<PlayerLvModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            PlayerLvModel model = new PlayerLvModel();
            model.Id = int.Parse(node.Attributes.GetNamedItem("id").Value);
            model.Lv = int.Parse(node.Attributes.GetNamedItem("lv").Value);
            model.ShowName = node.Attributes.GetNamedItem("name").Value;
            // maxExp and totalMaxExp are both read from the file; nothing here derives one from
            // the other.
            model.MaxExp = int.Parse(node.Attributes.GetNamedItem("maxExp").Value);
            model.TotalMaxExp = int.Parse(node.Attributes.GetNamedItem("totalMaxExp").Value);
            model.PlayerTitle = node.Attributes.GetNamedItem("playerTitle").Value;
            this.playerLvList.Add(model);
        }
    }

    /// <summary>
    /// Matches on Lv and returns the first row at that level. A level outside the table logs and
    /// returns null.
    /// </summary>
    public PlayerLvModel GetPlayerLvModelByLv(int level)
    {
        if (playerLvList == null || playerLvList.Count == 0)
        {
            Debug.Log("All luckDraw data is null!!!");
            return null;
        }
        foreach (PlayerLvModel playerLvModel in playerLvList)
        {
            if (playerLvModel.Lv == level)
            {
                return playerLvModel;
            }
        }
        Debug.Log("playerlv can not find that level = " + level + "!!!!");
        return null;
    }
    /// <summary>
    /// Returns the shared player level list, or null when empty.
    /// </summary>
    public List<PlayerLvModel> GetAllPlayerLvModel()
    {
        if (playerLvList == null || playerLvList.Count == 0)
        {
            Debug.Log("All luckDraw data is null!!!");
            return null;
        }
        return playerLvList;
    }
    #endregion
    #region audio
    /// <summary>
    /// Audio clip rows, fetched by id.
    /// </summary>
    List<AudioModel> audioList;
    /// <summary>
    /// Reads audios &gt; audio. id and isLoop are ints, and asset and name stay strings.
    /// </summary>
    private void LoadAudioConfig()
    {
        TextAsset textAsset = Resources.Load("Config/Audio_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("audios/audio");
        this.audioList = new List<AudioModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            AudioModel model = new AudioModel();
            model.Id = int.Parse(node.Attributes.GetNamedItem("id").Value);
            // IsLoop is kept as an int, so callers compare it numerically rather than as a bool.
            model.IsLoop = int.Parse(node.Attributes.GetNamedItem("isLoop").Value);
            model.Asset = node.Attributes.GetNamedItem("asset").Value;
            model.Name = node.Attributes.GetNamedItem("name").Value;
            this.audioList.Add(model);
        }
    }

    /// <summary>
    /// Linear search on Id. A miss logs and returns null.
    /// </summary>
    public AudioModel GetAudioModelById(int id)
    {
        if (audioList == null || audioList.Count == 0)
        {
            Debug.Log("All audio data is null!!!");
            return null;
        }
        for (int i = 0; i < audioList.Count; i++)
        {
            if (audioList[i].Id == id)
            {
                return audioList[i];
            }
        }
        Debug.Log("Audio can not find that id = " + id + "!!!!");
        return null;
    }
    /// <summary>
    /// Returns the shared audio list, or null when empty.
    /// </summary>
    public List<AudioModel> GetAllAudioModel()
    {
        if (audioList == null || audioList.Count == 0)
        {
            Debug.Log("All audio data is null!!!");
            return null;
        }
        return audioList;
    }
    #endregion
    #region Tileitems
    /// <summary>
    /// Tile item rows. They can be searched by id, by mark, or by tile type.
    /// </summary>
    List<TileItemModel> tileItemList;
    /// <summary>
    /// Reads tileitems &gt; tileitem, taking id and mark as ints and itemsId as a raw string.
    /// </summary>
    private void LoadTileItemConfig()
    {
        TextAsset textAsset = Resources.Load("Config/TileItems_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("tileitems/tileitem");
        tileItemList = new List<TileItemModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            TileItemModel model = new TileItemModel();
            model.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            // mark is the key GetRandomTileItemByMark groups rows by.
            model.setMark(int.Parse(node.Attributes.GetNamedItem("mark").Value));
            model.setItems(node.Attributes.GetNamedItem("itemsId").Value);
            tileItemList.Add(model);
        }
    }

    /// <summary>
    /// Linear search by getId(). A miss logs and returns null.
    /// </summary>
    public TileItemModel GetTileItemById(int id)
    {
        if (tileItemList == null || tileItemList.Count == 0)
        {
            Debug.Log("All TileItem data is null!!!");
            return null;
        }
        for (int i = 0; i < tileItemList.Count; i++)
        {
            if (tileItemList[i].getId() == id)
            {
                return tileItemList[i];
            }
        }
        Debug.Log("TileItem can not find that id =" + id);
        return null;
    }
    /// <summary>
    /// 根据计算索引随机获取物品和地格
    /// </summary>
    /// <param name="mark"></param>
    /// <returns></returns>
    public TileItemModel GetRandomTileItemByMark(int mark)
    {
        // Rejects a missing or empty table before any filtering.
        if (tileItemList == null || tileItemList.Count == 0)
        {
            Debug.Log("All TileItem data is null!!!");
            return null;
        }
        // Gathers every row sharing the mark, then picks one with equal chance. Example: rows with
        // marks 4, 4 and 9 and a mark of 4 give each of the first two rows a one-in-two chance.
        List<TileItemModel> markTileItems = new List<TileItemModel>();
        for (int i = 0; i < tileItemList.Count; i++)
        {
            if (tileItemList[i].getMark() == mark)
            {
                markTileItems.Add(tileItemList[i]);
            }
        }
        if (markTileItems == null || markTileItems.Count == 0)
        {
            Debug.Log("TileItem can not find that mark =" + mark);
            return null;
        }
        // Exclusive upper bound, so the index stays inside the filtered list.
        int lastIndex = UnityEngine.Random.Range(0, markTileItems.Count);
        return markTileItems[lastIndex];
    }
    /// <summary>
    /// Returns the shared tile item list, or null when empty.
    /// </summary>
    public List<TileItemModel> GetTileItemList()
    {
        if (tileItemList == null || tileItemList.Count == 0)
        {
            Debug.Log("All TileItem data is null!!!");
            return null;
        }
        return tileItemList;
    }
    /// <summary>
    /// 通过难度获取单元格
    /// </summary>
    /// <param name="difficult"></param>
    /// <returns></returns>
    public List<TileItemModel> GetTileItemByDifficult(int difficult)
    {
        // Compares each row's getTileType() with the argument. Unlike most filters here, it
        // returns an empty list, not null, when the table exists but nothing matches.
        if (tileItemList == null || tileItemList.Count == 0)
        {
            Debug.Log("All TileItem data is null!!!");
            return null;
        }
        List<TileItemModel> difficultTileItems = new List<TileItemModel>();
        for (int i = 0; i < tileItemList.Count; i++)
        {
            if (tileItemList[i].getTileType() == difficult)
            {
                difficultTileItems.Add(tileItemList[i]);
            }
        }

        return difficultTileItems;
    }
    #endregion
    #region WingItems
    /// <summary>
    /// Wing item rows. They share TileItemModel with the tile item table but live in their own
    /// list.
    /// </summary>
    List<TileItemModel> wingItemList;
    /// <summary>
    /// Reads the same tileitems &gt; tileitem shape as LoadTileItemConfig from a different asset,
    /// but only id and itemsId; mark is not set by this loader.
    /// </summary>
    private void LoadWingItemConfig()
    {
        TextAsset textAsset = Resources.Load("Config/WingItems_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        // Because the element path matches the tile item loader's, either asset's XML can be
        // parsed by either loader.
        XmlNodeList nodes = xml.SelectNodes("tileitems/tileitem");
        wingItemList = new List<TileItemModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            TileItemModel tileItemModel = new TileItemModel();
            tileItemModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            tileItemModel.setItems(node.Attributes.GetNamedItem("itemsId").Value);
            wingItemList.Add(tileItemModel);
        }
    }
    /// <summary>
    /// Returns the shared wing item list, or null when empty.
    /// </summary>
    public List<TileItemModel> GetWingItemList()
    {
        if (wingItemList == null || wingItemList.Count == 0)
        {
            Debug.Log("All wingItemList data is null!!!");
            return null;
        }
        return wingItemList;
    }
    #endregion

    #region TileSort
    /// <summary>
    /// The untyped tile sort table, searched by exact tile count.
    /// </summary>
    List<TileSortModel> tileSortList;
    /// <summary>
    /// Reads tileSorts &gt; tileSort. tiles and bossWar stay strings, diffcult and tilesCount are
    /// ints, and heroSpeed is a float.
    /// </summary>
    private void LoadTileSortConfig()
    {
        TextAsset textAsset = Resources.Load("Config/TileSort_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("tileSorts/tileSort");
        this.tileSortList = new List<TileSortModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            TileSortModel tileSortModel = new TileSortModel();
            tileSortModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            tileSortModel.setTilesCount(int.Parse(node.Attributes.GetNamedItem("tilesCount").Value));
            tileSortModel.setTiles(node.Attributes.GetNamedItem("tiles").Value);
            tileSortModel.setBossWarInfo(node.Attributes.GetNamedItem("bossWar").Value);
            tileSortModel.setDiffcult(int.Parse(node.Attributes.GetNamedItem("diffcult").Value));
            // heroSpeed is a culture-sensitive float parse.
            tileSortModel.setHeroSpeed(float.Parse(node.Attributes.GetNamedItem("heroSpeed").Value));
            this.tileSortList.Add(tileSortModel);
        }
    }

    /// <summary>
    /// Exact match on tilesCount, with no nearest-value fallback. Rows at 10 and 20 with a query of
    /// 15 log and return null.
    /// </summary>
    public TileSortModel GetTileSortByTilesCount(int tilesCount)
    {
        if (tileSortList == null || tileSortList.Count == 0)
        {
            Debug.Log("All tileSortList data is null!!!");
            return null;
        }
        for (int i = 0; i < tileSortList.Count; i++)
        {
            if (tileSortList[i].getTilesCount() == tilesCount)
            {
                return tileSortList[i];
            }
        }
        Debug.Log("tileSortModel can not find that tilesCount = " + tilesCount + "!!!!");
        return null;
    }
    #endregion
    #region TileSort
    /// <summary>
    /// Ten buckets filled by LoadTileSortTestConfig, one for each TileSortTypeEnum case it handles.
    /// They are all created together after the asset is found, so either all ten are null or none
    /// is.
    /// </summary>
    List<TileSortModel> tileSortListA;
    List<TileSortModel> tileSortListB;
    List<TileSortModel> tileSortListC;
    List<TileSortModel> tileSortListD;
    List<TileSortModel> tileSortListE;
    List<TileSortModel> tileSortList5A;
    List<TileSortModel> tileSortList5B;
    List<TileSortModel> tileSortList5C;
    List<TileSortModel> tileSortList5D;
    List<TileSortModel> tileSortList5E;
    /// <summary>
    /// Parses the same tileSort shape as LoadTileSortConfig, plus tileType and tileItemId, then
    /// puts each row into exactly one bucket chosen by its type.
    /// </summary>
    private void LoadTileSortTestConfig()
    {
        TextAsset textAsset = Resources.Load("Config/TileSortTest_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("tileSorts/tileSort");
        // Every bucket is created before the first row is read, so a type that never appears still
        // leaves an empty, non-null list.
        this.tileSortListA = new List<TileSortModel>();
        this.tileSortListB = new List<TileSortModel>();
        this.tileSortListC = new List<TileSortModel>();
        this.tileSortListD = new List<TileSortModel>();
        this.tileSortListE = new List<TileSortModel>();
        this.tileSortList5A = new List<TileSortModel>();
        this.tileSortList5B = new List<TileSortModel>();
        this.tileSortList5C = new List<TileSortModel>();
        this.tileSortList5D = new List<TileSortModel>();
        this.tileSortList5E = new List<TileSortModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            TileSortModel tileSortModel = new TileSortModel();
            tileSortModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            tileSortModel.setTilesCount(int.Parse(node.Attributes.GetNamedItem("tilesCount").Value));
            tileSortModel.setTiles(node.Attributes.GetNamedItem("tiles").Value);
            tileSortModel.setBossWarInfo(node.Attributes.GetNamedItem("bossWar").Value);
            // The stored type goes through byte like the other narrowed enums, so it and the
            // switch value below always agree.
            tileSortModel.setTileSortType((TileSortTypeEnum)(byte)(int.Parse(node.Attributes.GetNamedItem("tileType").Value)));
            tileSortModel.setTileItemId(node.Attributes.GetNamedItem("tileItemId").Value);
            // tileType is parsed again here to drive the switch, with the same casts as the stored
            // value above.
            TileSortTypeEnum type = (TileSortTypeEnum)(byte)(int.Parse(node.Attributes.GetNamedItem("tileType").Value));
            // A row whose tileType matches none of the ten cases is parsed but added to no bucket,
            // so it can never be returned.
            switch (type)
            {
                case TileSortTypeEnum.TypeA:
                    tileSortListA.Add(tileSortModel);
                    break;
                case TileSortTypeEnum.TypeB:
                    tileSortListB.Add(tileSortModel);
                    break;
                case TileSortTypeEnum.TypeC:
                    tileSortListC.Add(tileSortModel);
                    break;
                case TileSortTypeEnum.TypeD:
                    tileSortListD.Add(tileSortModel);
                    break;
                case TileSortTypeEnum.TypeE:
                    tileSortListE.Add(tileSortModel);
                    break;
                case TileSortTypeEnum.TypeFirst5A:
                    tileSortList5A.Add(tileSortModel);
                    break;
                case TileSortTypeEnum.TypeFirst5B:
                    tileSortList5B.Add(tileSortModel);
                    break;
                case TileSortTypeEnum.TypeFirst5C:
                    tileSortList5C.Add(tileSortModel);
                    break;
                case TileSortTypeEnum.TypeFirst5D:
                    tileSortList5D.Add(tileSortModel);
                    break;
                case TileSortTypeEnum.TypeFirst5E:
                    tileSortList5E.Add(tileSortModel);
                    break;
            }
        }
    }

    /// <summary>
    /// Picks the bucket for tileType, then returns its first row with an equal tilesCount. Buckets
    /// are independent, so a tilesCount present under TypeA is not found when asking for TypeB.
    /// </summary>
    public TileSortModel GetTileSortByTilesCountAndType(int tilesCount, TileSortTypeEnum tileType)
    {
        // Each case repeats one pattern on its own bucket: a null or empty bucket logs and returns
        // null, a match returns the row, and a miss logs and returns null.
        switch (tileType)
        {
            case TileSortTypeEnum.TypeA:
                if (tileSortListA == null || tileSortListA.Count == 0)
                {
                    Debug.Log("All tileSortListA data is null!!!");
                    return null;
                }
                for (int i = 0; i < tileSortListA.Count; i++)
                {
                    if (tileSortListA[i].getTilesCount() == tilesCount)
                    {
                        return tileSortListA[i];
                    }
                }
                Debug.Log("tileSortModelA can not find that tilesCount = " + tilesCount + "!!!!");
                return null;
            case TileSortTypeEnum.TypeB:
                if (tileSortListB == null || tileSortListB.Count == 0)
                {
                    Debug.Log("All tileSortListB data is null!!!");
                    return null;
                }
                for (int i = 0; i < tileSortListB.Count; i++)
                {
                    if (tileSortListB[i].getTilesCount() == tilesCount)
                    {
                        return tileSortListB[i];
                    }
                }
                Debug.Log("tileSortListB can not find that tilesCount = " + tilesCount + "!!!!");
                return null;
            case TileSortTypeEnum.TypeC:
                if (tileSortListC == null || tileSortListC.Count == 0)
                {
                    Debug.Log("All tileSortListC data is null!!!");
                    return null;
                }
                for (int i = 0; i < tileSortListC.Count; i++)
                {
                    if (tileSortListC[i].getTilesCount() == tilesCount)
                    {
                        return tileSortListC[i];
                    }
                }
                Debug.Log("tileSortListC can not find that tilesCount = " + tilesCount + "!!!!");
                return null;
            case TileSortTypeEnum.TypeD:
                if (tileSortListD == null || tileSortListD.Count == 0)
                {
                    Debug.Log("All tileSortListD data is null!!!");
                    return null;
                }
                for (int i = 0; i < tileSortListD.Count; i++)
                {
                    if (tileSortListD[i].getTilesCount() == tilesCount)
                    {
                        return tileSortListD[i];
                    }
                }
                Debug.Log("tileSortListD can not find that tilesCount = " + tilesCount + "!!!!");
                return null;
            case TileSortTypeEnum.TypeE:
                if (tileSortListE == null || tileSortListE.Count == 0)
                {
                    Debug.Log("All tileSortListE data is null!!!");
                    return null;
                }
                for (int i = 0; i < tileSortListE.Count; i++)
                {
                    if (tileSortListE[i].getTilesCount() == tilesCount)
                    {
                        return tileSortListE[i];
                    }
                }
                Debug.Log("tileSortListE can not find that tilesCount = " + tilesCount + "!!!!");
                return null;
            case TileSortTypeEnum.TypeFirst5A:
                if (tileSortList5A == null || tileSortList5A.Count == 0)
                {
                    Debug.Log("All tileSortList5A data is null!!!");
                    return null;
                }
                for (int i = 0; i < tileSortList5A.Count; i++)
                {
                    if (tileSortList5A[i].getTilesCount() == tilesCount)
                    {
                        return tileSortList5A[i];
                    }
                }
                Debug.Log("tileSortList5A can not find that tilesCount = " + tilesCount + "!!!!");
                return null;
            case TileSortTypeEnum.TypeFirst5B:
                if (tileSortList5B == null || tileSortList5B.Count == 0)
                {
                    Debug.Log("All tileSortList5B data is null!!!");
                    return null;
                }
                for (int i = 0; i < tileSortList5B.Count; i++)
                {
                    if (tileSortList5B[i].getTilesCount() == tilesCount)
                    {
                        return tileSortList5B[i];
                    }
                }
                Debug.Log("tileSortList5B can not find that tilesCount = " + tilesCount + "!!!!");
                return null;
            case TileSortTypeEnum.TypeFirst5C:
                if (tileSortList5C == null || tileSortList5C.Count == 0)
                {
                    Debug.Log("All tileSortList5C data is null!!!");
                    return null;
                }
                for (int i = 0; i < tileSortList5C.Count; i++)
                {
                    if (tileSortList5C[i].getTilesCount() == tilesCount)
                    {
                        return tileSortList5C[i];
                    }
                }
                Debug.Log("tileSortList5C can not find that tilesCount = " + tilesCount + "!!!!");
                return null;
            case TileSortTypeEnum.TypeFirst5D:
                if (tileSortList5D == null || tileSortList5D.Count == 0)
                {
                    Debug.Log("All tileSortList5D data is null!!!");
                    return null;
                }
                for (int i = 0; i < tileSortList5D.Count; i++)
                {
                    if (tileSortList5D[i].getTilesCount() == tilesCount)
                    {
                        return tileSortList5D[i];
                    }
                }
                Debug.Log("tileSortList5D can not find that tilesCount = " + tilesCount + "!!!!");
                return null;
            case TileSortTypeEnum.TypeFirst5E:
                if (tileSortList5E == null || tileSortList5E.Count == 0)
                {
                    Debug.Log("All tileSortList5E data is null!!!");
                    return null;
                }
                for (int i = 0; i < tileSortList5E.Count; i++)
                {
                    if (tileSortList5E[i].getTilesCount() == tilesCount)
                    {
                        return tileSortList5E[i];
                    }
                }
                Debug.Log("tileSortList5E can not find that tilesCount = " + tilesCount + "!!!!");
                return null;
            // Reached for any value outside the ten handled cases, including undefined numbers
            // cast to the enum.
            default:
                Debug.Log("Error tileTyepEnum");
                return null;
        }
    }
    #endregion
    #region ActivityTileSort
    /// <summary>
    /// Tile sort rows for activity mode, kept apart from the regular tile sort tables.
    /// </summary>
    List<TileSortModel> activityTileSortModel;
    /// <summary>
    /// Reads tileSorts &gt; tileSort from its own asset. It takes tileItemId and heroSpeed but not
    /// diffcult or tileType, so those are not set on these models.
    /// </summary>
    private void LoadActivityTileSortConfig()
    {
        TextAsset textAsset = Resources.Load("Config/TileSortActivity_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("tileSorts/tileSort");
        activityTileSortModel = new List<TileSortModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            TileSortModel tileSortModel = new TileSortModel();
            tileSortModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            tileSortModel.setTilesCount(int.Parse(node.Attributes.GetNamedItem("tilesCount").Value));
            tileSortModel.setTiles(node.Attributes.GetNamedItem("tiles").Value);
            tileSortModel.setBossWarInfo(node.Attributes.GetNamedItem("bossWar").Value);
            tileSortModel.setTileItemId(node.Attributes.GetNamedItem("tileItemId").Value);
            tileSortModel.setHeroSpeed(float.Parse(node.Attributes.GetNamedItem("heroSpeed").Value));
            activityTileSortModel.Add(tileSortModel);
        }
    }

    /// <summary>
    /// Exact tilesCount match over the activity rows only. A miss logs and returns null.
    /// </summary>
    public TileSortModel GetActivityTileSortByTilesCount(int tilesCount)
    {
        if (activityTileSortModel == null || activityTileSortModel.Count == 0)
        {
            Debug.Log("All activityTileSortModel data is null!!!");
            return null;
        }
        for (int i = 0; i < activityTileSortModel.Count; i++)
        {
            if (activityTileSortModel[i].getTilesCount() == tilesCount)
            {
                return activityTileSortModel[i];
            }
        }
        Debug.Log("tileSortModel can not find that tilesCount = " + tilesCount + "!!!!");
        return null;
    }
    #endregion
    #region tileSpeed
    /// <summary>
    /// Hero speed rows keyed by tile count.
    /// </summary>
    List<TileSpeedModel> tileSpeedList;
    /// <summary>
    /// Reads tileSpeeds &gt; tileSpeed. The difficulty column here is spelled difficult, unlike the
    /// diffcult column in the tile sort tables, and the XML must use this spelling.
    /// </summary>
    private void LoadTileSpeedConfig()
    {
        TextAsset textAsset = Resources.Load("Config/TileSpeed_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("tileSpeeds/tileSpeed");
        this.tileSpeedList = new List<TileSpeedModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            TileSpeedModel tileSpeedModel = new TileSpeedModel();
            tileSpeedModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            tileSpeedModel.setTilesCount(int.Parse(node.Attributes.GetNamedItem("tilesCount").Value));
            tileSpeedModel.setHeroSpeed(float.Parse(node.Attributes.GetNamedItem("heroSpeed").Value));
            // A missing difficult attribute throws, because every attribute read here is required.
            tileSpeedModel.setDiffcult(int.Parse(node.Attributes.GetNamedItem("difficult").Value));
            this.tileSpeedList.Add(tileSpeedModel);
        }
    }

    /// <summary>
    /// First row whose tilesCount equals the argument. There is no interpolation between rows.
    /// </summary>
    public TileSpeedModel GetTileSpeedByTilesCount(int tilesCount)
    {
        if (tileSpeedList == null || tileSpeedList.Count == 0)
        {
            Debug.Log("All tileSpeedList data is null!!!");
            return null;
        }
        for (int i = 0; i < tileSpeedList.Count; i++)
        {
            if (tileSpeedList[i].getTilesCount() == tilesCount)
            {
                return tileSpeedList[i];
            }
        }
        Debug.Log("tileSpeedList can not find that tilesCount = " + tilesCount + "!!!!");
        return null;
    }
    #endregion
    #region tileBoss
    /// <summary>
    /// Boss encounter rows keyed by tile count.
    /// </summary>
    List<TileBossModel> tileBossList;
    /// <summary>
    /// Reads tileBosses &gt; tileBoss, taking id, tilesCount and a raw bossWar string.
    /// </summary>
    private void LoadTileBossConfig()
    {
        TextAsset textAsset = Resources.Load("Config/TileBoss_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("tileBosses/tileBoss");
        this.tileBossList = new List<TileBossModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            TileBossModel tileBossModel = new TileBossModel();
            tileBossModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            tileBossModel.setTilesCount(int.Parse(node.Attributes.GetNamedItem("tilesCount").Value));
            tileBossModel.setBossWarInfo(node.Attributes.GetNamedItem("bossWar").Value);
            this.tileBossList.Add(tileBossModel);
        }
    }

    /// <summary>
    /// Exact tilesCount match. A miss logs and returns null.
    /// </summary>
    public TileBossModel GetTileBossByTilesCount(int tilesCount)
    {
        if (tileBossList == null || tileBossList.Count == 0)
        {
            Debug.Log("All tileBossList data is null!!!");
            return null;
        }
        for (int i = 0; i < tileBossList.Count; i++)
        {
            if (tileBossList[i].getTilesCount() == tilesCount)
            {
                return tileBossList[i];
            }
        }
        Debug.Log("tileBossList can not find that tilesCount = " + tilesCount + "!!!!");
        return null;
    }
    #endregion
    #region Boss
    /// <summary>
    /// Boss rows, fetched by id.
    /// </summary>
    List<BossModel> bossList;
    /// <summary>
    /// Reads bosses &gt; boss. bossId, startDiffcultId and endDiffcultId are ints; no range query
    /// over them exists in this class.
    /// </summary>
    private void LoadBossConfig()
    {
        TextAsset textAsset = Resources.Load("Config/Boss_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("bosses/boss");
        this.bossList = new List<BossModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            BossModel bossModel = new BossModel();
            bossModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            bossModel.setBossId(int.Parse(node.Attributes.GetNamedItem("bossId").Value));
            bossModel.setStartDiffcultId(int.Parse(node.Attributes.GetNamedItem("startDiffcultId").Value));
            bossModel.setEndDiffcultId(int.Parse(node.Attributes.GetNamedItem("endDiffcultId").Value));
            this.bossList.Add(bossModel);
        }
    }
    /// <summary>
    /// Searches by getId(), not by bossId. A miss logs and returns null.
    /// </summary>
    public BossModel GetBossById(int id)
    {
        if (bossList == null || bossList.Count == 0)
        {
            Debug.Log("All bossList data is null!!!");
            return null;
        }
        for (int i = 0; i < bossList.Count; i++)
        {
            if (bossList[i].getId() == id)
            {
                return bossList[i];
            }
        }
        Debug.Log("bossList can not find that id = " + id + "!!!!");
        return null;
    }
    #endregion
    #region BossDiffcult
    /// <summary>
    /// Per-difficulty boss settings, fetched by id.
    /// </summary>
    List<BossDiffcultModel> bossDiffcultList;
    /// <summary>
    /// Reads bossDiffcults &gt; bossDiffcult. time is a float, and items stays a raw string.
    /// </summary>
    private void LoadBossDiffcultConfig()
    {
        TextAsset textAsset = Resources.Load("Config/BossDiffcult_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("bossDiffcults/bossDiffcult");
        bossDiffcultList = new List<BossDiffcultModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            BossDiffcultModel bossModel = new BossDiffcultModel();
            bossModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            bossModel.setTime(float.Parse(node.Attributes.GetNamedItem("time").Value));
            bossModel.setItems(node.Attributes.GetNamedItem("items").Value);
            this.bossDiffcultList.Add(bossModel);
        }
    }
    /// <summary>
    /// Linear search by getId(). A miss logs and returns null.
    /// </summary>
    public BossDiffcultModel GetBossDiffcultById(int id)
    {
        if (bossDiffcultList == null || bossDiffcultList.Count == 0)
        {
            Debug.Log("All bossDiffcultList data is null!!!");
            return null;
        }
        for (int i = 0; i < bossDiffcultList.Count; i++)
        {
            if (bossDiffcultList[i].getId() == id)
            {
                return bossDiffcultList[i];
            }
        }
        Debug.Log("bossDiffcultList can not find that id = " + id + "!!!!");
        return null;
    }
    #endregion
    #region AchieveType
    /// <summary>
    /// Achievement type rows. They can be listed whole or filtered by type.
    /// </summary>
    List<AchieveTypeModel> achieveTypeList;
    /// <summary>
    /// Reads achieveTypes &gt; achieveType, taking id, type and firstAchieveId as ints.
    /// </summary>
    private void LoadAchieveTypeConfig()
    {
        TextAsset textAsset = Resources.Load("Config/AchieveType_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("achieveTypes/achieveType");
        this.achieveTypeList = new List<AchieveTypeModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            AchieveTypeModel achieveTypeModel = new AchieveTypeModel();
            achieveTypeModel.Id = int.Parse(node.Attributes.GetNamedItem("id").Value);
            achieveTypeModel.Type = int.Parse(node.Attributes.GetNamedItem("type").Value);
            achieveTypeModel.FirstAchieveId = int.Parse(node.Attributes.GetNamedItem("firstAchieveId").Value);
            this.achieveTypeList.Add(achieveTypeModel);
        }
    }
    /// <summary>
    /// Returns the shared list, or null when empty.
    /// </summary>
    public List<AchieveTypeModel> GetAllAchieveTypeModel()
    {
        if (achieveTypeList == null || achieveTypeList.Count == 0)
        {
            Debug.Log("All achieveTypeModel data is null!!!");
            return null;
        }
        return achieveTypeList;
    }
    /// <summary>
    /// Takes no argument and keeps only the rows whose Type equals 1. It returns a new list, which
    /// may be empty but is not null once the table has rows.
    /// </summary>
    public List<AchieveTypeModel> GetAllAchieveTypeModelByType()
    {
        if (achieveTypeList == null || achieveTypeList.Count == 0)
        {
            Debug.Log("All achieveTypeModel data is null!!!");
            return null;
        }
        List<AchieveTypeModel> newList = new List<AchieveTypeModel>();
        foreach (AchieveTypeModel achieveTypeModel in achieveTypeList)
        {
            // The comparison is hard-coded to 1, so other type values are only reachable through
            // GetAllAchieveTypeModel.
            if (achieveTypeModel.Type == 1)
            {
                newList.Add(achieveTypeModel);
            }
        }
        return newList;
    }
    #endregion

    #region AlertText
    /// <summary>
    /// Timed alert text rows, fetched by id.
    /// </summary>
    List<AlertTextModel> alertTextList;
    /// <summary>
    /// Reads alertTexts &gt; alertText. time is a float, and text stays a string.
    /// </summary>
    private void LoadAlertTextConfig()
    {
        TextAsset textAsset = Resources.Load("Config/AlertText_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("alertTexts/alertText");
        this.alertTextList = new List<AlertTextModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            AlertTextModel alertTextModel = new AlertTextModel();
            alertTextModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            alertTextModel.setTime(float.Parse(node.Attributes.GetNamedItem("time").Value));
            alertTextModel.setText(node.Attributes.GetNamedItem("text").Value);
            this.alertTextList.Add(alertTextModel);
        }
    }
    /// <summary>
    /// Linear search by getId(). A miss logs and returns null.
    /// </summary>
    public AlertTextModel GetAlertTextById(int id)
    {
        if (alertTextList == null || alertTextList.Count == 0)
        {
            Debug.Log("All alertTextList data is null!!!");
            return null;
        }
        for (int i = 0; i < alertTextList.Count; i++)
        {
            if (alertTextList[i].getId() == id)
            {
                return alertTextList[i];
            }
        }
        Debug.Log("alertTextList can not find that id = " + id + "!!!!");
        return null;
    }
    #endregion
    #region NPCName
    /// <summary>
    /// NPC name rows. Each holds a tile count threshold in existTile.
    /// </summary>
    List<NPCNameModel> npcNameList;
    /// <summary>
    /// Reads npcNames &gt; npcName, taking id and existTile as ints and npcName as a string.
    /// </summary>
    private void LoadNPCNameConfig()
    {
        TextAsset textAsset = Resources.Load("Config/NPCName_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("npcNames/npcName");
        this.npcNameList = new List<NPCNameModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            NPCNameModel npcNameModel = new NPCNameModel();
            npcNameModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            npcNameModel.setExistTile(int.Parse(node.Attributes.GetNamedItem("existTile").Value));
            npcNameModel.setNpcName(node.Attributes.GetNamedItem("npcName").Value);
            this.npcNameList.Add(npcNameModel);
        }
    }
    /// <summary>
    /// Returns the first row, in file order, whose existTile is at least tileCount. With existTile
    /// values 100 and 300, a tileCount of 150 returns the second row, 80 returns the first, and 400
    /// matches nothing.
    /// </summary>
    public NPCNameModel GetNPCNameByTileCount(int tileCount)
    {
        if (npcNameList == null || npcNameList.Count == 0)
        {
            Debug.Log("All npcNameList data is null!!!");
            return null;
        }
        for (int i = 0; i < npcNameList.Count; i++)
        {
            // Because the scan stops at the first qualifying row, file order matters. Rows must go
            // from smallest to largest existTile for each threshold to be reachable.
            if (tileCount <= npcNameList[i].getExistTile())
            {
                return npcNameList[i];
            }
        }
        Debug.Log("npcNameList can not find that tileCount = " + tileCount + "!!!!\n return first model");
        // Instead of null, a miss falls back to the first row, so callers get a model whenever the
        // table has data.
        return npcNameList[0];
    }
    #endregion
    #region Activity
    /// <summary>
    /// Activity definitions, fetched by id or listed whole.
    /// </summary>
    List<ActivityModel> activityList;
    /// <summary>
    /// Reads activitys &gt; activity, with twelve attributes per row. value is stored through
    /// setCompleteValue, and playTimes through setMaxPlayTimes.
    /// </summary>
    private void LoadActivityConfig()
    {
        TextAsset textAsset = Resources.Load("Config/Activity_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("activitys/activity");
        this.activityList = new List<ActivityModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            ActivityModel activityModel = new ActivityModel();
            activityModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            activityModel.setName(node.Attributes.GetNamedItem("name").Value);
            activityModel.setPrize(node.Attributes.GetNamedItem("prize").Value);
            activityModel.setCompleteValue(int.Parse(node.Attributes.GetNamedItem("value").Value));
            activityModel.setDiscribe(node.Attributes.GetNamedItem("discribe").Value);
            // startTileCount and endTileCount are both ints. This class only stores them and does
            // not check that start is at most end.
            activityModel.setStartTileCount(int.Parse(node.Attributes.GetNamedItem("startTileCount").Value));
            activityModel.setEndTileCount(int.Parse(node.Attributes.GetNamedItem("endTileCount").Value));
            activityModel.setIcon(node.Attributes.GetNamedItem("icon").Value);
            activityModel.setTile1(node.Attributes.GetNamedItem("tile1").Value);
            activityModel.setTile2(node.Attributes.GetNamedItem("tile2").Value);
            activityModel.setUnit(node.Attributes.GetNamedItem("unit").Value);
            // A missing playTimes attribute throws like every other column here.
            activityModel.setMaxPlayTimes(int.Parse(node.Attributes.GetNamedItem("playTimes").Value));
            this.activityList.Add(activityModel);
        }
    }
    /// <summary>
    /// Linear search by getId(). A miss logs and returns null.
    /// </summary>
    public ActivityModel GetActivityById(int id)
    {
        if (activityList == null || activityList.Count == 0)
        {
            Debug.Log("All activityList data is null!!!");
            return null;
        }
        for (int i = 0; i < activityList.Count; i++)
        {
            if (activityList[i].getId() == id)
            {
                return activityList[i];
            }
        }
        Debug.Log("activityList can not find that id = " + id);
        return null;
    }
    /// <summary>
    /// Returns the shared activity list, or null when empty.
    /// </summary>
    public List<ActivityModel> GetAllActivityModel()
    {
        if (activityList == null || activityList.Count == 0)
        {
            Debug.Log("All activityList data is null!!!");
            return null;
        }
        return activityList;
    }
    #endregion
    #region Tips
    /// <summary>
    /// Tip text rows, handed out at random.
    /// </summary>
    List<TipsModel> tipsList;
    /// <summary>
    /// Reads tips &gt; tip, taking an id and a text string.
    /// </summary>
    private void LoadTipsConfig()
    {
        TextAsset textAsset = Resources.Load("Config/Tips_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("tips/tip");
        this.tipsList = new List<TipsModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            TipsModel tipsModel = new TipsModel();
            tipsModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            tipsModel.setText(node.Attributes.GetNamedItem("text").Value);
            this.tipsList.Add(tipsModel);
        }
    }

    /// <summary>
    /// Equal chance over all rows. Two identical tips in the file double that text's odds.
    /// </summary>
    public TipsModel GetRandomTips()
    {
        if (tipsList == null || tipsList.Count == 0)
        {
            Debug.Log("All tipsList data is null!!!");
            return null;
        }
        int index = UnityEngine.Random.Range(0, tipsList.Count);
        return tipsList[index];
    }
    #endregion

    #region PlayerName
    /// <summary>
    /// Player name candidates, picked at random.
    /// </summary>
    List<PlayerNameModel> playerNameList;
    /// <summary>
    /// Reads playerNames &gt; playerName, taking id and name.
    /// </summary>
    private void LoadPlayerNameConfig()
    {
        TextAsset textAsset = Resources.Load("Config/PlayerName_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("playerNames/playerName");
        this.playerNameList = new List<PlayerNameModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            PlayerNameModel playerNameModel = new PlayerNameModel();
            playerNameModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            playerNameModel.setName(node.Attributes.GetNamedItem("name").Value);
            this.playerNameList.Add(playerNameModel);
        }
    }

    /// <summary>
    /// Returns a random row each call with no memory of earlier picks, so the same name can come
    /// back twice in a row.
    /// </summary>
    public PlayerNameModel GetRandomPlayerName()
    {
        if (playerNameList == null || playerNameList.Count == 0)
        {
            Debug.Log("All playerNameList data is null!!!");
            return null;
        }
        int index = UnityEngine.Random.Range(0, playerNameList.Count);
        return playerNameList[index];
    }
    #endregion
    #region SkillLvPrice
    /// <summary>
    /// Skill upgrade price rows, fetched by id or listed whole.
    /// </summary>
    List<SkillLvUpPriceModel> skillLvUpPriceList;
    /// <summary>
    /// Reads one price per level from the columns lv1 to lv5 into a per-model dictionary keyed 1 to
    /// 5, along with icon, skillName and skillDesc.
    /// </summary>
    private void LoadSkillLvUpPriceConfig()
    {
        TextAsset textAsset = Resources.Load("Config/SkillLvPrice_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        // The element path uses the spelling skillPirces/skillPirce, so the XML must use the same
        // spelling or the table loads empty.
        XmlNodeList nodes = xml.SelectNodes("skillPirces/skillPirce");
        this.skillLvUpPriceList = new List<SkillLvUpPriceModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            SkillLvUpPriceModel skillLvUpPriceModel = new SkillLvUpPriceModel();
            skillLvUpPriceModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            // The id attribute is cast again to SkillPriceType, so each row's price type is the
            // enum member whose number equals its id.
            skillLvUpPriceModel.SetSkillType((SkillPriceType)(int.Parse(node.Attributes.GetNamedItem("id").Value)));
            skillLvUpPriceModel.setIcon(node.Attributes.GetNamedItem("icon").Value);
            skillLvUpPriceModel.setSkillName(node.Attributes.GetNamedItem("skillName").Value);
            skillLvUpPriceModel.setSkillDesc(node.Attributes.GetNamedItem("skillDesc").Value);
            // Example: lv1 = 100 and lv2 = 250 end up stored as 1 → 100 and 2 → 250. Levels above
            // 5 have no entry because only these five columns are read.
            int lv1Value = int.Parse(node.Attributes.GetNamedItem("lv1").Value);
            skillLvUpPriceModel.AddPriceToDictionary(1, lv1Value);
            int lv2Value = int.Parse(node.Attributes.GetNamedItem("lv2").Value);
            skillLvUpPriceModel.AddPriceToDictionary(2, lv2Value);
            int lv3Value = int.Parse(node.Attributes.GetNamedItem("lv3").Value);
            skillLvUpPriceModel.AddPriceToDictionary(3, lv3Value);
            int lv4Value = int.Parse(node.Attributes.GetNamedItem("lv4").Value);
            skillLvUpPriceModel.AddPriceToDictionary(4, lv4Value);
            int lv5Value = int.Parse(node.Attributes.GetNamedItem("lv5").Value);
            skillLvUpPriceModel.AddPriceToDictionary(5, lv5Value);

            this.skillLvUpPriceList.Add(skillLvUpPriceModel);
        }
    }
    /// <summary>
    /// Linear search by getId(). A miss logs and returns null.
    /// </summary>
    public SkillLvUpPriceModel GetSkillLvUpPriceById(int id)
    {
        if (skillLvUpPriceList == null || skillLvUpPriceList.Count == 0)
        {
            Debug.Log("All skillLvUpPriceList data is null!!!");
            return null;
        }
        for (int i = 0; i < skillLvUpPriceList.Count; i++)
        {
            if (skillLvUpPriceList[i].getId() == id)
            {
                return skillLvUpPriceList[i];
            }
        }
        Debug.Log("skillLvUpPriceList can not find that id = " + id);
        return null;
    }
    /// <summary>
    /// Returns the shared price list, or null when empty.
    /// </summary>
    public List<SkillLvUpPriceModel> GetAllSkillLvUpPriceModel()
    {
        if (skillLvUpPriceList == null || skillLvUpPriceList.Count == 0)
        {
            Debug.Log("All skillLvUpPriceList data is null!!!");
            return null;
        }
        return skillLvUpPriceList;
    }
    #endregion
    #region SkillRate
    /// <summary>
    /// Skill rate rows keyed by level.
    /// </summary>
    List<SkillRateModel> skillRateList;
    /// <summary>
    /// Reads skillRates &gt; skillRate from SkillLvRate_Config, taking id and lv as ints and rate
    /// as a float.
    /// </summary>
    private void LoadSkillRateConfig()
    {
        TextAsset textAsset = Resources.Load("Config/SkillLvRate_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("skillRates/skillRate");
        this.skillRateList = new List<SkillRateModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            SkillRateModel skillRateModel = new SkillRateModel();
            skillRateModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            skillRateModel.setLv(int.Parse(node.Attributes.GetNamedItem("lv").Value));
            skillRateModel.setRate(float.Parse(node.Attributes.GetNamedItem("rate").Value));
            this.skillRateList.Add(skillRateModel);
        }
    }
    /// <summary>
    /// Matches on getLv(), not on id; the miss log prints the level after the text id =.
    /// </summary>
    public SkillRateModel GetSkillRateModelByLv(int lv)
    {
        if (skillRateList == null || skillRateList.Count == 0)
        {
            Debug.Log("All skillRateList data is null!!!");
            return null;
        }
        for (int i = 0; i < skillRateList.Count; i++)
        {
            if (skillRateList[i].getLv() == lv)
            {
                return skillRateList[i];
            }
        }
        Debug.Log("skillRateList can not find that id = " + lv);
        return null;
    }
    #endregion
    #region DailyQuestType
    /// <summary>
    /// Daily quest categories. getRandomThreeType draws from this list.
    /// </summary>
    List<DailyQuestTypeModel> dailyQuestTypeList;
    /// <summary>
    /// Reads dailyQuestTypes &gt; dailyQuestType from a subfolder of Config. The type column is
    /// cast to DailyQuestType, and typeName is stored as the name.
    /// </summary>
    private void LoadDailyQuestTypeConfig()
    {
        // This and the loaders after it use a nested Resources path, so their assets have to sit
        // in that subfolder.
        TextAsset textAsset = Resources.Load("Config/1225/DailyQuestType_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("dailyQuestTypes/dailyQuestType");
        this.dailyQuestTypeList = new List<DailyQuestTypeModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            DailyQuestTypeModel dailyQuestTypeModel = new DailyQuestTypeModel();
            dailyQuestTypeModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            dailyQuestTypeModel.setName(node.Attributes.GetNamedItem("typeName").Value);
            dailyQuestTypeModel.setType((DailyQuestType)int.Parse(node.Attributes.GetNamedItem("type").Value));
            this.dailyQuestTypeList.Add(dailyQuestTypeModel);
        }
    }
    #endregion

    #region DailyQuest
    /// <summary>
    /// Daily quests. They are grouped by bigType when picked at random.
    /// </summary>
    List<DailyQusetModel> dailyQuestList;
    /// <summary>
    /// Reads dailyQuests &gt; dailyQuest. bigType and smallType are both cast to the same
    /// DailyQuestType enum, and total is an int.
    /// </summary>
    private void LoadDailyQuestConfig()
    {
        TextAsset textAsset = Resources.Load("Config/1225/DailyQuest_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("dailyQuests/dailyQuest");
        this.dailyQuestList = new List<DailyQusetModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            DailyQusetModel dailyQuestModel = new DailyQusetModel();
            dailyQuestModel.setName(node.Attributes.GetNamedItem("name").Value);
            dailyQuestModel.setDesc(node.Attributes.GetNamedItem("desc").Value);
            dailyQuestModel.setIcon(node.Attributes.GetNamedItem("icon").Value);
            dailyQuestModel.setPrize(node.Attributes.GetNamedItem("prize").Value);
            // bigType is the key getDailyQuestModelByBigType matches against the types drawn from
            // the type table.
            dailyQuestModel.setBigType((DailyQuestType)int.Parse(node.Attributes.GetNamedItem("bigType").Value));
            dailyQuestModel.setSmallType((DailyQuestType)int.Parse(node.Attributes.GetNamedItem("smallType").Value));
            dailyQuestModel.setTotal(int.Parse(node.Attributes.GetNamedItem("total").Value));
            dailyQuestModel.Id = int.Parse(node.Attributes.GetNamedItem("id").Value);
            this.dailyQuestList.Add(dailyQuestModel);
        }
    }

    /// <summary>
    /// Linear search on Id. A miss logs and returns null.
    /// </summary>
    public DailyQusetModel GetDailyQuestModelById(int id)
    {
        if (dailyQuestList == null || dailyQuestList.Count == 0)
        {
            Debug.Log("All dailyQuestList data is null!!!");
            return null;
        }
        for (int i = 0; i < dailyQuestList.Count; i++)
        {
            if (dailyQuestList[i].Id == id)
            {
                return dailyQuestList[i];
            }
        }
        Debug.Log("dailyQuestList can not find that id = " + id);
        return null;
    }

    /// <summary>
    /// Draws three distinct rows from the quest type table, then, for each row's type, picks one
    /// random quest whose bigType equals it. The three rows are distinct by index, so two type rows
    /// sharing a type value draw from the same bigType group.
    /// </summary>
    public List<DailyQusetModel> GetRandomThreeTypeDailyQuestList()
    {
        List<DailyQusetModel> dList = new List<DailyQusetModel>();
        // The argument 3 sets how many distinct type rows getRandomThreeType collects.
        List<DailyQuestType> dqtList = getRandomThreeType(3);
        for (int i = 0; i < dqtList.Count; i++)
        {
            // The quests keep the order in which their types were drawn.
            dList.Add(getDailyQuestModelByBigType(dqtList[i]));
        }
        return dList;
    }

    /// <summary>
    /// 必做的三个任务
    /// </summary>
    /// <returns></returns>
    public List<DailyQusetModel> GetNormalThreeTypeDailyQuestList()
    {
        // Takes the first three quests in file order with no randomness, so which quests these are
        // is set by the order of rows in the XML.
        List<DailyQusetModel> dList = new List<DailyQusetModel>();
        for (int i = 0; i < 3; i++)
        {
            dList.Add(dailyQuestList[i]);
        }
        return dList;
    }
    /// <summary>
    /// Rejection sampling: draws indexes until randomNum distinct ones are held, and skips repeats.
    /// The first pick happens before the loop, so a randomNum of 1 or less still returns one type.
    /// </summary>
    private List<DailyQuestType> getRandomThreeType(int randomNum)
    {
        List<DailyQuestType> findList = new List<DailyQuestType>();
        List<int> fIndexList = new List<int>();
        // Exclusive upper bound, so each row of the type table can be drawn.
        int first = UnityEngine.Random.Range(0, dailyQuestTypeList.Count);
        fIndexList.Add(first);
        findList.Add(dailyQuestTypeList[first].getType());
        // Each loop pass either adds a new index or retries. Example: with five types and two
        // already held, a draw repeats with probability 2/5.
        while (fIndexList.Count < randomNum)
        {
            int index = UnityEngine.Random.Range(0, dailyQuestTypeList.Count);
            bool isExist = false;
            for (int i = 0; i < fIndexList.Count; i++)
            {
                if (fIndexList[i] == index)
                {
                    isExist = true; break;
                }
            }
            if (isExist)
                continue;
            fIndexList.Add(index);
            findList.Add(dailyQuestTypeList[index].getType());
        }
        return findList;
    }
    /// <summary>
    /// Gives every quest whose bigType matches the same chance of being picked; smallType plays no
    /// part.
    /// </summary>
    private DailyQusetModel getDailyQuestModelByBigType(DailyQuestType bigType)
    {
        List<DailyQusetModel> findList = new List<DailyQusetModel>();
        for (int i = 0; i < dailyQuestList.Count; i++)
        {
            if (dailyQuestList[i].getBigType() == bigType)
            {
                findList.Add(dailyQuestList[i]);
            }
        }
        // The filtered list is rebuilt on every call, so changes to the quest table would be seen
        // on the next call.
        return findList[UnityEngine.Random.Range(0, findList.Count)];
    }
    #endregion
    #region GreetingType
    /// <summary>
    /// Greeting type rows. Each carries a list of greeting values.
    /// </summary>
    List<GreetingTypeModel> greetingTypeList;
    /// <summary>
    /// Reads greetingTypes &gt; greetingType. The integer type and the raw value string go together
    /// into one setter that builds the model's value list, and prize stays a string.
    /// </summary>
    private void LoadGreetingTypeConfig()
    {
        TextAsset textAsset = Resources.Load("Config/1225/GreetingType_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("greetingTypes/greetingType");
        this.greetingTypeList = new List<GreetingTypeModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            GreetingTypeModel greetingTypeModel = new GreetingTypeModel();
            greetingTypeModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            // Both type and value are required. A non-numeric type throws before the value string
            // is read.
            greetingTypeModel.setTypeAndGreetingValueList(int.Parse(node.Attributes.GetNamedItem("type").Value), node.Attributes.GetNamedItem("value").Value);
            greetingTypeModel.setPrize(node.Attributes.GetNamedItem("prize").Value);
            this.greetingTypeList.Add(greetingTypeModel);
        }
    }

    /// <summary>
    /// 均等概率 范围随机
    /// </summary>
    /// <returns></returns>
    public List<GreetingValueModel> getRandomGreetingValueList()
    {
        // Rejects a missing or empty table before choosing a row.
        if (greetingTypeList == null || greetingTypeList.Count == 0)
        {
            Debug.Log("All greetingTypeList data is null!!!");
            return null;
        }
        // Every type row has the same chance however many values it holds. The list returned is
        // whatever the model holds; no copy is made here.
        int index = UnityEngine.Random.Range(0, greetingTypeList.Count);
        return greetingTypeList[index].getGreetingValueModelList();
    }

    /// <summary>
    /// Returns the first row whose getType() equals type. A miss logs and returns null.
    /// </summary>
    public GreetingTypeModel GetGreetingTypeModelByType(int type)
    {
        if (greetingTypeList == null || greetingTypeList.Count == 0)
        {
            Debug.Log("All greetingTypeList data is null!!!");
            return null;
        }
        for (int i = 0; i < greetingTypeList.Count; i++)
        {
            if (greetingTypeList[i].getType() == type)
            {
                return greetingTypeList[i];
            }
        }
        Debug.Log("can not find greetingTypeModel that type==" + type);
        return null;
    }
    #endregion
    #region GreetingText
    /// <summary>
    /// Greeting text rows, fetched by id.
    /// </summary>
    List<GreetingTextModel> greetingTextList;
    /// <summary>
    /// Reads greetingTexts &gt; greetingText, taking id and text.
    /// </summary>
    private void LoadGreetingTextConfig()
    {
        TextAsset textAsset = Resources.Load("Config/1225/GreetingText_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("greetingTexts/greetingText");
        this.greetingTextList = new List<GreetingTextModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            GreetingTextModel greetingTextModel = new GreetingTextModel();
            greetingTextModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            greetingTextModel.setText(node.Attributes.GetNamedItem("text").Value);

            this.greetingTextList.Add(greetingTextModel);
        }
    }

    /// <summary>
    /// Linear search by getId(). A miss logs and returns null.
    /// </summary>
    public GreetingTextModel GetGreetingTextModelById(int id)
    {
        if (greetingTextList == null || greetingTextList.Count == 0)
        {
            Debug.Log("All greetingTextList data is null!!!");
            return null;
        }
        for (int i = 0; i < greetingTextList.Count; i++)
        {
            if (greetingTextList[i].getId() == id)
            {
                return greetingTextList[i];
            }
        }
        Debug.Log("can not find GreetingTextModel that id==" + id);
        return null;
    }

    #endregion
    #region Collection
    /// <summary>
    /// Collection goals, fetched by id or listed whole.
    /// </summary>
    List<CollectionModel> collectionList;
    /// <summary>
    /// Reads collections &gt; collection, taking id and total as ints and desc, icon and prize as
    /// strings.
    /// </summary>
    private void LoadCollectionConfig()
    {
        TextAsset textAsset = Resources.Load("Config/1225/Collection_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("collections/collection");
        this.collectionList = new List<CollectionModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            CollectionModel collectionModel = new CollectionModel();
            collectionModel.Id = int.Parse(node.Attributes.GetNamedItem("id").Value);
            collectionModel.setDesc(node.Attributes.GetNamedItem("desc").Value);
            collectionModel.setIcon(node.Attributes.GetNamedItem("icon").Value);
            collectionModel.setPrize(node.Attributes.GetNamedItem("prize").Value);
            collectionModel.setTotal(int.Parse(node.Attributes.GetNamedItem("total").Value));
            this.collectionList.Add(collectionModel);
        }
    }

    /// <summary>
    /// Linear search on Id. A miss logs and returns null.
    /// </summary>
    public CollectionModel GetCollectionModelById(int id)
    {
        if (collectionList == null || collectionList.Count == 0)
        {
            Debug.Log("All collectionList data is null!!!");
            return null;
        }
        for (int i = 0; i < collectionList.Count; i++)
        {
            if (collectionList[i].Id == id)
            {
                return collectionList[i];
            }
        }
        Debug.Log("can not find collectionList that id==" + id);
        return null;
    }

    /// <summary>
    /// Returns the shared collection list, or null when empty.
    /// </summary>
    public List<CollectionModel> GetCollectionModelList()
    {
        if (collectionList == null || collectionList.Count == 0)
        {
            Debug.Log("All collectionList data is null!!!");
            return null;
        }
        return collectionList;
    }

    #endregion
    #region ObstructsIndex

    /// <summary>
    /// Rows of the normal obstruct index table. Each row only points at a tile-and-item id.
    /// </summary>
    List<ObstructsIndexModel> obstructsIndexList;

    /// <summary>
    /// Reads obstructs_Indexs &gt; obstructs_Index, taking id and tileAndItemId as ints.
    /// </summary>
    private void LoadObstructsIndexConfig()
    {
        TextAsset textAsset = Resources.Load("Config/1225/Obstructs_Index_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("obstructs_Indexs/obstructs_Index");
        this.obstructsIndexList = new List<ObstructsIndexModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            ObstructsIndexModel obstructsIndexModel = new ObstructsIndexModel();
            obstructsIndexModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            obstructsIndexModel.setTileAndItemId(int.Parse(node.Attributes.GetNamedItem("tileAndItemId").Value));
            this.obstructsIndexList.Add(obstructsIndexModel);
        }
    }
    /// <summary>
    /// Picks a row with equal chance and returns its tileAndItemId, not the row. Ids repeated
    /// across rows are weighted by their count: if 3 of 10 rows hold id 5, id 5 comes back 30% of
    /// the time.
    /// </summary>
    public int GetRandomTileAndItemId()
    {
        int lastIndex = UnityEngine.Random.Range(0, obstructsIndexList.Count);
        // Records the drawn index. Once the list passes 20 entries, the oldest is removed, so on
        // the 21st draw the first index is dropped and the count returns to 20.
        testIndexList.Add(lastIndex);
        if (testIndexList.Count > 20)
        {
            testIndexList.RemoveAt(0);
        }
        return obstructsIndexList[lastIndex].getTileAndItemId();
    }


    /// <summary>
    /// The easy variant of the obstruct index table, loaded from its own asset with the same
    /// element shape.
    /// </summary>
    List<ObstructsIndexModel> obstructsIndexEasyList;

    /// <summary>
    /// Same parsing as LoadObstructsIndexConfig, pointed at the easy asset.
    /// </summary>
    private void LoadObstructsEasyIndexConfig()
    {
        TextAsset textAsset = Resources.Load("Config/1225/Obstructs_Index_Easy_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("obstructs_Indexs/obstructs_Index");
        this.obstructsIndexEasyList = new List<ObstructsIndexModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            ObstructsIndexModel obstructsIndexModel = new ObstructsIndexModel();
            obstructsIndexModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            obstructsIndexModel.setTileAndItemId(int.Parse(node.Attributes.GetNamedItem("tileAndItemId").Value));
            this.obstructsIndexEasyList.Add(obstructsIndexModel);
        }
    }
    /// <summary>
    /// Same count-weighted pick as GetRandomTileAndItemId, over the easy table, but nothing is
    /// recorded in testIndexList.
    /// </summary>
    public int GetRandomEasyTileAndItemId()
    {
        int lastIndex = UnityEngine.Random.Range(0, obstructsIndexEasyList.Count);
        return obstructsIndexEasyList[lastIndex].getTileAndItemId();
    }

    #endregion

    #region TileAndItem
    /// <summary>
    /// Tile-and-item rows that the obstruct index tables point into by id.
    /// </summary>
    List<TileAndItemModel> tileAndItemList;
    /// <summary>
    /// Reads tileAndItems &gt; tileAndItem. nextId and tileType are ints, and itemTypeList stays a
    /// raw string for the model.
    /// </summary>
    private void LoadTileAndItemConfig()
    {
        TextAsset textAsset = Resources.Load("Config/1225/TileAndItem_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("tileAndItems/tileAndItem");
        this.tileAndItemList = new List<TileAndItemModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            TileAndItemModel tileAndItemModel = new TileAndItemModel();
            tileAndItemModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            tileAndItemModel.setNextId(int.Parse(node.Attributes.GetNamedItem("nextId").Value));
            tileAndItemModel.setTileType(int.Parse(node.Attributes.GetNamedItem("tileType").Value));
            tileAndItemModel.setItemTypeList(node.Attributes.GetNamedItem("itemTypeList").Value);
            this.tileAndItemList.Add(tileAndItemModel);
        }
    }

    /// <summary>
    /// Linear search by getId(). This is how an id returned by the obstruct pickers is resolved to
    /// a row.
    /// </summary>
    public TileAndItemModel GetTileAndItemModelById(int id)
    {
        if (tileAndItemList == null || tileAndItemList.Count == 0)
        {
            Debug.Log("All tileAndItemList data is null!!!");
            return null;
        }
        for (int i = 0; i < tileAndItemList.Count; i++)
        {
            if (tileAndItemList[i].getId() == id)
            {
                return tileAndItemList[i];
            }
        }
        Debug.Log("can not find tileAndItemList that id==" + id);
        return null;
    }

    /// <summary>
    /// Filters the tile table on the integer tileType and returns the id of a tile picked at
    /// random.
    /// </summary>
    public int GetRandomTileIdByTileType(int tileType)
    {
        if (tileList == null || tileList.Count == 0)
        {
            Debug.Log("All tile data is null!!!");
            return 0;
        }
        List<TileModel> typeTiles = new List<TileModel>();
        for (int i = 0; i < tileList.Count; i++)
        {
          
            // Compares the plain int tileType column, not the TileTypeEnum set from the type
            // attribute.
            if (tileList[i].getTileType() == tileType)
            {
                typeTiles.Add(tileList[i]);
            }
        }
        // Returns 0 both when the tile table is absent and when no tile has the type, so a caller
        // gets the same value in either case.
        if (typeTiles.Count != 0)
        {
            return typeTiles[UnityEngine.Random.Range(0, typeTiles.Count)].getId();
        }
        else
        {
            Debug.Log("this type is null  where tileType = " + tileType);
            return 0;
        }
    }
    /// <summary>
    /// 随机一个物品
    /// </summary>
    /// <param name="tileType">优先使用物品的类型</param>
    /// <returns></returns>
    public ItemModel GetRandomItemByType(int tileType)
    {
        if (itemList == null || itemList.Count == 0)
        {
            Debug.Log("All tile data is null!!!");
            return null;
        }
        // Filters items on getItemType(), the plain itemType column, and picks one at random. No
        // match logs and returns null.
        List<ItemModel> typeItems = new List<ItemModel>();
        for (int i = 0; i < itemList.Count; i++)
        {
            if (itemList[i].getItemType() == tileType)
            {
                typeItems.Add(itemList[i]);
            }
        }
        if (typeItems.Count == 0)
        {
            Debug.Log("this type is null  where itemType = " + tileType);
            return null;
        }
        // Each matching item has the same chance of being picked. Example: three matches each come
        // back one time in three.
        return typeItems[UnityEngine.Random.Range(0, typeItems.Count)];
    }
    #endregion
    #region Clothes
    /// <summary>
    /// Clothes rows, fetched by id or listed whole.
    /// </summary>
    List<ClothesModel> clothesList;
    /// <summary>
    /// Reads clothes &gt; clothe, with thirteen attributes per row. ownerId, specialSkillId,
    /// isMoRenClothes, unlockSMSId and collectionUnlockNum are ints, and the rest stay strings.
    /// </summary>
    private void LoadClothesConfig()
    {
        TextAsset textAsset = Resources.Load("Config/1225/Clothes_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("clothes/clothe");
        this.clothesList = new List<ClothesModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            ClothesModel clothesModel = new ClothesModel();
            clothesModel.Id = int.Parse(node.Attributes.GetNamedItem("id").Value);
            clothesModel.setClotheOwner(int.Parse(node.Attributes.GetNamedItem("ownerId").Value));
            clothesModel.setClothesName(node.Attributes.GetNamedItem("name").Value);
            clothesModel.setAssetPass(node.Attributes.GetNamedItem("assetPass").Value);
            clothesModel.setIocn(node.Attributes.GetNamedItem("icon").Value);
            clothesModel.setBigIocn(node.Attributes.GetNamedItem("bigIcon").Value);
            clothesModel.setUnlockCost(node.Attributes.GetNamedItem("unlockCost").Value);
            clothesModel.setShowName(node.Attributes.GetNamedItem("showName").Value);
            clothesModel.setAddHp(int.Parse(node.Attributes.GetNamedItem("specialSkillId").Value));
            clothesModel.setIsMoRen(int.Parse(node.Attributes.GetNamedItem("isMoRenClothes").Value));
            clothesModel.setUnlockPriceDesc(node.Attributes.GetNamedItem("showPrice").Value);
            clothesModel.setUnLockSMSId(int.Parse(node.Attributes.GetNamedItem("unlockSMSId").Value));
            clothesModel.setCollectionUnlockNum(int.Parse(node.Attributes.GetNamedItem("collectionUnlockNum").Value));
            this.clothesList.Add(clothesModel);
        }
    }

    /// <summary>
    /// Linear search on Id. A miss logs and returns null.
    /// </summary>
    public ClothesModel GetClothesModelById(int id)
    {
        if (clothesList == null || clothesList.Count == 0)
        {
            Debug.Log("All clothesList data is null!!!");
            return null;
        }
        for (int i = 0; i < clothesList.Count; i++)
        {
            if (clothesList[i].Id == id)
            {
                return clothesList[i];
            }
        }
        Debug.Log("can not find clothesList that id==" + id);
        return null;
    }

    /// <summary>
    /// Returns the shared clothes list, or null when empty.
    /// </summary>
    public List<ClothesModel> GetClothesList()
    {
        if (clothesList == null || clothesList.Count == 0)
        {
            Debug.Log("All clothesList data is null!!!");
            return null;
        }
        return clothesList;
    }

    #endregion
    #region GiftCode
    /// <summary>
    /// Redeemable gift code rows, matched by their code text.
    /// </summary>
    List<GiftCodeModel> giftCodeList;
    /// <summary>
    /// Reads giftCodes &gt; giftCode. itemId is stored through setItemOrClothesId next to an
    /// itemType int, and this class does not interpret either value.
    /// </summary>
    private void LoadGiftCodeConfig()
    {
        TextAsset textAsset = Resources.Load("Config/1225/GiftCode_Config") as TextAsset;
        if (textAsset == null)
        {
            return;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(textAsset.text);
        XmlNodeList nodes = xml.SelectNodes("giftCodes/giftCode");
        this.giftCodeList = new List<GiftCodeModel>();
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlNode node = nodes[i];
            GiftCodeModel giftCodeModel = new GiftCodeModel();
            giftCodeModel.setId(int.Parse(node.Attributes.GetNamedItem("id").Value));
            giftCodeModel.setName(node.Attributes.GetNamedItem("name").Value);
            giftCodeModel.setCode(node.Attributes.GetNamedItem("code").Value);
            giftCodeModel.setItemOrClothesId(int.Parse(node.Attributes.GetNamedItem("itemId").Value));
            giftCodeModel.setItemType(int.Parse(node.Attributes.GetNamedItem("itemType").Value));
            this.giftCodeList.Add(giftCodeModel);
        }
    }

    /// <summary>
    /// Scans the codes in file order and returns the first whose getCode() Equals the argument, so
    /// duplicate codes resolve to the earliest row. A miss logs and returns null.
    /// </summary>
    public GiftCodeModel GetGiftCodeByCode(string code)
    {
        if (giftCodeList == null || giftCodeList.Count == 0)
        {
            Debug.Log("All giftCodeList data is null!!!");
            return null;
        }
        for (int i = 0; i < giftCodeList.Count; i++)
        {
            // The test is Equals on the stored code, with no trimming or case folding done here.
            if (giftCodeList[i].getCode().Equals(code))
            {
                return giftCodeList[i];
            }
        }
        Debug.Log("can not find giftCodeList that code=="+code);
        return null;
    }
    #endregion
}
