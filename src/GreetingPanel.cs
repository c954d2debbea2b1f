/*
 * Shows the greeting collection: how many greetings are still missing, the reward for the current
 * greeting type, and one entry per greeting. Each time the panel is enabled it refreshes the
 * header, clears the entry container, and starts a coroutine that adds entries one per frame
 * before repositioning the grid. ChangeThisUI also stores prizeDic, which the claim button later
 * pays out.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// FileName:GreetingPanel.cs
/// Description: 祝福语记忆面板
/// </summary> 
public class GreetingPanel : MonoBehaviour
{
    public Transform panelParent;
    public GameObject prefab;

    public UILabel leaveNumLabel;

    public UISprite[] prize_Icon;
    public UILabel[] prize_Num;
    public Transform prize_GetButton;
    public GameObject prize_GetButtonBlackBG;
    public UILabel prize_GetButtonText;


    private Dictionary<int, int> prizeDic;

    void Start()
    {
        // Unity calls OnEnable before Start, so prizeDic is already set by ChangeThisUI before
        // this click handler can run.
        UIEventListener.Get(prize_GetButton.gameObject).onClick += GetPrizeHandler;
    }



    /// <summary>
    ///  打开
    /// </summary>
    void OnEnable()
    {
        //显示UI
        ChangeThisUI();

        //清空容器
        GameObjectUtil.DestroyChildren(panelParent);

        //拿到所有类型的模型列表
        List<GreetingValueModel> models = PlayerSession.getInstance().GetGreetingValueList();

        //UI
        StartCoroutine(UpdateModel(models));
    }




    IEnumerator UpdateModel(List<GreetingValueModel> models)
    {
        // Waits one frame so the children destroyed in OnEnable, whose removal takes effect at the
        // end of the frame, are gone before new entries are added.
        yield return null;
        //加载祝福语
        for (int i = 0; i < models.Count; i++)
        {
            //创建预制体
            GameObject go = CreatePrefab();
            if (go != null)
            {
                go.transform.parent = panelParent;
                go.transform.localScale = Vector3.one;
                go.SetActive(true);
                //设置祝福语
                go.GetComponent<GreetingUI>().setId(models[i].Id);
                go.GetComponent<GreetingUI>().ChangeThisUI();
                yield return null;
            }
        }
        // Runs once after all entries exist, so the grid lays out the whole list together.
        panelParent.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// 创建预制体
    /// </summary>
    /// <returns>返回预制体</returns>
    GameObject CreatePrefab()
    {
        return Instantiate(prefab);
    }


    /// <summary>
    ///  领取解锁所有祝福语的奖励
    /// </summary>
    void GetPrizeHandler(GameObject go)
    {
        // Pays out only when the reward is unclaimed and the collection is finished. Each item id
        // and amount in prizeDic is saved, then the claim flag is set, so a second click does
        // nothing.
        if (PlayerSession.getInstance().PlayerInfo.IsGetGreetingPrize == 0)
        {
            if (PlayerSession.getInstance().IsFinishGreetingCollection())
            {
                foreach (KeyValuePair<int, int> item in prizeDic)
                {
                    BuyAndRechargeUtil.SaveItem(item.Key, item.Value);
                }
                PlayerSession.getInstance().SaveHaveGetGreetingPrize();
                //已领取
                prize_GetButtonText.text = "已领取";
            }
        }
    }


    /// <summary>
    /// 刷新UI
    /// </summary>
    void ChangeThisUI()
    {
        int totalNum = PlayerSession.getInstance().GetGreetingValueTotalCount();
        int haveGetNum = PlayerSession.getInstance().GetHaveFinishGreetingCount();
        // Remaining count; for example, 20 in total with 15 found shows 5.
        leaveNumLabel.text = (totalNum - haveGetNum).ToString();

        int haveGetType = PlayerSession.getInstance().GetGreetingValueType();
        GreetingTypeModel config = ConfigContext.GetInstance().GetGreetingTypeModelByType(haveGetType);
        prizeDic = config.getPrizeDic();
        int i = 0;
        // Fills the icon and number slots in dictionary order; prize_Icon and prize_Num each need
        // a slot for every prize.
        foreach (KeyValuePair<int, int> item in prizeDic)
        {
            ItemModel configItem = ConfigContext.GetInstance().GetItemById(item.Key);
            prize_Icon[i].spriteName = configItem.getIcon();
            prize_Num[i].text = item.Value.ToString();
            i++;
        }

        //如果已经收集完
        if (PlayerSession.getInstance().IsFinishGreetingCollection())
        {
            //未领取
            if (PlayerSession.getInstance().PlayerInfo.IsGetGreetingPrize == 0)
            {
                // Claimable only when the collection is finished and the reward is unclaimed; the
                // black background is hidden so the button appears active.
                prize_GetButton.gameObject.SetActive(true);
                prize_GetButtonBlackBG.SetActive(false);
                prize_GetButtonText.text = "领取";
            }
            else
            {
                prize_GetButton.gameObject.SetActive(false);
                prize_GetButtonBlackBG.SetActive(true);
                prize_GetButtonText.text = "已领取";
            }
        }
        else
        {
            // An unfinished collection hides the button behind the black background, whatever the
            // claim flag holds.
            prize_GetButton.gameObject.SetActive(false);
            prize_GetButtonBlackBG.SetActive(true);
            prize_GetButtonText.text = "未完成";
        }
    }




}
