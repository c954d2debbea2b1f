/*
 * Drives the child Animator from keyboard input for testing, and logs x-axis overlap numbers when
 * a trigger is entered. Start caches the Animator and CharacterController, posts the device
 * identifier in a form, and logs the reply text once the request finishes. Update polls keys every
 * frame. Most key handlers set an Animator parameter and schedule resetStatus to clear it.
 */
using UnityEngine;
using System.Collections;

public class TestHeroAnimation : MonoBehaviour {

	private Animator xyyAnimator;
	private CharacterController cc;
	/// <summary>
	/// These flags gate the RunQuick and RunNormal loops. When its ramp ends, each loop clears its
	/// own flag and sets the other.
	/// </summary>
	private bool isRunQuick = true;
	private bool isRunNormal = true;
	// Use this for initialization
	 IEnumerator Start () {
		xyyAnimator = GetComponentInChildren<Animator>();
		cc = GetComponent<CharacterController>();
		string deviceid = SystemInfo.deviceUniqueIdentifier;

		WWWForm form = new WWWForm();
		form.AddField ("api", 1);
		form.AddField ("deviceId", deviceid);
		WWW w = new WWW("http://s1.xyy.example", form.data, form.headers);
		yield return w;
		Debug.Log("test->"+w.text);
	}
	
	// Update is called once per frame
	void Update () {
		KeyboardSupport();
	}

	private void KeyboardSupport(){
		if(Input.GetKeyDown(KeyCode.LeftArrow)){
		}

		if(Input.GetKeyDown(KeyCode.RightArrow)){
		}

		if(Input.GetKeyDown(KeyCode.UpArrow)){
			// Branches on the name of the first clip on layer 0. Idle sets isRun, RunNormal sets
			// isRunSpeed2, and both schedule a reset. RunQuick only sets isRun and schedules
			// nothing.
			AnimationInfo[] clipStates = xyyAnimator.GetCurrentAnimationClipState(0);
			if(clipStates[0].clip.name.Equals("Idle")){
				xyyAnimator.SetBool("isRun",true); 
				Debug.Log("1111");
				Invoke("resetStatus" , 0.2f);
			} 
			if(clipStates[0].clip.name.Equals("RunNormal")){
				xyyAnimator.SetBool("isRunSpeed2",true);
				Debug.Log("2222");
				Invoke("resetStatus" , 0.2f);
			}
			if(clipStates[0].clip.name.Equals("RunQuick")){
				xyyAnimator.SetBool("isRun",true);
				Debug.Log("3333");
			}

		}
		if(Input.GetKeyDown(KeyCode.DownArrow)){
			xyyAnimator.SetFloat("isDownState", 2);
			Invoke("resetStatus" , 0.5f);
		}

		if(Input.GetKeyDown(KeyCode.B)){
			xyyAnimator.SetBool("isRunHand", true);
			Invoke("resetStatus" , 1f);
		}

		if(Input.GetKeyDown(KeyCode.V)){
			xyyAnimator.SetBool("isRunEye", true);
			Invoke("resetStatus" , 1f);
		}
	}

	/// <summary>
	/// Clears every parameter the key handlers set, so a pending Invoke from one key also resets
	/// parameters raised by the others.
	/// </summary>
	void resetStatus(){
		xyyAnimator.SetBool("isRunHand", false);
		xyyAnimator.SetBool("isRunEye", false);
		xyyAnimator.SetBool("isRunSpeed2", false);
		xyyAnimator.SetBool("isRun", false);
		xyyAnimator.SetFloat("isDownState", 0);
	}
	
	/// <summary>
	/// Raises isRunSpeed by 0.02 each frame starting from 0. Once quick reaches 1, after about 50
	/// frames, the flags flip, one more step is applied, and the loop exits, so the last value sent
	/// is about 1.02.
	/// </summary>
	IEnumerator RunQuick(){
		float quick = 0;
		while(isRunQuick){
			if(quick >= 1f){
				Debug.Log("test");
				isRunQuick = false;
				isRunNormal = true;
			}
			quick += 0.02f;
			xyyAnimator.SetFloat("isRunSpeed", quick);
			yield return null;
		}
	}
	
	/// <summary>
	/// Mirrors RunQuick, stepping down from 1 and ending at about -0.02.
	/// </summary>
	IEnumerator RunNormal(){
		float quick = 1;
		while(isRunNormal){
			if(quick <= 0f){
				isRunNormal = false;
				isRunQuick = true;
			}
			quick -= 0.02f;
			xyyAnimator.SetFloat("isRunSpeed", quick);
			yield return null;
		}
	}

	void OnTriggerEnter(Collider other){
		Debug.Log("other.transform.position->"+other.transform.position);
		Bounds heroBounds = cc.collider.bounds;
		Debug.Log("bounds->"+heroBounds);
		Bounds otherBounds = other.bounds;
		Debug.Log("bounds2->"+otherBounds);

		Debug.Log("bounds.min.x->"+heroBounds.min.x+" bounds2.min.x->"+otherBounds.min.x);
		float overlapMinX = Mathf.Max(heroBounds.min.x, otherBounds.min.x);
		Debug.Log("num->"+overlapMinX);
		Debug.Log(" ");
		Debug.Log("bounds.max.x->"+heroBounds.max.x+" bounds2.max.x->"+otherBounds.max.x);
		float overlapMaxX = Mathf.Min(heroBounds.max.x, otherBounds.max.x);
		Debug.Log("num2->"+overlapMaxX);
		// Example: hero x [-0.5,0.5] and other [-2,3] give an overlap centre of 0 and offsetInOther = 2.
		float overlapCentre = (overlapMinX + overlapMaxX) * 0.5f;
		Debug.Log("num3->"+overlapCentre);
		float offsetInOther = overlapCentre - otherBounds.min.x;
		Debug.Log("num4->"+offsetInOther);
		Debug.Log("bounds2.size.x->"+otherBounds.size.x);
		// 0.9 * 1.815 = 1.6335. With size 5 and offsetInOther = 2, neither Right nor Left logs.
		if (offsetInOther > (otherBounds.size.x - 0.9 * 1.815)) {
			Debug.Log("Right");
		}
		// Both tests use the same 1.6335 margin, so a collider narrower than 3.267 can log both
		// Right and Left.
		if (offsetInOther < 0.9 * 1.815) {
			Debug.Log("Left");
		}

	}
}
