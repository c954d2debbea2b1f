/*
 * Gives a rabbit's animator a random starting pose when it wakes. Parameter hashes are cached
 * first; then the movement and transition flags are cleared, and either running or relaxed idle is
 * switched on.
 */
using UnityEngine;

public class RabbitController : MonoBehaviour {

    public Animator rabbitAnimator;
    private int isIdel;
    private int isRelaxIdel;
    private int isMove;
    private int isRelaxIdelToMove;
    private int isMoveToRelaxIdel;

	void Awake () {
        isIdel = Animator.StringToHash("isIdel");
        isRelaxIdel = Animator.StringToHash("isRelaxIdel");
        // The isMove field maps to the animator parameter named isRun.
        isMove = Animator.StringToHash("isRun");
        isRelaxIdelToMove = Animator.StringToHash("isRelaxIdelToMove");
        isMoveToRelaxIdel = Animator.StringToHash("isMoveToRelaxIdel");
        RandomAnimation();
	}

    private void RandomAnimation()
    {
        rabbitAnimator.SetBool(isRelaxIdel, false);
        rabbitAnimator.SetBool(isMove, false);
        rabbitAnimator.SetBool(isRelaxIdelToMove, false);
        rabbitAnimator.SetBool(isMoveToRelaxIdel, false);
        // Random.Range with ints excludes 2, so each call picks 0 (run) or 1 (relaxed idle) with
        // equal chance.
        switch (Random.Range(0, 2))
        {
            case 0:
                rabbitAnimator.SetBool(isMove, true);
                rabbitAnimator.SetBool(isRelaxIdel, false);
                break;
            case 1:
                rabbitAnimator.SetBool(isMove, false);
                rabbitAnimator.SetBool(isRelaxIdel, true);
                break;
            default:
                rabbitAnimator.SetBool(isMove, true);
                rabbitAnimator.SetBool(isRelaxIdel, false);
                break;
        }
    }

    private void ChangeTest()
    {
        rabbitAnimator.SetBool(isIdel, false);
        rabbitAnimator.SetBool(isMove, false);
        rabbitAnimator.SetBool(isRelaxIdel, false);
        rabbitAnimator.SetBool(isRelaxIdelToMove, false);
        rabbitAnimator.SetBool(isMoveToRelaxIdel, true);
        // Each of the pair sets one transition flag and invokes the other by name 3 s later, so
        // once started they keep alternating.
        Invoke("ChangTes2", 3f);
    }

    private void ChangTes2()
    {
        rabbitAnimator.SetBool(isIdel, false);
        rabbitAnimator.SetBool(isMove, false);
        rabbitAnimator.SetBool(isRelaxIdel, false);
        rabbitAnimator.SetBool(isRelaxIdelToMove, true);
        rabbitAnimator.SetBool(isMoveToRelaxIdel, false);
        Invoke("ChangeTest", 3f);
    }
}
