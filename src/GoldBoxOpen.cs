/*
 * Animates a gold box. OpenGoldBoxAnimation sets the time scale to 0.001, rotates the cover open
 * to 90 degrees, then calls its callback. DownGoldBoxAnimation lowers the box from 0 to -1 on
 * local y, then calls its callback. ResetGoldBox restores the closed cover and the position read
 * on Awake. Each start stores its callback in a field, so starting again replaces the earlier one.
 */
using UnityEngine;
using System.Collections;

public class GoldBoxOpen : MonoBehaviour {
	
	public GameObject goldBoxCover;
	public GameObject goldBoxGameObjcet;
	
	private OpenGoldBoxFinishDelegate _openGoldBoxFinish;
	private DownGoldBoxFinishDelegate _downGoldBoxFinish;
	public OpenGoldBoxFinishDelegate OpenGoldBoxFinish
	{
		set 
		{
			_openGoldBoxFinish = value;
		}
	}
	public DownGoldBoxFinishDelegate DownGoldBoxFinish
	{
		set
		{
			_downGoldBoxFinish = value;
		}
	}
	
	private Vector3 initPosiont = new Vector3(0,0,1.64f);
	private float openTime = 0.8f;
	private float dropTime = 0.2f;

	void Awake()
	{
		initPosiont = goldBoxGameObjcet.transform.localPosition;
	}
	
	public void OpenGoldBoxAnimation(OpenGoldBoxFinishDelegate openGoldDelegate)
	{
		OpenGoldBoxFinish = openGoldDelegate;
		StartCoroutine ("OpenGoldBox");
	}
	
	IEnumerator OpenGoldBox()
	{
		//时间停止
		Time.timeScale = 0.001f;
		float rotation_x = 0.0f;
		float elapsed = 0;
		
		while (elapsed < openTime)
		{
			rotation_x = Mathf.LerpAngle(0,90, elapsed / openTime);
            goldBoxCover.transform.localRotation = Quaternion.Euler(new Vector3(-rotation_x,
                goldBoxCover.transform.localRotation.y,
                goldBoxCover.transform.localRotation.z));

			// Progress advances a fixed 0.02 per frame rather than by elapsed time, so the 0.8
			// open takes about 40 frames whatever the near-zero time scale is.
			elapsed += 0.02f;
			yield return null;
		}
		_openGoldBoxFinish();
	}
	
	public void DownGoldBoxAnimation(DownGoldBoxFinishDelegate downGoldDelegate)
	{
		DownGoldBoxFinish = downGoldDelegate;
		StartCoroutine("DownGoldBox");
	}
	
	IEnumerator DownGoldBox()
	{
		float elapsed = 0;
		float position_y = 0.0f;
		
		while (elapsed < dropTime)
		{
			position_y = Mathf.LerpAngle(0,-1, elapsed / dropTime);
			goldBoxGameObjcet.transform.localPosition = new Vector3(goldBoxGameObjcet.transform.localPosition.x, position_y, goldBoxGameObjcet.transform.localPosition.z);
			// In the same way, the 0.2 drop takes about 20 frames at 0.01 each.
			elapsed += 0.01f;
			yield return null;
		}
		_downGoldBoxFinish();
	}
	
	public void ResetGoldBox()
	{
		goldBoxCover.transform.localRotation = Quaternion.identity;
		goldBoxGameObjcet.transform.localPosition = initPosiont;
	}
	
	public delegate void OpenGoldBoxFinishDelegate();
	public delegate void DownGoldBoxFinishDelegate();
		
}
