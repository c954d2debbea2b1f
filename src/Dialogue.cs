using UnityEngine;

/// <summary>
/// The hero's speech bubble in the run: a line of the dialogue config with its icon, shown for a
/// few seconds.
/// </summary>
public class Dialogue : MonoBehaviour
{
	public GameObject dialogueBox;

	public UILabel dialogueLabel;

	public UISprite dialogueIcon;

	public float showTime = 3f;

	/// <summary>
	/// Shows the line with this id; a new line replaces the one showing and gets the full time.
	/// </summary>
	public void ShowDialogue(int id)
	{
		DialogueModel model = ConfigContext.GetInstance().GetDialogueById(id);
		dialogueLabel.text = model.getDialogueShowText();
		dialogueIcon.spriteName = model.getDialogueIcon();
		dialogueBox.SetActive(true);
		CancelInvoke("HideDialogue");
		Invoke("HideDialogue", showTime);
	}

	private void HideDialogue()
	{
		dialogueBox.SetActive(false);
	}
}
