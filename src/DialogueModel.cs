/*
 * Holds one dialogue line: an id, exposed as a property, plus an icon string and a display text
 * string, each behind get and set methods.
 */
using UnityEngine;

public class DialogueModel {
	private int id;
	private string dialogueIcon;
	private string dialogueShowText;
	public DialogueModel ()
	{
	}
	public int Id{
		set{this.id = value;}
		get{return this.id;}
	}
	public void setDialogueIcon(string dialogueIcon)
	{
		this.dialogueIcon = dialogueIcon;
	}
	
	public string getDialogueIcon()
	{
		return dialogueIcon;
	}
	
	public void setDialogueShowText(string dialogueShowText)
	{
		this.dialogueShowText = dialogueShowText;
	}
	
	public string getDialogueShowText()
	{
		return dialogueShowText;
	}
}
