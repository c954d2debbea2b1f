/*
 * Sets the session's IsTile11 flag when the hero enters this trigger.
 */
using UnityEngine;

public class IsTile11 : MonoBehaviour {

	void Start () {
	
	}

	void OnTriggerEnter(Collider other) {
		if(other.CompareTag(HeroController.HERO)){
			PlayerSession.getInstance().IsTile11=true;			
		}
	}

	
 
}
