using UnityEngine;

/// <summary>
/// A coin picked up: its sparkle on the hero and its sound.
/// </summary>
public class GoldCoinSkill : GameBaseSkill
{
	override public void Release()
	{
		PlayEffectAndAudio();
	}
}
