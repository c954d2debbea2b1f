using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The scene's sound: background music by BGMType, effects and UI sounds by clip or by their audio
/// id in the config, the heroes' and bosses' voices. The AudioSources that scripts register are
/// muted, paused and resumed together.
/// </summary>
public class MusicManager : MonoBehaviour
{
	private static MusicManager instance = null;

	private AudioSource bgmAudioSource;

	/// <summary>
	/// Clicks stay audible while the run is paused, so they have a source of their own.
	/// </summary>
	private AudioSource uiAudioSource;

	private AudioSource heroAudioSource;

	/// <summary>
	/// The run's effects; registered like the scripts' sources, so a pause stops them too.
	/// </summary>
	private AudioSource audioSource;

	private List<AudioSource> audioSourceList = new List<AudioSource>();

	private List<AudioSource> pausedAudioSourceList = new List<AudioSource>();

	private bool isMute;

	/// <summary>
	/// The scene's manager; the first call in a scene without one makes it.
	/// </summary>
	public static MusicManager GetInstance()
	{
		if (instance == null)
		{
			new GameObject("MusicManager").AddComponent<MusicManager>();
		}
		return instance;
	}

	private void Awake()
	{
		instance = this;
		bgmAudioSource = gameObject.AddComponent<AudioSource>();
		bgmAudioSource.loop = true;
		uiAudioSource = gameObject.AddComponent<AudioSource>();
		heroAudioSource = gameObject.AddComponent<AudioSource>();
		audioSource = gameObject.AddComponent<AudioSource>();
		AddAudioSourceToMusicManager(audioSource);
		// HomeBGM is the default; the run and the start screen change it.
		ChangeBGMusic(BGMType.HomeBGM);
	}

	/// <summary>
	/// The object to move with the camera that hears the run.
	/// </summary>
	public GameObject GetMusicGameObject()
	{
		return gameObject;
	}

	public void ChangeBGMusic(BGMType type)
	{
		bgmAudioSource.clip = Resources.Load("Music/" + type, typeof(AudioClip)) as AudioClip;
		bgmAudioSource.Play();
	}

	public void PlayAudio(AudioClip clip)
	{
		audioSource.PlayOneShot(clip);
	}

	public void PlayAudioById(int id)
	{
		PlayAudio(GameAssetPool.GetInstance().GetAudioClip(id));
	}

	public void PlayUIAudio(int id)
	{
		uiAudioSource.PlayOneShot(GameAssetPool.GetInstance().GetAudioClip(id));
	}

	/// <summary>
	/// The water bucket that rolls into the hero.
	/// </summary>
	public void PlayObstructs()
	{
		PlayAudioById((int)AudioTypeEnum.Water);
	}

	public void PlayMyAudioAtPoint(AudioClip clip)
	{
		AudioSource.PlayClipAtPoint(clip, transform.position);
	}

	/// <summary>
	/// Only with the player's voice setting on; a new line cuts off the one still playing.
	/// </summary>
	public void PlayHeroAudio(AudioClip clip)
	{
		if (PlayerSession.getInstance().PlayerInfo.IsPlayVoice == 1)
		{
			heroAudioSource.Stop();
			heroAudioSource.PlayOneShot(clip, 1f);
		}
	}

	/// <summary>
	/// The hero's line at the boss war.
	/// </summary>
	public void PlayBossWarBossVoice(int heroId)
	{
		HeroModel hero = ConfigContext.GetInstance().GetHeroByID(heroId);
		PlayHeroAudio(GameAssetPool.GetInstance().GetAudioClip(hero.getBossStartVoiceId()));
	}

	public void AddAudioSourceToMusicManager(AudioSource source)
	{
		audioSourceList.Add(source);
		source.mute = isMute;
	}

	public void RemoveAudioSourceFromManager(AudioSource source)
	{
		audioSourceList.Remove(source);
		pausedAudioSourceList.Remove(source);
	}

	/// <summary>
	/// Mutes the registered sources, the music and the clicks go on.
	/// </summary>
	public void MuteAudioSource(bool flag)
	{
		isMute = flag;
		UpdateMute();
	}

	/// <summary>
	/// Pauses the registered sources that are playing, until OpenAllAudioSource.
	/// </summary>
	public void CloseAllAudioSource()
	{
		foreach (AudioSource source in audioSourceList)
		{
			if (source.isPlaying)
			{
				source.Pause();
				pausedAudioSourceList.Add(source);
			}
		}
	}

	public void OpenAllAudioSource()
	{
		foreach (AudioSource source in pausedAudioSourceList)
		{
			source.Play();
		}
		pausedAudioSourceList.Clear();
	}

	private void UpdateMute()
	{
		foreach (AudioSource source in audioSourceList)
		{
			source.mute = isMute;
		}
	}
}
