/*
 * Holds one alert's id, text and a float time as plain fields, each read and written through a
 * matching Java-style get and set method.
 */
using UnityEngine;
public class AlertTextModel
{
	private int id;
	private string text;
	private float time;
	
	public AlertTextModel ()
	{
	}
	
	public void setId(int id)
	{
		this.id = id;
	}
	
	public int getId()
	{
		return id;
	}
	
	public void setText(string text)
	{
		this.text = text;
	}
	
	public string getText()
	{
		return text;
	}
	
	public void setTime(float time)
	{
		this.time = time;
	}
	
	public float getTime()
	{
		return time;
	}
}
