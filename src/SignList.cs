/*
 * One day cell of the sign-in pop-up. SignPop creates it, sets its fly target and calls UpdateUI.
 * Tapping the cell highlights it and hands DoBuQian to SignPop. When DoBuQian is run there, it
 * buys the BuQian, grants the prize, saves the day and flies the prize icon to the target.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class SignList : MonoBehaviour
{
	public  UISprite prizeIcon;
	public  UISprite flyIcon;
	
    public  UILabel prizeNumLabel;
    public UILabel signDay;
    public UISprite haveSignIcon;
    public UISprite canBuQianIcon;
    public UISprite shengGuangSprite;

    public UISprite buQianInfoTransform;
    private Color todayColor = new Color(0.996f, 0.996f, 0.5764f);
    private Color outLineColor = new Color(0.4549f, 0.4549f, 0.4549f);

    public string selectedSpriteName = "N115_CollectWordsBottom";
	public string notSelectSpriteName = "N115_MineRankBottom";

    private int signId;
    private Vector3 flyEndPoint;
    void Start()
    {
        UIEventListener.Get(buQianInfoTransform.gameObject).onClick += BuQianHandler;
    }

    private void BuQianHandler(GameObject go)
    {
        //重置所有选中状态 选中当前要补签的
        SignPop.GetInstance().DoResetSignListBG();
        // DoResetSignListBG has just reset every subscribed cell to notSelectSpriteName, so only
        // this cell stays highlighted.
        buQianInfoTransform.spriteName = selectedSpriteName;
        SignPop.GetInstance().ShowBuQian(signId, DoBuQian);
    }

    bool DoBuQian()
    {
        SignInModel model = ConfigContext.GetInstance().GetSignInModelById(signId);
        // Only a true result from Buy grants the prize and saves the day. SignPop uses the
        // returned bool to decide whether to disable its BuQian button.
        if (BuyAndRechargeUtil.Buy(model.getBuQianCostItemId(), model.getBuQianCostCount(),SignPop.GetInstance().DoBuQianHandler))
        {
            //加道具
            BuyAndRechargeUtil.SaveItem(model.getPrizeItemId(), model.getPrizeItemCount());
            //更新签到状态
            PlayerSession.getInstance().SaveHaveSignIn(signId);
            //更新当前状态
            haveSignIcon.gameObject.SetActive(true);
            canBuQianIcon.gameObject.SetActive(false);
            FlyAnimation();
            return true;
        }
        return false;
    }

    public void UpdateUI(SignInModel pModel)
    {
        signId = pModel.Id;
        SignInModel signInDayModel = ConfigContext.GetInstance().GetSignInModelById(pModel.Id);
        int prizeItemId = signInDayModel.getPrizeItemId();
        ItemModel itemModel = ConfigContext.GetInstance().GetItemById(prizeItemId);
        prizeIcon.spriteName = itemModel.getIcon();
		flyIcon.spriteName = itemModel.getIcon();

        int prizeItemNum = signInDayModel.getPrizeItemCount();
        prizeNumLabel.text = prizeItemNum.ToString();
        // Maps the running sign-in count onto a repeating cycle of 1..signInLoopDays. If the loop
        // is 7, then 8 days gives (8-1)%7+1 = 1 and 14 days gives 7.
        int signDays =  ((PlayerSession.getInstance().PlayerInfo.SignInDays - 1) % MyParameter.signInLoopDays +1);
        if (signInDayModel.Day==2||signInDayModel.Day==7)
        {
            shengGuangSprite.gameObject.SetActive(true);
        }
        else
        {
            shengGuangSprite.gameObject.SetActive(false);
        }

        //如果当前的天数是今日
        if (signDays == signInDayModel.Day)
        {
            // Only today's cell registers here, and each later UpdateUI for today replaces the
            // delegate, so SignPop's sign-in button animates this cell.
            SignPop.GetInstance().doMySignInOver = SignInOverFuc;
            //展示当前选中状态
            buQianInfoTransform.spriteName = selectedSpriteName;
            signDay.text = "今天";
            signDay.color = todayColor;
            signDay.effectStyle = UILabel.Effect.Outline;
            signDay.effectColor = outLineColor;
            //当天已经签到
            if (PlayerSession.getInstance().PlayerInfo.IsSignIn == 0)
            {
                haveSignIcon.gameObject.SetActive(false);
            }
            else
            {
                haveSignIcon.gameObject.SetActive(true);
            }
            canBuQianIcon.gameObject.SetActive(false);
        }
        else
        {
            //当前
            if (pModel.IsSignIn == 1)
            {
                // On past days, a signed day shows the signed marker even if it is also
                // BuQian-eligible; with neither flag set, both markers are hidden.
                haveSignIcon.gameObject.SetActive(true);
                canBuQianIcon.gameObject.SetActive(false);
            }
            else if (pModel.IsCanBuQian == 1)
            {
                haveSignIcon.gameObject.SetActive(false);
                canBuQianIcon.gameObject.SetActive(true);
            }
            else
            {
                haveSignIcon.gameObject.SetActive(false);
                canBuQianIcon.gameObject.SetActive(false);
            }

            //标识为第几天
            signDay.text = "第" + signInDayModel.Day + "天";
        }
    }

    public void RestBackGround()
    {
        buQianInfoTransform.spriteName = notSelectSpriteName;
    }

    public void SignInOverFuc()
    {
        haveSignIcon.gameObject.SetActive(true);
        FlyAnimation();
    }

    public void SetFlyEndPoint(Vector3 endPoint,Vector3 parentPoint)
    {
        // Stores the target in the parent's local space. FlyAnimation then subtracts this cell's
        // local position to get a tween target relative to the cell.
        flyEndPoint = endPoint - parentPoint;
    }

    public void FlyAnimation()
    {
        // Cancelling the pending hide lets a repeated call restart the effect without an earlier
        // timer hiding it. The 0.6 s hide comes just after the 0.5 s tween.
        CancelInvoke("HideFlyIcon");
        flyIcon.gameObject.SetActive(true);
        TweenPosition.Begin(flyIcon.gameObject,0.5f, flyEndPoint -this.gameObject.transform.localPosition);
        Invoke("HideFlyIcon", 0.6f);
    }

    void HideFlyIcon()
    {
        flyIcon.gameObject.SetActive(false);
    }
}
