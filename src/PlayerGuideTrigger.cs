using UnityEngine;

/// <summary>
/// A trigger on the guide tile: when the hero reaches it in guide mode, its arrow shows and the
/// hero waits until the player makes that move (PlayerGuide).
/// </summary>
public class PlayerGuideTrigger : MonoBehaviour {
	public ArrowDirection direction;

	void OnTriggerEnter(Collider other){
		if(other.CompareTag(HeroController.HERO) && PlayerSession.getInstance().IsGuide){
			GamePlayPanelController.getInstance().ShowGuide(direction);
		}
	}
}
