/*
 * Loops the coin animation, starting it count seconds after each enable and stopping it on
 * disable.
 */
using UnityEngine;

public class GoldCoinLoop : MonoBehaviour {
	
	public float count;
	
	private void Awake(){
		animation.wrapMode=WrapMode.Loop;
	}

	private void Start () {
	
	}

	private void OnDisable(){
		animation.Stop();
	}

	private void OnEnable(){
		Invoke ("playAnimation",count);
	}

	private void playAnimation(){
		animation.Play();
	}
	
	
}
