/*
 * Turns game occurrences into labelled calls on DCVirtualCurrency, DCCoin, DCItem and DCEvent:
 * payments, currency gains and spends, item flows, level entries, unlocks, menu clicks, gift pack
 * clicks and guides. Each public method takes an enum or number from the caller and maps it
 * through a switch to a fixed Chinese label. It then hands that label to one of those classes,
 * sometimes inside a one-entry dictionary. Callers reach the component through the static
 * reference that Awake stores, so GetInstance gives null until a scene object carrying it has
 * awoken. Apart from that reference no state is kept between calls, and several methods send
 * nothing when their switch finds no label.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
public class DataEyeEvent : MonoBehaviour
{
       //实例化
    private static DataEyeEvent instance = null;//创建单例类.
   
    /// <summary>
    /// Empty. The singleton reference is set in Awake rather than here, because Unity creates the
    /// component itself.
    /// </summary>
    public DataEyeEvent()
    {
    }
    
    //获取实例化
    public static DataEyeEvent GetInstance()
    {
        // Returns null if no DataEyeEvent has run Awake yet. A caller running in another object's
        // Awake may therefore see null, depending on the order in which Unity wakes scripts.
        return instance;
    }

    private void Awake()
    {
        // A second DataEyeEvent that awakens later replaces this reference, so calls go to the
        // newest one.
        instance = this;
    }
    //收入消费统计
    public void RealConsumeEvent(float money) //实际消费金额方法
    {
        // The first argument is always an empty string, and currency and type are fixed to "RMB"
        // and "pay", so successive calls differ only in money.
        DCVirtualCurrency.paymentSuccess(string.Empty,money,"RMB","pay");
    }
    //虚拟货币产出统计
    public void VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum virGoodsSourceType,VirtualMoneyReason reason, VirtualMoneyEnum coinType,long count,long left) //虚拟货币产出统计
    {
        // Stays empty when reason matches none of the cases below. The emptiness check after the
        // switch then drops the whole call, so a new VirtualMoneyReason member sends nothing until
        // it is given a case here.
        string reasonString = string.Empty;
        switch(reason)
        {
            case VirtualMoneyReason.Buy:
                reasonString ="充值购买";
                break;
            case VirtualMoneyReason.LuckDraw:
                reasonString = "抽奖";
                break;
            case VirtualMoneyReason.Sign:
                reasonString = "签到领取";
                break;
            case VirtualMoneyReason.LiBao:
			    reasonString = "礼包";
			    break;
            case VirtualMoneyReason.ItemBuy:
                reasonString = "道具购买";
                break;
            case VirtualMoneyReason.RedBag:
                reasonString = "红包收集";
                break;
            case VirtualMoneyReason.DailyDuty:
                reasonString = "每日任务";
                break;
            case VirtualMoneyReason.ChengHaoHuoQu:
                reasonString = "称号获取";
                break;
            case VirtualMoneyReason.AlertName:
                reasonString = "修改名字";
                break;
            case VirtualMoneyReason.RoleUpgrade:
			    reasonString = "角色升级";
			    break;
            case VirtualMoneyReason.SkillUpgrade:
			    reasonString = "技能升级";
			    break;
            case VirtualMoneyReason.Settlement:
                reasonString = "关卡结算";
                break;
            case VirtualMoneyReason.BossLevelAward:
                reasonString = "boss关卡奖励";
                break;
        }
        // Guards every DCCoin call, so an unlabelled reason never reaches DCCoin with a blank
        // reason string.
        if (reasonString != string.Empty)
        {
            // Produce goes to DCCoin.gain, and every other source type value goes to DCCoin.lost.
            // An added VirtualGoodsSourceStatisticalTypeEnum member would therefore be counted as
            // a loss unless handled here.
            if (virGoodsSourceType == VirtualGoodsSourceStatisticalTypeEnum.Produce)
            {   
                // Coin types other than Gem and Star fall through with no call. Example: gaining
                // 20 gems by signing in with 150 left sends gain("签到领取", "宝石", 20, 150).
                switch (coinType)
                {
                    case VirtualMoneyEnum.Gem:
                        DCCoin.gain(reasonString,"宝石",count,left);
                        break;
                    case VirtualMoneyEnum.Star:
                        DCCoin.gain(reasonString,"星星",count,left);
                        break;
                }
            }
            else
            {
                // Mirrors the gain branch with DCCoin.lost; the same two coin types are handled
                // and any other sends nothing.
                switch (coinType)
                {
                    case VirtualMoneyEnum.Gem:
                        DCCoin.lost(reasonString,"宝石",count,left);
                        break;
                    case VirtualMoneyEnum.Star:
                        DCCoin.lost(reasonString,"星星",count,left);
                        break;
                }
            }
        }
    }
    
    /// <summary>
    /// Maps a shop product id to a pack label and sends it as the single value of one constant
    /// event.
    /// </summary>
    public void RechargeStatistics(int id)//游戏充值统计
    {
        // Ids 6001 through 6007 map to fixed labels. Any other id, including zero or a negative
        // number, leaves the name empty and nothing is sent.
        string rechargeName = string.Empty;
        switch(id)
        {
            case 6001:
                rechargeName = "20宝石";
                break;
            case 6002:
                rechargeName = "50宝石";
                break;
            case 6003:
                rechargeName = "210宝石";
                break;
            case 6004:
                rechargeName = "2000星星";
                break;
            case 6005:
                rechargeName = "7000星星";
                break;
            case 6006:
                rechargeName = "12000星星";
                break;
            case 6007:
                rechargeName = "40000星星";
                break;
        }
        if (rechargeName != string.Empty)
        {
            DCEvent.onEvent("超市充值购买统计", rechargeName);
        }
    }
    /// <summary>
    /// Maps the item, the currency and the reason enums to labels, then dispatches on
    /// itemStatisticalWay to DCItem.buy, consume or get. itemType and itemCount are passed through
    /// as given.
    /// </summary>
    public void ItemStatistics(ItemStatisticalWayEnum itemStatisticalWay,ItemTypeStaticEnum itemId,string itemType,int itemCount,long virtualCurrency,VirtualMoneyEnum virtualMoneyType,ItemStatisticalReasonEnum reason)//统计道具
    {
        // Only itemName gates the call. virtualMoneyName and itemReason are sent even when their
        // switches left them empty.
        string itemName = string.Empty;
        string virtualMoneyName = string.Empty;
        string itemReason = string.Empty;
        // The four item labels here match those in BuyEachItemOnPausePopDistribute; an item
        // missing from both switches is dropped by both methods.
        switch(itemId)
        {
            case ItemTypeStaticEnum.Aircraft:
                itemName = "飞行器";
                break;
            case ItemTypeStaticEnum.DoubleGoldCoin:
                itemName = "双倍星星";
                break;
            case ItemTypeStaticEnum.Shield:
                itemName = "护盾";
                break;
            case ItemTypeStaticEnum.VacuumCleaner:
                itemName = "吸尘器";
                break;
        }
        switch(virtualMoneyType)
        {
            case VirtualMoneyEnum.Gem:
                virtualMoneyName = "宝石";
                break;
            case VirtualMoneyEnum.Star:
                virtualMoneyName = "星星";
                break;
        }
        // itemReason is not checked afterwards, so an unmapped reason reaches DCItem as an empty
        // string rather than stopping the call.
        switch(reason)
        {
            case ItemStatisticalReasonEnum.Buy:
                itemReason = "购买";
                break;
            case ItemStatisticalReasonEnum.LuckDraw:
                itemReason = "抽奖";
                break;
            case ItemStatisticalReasonEnum.SignReward:
                itemReason = "签到";
                break;
            case ItemStatisticalReasonEnum.CombatConsume:
                itemReason = "战斗消耗";
                break;
            case ItemStatisticalReasonEnum.RedBag:
                itemReason = "红包收集获取";
                break;
            case ItemStatisticalReasonEnum.DailyDuty:
                itemReason = "完成每日任务";
                break;
            case ItemStatisticalReasonEnum.LiBao:
                itemReason = "购买礼包";
                break;
        }
        if (itemName != string.Empty)
        {
            // A way value other than Buy, Consume or Get sends nothing.
            switch(itemStatisticalWay)
            {
                case ItemStatisticalWayEnum.Buy:
                    // Buy is the one path that uses virtualCurrency and virtualMoneyName; consume
                    // and get ignore both. Example: buying 2 shields for 30 gems with reason Buy
                    // sends buy("护盾", itemType, 2, 30, "宝石", "购买").
                    DCItem.buy(itemName,itemType,itemCount,virtualCurrency,virtualMoneyName,itemReason);
                    break;
                case ItemStatisticalWayEnum.Consume:
                    DCItem.consume(itemName,itemType,itemCount,itemReason);
                    break;
                case ItemStatisticalWayEnum.Get:
                    DCItem.get(itemName,itemType,itemCount,itemReason);
                    break;
            }
        }
    }
    public void FirstTimeEnterBossLevelPlayerCount()//首次进入BOSS关卡用户数
    {
        // No check of whether this is really the first entry is made here; the caller decides when
        // to call, and each call sends one bare event with no attributes.
        DCEvent.onEvent("首次进入BOSS关卡用户数");
    }
    public void EverydayFirstTimeEnterBossLevelPlayerCount()//每日首次进入BOSS关卡用户数
    {
        // Same bare-event shape as above; the per-day condition in the label is decided by whoever
        // calls this.
        DCEvent.onEvent("每日首次进入BOSS关卡的用户数");
    }
    public void EverydayEnterBossLevelTimes()//每日进入BOSS关卡次数
    {
        DCEvent.onEvent("每日进入BOSS关卡次数");
    }
    public void BossLevelRunTime(int time)//BOSS关卡跑步时间分布
    {
        // time is whole seconds. For example, 45 yields the value "跑动时间：45秒", so every distinct
        // time becomes its own value rather than a range.
        DCEvent.onEvent("BOSS关卡跑步时间分布","跑动时间："+time.ToString()+"秒");
    }
    public void FinishBossLevelPlayerCount()//完成BOSS关卡的用户数
    {
        DCEvent.onEvent("完成BOSS关卡的用户数");
    }
    public void BuyItemOnPausePop()//暂停页面购买道具的次数
    {
        DCEvent.onEvent("暂停页面购买道具的次数");
    }
    /// <summary>
    /// Sends which item was bought from the pause pop, using the same item labels as
    /// ItemStatistics; items without a case are skipped.
    /// </summary>
    public void BuyEachItemOnPausePopDistribute(ItemTypeStaticEnum itemType)//暂停页面购买各道具的用户分布数
    {
        string name = string.Empty;
        switch(itemType)
        {
            case ItemTypeStaticEnum.Aircraft:
                name = "飞行器";
                break;
            case ItemTypeStaticEnum.DoubleGoldCoin:
                name = "双倍星星";
                break;
            case ItemTypeStaticEnum.Shield:
                name = "护盾";
                break;
            case ItemTypeStaticEnum.VacuumCleaner:
                name = "吸尘器";
                break;
        }
        // An unmapped item type leaves name empty and no event is sent.
        if (name != string.Empty)
        {
            DCEvent.onEvent("暂停页面购买各道具的用户分布数",name);
        }
    }
    public void BackHomeOnPausePopPlayerCount()//暂停页面返回首页的用户数
    {
        DCEvent.onEvent("暂停页面返回首页的用户数");
    }
    public void FirstTimeEnterEndlessLevelPlayerCount()//首次进入无尽模式用户数
    {
        DCEvent.onEvent("首次进入无尽模式用户数");
    }
    public void EverydayFirstTimeEnterEndlessLevelPlayerCount()//每日首次进入无尽模式的用户数
    {
        DCEvent.onEvent("每日首次进入无尽模式的用户数");
    }
    public void EndlessLevelEnterTimes()//无尽模式进入次数
    {
        DCEvent.onEvent("无尽模式进入次数");
    }
    /// <summary>
    /// Buckets the run distance by the members of EndlessLevelRunDistance and sends the bucket's
    /// label under the pause-pop event.
    /// </summary>
    public void EndlessLevelRunDistanceOnPausePop(int dis)//无尽模式暂停弹窗显示的时候用户跑动距离的分布
    {
        string dictance = string.Empty;
        Dictionary<string,string> distanceDic = new Dictionary<string,string>();
        // Enum.GetValues returns the members ordered by value, ascending for non-negative values.
        // Each member below dis overwrites dictance, so the last one to pass, the largest
        // threshold dis exceeds, is the one sent.
        foreach(int element in Enum.GetValues(typeof(EndlessLevelRunDistance)))
        {
            string memberName = Enum.GetName(typeof(EndlessLevelRunDistance),element);
            // The comparison is strict, so a dis equal to a threshold lands in the bucket below
            // it. If dis exceeds no member, dictance stays empty and the value reads "跑动距离:米".
            if (dis > element)
            {
                distanceDic.Clear();
                // C# identifiers cannot start with a digit, so the member name carries one leading
                // character that this strips. For example, a member named X500 would yield "500";
                // a one-character name would yield an empty string.
                dictance = memberName.Substring(1,memberName.Length - 1);
            }
        }
        DCEvent.onEvent("进入暂停页面时用户跑动距离的分布","跑动距离:"+dictance+"米");
    }
    /// <summary>
    /// Uses the same bucketing as EndlessLevelRunDistanceOnPausePop, but a different event name and
    /// a full-width colon in the value prefix. The two methods therefore never produce identical
    /// values.
    /// </summary>
    public void EndlessLevelRunDistanceDistribute(int dis)//无尽模式跑动距离用户分布
    {
        string dictance = string.Empty;
        Dictionary<string,string> distanceDic = new Dictionary<string,string>();
        // Enum.GetValues gives ascending values, so the largest member below dis wins here as
        // well. The comparison is strict, and a dis at or below every member sends an empty
        // bucket.
        foreach(int element in Enum.GetValues(typeof(EndlessLevelRunDistance)))
        {
            string memberName = Enum.GetName(typeof(EndlessLevelRunDistance),element);
            if (dis > element)
            {
                distanceDic.Clear();
                dictance = memberName.Substring(1,memberName.Length - 1);
            }
        }
        DCEvent.onEvent("无尽模式跑动距离用户分布","跑动距离："+dictance+"米");
    }
    public void SuperReviveTimes()//超级复活次数
    {
        DCEvent.onEvent("超级复活次数");
    }
    public void ContinueGameTimes()//继续游戏次数
    {
        DCEvent.onEvent("继续游戏次数");
    }
    /// <summary>
    /// times becomes the value text; for example, 3 sends "连续复活次数:3". Each count is its own value,
    /// so counting the run of revives is left to the caller.
    /// </summary>
    public void ContinueUseReviveTimes(int times)//连续使用复活的次数
    {
        DCEvent.onEvent("连续使用复活的次数","连续复活次数:"+times.ToString());
    }
    public void BossLevelFailureTimes()//BOSS关卡失败次数
    {
        DCEvent.onEvent("BOSS关卡失败次数");
    }
    /// <summary>
    /// All six heroes report under one event name and the single key "解锁角色", differing only in the
    /// value. Hero values without a case send nothing.
    /// </summary>
    public void UnClockHero(HeroTypeEnum heroType)//解锁角色数量分布
    {
        switch(heroType)
        {
            case HeroTypeEnum.FYY:
                // A fresh one-entry dictionary is built per call and handed straight to
                // DCEvent.onEvent; it is not kept or reused afterwards.
                Dictionary<string,string> fyyDic = new Dictionary<string,string>();
                fyyDic.Add("解锁角色","解锁沸羊羊数量");
                DCEvent.onEvent("解锁角色数量分布",fyyDic);
                break;
            case HeroTypeEnum.MYY:
                Dictionary<string,string> myyDic = new Dictionary<string,string>();
                myyDic.Add("解锁角色","解锁美羊羊数量");
                DCEvent.onEvent("解锁角色数量分布",myyDic);
                break;
            case HeroTypeEnum.LYY:
                Dictionary<string,string> lyyDic = new Dictionary<string,string>();
                lyyDic.Add("解锁角色","解锁懒羊羊数量");
                DCEvent.onEvent("解锁角色数量分布",lyyDic);
                break;
            case HeroTypeEnum.XHH:
                Dictionary<string,string> xhhDic = new Dictionary<string,string>();
                xhhDic.Add("解锁角色","解锁小灰灰数量");
                DCEvent.onEvent("解锁角色数量分布",xhhDic);
                break;
            case HeroTypeEnum.XXX:
                Dictionary<string,string> xxxDic = new Dictionary<string,string>();
                xxxDic.Add("解锁角色","解锁小香香数量");
                DCEvent.onEvent("解锁角色数量分布",xxxDic);
                break;
            case HeroTypeEnum.XYY:
                Dictionary<string,string> xyyDic = new Dictionary<string,string>();
                xyyDic.Add("解锁角色","解锁喜羊羊数量");
                DCEvent.onEvent("解锁角色数量分布",xyyDic);
                break;
        }
    }
    
    /// <summary>
    /// clothesName is passed directly as the value with no mapping or check, so whatever string the
    /// caller gives, empty included, is sent.
    /// </summary>
    public void UnLockClothes(string clothesName)//解锁服装数量分布
    {
        DCEvent.onEvent("解锁服装数量分布",clothesName);
    }
    public void UnClockConditionDistribute(HeroTypeEnum heroType,UnlockConditionEnum unlockType)//角色解锁的条件分布
    {
        // An unmapped unlock type leaves this label empty. Unlike the other label lookups here,
        // the event is still sent, with an empty value under the hero's key.
        string unlockTypeName = string.Empty;
        switch(unlockType)
        {
            case UnlockConditionEnum.DaoJu:
                unlockTypeName = "道具解锁";
                break;
            case UnlockConditionEnum.DuanDai:
                unlockTypeName = "付费解锁";
                break;
        }
        // Here the key, not the value, names the hero, so each hero's unlock condition lands under
        // its own attribute within one event.
        switch(heroType)
        {
            case HeroTypeEnum.FYY:
                Dictionary<string,string> fyyDic = new Dictionary<string,string>();
                fyyDic.Add("沸羊羊解锁条件类型",unlockTypeName);
                DCEvent.onEvent("角色解锁的条件分布",fyyDic);
                break;
            case HeroTypeEnum.MYY:
                Dictionary<string,string> myyDic = new Dictionary<string,string>();
                myyDic.Add("美羊羊解锁条件类型",unlockTypeName);
                DCEvent.onEvent("角色解锁的条件分布",myyDic);
                break;
            case HeroTypeEnum.LYY:
                Dictionary<string,string> lyyDic = new Dictionary<string,string>();
                lyyDic.Add("懒羊羊解锁条件类型",unlockTypeName);
                DCEvent.onEvent("角色解锁的条件分布",lyyDic);
                break;
            case HeroTypeEnum.XHH:
                Dictionary<string,string> xhhDic = new Dictionary<string,string>();
                xhhDic.Add("小灰灰解锁条件类型",unlockTypeName);
                DCEvent.onEvent("角色解锁的条件分布",xhhDic);
                break;
            case HeroTypeEnum.XXX:
                Dictionary<string,string> xxxDic = new Dictionary<string,string>();
                xxxDic.Add("小香香解锁条件类型",unlockTypeName);
                DCEvent.onEvent("角色解锁的条件分布",xxxDic);
                break;
            case HeroTypeEnum.XYY:
                Dictionary<string,string> xyyDic = new Dictionary<string,string>();
                xyyDic.Add("喜羊羊解锁条件类型",unlockTypeName);
                DCEvent.onEvent("角色解锁的条件分布",xyyDic);
                break;
        }
    }
    /// <summary>
    /// Every case sends a value ending in the cancel label "解锁取消", and no case sends an unlock
    /// label. The hero alone decides the value, with no parameter selecting unlock or cancel.
    /// </summary>
    public void EachRoleClickUnclockButtonAndCansoleButtonPlayerCount(HeroTypeEnum heroType)//角色解锁点击“解锁”和“取消”
    {
        switch(heroType)
        {
            case HeroTypeEnum.FYY:
                Dictionary<string,string> fyyDic = new Dictionary<string,string>();
                fyyDic.Add("角色","沸羊羊解锁取消");
                DCEvent.onEvent("角色解锁点击“解锁”和“取消”",fyyDic);
                break;
            case HeroTypeEnum.MYY:
                Dictionary<string,string> myyDic = new Dictionary<string,string>();
                myyDic.Add("角色","美羊羊(礼包）解锁取消");
                DCEvent.onEvent("角色解锁点击“解锁”和“取消”",myyDic);
                break;
            case HeroTypeEnum.LYY:
                Dictionary<string,string> lyyDic = new Dictionary<string,string>();
                lyyDic.Add("角色","懒羊羊解锁取消");
                DCEvent.onEvent("角色解锁点击“解锁”和“取消”",lyyDic);
                break;
            case HeroTypeEnum.XHH:
                Dictionary<string,string> xhhDic = new Dictionary<string,string>();
                xhhDic.Add("角色","小灰灰解锁取消");
                DCEvent.onEvent("角色解锁点击“解锁”和“取消”",xhhDic);
                break;
            case HeroTypeEnum.XXX:
                Dictionary<string,string> xxxDic = new Dictionary<string,string>();
                xxxDic.Add("角色","小香香解锁取消");
                DCEvent.onEvent("角色解锁点击“解锁”和“取消”",xxxDic);
                break;
            case HeroTypeEnum.XYY:
                Dictionary<string,string> xyyDic = new Dictionary<string,string>();
                xyyDic.Add("角色","喜羊羊解锁取消");
                DCEvent.onEvent("角色解锁点击“解锁”和“取消”",xyyDic);
                break;
        }
    }
    /// <summary>
    /// Both key and value name the hero, and the level is appended after the full-width colon.
    /// Example: FYY at level 3 gives {"沸羊羊等级分布": "沸羊羊_等级：3"}.
    /// </summary>
    public void EachRoleLevelDistribute(HeroTypeEnum heroType,int level)//角色等级分布
    {
        switch(heroType)
        {
            case HeroTypeEnum.FYY:
                Dictionary<string,string> fyyDic = new Dictionary<string,string>();
                fyyDic.Add("沸羊羊等级分布","沸羊羊_等级："+level.ToString());
                DCEvent.onEvent("角色等级分布",fyyDic);
                break;
            case HeroTypeEnum.MYY:
                Dictionary<string,string> myyDic = new Dictionary<string,string>();
                myyDic.Add("美羊羊等级分布","美羊羊_等级："+level.ToString());
                DCEvent.onEvent("角色等级分布",myyDic);
                break;
            case HeroTypeEnum.LYY:
                Dictionary<string,string> lyyDic = new Dictionary<string,string>();
                lyyDic.Add("懒羊羊等级分布","懒羊羊_等级："+level.ToString());
                DCEvent.onEvent("角色等级分布",lyyDic);
                break;
            case HeroTypeEnum.XHH:
                Dictionary<string,string> xhhDic = new Dictionary<string,string>();
                xhhDic.Add("小灰灰等级分布","小灰灰_等级："+level.ToString());
                DCEvent.onEvent("角色等级分布",xhhDic);
                break;
            case HeroTypeEnum.XXX:
                Dictionary<string,string> xxxDic = new Dictionary<string,string>();
                xxxDic.Add("小香香等级分布","小香香_等级："+level.ToString());
                DCEvent.onEvent("角色等级分布",xxxDic);
                break;
            case HeroTypeEnum.XYY:
                Dictionary<string,string> xyyDic = new Dictionary<string,string>();
                xyyDic.Add("喜羊羊等级分布","喜羊羊_等级："+level.ToString());
                DCEvent.onEvent("角色等级分布",xyyDic);
                break;
        }
    }
    /// <summary>
    /// The key is the bare hero label and the value the bare level number. Example: MYY at skill
    /// level 2 gives {"美羊羊": "2"} under "角色技能等级".
    /// </summary>
    public void EachRoleSkillLevelDistribute(HeroTypeEnum heroType,int level)//角色技能分布
    {
        switch(heroType)
        {
            case HeroTypeEnum.FYY:
                Dictionary<string,string> fyyDic = new Dictionary<string,string>();
                fyyDic.Add("沸羊羊",level.ToString());
                DCEvent.onEvent("角色技能等级",fyyDic);
                break;
            case HeroTypeEnum.MYY:
                Dictionary<string,string> myyDic = new Dictionary<string,string>();
                myyDic.Add("美羊羊",level.ToString());
                DCEvent.onEvent("角色技能等级",myyDic);
                break;
            case HeroTypeEnum.LYY:
                Dictionary<string,string> lyyDic = new Dictionary<string,string>();
                lyyDic.Add("懒羊羊",level.ToString());
                DCEvent.onEvent("角色技能等级",lyyDic);
                break;
            case HeroTypeEnum.XHH:
                Dictionary<string,string> xhhDic = new Dictionary<string,string>();
                xhhDic.Add("小灰灰",level.ToString());
                DCEvent.onEvent("角色技能等级",xhhDic);
                break;
            case HeroTypeEnum.XXX:
                Dictionary<string,string> xxxDic = new Dictionary<string,string>();
                xxxDic.Add("小香香",level.ToString());
                DCEvent.onEvent("角色技能等级",xxxDic);
                break;
            case HeroTypeEnum.XYY:
                Dictionary<string,string> xyyDic = new Dictionary<string,string>();
                xyyDic.Add("喜羊羊",level.ToString());
                DCEvent.onEvent("角色技能等级",xyyDic);
                break;
        }
    }
    /// <summary>
    /// The dictionary key repeats the event name; only the value tells the five buttons apart, and
    /// unlisted buttons send nothing.
    /// </summary>
    public void MenuButtonClickCount(MenuButtonEnum button)//菜单按钮点击次数
    {
        switch(button)
        {
            case MenuButtonEnum.ChallengeButton:
                Dictionary<string,string> challengeButton = new Dictionary<string,string>();
                challengeButton.Add("菜单按钮点击次数","挑战点击次数");
                DCEvent.onEvent("菜单按钮点击次数",challengeButton);
                break;
            case MenuButtonEnum.DutyButton:
                Dictionary<string,string> dutyButton = new Dictionary<string,string>();
                dutyButton.Add("菜单按钮点击次数","任务点击次数");
                DCEvent.onEvent("菜单按钮点击次数",dutyButton);
                break;
            case MenuButtonEnum.RankButton:
                Dictionary<string,string> rankButton = new Dictionary<string,string>();
                rankButton.Add("菜单按钮点击次数","排行榜点击次数");
                DCEvent.onEvent("菜单按钮点击次数",rankButton);
                break;
            case MenuButtonEnum.SuperMaketButton:
                Dictionary<string,string> superMaketButton = new Dictionary<string,string>();
                superMaketButton.Add("菜单按钮点击次数","超市点击次数");
                DCEvent.onEvent("菜单按钮点击次数",superMaketButton);
                break;
            case MenuButtonEnum.ActivityButton:
                Dictionary<string,string> activityButton = new Dictionary<string,string>();
                activityButton.Add("菜单按钮点击次数","活动点击次数");
                DCEvent.onEvent("菜单按钮点击次数",activityButton);
                break;
        }
    }
    /// <summary>
    /// times is sent as its decimal text under the key "次数", one event per call.
    /// </summary>
    public void PlayerAlertNameTimes(int times)//修改昵称次数
    {
        Dictionary<string,string> nameDic = new Dictionary<string,string>();
        nameDic.Add("次数",times.ToString());
        DCEvent.onEvent("修改昵称次数",nameDic);
    }
    /// <summary>
    /// Covers seven pack kinds. The click labels share the key "礼包", and pack values without a case
    /// are dropped.
    /// </summary>
    public void LiBaoClickCount(LiBaoZhuFuEnum liBao)//礼包点击次数
    {
        switch(liBao)
        {
            case LiBaoZhuFuEnum.MYYDaLiBao:
                Dictionary<string,string> myydaliboDic = new Dictionary<string,string>();
                myydaliboDic.Add("礼包","美羊羊礼包点击次数");
                DCEvent.onEvent("礼包点击次数",myydaliboDic);
                break;
            case LiBaoZhuFuEnum.XinShouLiBao:
                Dictionary<string,string> xinshouliboDic = new Dictionary<string,string>();
                xinshouliboDic.Add("礼包","新手礼包点击次数");
                DCEvent.onEvent("礼包点击次数",xinshouliboDic);
                break;
            case LiBaoZhuFuEnum.CunZhangZhuFu:
                Dictionary<string,string> cunzhangzhufuDic = new Dictionary<string,string>();
                cunzhangzhufuDic.Add("礼包","村长祝福礼包点击次数");
                DCEvent.onEvent("礼包点击次数",cunzhangzhufuDic);
                break;
            case LiBaoZhuFuEnum.XYYNewYearClothes:
                Dictionary<string,string> xyynewyearclothesDic = new Dictionary<string,string>();
                xyynewyearclothesDic.Add("礼包","羊羊服装礼包点击次数");
                DCEvent.onEvent("礼包点击次数",xyynewyearclothesDic);
                break;
            case LiBaoZhuFuEnum.TeShuYouHuiLiBao:
                Dictionary<string,string> teshuyouhuiliboDic = new Dictionary<string,string>();
                teshuyouhuiliboDic.Add("礼包","特殊优惠礼包点击次数");
                DCEvent.onEvent("礼包点击次数",teshuyouhuiliboDic);
                break;
            case LiBaoZhuFuEnum.CunZhangLiWu:
                Dictionary<string,string> cunzhangliwuDic = new Dictionary<string,string>();
                cunzhangliwuDic.Add("礼包","村长礼物礼包点击次数");
                DCEvent.onEvent("礼包点击次数",cunzhangliwuDic);
                break;
            case LiBaoZhuFuEnum.CunZhangXinFaMing:
                Dictionary<string,string> cunzhangxinfamingDic = new Dictionary<string,string>();
                cunzhangxinfamingDic.Add("礼包","村长新发明礼包点击次数");
                DCEvent.onEvent("礼包点击次数",cunzhangxinfamingDic);
                break;
        }
    }
    /// <summary>
    /// Same pack set and key as LiBaoClickCount, but the values end in "关闭次数" and go under a
    /// separate close event.
    /// </summary>
    public void LiBaoCloseClickCount(LiBaoZhuFuEnum liBao)// 礼包关闭次数
    {
        switch(liBao)
        {
            case LiBaoZhuFuEnum.MYYDaLiBao:
                Dictionary<string,string> myydaliboDic = new Dictionary<string,string>();
                myydaliboDic.Add("礼包","美羊羊礼包关闭次数");
                DCEvent.onEvent("礼包关闭次数",myydaliboDic);
                break;
            case LiBaoZhuFuEnum.XinShouLiBao:
                Dictionary<string,string> xinshouliboDic = new Dictionary<string,string>();
                xinshouliboDic.Add("礼包","新手礼包关闭次数");
                DCEvent.onEvent("礼包关闭次数",xinshouliboDic);
                break;
            case LiBaoZhuFuEnum.CunZhangZhuFu:
                Dictionary<string,string> cunzhangzhufuDic = new Dictionary<string,string>();
                cunzhangzhufuDic.Add("礼包","村长祝福礼包关闭次数");
                DCEvent.onEvent("礼包关闭次数",cunzhangzhufuDic);
                break;
            case LiBaoZhuFuEnum.XYYNewYearClothes:
                Dictionary<string,string> xyynewyearclothesDic = new Dictionary<string,string>();
                xyynewyearclothesDic.Add("礼包","羊羊服装礼包关闭次数");
                DCEvent.onEvent("礼包关闭次数",xyynewyearclothesDic);
                break;
            case LiBaoZhuFuEnum.TeShuYouHuiLiBao:
                Dictionary<string,string> teshuyouhuiliboDic = new Dictionary<string,string>();
                teshuyouhuiliboDic.Add("礼包","特殊优惠礼包关闭次数");
                DCEvent.onEvent("礼包关闭次数",teshuyouhuiliboDic);
                break;
            case LiBaoZhuFuEnum.CunZhangLiWu:
                Dictionary<string,string> cunzhangliwuDic = new Dictionary<string,string>();
                cunzhangliwuDic.Add("礼包","村长礼物礼包关闭次数");
                DCEvent.onEvent("礼包关闭次数",cunzhangliwuDic);
                break;
            case LiBaoZhuFuEnum.CunZhangXinFaMing:
                Dictionary<string,string> cunzhangxinfamingDic = new Dictionary<string,string>();
                cunzhangxinfamingDic.Add("礼包","村长新发明礼包关闭次数");
                DCEvent.onEvent("礼包关闭次数",cunzhangxinfamingDic);
                break;
        }
    }
    /// <summary>
    /// Uses exactly the same value strings as LiBaoClickCount; only the event name "礼包主界面点击次数"
    /// separates main-menu clicks from the others.
    /// </summary>
    public void LiBaoMainMenuClickCount(LiBaoZhuFuEnum liBao)//礼包主界面点击次数
    {
        switch(liBao)
        {
            case LiBaoZhuFuEnum.MYYDaLiBao:
                Dictionary<string,string> myydaliboDic = new Dictionary<string,string>();
                myydaliboDic.Add("礼包","美羊羊礼包点击次数");
                DCEvent.onEvent("礼包主界面点击次数",myydaliboDic);
                break;
            case LiBaoZhuFuEnum.XinShouLiBao:
                Dictionary<string,string> xinshouliboDic = new Dictionary<string,string>();
                xinshouliboDic.Add("礼包","新手礼包点击次数");
                DCEvent.onEvent("礼包主界面点击次数",xinshouliboDic);
                break;
            case LiBaoZhuFuEnum.CunZhangZhuFu:
                Dictionary<string,string> cunzhangzhufuDic = new Dictionary<string,string>();
                cunzhangzhufuDic.Add("礼包","村长祝福礼包点击次数");
                DCEvent.onEvent("礼包主界面点击次数",cunzhangzhufuDic);
                break;
            case LiBaoZhuFuEnum.XYYNewYearClothes:
                Dictionary<string,string> xyynewyearclothesDic = new Dictionary<string,string>();
                xyynewyearclothesDic.Add("礼包","羊羊服装礼包点击次数");
                DCEvent.onEvent("礼包主界面点击次数",xyynewyearclothesDic);
                break;
            case LiBaoZhuFuEnum.TeShuYouHuiLiBao:
                Dictionary<string,string> teshuyouhuiliboDic = new Dictionary<string,string>();
                teshuyouhuiliboDic.Add("礼包","特殊优惠礼包点击次数");
                DCEvent.onEvent("礼包主界面点击次数",teshuyouhuiliboDic);
                break;
            case LiBaoZhuFuEnum.CunZhangLiWu:
                Dictionary<string,string> cunzhangliwuDic = new Dictionary<string,string>();
                cunzhangliwuDic.Add("礼包","村长礼物礼包点击次数");
                DCEvent.onEvent("礼包主界面点击次数",cunzhangliwuDic);
                break;
            case LiBaoZhuFuEnum.CunZhangXinFaMing:
                Dictionary<string,string> cunzhangxinfamingDic = new Dictionary<string,string>();
                cunzhangxinfamingDic.Add("礼包","村长新发明礼包点击次数");
                DCEvent.onEvent("礼包主界面点击次数",cunzhangxinfamingDic);
                break;
        }
    }
    /// <summary>
    /// Two states map to failure and success under one key; any other RechargeSuccessAndFail value
    /// sends nothing.
    /// </summary>
    public void RchargeSuccessAndFailTimes(RechargeSuccessAndFail statu)//充值状态
    {
        switch(statu)
        {
            case RechargeSuccessAndFail.Failure:
                Dictionary<string,string> rechargeFail = new Dictionary<string,string>();
                rechargeFail.Add("充值状态","充值失败");
                DCEvent.onEvent("充值状态",rechargeFail);
                break;
            case RechargeSuccessAndFail.Successed:
                Dictionary<string,string> rechargeSuccess = new Dictionary<string,string>();
                rechargeSuccess.Add("充值状态","充值成功");
                DCEvent.onEvent("充值状态",rechargeSuccess);
                break;
        }
    }
    /// <summary>
    /// Sends a constant value on every call, so each call counts one purchase and carries no
    /// amount.
    /// </summary>
    public void BoxBuyTimes()//宝箱购买数
    {
        DCEvent.onEvent("宝箱购买数","购买宝箱次数");
    }
    /// <summary>
    /// The event name and value are the same constant string.
    /// </summary>
    public void GoldBoxProduceCount()//游戏中宝箱产出数
    {
        DCEvent.onEvent("游戏中宝箱产出数","游戏中宝箱产出数");
    }
    /// <summary>
    /// Sends only completed guides. With finish false, guideName stays empty and the emptiness
    /// check drops the call, as it also does for guide values without a case.
    /// </summary>
    public void GuideEvent(GuideEnum guide,bool finish)//游戏引导
    {
        string guideName = string.Empty;
        if (finish)
        {
            switch(guide)//是否完成该场引导
            {
                case GuideEnum.StartGameGuide:
                    guideName = "开始游戏引导";
                    break;
                case GuideEnum.GameOperateGuide:
                    guideName = "游戏操作引导";
                    break;
                case GuideEnum.UpgradeGuide:
                    guideName = "升级引导";
                    break;
                case GuideEnum.LuckDrawGuide:
                    guideName = "抽奖引导";
                    break;
            }
        }
        if (guideName != string.Empty)
        {
            // The guide label is the single value under the constant "游戏引导" event, so the four
            // guides differ only by value.
            DCEvent.onEvent("游戏引导",guideName);
        }
    }
}
