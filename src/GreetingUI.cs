/*
 * Shows one greeting entry for the id set by setId. The greeting text goes into greetingLabel once
 * collected and into notGetLabel otherwise, and only that label is active.
 */
using UnityEngine;
/// <summary>
/// FileName:GreetingUI.cs
/// Description: 祝福语记忆条目
/// </summary>
public class GreetingUI : MonoBehaviour
{
    private int id;

    public UILabel greetingLabel;
    public UILabel notGetLabel;

    public void setId(int outId)
    {
        id = outId;
    }

    public int getId()
    {
        return id;
    }


    /// <summary>
    /// 根据模型更新UI
    /// </summary>
    public void ChangeThisUI()
    {
        // Any IsGetThis other than 1 counts as not collected; both branches look up the same text
        // by GreetingValue.
        GreetingValueModel model = PlayerSession.getInstance().GetGreetingModelById(id);
        //已解锁
        if (model.IsGetThis == 1)
        {
            greetingLabel.text = ConfigContext.GetInstance().GetGreetingTextModelById(model.GreetingValue).getText();
            greetingLabel.gameObject.SetActive(true);
            notGetLabel.gameObject.SetActive(false);
        }
        else
        {
            notGetLabel.text = ConfigContext.GetInstance().GetGreetingTextModelById(model.GreetingValue).getText();
            greetingLabel.gameObject.SetActive(false);
            notGetLabel.gameObject.SetActive(true);
        }
    }

}
