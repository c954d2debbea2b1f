using UnityEngine;
/// <summary>
/// One greeting text, named by its id in GreetingType_Config's value lists.
/// </summary>
public class GreetingTextModel {
	private int id;
	private string text;

	public GreetingTextModel ()
	{
	}

	public int getId()
	{
		return id;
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
