using UnityEngine;
using System.Collections;

/// <summary>
/// The chaser (HTL, main): shown behind the hero after a hit, it rushes after it for chaseTime and
/// drops back out of sight; after the hero's death it runs up and catches it. Hidden otherwise.
/// </summary>
public class HTLController : MonoBehaviour {
	public static HTLController main;

	public Animator htlAnimator;
	//在英雄身后的距离
	public float behindDistance = 6f;
	//抓到英雄时的距离
	public float catchDistance = 1f;
	public float chaseTime = 3f;
	public float runSpeed = 8f;

	private int isRushHash;
	private int isHappyHash;

	void Awake(){
		main = this;
		isRushHash = Animator.StringToHash("isRush");
		isHappyHash = Animator.StringToHash("isHappy");
	}

	void Start(){
		gameObject.SetActive(false);
	}

	/// <summary>
	/// After a hit: rushes behind the hero for chaseTime, then falls back and hides.
	/// </summary>
	public void HarryCatch(){
		StopAllCoroutines();
		StandBehindHero(behindDistance);
		StartCoroutine(Chase());
	}

	private IEnumerator Chase(){
		htlAnimator.SetBool(isRushHash, true);
		float time = 0;
		while(time < chaseTime){
			time += Time.deltaTime;
			StandBehindHero(behindDistance);
			yield return null;
		}
		htlAnimator.SetBool(isRushHash, false);
		time = 0;
		while(time < 1f){
			time += Time.deltaTime;
			StandBehindHero(behindDistance + time * runSpeed);
			yield return null;
		}
		gameObject.SetActive(false);
	}

	/// <summary>
	/// After the hero's death: runs up from behind and catches it.
	/// </summary>
	public void ResetHTLRun(){
		StopAllCoroutines();
		gameObject.SetActive(true);
		StandBehindHero(behindDistance);
		StartCoroutine(RunToHero());
	}

	private IEnumerator RunToHero(){
		htlAnimator.SetBool(isRushHash, true);
		float distance = behindDistance;
		while(distance > catchDistance){
			distance = Mathf.MoveTowards(distance, catchDistance, runSpeed * Time.deltaTime);
			StandBehindHero(distance);
			yield return null;
		}
		htlAnimator.SetBool(isRushHash, false);
		htlAnimator.SetBool(isHappyHash, true);
	}

	/// <summary>
	/// Stands still where it is (the run is over).
	/// </summary>
	public void StopWalkHTL(){
		StopAllCoroutines();
		htlAnimator.SetBool(isRushHash, false);
	}

	/// <summary>
	/// The hero lives again: the chaser leaves.
	/// </summary>
	public void CanelWalkHTL(){
		StopAllCoroutines();
		htlAnimator.SetBool(isRushHash, false);
		htlAnimator.SetBool(isHappyHash, false);
		gameObject.SetActive(false);
	}

	private void StandBehindHero(float distance){
		Transform hero = PlayerSession.getInstance().heroController.transform;
		transform.position = hero.position - hero.forward * distance;
		transform.rotation = hero.rotation;
	}
}
