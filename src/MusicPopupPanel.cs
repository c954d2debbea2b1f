/*
 * Wires the assigned close button so that a click hides the music menu pop-up through
 * PanelController and then hides the black background behind it.
 */
using UnityEngine;
public class MusicPopupPanel : MonoBehaviour
{
    public Transform closeButton;
   
	// Use this for initialization
	void Start ()
    {
        UIEventListener.Get(closeButton.gameObject).onClick += ClosePopupHandler;
	}

    private void ClosePopupHandler(GameObject go)
    {
        PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.MusicMenuPanel);
        PanelController.getInstance().HideBlackBackGround();
    }

}
