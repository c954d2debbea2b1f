using UnityEngine;

/// <summary>
/// Base of every skill. SkillController puts the skill on its owner, hands it the SkillModel it
/// was released with (information: owner, boss, effect parent, position, audio, boss difficulty
/// steps) and calls Release. A lasting skill ends by Stop, at its time or when StopSkillEffect asks.
/// </summary>
public class GameBaseSkill : MonoBehaviour {
	public SkillModel information;
	//技能特效
	protected GameObject effectObject;
	//Boss特效存在时间
	public float bossEffectTime = 1f;
	private AudioSource audioSource;

	virtual public void Release(){
	}

	/// <summary>
	/// Ends the skill before or at its time.
	/// </summary>
	virtual public void Stop(){
		CancelInvoke("Stop");
		HideEffect();
	}

	/// <summary>
	/// Ends the skill after seconds; a second release restarts the time instead of adding to it.
	/// </summary>
	protected void StopAfter(float seconds){
		CancelInvoke("Stop");
		Invoke("Stop", seconds);
	}

	/// <summary>
	/// The skill's own effect on its effect parent and its sound, as a hero's skill starts.
	/// </summary>
	protected void PlayEffectAndAudio(){
		PlayEffect(information.getEffectParent(), Vector3.zero, Quaternion.identity);
		PlayAudio(int.Parse(information.getAudio()), false);
	}

	private float appliedSpeedRate = 1f;
	/// <summary>
	/// The run goes at rate times its speed until this is called again with 1.
	/// </summary>
	protected void SetRunSpeedRate(float rate){
		PlayerSession.getInstance().heroMoveController.MultiplySpeedRate(rate / appliedSpeedRate);
		appliedSpeedRate = rate;
	}

	/// <summary>
	/// Shows the skill's effect under parent at the local position; it replaces the one shown
	/// before and stays until HideEffect.
	/// </summary>
	public void PlayEffect(Transform parent, Vector3 position, Quaternion rotation){
		HideEffect();
		effectObject = Instantiate(GameAssetPool.GetInstance().GetPrefab(information.getEffect()));
		effectObject.transform.parent = parent;
		effectObject.transform.localPosition = position;
		effectObject.transform.localRotation = rotation;
		effectObject.SetActive(true);
	}

	public void HideEffect(){
		if(effectObject != null){
			Destroy(effectObject);
			effectObject = null;
		}
	}

	/// <summary>
	/// A boss effect at a world position, under parent, gone after bossEffectTime.
	/// </summary>
	public void PlayBossEffect(Transform parent, Vector3 position, Quaternion rotation){
		GameObject effect = (GameObject)Instantiate(GameAssetPool.GetInstance().GetPrefab(information.getEffect()), position, rotation);
		effect.transform.parent = parent;
		effect.SetActive(true);
		Destroy(effect, bossEffectTime);
	}

	/// <summary>
	/// Plays the audio row's clip on this skill's own source, when sound is on.
	/// </summary>
	public void PlayAudio(int audioId, bool isLoop){
		if(audioSource == null){
			audioSource = gameObject.AddComponent<AudioSource>();
			MusicManager.GetInstance().AddAudioSourceToMusicManager(audioSource);
		}
		audioSource.clip = GameAssetPool.GetInstance().GetAudioClip(audioId);
		audioSource.loop = isLoop;
		if(PlayerSession.getInstance().PlayerInfo.IsPlayVoice == 1){
			audioSource.Play();
		}
	}

	void OnDestroy(){
		if(audioSource != null){
			MusicManager.GetInstance().RemoveAudioSourceFromManager(audioSource);
		}
	}

	/// <summary>
	/// The selected hero's model, which holds its skill time factors.
	/// </summary>
	protected HeroModel GetHeroModel(){
		return PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId);
	}
}
