using UnityEngine;

/// <summary>
/// Double coins: each coin counts GoldCoinStep 2 for the skill's time.
/// </summary>
public class DoubleGoldCoinSkill : GameBaseSkill
{
	override public void Release()
	{
		PlayerSession.getInstance().GoldCoinStep = 2;
		PlayEffectAndAudio();
		StopAfter(information.getLeftTime());
	}

	override public void Stop()
	{
		PlayerSession.getInstance().GoldCoinStep = 1;
		base.Stop();
	}
}
