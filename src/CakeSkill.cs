/*
 * Heals the hero, plays the configured effect and audio, and shows the cake dialogue line; the
 * audio value must parse as an integer or int.Parse throws.
 */
using UnityEngine;

public class CakeSkill : GameBaseSkill
{
    private HeroController heroController;

    override public void Release()
    {
        heroController = PlayerSession.getInstance().heroController;
        heroController.AddHp();
		
		PlayEffect(information.getEffectParent(),information.getPositionSkill(), Quaternion.identity);
		PlayAudio(int.Parse(information.getAudio()), false);
        GamePlayPanelController.getInstance().ShowDialogueText((int)DialogueEnum.CakeDialogue);
    }
}
