/*
 * Holds one daily quest: display name, description, icon, target total, prize table, the big and
 * small quest types, and the player fields Id, Progress, IsFinish and IsGetPrize. Config entries
 * and player entries share this type and are matched by Id. DailyQuestController reads the types
 * and total from the config copy and updates progress and flags on the player copy.
 */
using System.Collections.Generic;
public class DailyQusetModel {
    private string name;
    private string desc;
    private string icon;
    private int total;
    private int id;
    private int progress;
    private int isFinish;
    private int isGetPrize;
    /// <summary>
    /// Unset types default to the accumulate type with the gold coin subtype, so an entry whose
    /// types were never set still matches DoDailyQuest calls for that pair.
    /// </summary>
    private DailyQuestType bigType = DailyQuestType.AccumulateType;
    private DailyQuestType smallType = DailyQuestType.AccumulateType_GoldCoin;
    private Dictionary<int, int> prizeDic = new Dictionary<int, int>();

    public void setBigType(DailyQuestType type)
    {
        this.bigType = type;
    }

    public DailyQuestType getBigType()
    {
        return this.bigType;
    }

    public void setSmallType(DailyQuestType type)
    {
        this.smallType = type;
    }

    public DailyQuestType getSmallType()
    {
        return this.smallType;
    }

    public void setName(string outName){
        this.name = outName;
    }

    public string getName(){
        return this.name;
    }

    public void setDesc(string outDesc){
        this.desc = outDesc;
    }

    public string getDesc(){
        return this.desc;
    }

    public void setIcon(string outIcon){
        this.icon = outIcon;
    }

    public string getIcon(){
        return this.icon;
    }

    public void setTotal(int outTotal){
        this.total = outTotal;
    }

    public int getTotal(){
        return this.total;
    }

    /// <summary>
    /// Uses the same format as the collection prize string: "3,1;4,2" yields {3:1, 4:2}. Prizes
    /// accumulate across calls, and a repeated item id makes Dictionary.Add throw
    /// ArgumentException.
    /// </summary>
    public void setPrize(string prizeStr) {

        if (prizeStr.IndexOf(';') == 0) {
            string[] singlePrizeArray = prizeStr.Split(',');
            int itemId = int.Parse(singlePrizeArray[0]);
            int itemCount = int.Parse(singlePrizeArray[1]);

            prizeDic.Add(itemId, itemCount);
        }
        else {
            string[] prizeArray = prizeStr.Split(';');
            for (int i = 0; i < prizeArray.Length; i++) {
                string[] singlePrizeArray = prizeArray[i].Split(',');
                int itemId = int.Parse(singlePrizeArray[0]);
                int itemCount = int.Parse(singlePrizeArray[1]);

                prizeDic.Add(itemId, itemCount);
            }
        }

    }

    public Dictionary<int, int> getPrizeDic() {
        return this.prizeDic;
    }
    public int Id {
        get {
            return id;
        }
        set {
            id = value;
        }
    }

    public int Progress {
        get {
            return progress;
        }
        set {
            progress = value;
        }
    }
    public int IsFinish {
        get {
            return isFinish;
        }
        set {
            isFinish = value;
        }
    }
    public int IsGetPrize {
        get {
            return isGetPrize;
        }
        set {
            isGetPrize = value;
        }
    }
}
