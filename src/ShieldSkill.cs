using UnityEngine;

/// <summary>
/// Shield: absorbs one hit (HeroController then stops it) or lasts the skill's time times the
/// hero's ShieldTime.
/// </summary>
public class ShieldSkill : GameBaseSkill
{
	override public void Release()
	{
		PlayerSession.getInstance().heroController.setShieldSkill(true);
		PlayEffectAndAudio();
		StopAfter(information.getLeftTime() * GetHeroModel().ShieldTime);
	}

	override public void Stop()
	{
		PlayerSession.getInstance().heroController.setShieldSkill(false);
		base.Stop();
	}
}
