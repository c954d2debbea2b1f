/*
 * Holds one greeting type from config: its id, its type number, the greetings of that type, and
 * the item reward for collecting them. The setters parse config strings into a GreetingValueModel
 * list and an item-id-to-amount dictionary, and the getters return those same live collections.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// FileName:GreetingTypeModel.cs
/// Description: 祝福语类型模型
/// </summary>
public class GreetingTypeModel
{
    private int id;
    private int type;
    private List<GreetingValueModel> greetingValueList = new List<GreetingValueModel>();
    private Dictionary<int, int> prizeDic = new Dictionary<int, int>();
    public GreetingTypeModel()
    {
    }

    public void setId(int outId)
    {
        id = outId;
    }

    public int getId()
    {
        return id;
    }
    public void setType(int outType)
    {
        type = outType;
    }

    public int getType()
    {
        return type;
    }

    //设置祝福语信息
    public void setTypeAndGreetingValueList(int outType,string greetingStr)
    {
        // Type is set even when the string is null; in that case the list keeps its old contents.
        type = outType;

        //如果为空
        if (greetingStr == null)
        {
            Debug.Log("greeting value is null in GreetingType_Config");
            return;
        }

        //根据","分割
        string[] greetingArray = greetingStr.Split(',');
        greetingValueList.Clear();
        for (int i = 0; i < greetingArray.Length; i++)
        {
            // Ids are numbered from 1000 by position, so "7,9" gives ids 1000 and 1001 with
            // greeting values 7 and 9; int.Parse throws on any piece that is not a number.
            int instanceId = 1000 + i;
            GreetingValueModel model = new GreetingValueModel();

            model.Id = instanceId;
            model.Type = outType;
            model.GreetingValue = int.Parse(greetingArray[i]);
            greetingValueList.Add(model);
        }
    }


    public List<GreetingValueModel> getGreetingValueModelList()
    {
        return greetingValueList;
    }


    public void setPrize(string prizeStr)
    {

        // A string with no ';' is a single pair; otherwise empty pieces around a ';' are skipped.
        if (prizeStr.IndexOf(';') == -1)
        {
            // "3,100" becomes item 3 with amount 100; any pieces after the second are ignored.
            string[] prizeArray = prizeStr.Split(',');
            int prizeItemId = int.Parse(prizeArray[0]);
            int prizeNum = int.Parse(prizeArray[1]);

            // Add throws on an item id that is already present, and the dictionary is never
            // cleared, so repeated calls accumulate entries.
            prizeDic.Add(prizeItemId, prizeNum);
        }
        else
        {
            // "3,100;5,2;" gives {3: 100, 5: 2}; the trailing empty piece is dropped.
            string[] pairArray = prizeStr.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
            for (int j = 0; j < pairArray.Length; j++)
            {
                string[] prizeArray = pairArray[j].Split(',');
                int prizeItemId = int.Parse(prizeArray[0]);
                int prizeNum = int.Parse(prizeArray[1]);

                prizeDic.Add(prizeItemId, prizeNum);
            }
        }
    }

    public Dictionary<int, int> getPrizeDic()
    {
        return prizeDic;
    }

}
