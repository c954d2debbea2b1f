using UnityEngine;

/// <summary>
/// Super magnet, given with a super relive: coins are pulled to the hero for the skill's time.
/// </summary>
public class SuperMagnetSkill : GameBaseSkill
{
	override public void Release()
	{
		PlayerSession.getInstance().heroController.setSuperMagnetSkill(true);
		PlayEffectAndAudio();
		StopAfter(information.getLeftTime());
	}

	override public void Stop()
	{
		PlayerSession.getInstance().heroController.setSuperMagnetSkill(false);
		base.Stop();
	}
}
