using UnityEngine;

/// <summary>
/// Shows what a pick-up gave at the point where it was picked up. Each popup flies to the counter
/// like the big coin popups, reusing inactive ones, and announces its kind when it lands.
/// </summary>
public class ShowSocreController : ShowBigGoldCoinController
{
    void Awake()
    {
        PlayerSession.getInstance().ShowSocreController = this;
    }

    public void ShowAlert(int score, Vector3 position, FlyItemTypeEnum flyItemType)
    {
        GameObject go = GetShowPrefab();
        go.transform.parent = this.transform;
        go.transform.localScale = Vector3.one;
        go.transform.position = position;
        ShowGetGoldCoin popup = go.GetComponent<ShowGetGoldCoin>();
        popup.flyItemType = flyItemType;
        go.SetActive(true);
        popup.SetFlyEndPoint(flyStarEndPoint.localPosition);
        popup.SetBezierP2(beizerP2);
        popup.SetBezierP3(beizerP3);
        popup.SetScore(score);
        popup.Show(score);
    }
}
