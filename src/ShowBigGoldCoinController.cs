/*
 * Shows gold coin score popups from a reusable pool. ShowAlert dismisses every existing popup, and
 * a frame later takes an inactive pooled popup or instantiates a new one. The popup is parented
 * here at the local origin and given the fly end point, the Bezier control points and the score
 * before it is shown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ShowBigGoldCoinController : MonoBehaviour
{
    public GameObject showGetColdCoinPrefab;
    public Transform flyStarEndPoint;
    public Transform[] beizerP2;
    public Transform[] beizerP3;

    [SerializeField]
    public List<ShowGetGoldCoin> showGetGoldCoinList;

    void Start()
    {
        if (showGetColdCoinPrefab == null)
        {
            Debug.LogError("showGetColdCoinPrefab template is null!!!");
        }

        // The pool starts empty on each Start, replacing any serialized list.
        showGetGoldCoinList = new List<ShowGetGoldCoin>();
    }

    /// <summary>
    /// Shows the alert.
    /// </summary>
    public void ShowAlert(int score)
    {
        foreach (var item in showGetGoldCoinList)
        {
            item.Dispear();
        }
        StartCoroutine(ShowOne(score));
    }

    /// <summary>
    /// Shows the one.
    /// </summary>
    private IEnumerator ShowOne(int score)
    {
        // The popup is taken one frame after ShowAlert dismissed the others; GetShowPrefab reuses
        // whichever popups are inactive by then.
        yield return null;
        GameObject go = GetShowPrefab();
        go.transform.parent = this.transform;
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        ShowGetGoldCoin popup = go.GetComponent<ShowGetGoldCoin>();
        if (popup != null)
        {
            go.SetActive(true);
            popup.SetFlyEndPoint(flyStarEndPoint.localPosition);
            popup.SetBezierP2(beizerP2);
            popup.SetBezierP3(beizerP3);
            popup.SetScore(score);
            popup.SetIcon();
            popup.Show();
        }
    }
    protected GameObject GetShowPrefab()
    {
        // Returns the first inactive pooled popup; a new one is made and added to the pool only
        // when every pooled popup is active.
        for (int i = 0; i < showGetGoldCoinList.Count; i++)
        {
            if (!showGetGoldCoinList[i].gameObject.activeSelf)
            {
                return showGetGoldCoinList[i].gameObject;
            }
        }
        GameObject go = Instantiate(showGetColdCoinPrefab);
        ShowGetGoldCoin popup = go.GetComponent<ShowGetGoldCoin>();
        showGetGoldCoinList.Add(popup);
        return go;
    }
}
