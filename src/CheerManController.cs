/*
 * Gives the attached TweenPosition a random ping-pong motion once, at Start. The target height is
 * picked from two values and the duration from eleven values between 0.3 and 0.4 seconds, so each
 * instance can move at its own height and pace.
 */
using System;
using UnityEngine;
/// <summary>
/// FileName:CheerManController.cs
/// Description:控制HeroInfo中的小人上下移动
/// </summary>
public class CheerManController : MonoBehaviour
{
    public TweenPosition thisTweenPosition;
    private float[] heights = { 0.4f, 0.45f };
    private float[] times = { 0.3f, 0.31f, 0.32f, 0.33f, 0.34f, 0.35f, 0.36f, 0.37f, 0.38f, 0.39f, 0.4f };

    void Start()
    {
        UpdateTweenPositionData();
    }

    private void UpdateTweenPositionData()
    {
        if (thisTweenPosition != null)
        {
            // Random.Range with int bounds excludes the upper bound, so the index always stays
            // inside the array.
            thisTweenPosition.to = new Vector3(0, heights[UnityEngine.Random.Range(0, heights.Length)], 0);
            thisTweenPosition.duration = times[UnityEngine.Random.Range(0, times.Length)];
            thisTweenPosition.style = UITweener.Style.PingPong;
        }
        else
        {
            Debug.Log("TweenPosition is null");
        }
    }
}
