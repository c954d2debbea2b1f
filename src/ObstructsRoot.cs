/*
 * Obstacle that hurts the hero by 1 on trigger contact and plays its sound; Down obstacles do so
 * only when the hero status is not DOWN. While a shield, paper airplane or woNiu skill is active,
 * iTween also sends the obstacle flying for 10 seconds toward a point from GetPosition. OnFinish
 * then puts it back at the local position recorded on contact.
 */
using UnityEngine;

public class ObstructsRoot : ItemSpawn
{
    private Transform _transform;
    public ObstructPassType passType = ObstructPassType.Normal;

    private Vector3 oldPoisition = Vector3.zero;

    public AudioTypeEnum audioType = AudioTypeEnum.Iron;
    void Awake()
    {
        _transform = transform;
    }

    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(HeroController.HERO))
        {
            // Recorded on every hero contact, before any tween starts, so OnFinish can restore it.
            oldPoisition = _transform.localPosition;
            // Both branches do the same work; the second runs only for Down obstacles when
            // GamePlay reports a status other than DOWN.
            if (this.passType != ObstructPassType.Down)
            {
                PlayObstructsVoice();
                PlayerSession.getInstance().heroController.OnHeroWithHurt(1);

                if (GetSkillStute())
                {
                    Vector3 targetPoisition = GetPosition();
                    // oncomplete makes iTween call OnFinish by name on this game object, which is
                    // how that private method is reached.
                    iTween.MoveTo(this.gameObject, iTween.Hash(
                        "position", targetPoisition,
                        "oncomplete", "OnFinish",
                        "time", 10f,
                        "oncompletetarget", this.gameObject
                        ));
                }
            }
            else if (GamePlay.main.getHeroStarus() != HeroStatus.DOWN)
            {
                PlayObstructsVoice();
                PlayerSession.getInstance().heroController.OnHeroWithHurt(1);

                if (GetSkillStute())
                {
                    Vector3 targetPoisition = GetPosition();
                    iTween.MoveTo(this.gameObject, iTween.Hash(
                        "position", targetPoisition,
                        "oncomplete", "OnFinish",
                        "time", 10f,
                        "oncompletetarget", this.gameObject
                        ));
                }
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

    private void OnFinish()
    {
        gameObject.transform.localPosition = oldPoisition;
    }

    /// <summary>
    /// True if any of the three skills is active; damage has already been applied before this
    /// check.
    /// </summary>
    private bool GetSkillStute()
    {
        if (PlayerSession.getInstance().heroController.shieldSkillStatus == SkillStatus.SkillActive
            || PlayerSession.getInstance().heroController.paperAirplaneSkillStatus == SkillStatus.SkillActive
            || PlayerSession.getInstance().heroController.woNiuStatus == SkillStatus.SkillActive)
           
        {
            return true;
        }
        return false;
    }

    private Vector3 GetPosition()
    {
        // The target starts from the world position and is shifted along the hero's facing, 10 up,
        // then 30 to a random side.
        Vector3 position = _transform.position;
        // randoms is 0 to 9, so values 0 to 5 (six of ten) choose the minus side; facing Forward
        // from (0,0,0) with randoms 3 gives (-30,10,40).
        int randoms = Random.Range(0, 10);
        switch (PlayerSession.getInstance().heroMoveController.getHeroWorldDirection())
        {
            case HeroWorldDirection.Forward:

                // Forward pushes 40 along z, while Right, Back and Left push 80.
                position.z += 40;
                position.y += 10;
                if (randoms <= 5)
                {
                    position.x -= 30;
                }
                else
                {
                    position.x += 30;
                }
                break;
            case HeroWorldDirection.Right:

                position.x += 80;
                position.y += 10;
                if (randoms <= 5)
                {
                    position.z -= 30;
                }
                else
                {
                    position.z += 30;
                }
                break;
            case HeroWorldDirection.Back:

                position.z -= 80;
                position.y += 10;
                if (randoms <= 5)
                {
                    position.x -= 30;
                }
                else
                {
                    position.x += 30;
                }
                break;
            case HeroWorldDirection.Left:

                position.x -= 80;
                position.y += 10;
                if (randoms <= 5)
                {
                    position.z -= 30;
                }
                else
                {
                    position.z += 30;
                }
                break;
            // Any other direction returns the obstacle's current position unchanged.
            default:
                break;
        }
        return position;
    }
}
