using UnityEngine;

/// <summary>
/// Relive: clears the items around the point where the hero fell and fills its HP again.
/// </summary>
public class ReliveSkill : GameBaseSkill
{
	override public void Release()
	{
		HeroController hero = PlayerSession.getInstance().heroController;
		PlayerSession.getInstance().itemController.RemoveItemByRelivePoint(hero.transform.position);
		hero.FullHp();
		PlayEffectAndAudio();
	}
}
