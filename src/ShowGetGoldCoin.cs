/*
 * Flies a collected-item popup along a random Bezier curve to an end point, then hides it and
 * triggers the collection animation for its item type. Enabling the object schedules Dispear after
 * lifeTime. Show starts the flight at once, and the isDispear flag keeps the later Dispear from
 * starting a second flight. The control points come from the bezierP2 and bezierP3 arrays.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class ShowGetGoldCoin : MonoBehaviour
{
	public TextMesh showScore;
	
	private bool isDispear = false;
	private Transform selfTransform;
	
	public Vector3 flyEndPoint;
	public Transform[] bezierP2;
	public Transform[] bezierP3;
	
	[HideInInspector]
	public float lifeTime = 0.2f;
	[HideInInspector]
	public int maxBezierCount = 20;
	
	[HideInInspector]
    public FlyItemTypeEnum flyItemType = FlyItemTypeEnum.RedBag;
	
	void Start()
	{
		selfTransform = transform;
	}

    void OnEnable()
    {
        isDispear = false;
        Invoke("Dispear", lifeTime);
    }

	public void SetIcon()
	{
	}
	
	public void Dispear()
    {
        // Guard so the flight starts only once a showing even if Dispear is invoked after Show.
        if (isDispear) 
        {
            return;
        }
		
		DispearAlert();
	}
	
	public void SetScore(int score)
	{
		showScore.text = score.ToString();
	}
	
	public void Show(int score)//金币红包道具
    {
		DispearAlert();
	}
	
	public void Show()//即人物速度奖励道具
    {
		DispearAlert();
	}
	
	public void SetFlyEndPoint(Vector3 flyPoint)
	{
		flyEndPoint = flyPoint;
	}
	
	public void SetBezierP2(Transform[] p2)
	{
		bezierP2 = p2;
	}
	
	public void SetBezierP3(Transform[] p3)
	{
		bezierP3 = p3;
	}
	
    /// <summary>
    /// 飞出的道具消失(飞出屏幕)
    /// </summary>
	private void DispearAlert()
    {
        // selfTransform is assigned in Start. Before then no flight starts and isDispear stays
        // false, so the scheduled Dispear can still start the flight later.
        if (selfTransform == null)
        {
            return;
        }
		isDispear = true;
		StartCoroutine(MoveStar());
	}
	
	
	IEnumerator MoveStar()
	{	
		
        int p2Index = UnityEngine.Random.Range(0, bezierP2.Length);
		int p3Index = UnityEngine.Random.Range(0, bezierP3.Length);
		
		
		Bezier myBezier = new Bezier(transform.localPosition,
		                             bezierP2[p2Index].localPosition,
		                             bezierP3[p3Index].localPosition,
		                             flyEndPoint);
        // Samples t = i / maxBezierCount, one step per frame. With 20 steps, t runs 0, 0.05 and so
        // on up to 0.95, so the exact end point is never set before the object is hidden.
        for (int i = 0; i < maxBezierCount; i++)
		{
			transform.localPosition = myBezier.GetPointAtTime(i * 1f / maxBezierCount);
			yield return null;
		}
		DispearComplete();
	}

    private void DispearComplete()
    {
        gameObject.SetActive(false);
        // An item of type Null is hidden without the collection animation.
        if (flyItemType != FlyItemTypeEnum.Null)
        {
            GamePlayPanelController.getInstance().ShowGetCollectionAnimation(flyItemType);
        }
    }
}
