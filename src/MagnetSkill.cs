using UnityEngine;

/// <summary>
/// Magnet (vacuum cleaner): coins are pulled to the hero for the skill's time times the hero's
/// MagentTime, with the vacuum on the hero's back.
/// </summary>
public class MagnetSkill : GameBaseSkill
{
	override public void Release()
	{
		HeroController hero = PlayerSession.getInstance().heroController;
		hero.setMagnetSkill(true);
		hero.setXiChengQi(true);
		PlayEffectAndAudio();
		// A second magnet restarts the time instead of adding to it.
		StopAfter(information.getLeftTime() * GetHeroModel().MagentTime);
	}

	override public void Stop()
	{
		HeroController hero = PlayerSession.getInstance().heroController;
		hero.setMagnetSkill(false);
		hero.setXiChengQi(false);
		base.Stop();
	}
}
