/*
 * Runs a row of tab buttons where each button's child objects form its panel. ChangeButton sets
 * the starting tab and subscribes every button to ChangeButtonHandLer, which then switches the
 * selected sprite and the shown children on each click. OnDisable hides all panels so none stay
 * open when the view closes.
 */
using UnityEngine;
using System.Collections.Generic;

public class ButtonSelect : MonoBehaviour 
{
	public List<GameObject> btnList=new List<GameObject>();
	public string defaultSpriteName;//默认要显示的图片
	public string selectedSpriteName;//选中的图片
	
	public GoldBoxPanel goldBoxPanel;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	/// <summary>
	/// Changs the button.
	/// </summary>
	/// <param name='indexDefaultView'>
	/// 默认显示那个界面，由传入的序列
	/// It represents the index of the button from the left
	/// </param>
	public void ChangeButton(int indexDefaultView)
	{
		// Expects at least one button, since missing sprite names fall back to the first button's
		// sprite; when both names are null, selected and default tabs look the same.
		if(btnList!=null)
		{
			if(defaultSpriteName==null)
			{
				defaultSpriteName=btnList[0].GetComponent<UISprite>().spriteName;//默认情况下就是第一个的图片
			}
			if(selectedSpriteName==null)
			{
				selectedSpriteName=defaultSpriteName;//默认情况下就是第一个的图片
			}
			
			// With three buttons, an index of 3 or -1 both select the first tab.
			if(indexDefaultView>=btnList.Count||indexDefaultView<0)//防止传入的序列有错误
			{
				indexDefaultView=0;//若传入不合法的序列，则设为0
			}
			
			for(int i=0;i<btnList.Count;i++)
			{
				btnList[i].GetComponent<UISprite>().spriteName=defaultSpriteName;//显示的其他图片都先设成默认状态
				foreach (Transform child in btnList[i].transform) 
				{
					child.gameObject.SetActive(false);//默认情况下所有的面板都隐藏
				}
			}
			btnList[indexDefaultView].GetComponent<UISprite>().spriteName=selectedSpriteName;//默认显示Ui为选中状态图片
			foreach (Transform child in btnList[indexDefaultView].transform) 
			{
				child.gameObject.SetActive(true);
			}
			// Subscribing here is what connects clicks to ChangeButtonHandLer, so clicks do
			// nothing until ChangeButton has been called once.
			for(int i=0;i<btnList.Count;i++)
			{
				if(i==indexDefaultView)
				{
					btnList[indexDefaultView].GetComponent<UISprite>().spriteName=selectedSpriteName;//默认显示Ui为选中状态图片
					foreach (Transform child in btnList[indexDefaultView].transform) 
					{
						child.gameObject.SetActive(true);
					}
				}
				UIEventListener.Get(btnList[i]).onClick-=ChangeButtonHandLer;//再次调用时不重复添加
				UIEventListener.Get(btnList[i]).onClick+=ChangeButtonHandLer;//添加事件处理
			}
		}
	}
	
	
	/// <summary>
	/// 切换按钮的事件处理
	/// </summary>
	public void ChangeButtonHandLer(GameObject go)
	{
		// The click sound plays even when the gold box blocks the switch below.
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		//如果开宝箱界面为true,则别的按钮,宝箱界面不能点击
		if(goldBoxPanel!=null&&goldBoxPanel.isNowOpenGoldBox)
		{
			return;
		}
		for(int i=0;i<btnList.Count;i++)//将所有按钮都设为初始状态
		{  
			btnList[i].GetComponent<UISprite>().spriteName=defaultSpriteName;//显示的其他图片都先设成默认状态
			foreach (Transform child in btnList[i].transform) 
			{
				child.gameObject.SetActive(false);//默认情况下所有的面板都隐藏
			}
		}
		//将对应按钮显示为选中状态
		go.GetComponent<UISprite>().spriteName=selectedSpriteName;
		foreach (Transform child in go.transform) 
		{
			child.gameObject.SetActive(true);
		}
	}
	
	void OnDisable()
	{
		//为了防止关闭面板的时候面板的位置没有还原，将所有的面板初始状态都设置为隐藏。
		for (int i = 0; i < btnList.Count; i++) {
			foreach (Transform child in btnList[i].transform) {
				//默认情况下所有的面板都隐藏
				child.gameObject.SetActive (false);	
			}
		}
		
	}
}
