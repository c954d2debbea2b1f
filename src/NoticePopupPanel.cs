/*
 * Wires the close button so that a click plays the UI button sound, hides the notice pop-up and
 * then hides the black background.
 */
using UnityEngine;
public class NoticePopupPanel : MonoBehaviour
{
    public Transform closeButton;
    public string url;
    
	// Use this for initialization
	void Start ()
    {
        UIEventListener.Get(closeButton.gameObject).onClick += ClosePopupHandler;
	}

    private void ClosePopupHandler(GameObject go)
    {
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.NoticeMenuPanel);
        PanelController.getInstance().HideBlackBackGround();
    }

}
