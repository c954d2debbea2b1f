/*
 * Holds one collection entry: description, icon, target total, id, the integer flags IsFinish,
 * IsGetPrize and IsStarted, a progress count, and a prize table from item id to count. The same
 * type carries both config data and player state. CollectionUI reads text and prizes from a config
 * instance and reads the flags from a player instance with the same id.
 */
using UnityEngine;
using System.Collections.Generic;
public class CollectionModel {
    private string desc;
    private string icon;
    private int total;
    private int id;
    private int isFinish;
    private int isGetPrize;
    private int isStarted;
    private int progress;
    private Dictionary<int, int> prizeDic = new Dictionary<int, int>();
    public int Id {
        get {
            return id;
        }
        set {
            id = value;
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

    public int IsStarted {
        get {
            return isStarted;
        }
        set {
            isStarted = value;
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

    public void setIcon(string outIcon){
        this.icon = outIcon;
    }

    public string getIcon(){
        return this.icon;
    }

    public void setDesc(string outDesc){
        this.desc = outDesc;
    }

    public string getDesc(){
        return this.desc;
    }

    public void setTotal(int outTotal){
        this.total = outTotal;
    }

    public int getTotal(){
        return this.total;
    }

    /// <summary>
    /// Parses a string of comma-separated id,count pairs joined by ';' and adds them to the prize
    /// table; for example "1,5;2,10" gives {1:5, 2:10}. Repeated calls keep adding to the same
    /// table, and an id that is already present makes Dictionary.Add throw.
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
}
