using UnityEngine;
/// <summary>
/// A tip shown while a scene loads.
/// </summary>
public class TipsModel {
	private int id;
	private string text;

	public TipsModel ()
	{
	}

	public void setId(int id)
	{
		this.id = id;
	}

	public string getText()
	{
		return text;
	}

	public void setText(string text)
	{
		this.text = text;
	}
}
