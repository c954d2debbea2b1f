/*
 * An instance registers itself in PlayerSession on Awake. OnSkillTrigger maps the model's kind to
 * a component type and reuses the owner's component of that type, or adds one. It records that
 * component as the latest of its kind, hands it the model and calls Release. StopSkillEffect later
 * finds that component through the record.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Starts skills: the skill class of the SkillModel's kind is put on (or found on) the model's
/// owner, gets the model as its information and is released. StopSkillEffect ends the last skill
/// of a kind early.
/// </summary>
public class SkillController : MonoBehaviour {
	/// <summary>
	/// There is one entry per kind, and each trigger overwrites it, so StopSkillEffect reaches only
	/// the latest component of a kind.
	/// </summary>
	private Dictionary<SkillTypeEnum, GameBaseSkill> skills = new Dictionary<SkillTypeEnum, GameBaseSkill>();

	void Awake(){
		PlayerSession.getInstance().skillController = this;
	}

	public void OnSkillTrigger(SkillModel skillModel){
		Type skillClass = GetSkillClass(skillModel.getSkillType());
		GameObject owner = skillModel.getOwner().gameObject;
		// Because the component is reused, a repeat trigger on the same owner releases the same
		// instance again with its information replaced.
		GameBaseSkill skill = (GameBaseSkill)owner.GetComponent(skillClass);
		if(skill == null){
			skill = (GameBaseSkill)owner.AddComponent(skillClass);
		}
		skills[skillModel.getSkillType()] = skill;
		// This must come before Release, which reads it, for example ShieldSkill's getLeftTime.
		skill.information = skillModel;
		skill.Release();
	}

	public void StopSkillEffect(SkillTypeEnum skillType){
		GameBaseSkill skill;
		// Unity's null check also skips a component that has been destroyed. A kind never
		// triggered does nothing.
		if(skills.TryGetValue(skillType, out skill) && skill != null){
			skill.Stop();
		}
	}

	private Type GetSkillClass(SkillTypeEnum skillType){
		switch(skillType){
		case SkillTypeEnum.Invincible:
			return typeof(InvincibleSkill);
		case SkillTypeEnum.Shield:
			return typeof(ShieldSkill);
		case SkillTypeEnum.ClockWork:
			return typeof(ClockWorkSkill);
		case SkillTypeEnum.PaperAirplane:
			return typeof(PaperAirplaneSkill);
		case SkillTypeEnum.Magnet:
			return typeof(MagnetSkill);
		case SkillTypeEnum.Wing:
			return typeof(WingSkill);
		case SkillTypeEnum.SuperMagnet:
			return typeof(SuperMagnetSkill);
		case SkillTypeEnum.DoubleGoldCoin:
			return typeof(DoubleGoldCoinSkill);
		case SkillTypeEnum.WoNiu:
			return typeof(WoNiuSkill);
		case SkillTypeEnum.Relive:
			return typeof(ReliveSkill);
		case SkillTypeEnum.Cake:
			return typeof(CakeSkill);
		case SkillTypeEnum.BossLighting:
			return typeof(BossLightingSkill);
		case SkillTypeEnum.BossThrowItems:
			return typeof(BossThrowItemsSkill);
		case SkillTypeEnum.GoldCoin:
			return typeof(GoldCoinSkill);
		default:
			// None and any unlisted kind get a plain GameBaseSkill.
			return typeof(GameBaseSkill);
		}
	}
}
