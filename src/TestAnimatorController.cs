using UnityEngine;

public class TestAnimatorController : MonoBehaviour {

	private Animator animator;

	// Use this for initialization
	void Start () {
		animator = gameObject.GetComponent<Animator>();
		// Invoke finds methods by name, so renaming them breaks these calls.
		Invoke("doAnimation", 2);
	
	}

	private void resetEye()
	{
		animator.SetBool("isEye", false);

	}

	private void doAnimation()
	{
		animator.SetBool("isEye",true);
		// The eye flag stays on for 0.1 s, and the cycle repeats every 2 s.
		Invoke("resetEye",0.1f);
		Invoke("doAnimation", 2);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
