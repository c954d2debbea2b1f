/*
 * Deactivates this item when the hero touches it, unless it is tagged clockwork.
 */
using UnityEngine;

public class ItemRoot : ItemSpawn {
	
	private void OnTriggerEnter(Collider other){
		if(other.CompareTag(HeroController.HERO) && !gameObject.CompareTag(HeroController.CLOCKWORK)){
			gameObject.SetActive(false);
		}
	}
}
