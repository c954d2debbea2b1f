using UnityEngine;

/// <summary>
/// Snail (woNiu): the hero rides the snail over holes, safe from hits, for the skill's time.
/// </summary>
public class WoNiuSkill : GameBaseSkill
{
	override public void Release()
	{
		HeroController hero = PlayerSession.getInstance().heroController;
		if(hero.woNiuStatus == SkillStatus.SkillActive)
		{
			hero.StopZaiJuSkill();
		}
		hero.setWoNiuStatus(true);
		hero.StartZaiJuSkill(information.getLeftTime());
		PlayerSession.getInstance().mapController.ChangeTilesCollider(false);
		PlayAudio(int.Parse(information.getAudio()), false);
		StopAfter(information.getLeftTime());
	}

	override public void Stop()
	{
		HeroController hero = PlayerSession.getInstance().heroController;
		hero.StopZaiJuSkill();
		hero.setWoNiuStatus(false);
		PlayerSession.getInstance().mapController.ChangeTilesCollider(true);
		base.Stop();
	}
}
