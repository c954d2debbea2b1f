/*
 * Subscribes both handlers to Log's static events while enabled and unsubscribes them on disable.
 */
using UnityEngine;

public class TestDelegate : MonoBehaviour {
	void OnEnable()
	{
		Log.doOne+=DoOnething;//注册委托
		Log.doTwo+=DoTwothing;
		
		
	}
	
	void OnDisable()
	{
		Log.doOne-=DoOnething;//取消注册
		Log.doTwo-=DoTwothing;
		
	}
	
	public void DoOnething(string str)
	{
		
	}
	
	public void DoTwothing(string str)
	{
		
	}
}
