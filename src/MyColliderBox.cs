/*
 * Trigger wall that reacts only to colliders tagged as the hero: it always plays its configured
 * sound, then HurtWall deals 1 damage and Death calls the hero's must-die handler, while other
 * types only play the sound.
 */
using UnityEngine;

public class MyColliderBox : MonoBehaviour
{

    public ColliderType colliderType;

    public AudioTypeEnum audioType = AudioTypeEnum.Iron;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(HeroController.HERO))
        {
            PlayObstructsVoice();
            if (colliderType == ColliderType.HurtWall)
            {
                PlayerSession.getInstance().heroController.OnHeroWithHurt(1);
            }

            if (colliderType == ColliderType.Death)
            {
                PlayerSession.getInstance().heroController.OnHeroMustDeadWithWall();
            }
        }
    }

    /// <summary>
    /// 碰到障碍物声音
    /// </summary>
    private void PlayObstructsVoice()
    {
        int id = (int)audioType;
        AudioClip sound = GameAssetPool.GetInstance().GetAudioClip(id);
        MusicManager.GetInstance().PlayAudio(sound);

    }

}
