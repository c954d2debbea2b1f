/*
 * Animation event receivers that reveal a plate's label and sprite and mark a prize as chosen in
 * the shared ActivitySuccessPanel. Until a prize is chosen, each step counts one circle and pulses
 * the next prize's flash flag on for 0.1 s.
 */
using UnityEngine;

public class AnimationEvent : MonoBehaviour
{
    public GameObject label;
    public GameObject sprite;
    public GameObject frame;
    public ActivitySuccessPanel activitySuccess;
    public Animator prizeNextAnimator;
    public UISprite bgSprite;

    void ShowGameObject()
    {
        label.SetActive(true);
        sprite.SetActive(true);
        bgSprite.spriteName = "N115_PlateFront";
    }

    void ShowFrame()
    {
        if (activitySuccess.haveSelectPrize == false)
        {
            //激活z特效
            frame.SetActive(true);
        }
        // The flag is set after the check, so the frame effect turns on only the first time.
        activitySuccess.haveSelectPrize = true;
    }

    void FlashNext()
    {
        if (activitySuccess.haveSelectPrize == false)
        {
            activitySuccess.circleTimes++;
            if (prizeNextAnimator != null)
            {
                prizeNextAnimator.SetBool("isFlash", true);
                Invoke("PrizeFlash", 0.1f);
            }
        }
    }

    void PrizeFlash()
    {
        prizeNextAnimator.SetBool("isFlash", false);
    }

}
