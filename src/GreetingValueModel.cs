/*
 * Plain data for one greeting: its numbered id, its type, the key into the greeting text config
 * stored as GreetingValue, and IsGetThis, which GreetingUI treats as collected when it is 1.
 */
using System;
using UnityEngine;
/// <summary>
/// FileName:GreetingValueModel.cs
/// Description:祝福语模型
/// </summary>
public class GreetingValueModel
{
    private int id;
    private int type;
    private int greetingValueId;
    private int isGetThis;

    public GreetingValueModel()
    {
    }

    public int Id
    {
        get { return id; }
        set { id = value; }
    }
    public int Type
    {
        get { return type; }
        set { type = value; }
    }

    public int IsGetThis
    {
        get { return isGetThis; }
        set { isGetThis = value; }
    }

    public int GreetingValue
    {
        get { return greetingValueId; }
        set { greetingValueId = value; }
    }
   
}
