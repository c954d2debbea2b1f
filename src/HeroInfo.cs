using UnityEngine;

/// <summary>
/// Sits on each hero model: which hero and clothes it is, its voice lines, its meshes (hidden and
/// shown while the hero blinks) and the colliders the paper airplane switches.
/// </summary>
public class HeroInfo : MonoBehaviour {
	public int id;
	public int clothesId;
	//折叠飞机碰撞器
	public GameObject airPlaneCollider;
	//撞飞所有物品的碰撞器
	public GameObject boomAllItem;

	private int isUnlock;
	private string audioStr;

	public int Id{
		set{id = value;}
		get{return id;}
	}

	public int IsUnlock{
		set{isUnlock = value;}
		get{return isUnlock;}
	}

	public string getAudioStr(){
		return audioStr;
	}

	public void setAudioStr(string audioStr){
		this.audioStr = audioStr;
	}

	/// <summary>
	/// Plays one of the hero's voice lines; a ';' list picks one at random, e.g. "14001;14002".
	/// </summary>
	public void PlayVoice(){
		if(string.IsNullOrEmpty(audioStr)){
			return;
		}
		string[] audioArray = audioStr.Split(';');
		int audioId = int.Parse(audioArray[Random.Range(0, audioArray.Length)]);
		MusicManager.GetInstance().PlayHeroAudio(GameAssetPool.GetInstance().GetAudioClip(audioId));
	}

	public void HideHeroMeshRender(){
		SetMeshRender(false);
	}

	public void ShowHeroMeshRender(){
		SetMeshRender(true);
	}

	private void SetMeshRender(bool show){
		foreach(Renderer r in GetComponentsInChildren<Renderer>(true)){
			r.enabled = show;
		}
	}

	public void ChangeAriPlaneCollider(bool flag){
		airPlaneCollider.SetActive(flag);
	}

	public void ChangeBoomAllItem(bool flag){
		boomAllItem.SetActive(flag);
	}
}
