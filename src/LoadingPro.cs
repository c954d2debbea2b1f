/*
 * Loader in the intermediate scene opened by SwitchLevel. It shows a random tip, asks
 * LoadingController to load the stored target level, and then shows that operation's progress each
 * frame.
 */
using UnityEngine;
using System.Collections;
using System;

public class LoadingPro : MonoBehaviour {

    public UILabel tipsLabel;
    public UILabel progressLabel;
    public UISprite progressSprite;

    /// <summary>
    /// 是否已开启协程（防止反复开启）
    /// </summary>
    bool isLoading;

	public int progressBarSize = 337;

	void Start () {
       UpdateTips();
       StartLoadingSence();
    }

    private void StartLoadingSence() {
        StartCoroutine(LoadingScene());
    }

    private void UpdateTips() {
        TipsModel tips = ConfigContext.GetInstance().GetRandomTips();
        tipsLabel.text = tips.getText();
    }

    IEnumerator LoadingScene() {
        isLoading = true;
		LoadingController.Instance.LoadSecens();
		yield return null;
    }

    void Update() {
		if (isLoading) {
        	// Reads asyOpera from the singleton, which LoadSecens has set by the time Update first
        	// sees isLoading. The same +0.1 scaling as in Loading applies here.
        	progressLabel.text = Math.Floor((LoadingController.Instance.asyOpera.progress + 0.1f) * 100f) + "%";
        	progressSprite.width = (int)(Math.Floor(progressBarSize * (LoadingController.Instance.asyOpera.progress + 0.1f)));
		} 
	}
}
