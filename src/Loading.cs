/*
 * First scene's loader. It asks LoadingController to log in or prepare local data, and once that
 * callback fires it loads the Menu scene asynchronously while Update mirrors the progress on a
 * label and a bar.
 */
using UnityEngine;
using System.Collections;
using System;

public class Loading : MonoBehaviour {

    public UILabel tipsLabel;
    public UILabel progressLabel;
    public UISprite progressSprite;
	private AsyncOperation asyOpera;
    /// <summary>
    /// 加载的场景
    /// </summary>
    string loadingLevel;
    /// <summary>
    /// 进度
    /// </summary>
    int progress;
    /// <summary>
    /// 是否已开启协程（防止反复开启）
    /// </summary>
    bool isLoading;

	public int progressBarSize = 337;

	public int linJieDian = 99;
	
	bool isStartLoadingScene = true;

	void Start () {
       LoadingController.Instance.LoadingNetWorkData(StartLoadingSence);
    }

    private void StartLoadingSence() {
        StartCoroutine(LoadingScene());
    }

    IEnumerator LoadingScene() {
        yield return new WaitForEndOfFrame();
		
        isLoading = true;
		asyOpera = Application.LoadLevelAsync("Menu");
		yield return asyOpera;
		
		isLoading = false;
    }

    void Update() {
		if (isLoading) {
        	// The 0.1 offset turns progress 0.5 into 60% and, with the default size, a bar width
        	// of floor(337 × 0.6) = 202.
        	progressLabel.text = Math.Floor((asyOpera.progress + 0.1f) * 100f) + "%";
        	progressSprite.width = (int)(Math.Floor(progressBarSize * (asyOpera.progress + 0.1f)));
		} 
	}
}
