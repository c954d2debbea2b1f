/*
 * Holds one challenge level's table values behind plain get/set pairs; each setter only stores the
 * value it is given, with no checks and nothing derived.
 */
using UnityEngine;
/// <summary>
/// One challenge level (id = ActivityTypeEnum value): its tile range, the value that completes it
/// and its prize; the player's copy also carries PlayTimes.
/// </summary>
public class ActivityModel {
	private int id;
	private string name;
	private string prize;
	private int completeValue;
	private string discribe;
	/// <summary>
	/// The start and end tile counts are stored as given; no setter here checks one against the
	/// other.
	/// </summary>
	private int startTileCount;
	private int endTileCount;
	private string icon;
	private string tile1;
	private string tile2;
	private string unit;
	private int maxPlayTimes;
	private int playTimes;

	public ActivityModel ()
	{
	}

	/// <summary>
	/// Reads and writes the same field as getId and setId, so a change made through either is seen
	/// by the other.
	/// </summary>
	public int Id{
		set{this.id = value;}
		get{return id;}
	}

	/// <summary>
	/// A plain counter with no bound in this class: nothing here compares it with maxPlayTimes.
	/// </summary>
	public int PlayTimes{
		set{this.playTimes = value;}
		get{return playTimes;}
	}

	public int getId()
	{
		return id;
	}

	public void setId(int id)
	{
		this.id = id;
	}

	public string getName()
	{
		return name;
	}

	public void setName(string name)
	{
		this.name = name;
	}

	public string getPrize()
	{
		return prize;
	}

	public void setPrize(string prize)
	{
		this.prize = prize;
	}

	/// <summary>
	/// Seconds for the timed kinds, coins for GetStar.
	/// </summary>
	public int getCompleteValue()
	{
		return completeValue;
	}

	public void setCompleteValue(int completeValue)
	{
		this.completeValue = completeValue;
	}

	public void setDiscribe(string discribe)
	{
		this.discribe = discribe;
	}

	public int getStartTileCount()
	{
		return startTileCount;
	}

	public void setStartTileCount(int startTileCount)
	{
		this.startTileCount = startTileCount;
	}

	public int getEndTileCount()
	{
		return endTileCount;
	}

	public void setEndTileCount(int endTileCount)
	{
		this.endTileCount = endTileCount;
	}

	public string getIcon()
	{
		return icon;
	}

	public void setIcon(string icon)
	{
		this.icon = icon;
	}

	public string getTile1()
	{
		return tile1;
	}

	public void setTile1(string tile1)
	{
		this.tile1 = tile1;
	}

	public void setTile2(string tile2)
	{
		this.tile2 = tile2;
	}

	public string getUnit()
	{
		return unit;
	}

	public void setUnit(string unit)
	{
		this.unit = unit;
	}

	public int getMaxPlayTimes()
	{
		return maxPlayTimes;
	}

	public void setMaxPlayTimes(int maxPlayTimes)
	{
		this.maxPlayTimes = maxPlayTimes;
	}
}
