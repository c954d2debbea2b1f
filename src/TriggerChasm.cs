/*
 * Collapsing chasm piece. On hero entry, chasm1 gets a Rigidbody so physics moves it, the camera
 * shakes, sound plays and smoke starts unless performance is Low. OnDisable removes the Rigidbody,
 * zeroes chasm1's local position and stops sound, restoring the start state. The audio source is
 * registered with MusicManager for the object's lifetime.
 */
using UnityEngine;

public class TriggerChasm : MonoBehaviour {
    public GameObject chasm1;
    public ParticleSystem yan;
	public AudioSource audioSource;

	void Awake () {
		
		if(null != audioSource)
		{
			MusicManager.GetInstance().AddAudioSourceToMusicManager(audioSource);
		}
		
	}
	
	void OnDestroy () {
		if (null != audioSource)
		{
			MusicManager.GetInstance().RemoveAudioSourceFromManager(audioSource);
		}
	}

    // Use this for initialization
    void Start () {
       yan.enableEmission = false;
    }

    void OnDisable()
    {
        yan.enableEmission = false;
        Destroy(chasm1.GetComponent<Rigidbody>());
        chasm1.transform.localPosition = Vector3.zero;
        StopVoice();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(HeroController.HERO))
        {
            chasm1.AddComponent<Rigidbody>();
            CameraController.Instance.Shake(1f);
            StartVoice();
            if (GamePlay.main.gamePerformance != GamePerformanceEnum.Low)
            {
                yan.enableEmission = true;
            }
        }
    }


    private void StartVoice()
    {
		// Sound starts and stops only when the player's IsPlayVoice setting is 1.
		if(audioSource != null&&PlayerSession.getInstance().PlayerInfo.IsPlayVoice ==1)
		{
			audioSource.Play();
		}
     
    }

    private void StopVoice()
    {
		if(audioSource != null&&PlayerSession.getInstance().PlayerInfo.IsPlayVoice ==1)
        {
			audioSource.Stop();
        }
		
	}
}
