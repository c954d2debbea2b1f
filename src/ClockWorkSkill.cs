using UnityEngine;

/// <summary>
/// Clockwork: the run slows to speedRate of its speed for the skill's time.
/// </summary>
public class ClockWorkSkill : GameBaseSkill
{
	public float speedRate = 0.6f;

	override public void Release()
	{
		HeroController hero = PlayerSession.getInstance().heroController;
		SetRunSpeedRate(speedRate);
		hero.setClockWorkSkill(true);
		PlayEffectAndAudio();
		StopAfter(information.getLeftTime());
	}

	override public void Stop()
	{
		HeroController hero = PlayerSession.getInstance().heroController;
		SetRunSpeedRate(1f);
		hero.setClockWorkSkill(false);
		base.Stop();
	}
}
