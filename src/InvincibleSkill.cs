using UnityEngine;

/// <summary>
/// Invincible dash: no hit hurts and the hero runs speedRate times faster, with the speed-up
/// effect, for the skill's time.
/// </summary>
public class InvincibleSkill : GameBaseSkill
{
	public float speedRate = 1.5f;

	override public void Release()
	{
		HeroController hero = PlayerSession.getInstance().heroController;
		SetRunSpeedRate(speedRate);
		hero.setInvincibleSkill(true);
		hero.playJiaSuEffect(true);
		PlayEffectAndAudio();
		StopAfter(information.getLeftTime());
	}

	override public void Stop()
	{
		HeroController hero = PlayerSession.getInstance().heroController;
		SetRunSpeedRate(1f);
		hero.setInvincibleSkill(false);
		hero.playJiaSuEffect(false);
		base.Stop();
	}
}
