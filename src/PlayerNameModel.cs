using UnityEngine;
/// <summary>
/// A name a new player may be given.
/// </summary>
public class PlayerNameModel {
	private int id;
	private string name;

	public PlayerNameModel ()
	{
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
}
