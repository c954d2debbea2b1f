/*
 * Gives panels one call that switches on or off every UIWidget, Collider and UIButton found under
 * a transform.
 */
using UnityEngine;

public class GameBasePanel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

	public void WidgetEnabled(Transform parent,bool abled){
		// GetComponentsInChildren includes the parent itself and, by default, only active objects,
		// so components on inactive children are left as they were.
		UIWidget[] widgets = parent.GetComponentsInChildren<UIWidget> ();
		foreach(UIWidget widget in widgets){
			widget.enabled = abled;
		}

		Collider[] colliders = parent.GetComponentsInChildren<Collider> ();
		foreach(Collider collider in colliders){
			collider.enabled = abled;
		}

		UIButton[] buttons = parent.GetComponentsInChildren<UIButton> ();
		foreach(UIButton button in buttons){
			button.enabled = abled;
		}
	}
}
