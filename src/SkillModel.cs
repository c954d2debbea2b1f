using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// One skill from Skill_Config, and the information a release hands the skill: its owner, the
/// effect parent, the position, and for a boss the boss id and its difficulty steps.
/// </summary>
public class SkillModel {
	private int id;
	private SkillTypeEnum skillType;
	private string name;
	private float cd;
	private float leftTime;
	private string effect;
	private string audio;
	private string parameter;
	private string showName;
	private string icon;

	//释放信息
	private Transform owner;
	private Transform effectParent;
	private Vector3 positionSkill;
	private int bossId;
	private List<BossDiffcultModel> bossDiffcultModelList;

	public SkillModel ()
	{
	}

	public int getId()
	{
		return id;
	}

	public void setId(int id)
	{
		this.id = id;
	}

	public SkillTypeEnum getSkillType()
	{
		return skillType;
	}

	public void setSkillType(SkillTypeEnum skillType)
	{
		this.skillType = skillType;
	}

	public void setName(string name)
	{
		this.name = name;
	}

	public void setCd(float cd)
	{
		this.cd = cd;
	}

	/// <summary>
	/// The skill's time in seconds.
	/// </summary>
	public float getLeftTime()
	{
		return leftTime;
	}

	public void setLeftTime(float leftTime)
	{
		this.leftTime = leftTime;
	}

	/// <summary>
	/// The effect's prefab path.
	/// </summary>
	public string getEffect()
	{
		return effect;
	}

	public void setEffect(string effect)
	{
		this.effect = effect;
	}

	/// <summary>
	/// An audio id as text.
	/// </summary>
	public string getAudio()
	{
		return audio;
	}

	public void setAudio(string audio)
	{
		this.audio = audio;
	}

	public void setParameter(string parameter)
	{
		this.parameter = parameter;
	}

	public void setShowName(string showName)
	{
		this.showName = showName;
	}

	public void setIcon(string icon)
	{
		this.icon = icon;
	}

	public Transform getOwner()
	{
		return owner;
	}

	public void setOwner(Transform owner)
	{
		this.owner = owner;
	}

	public Transform getEffectParent()
	{
		return effectParent;
	}

	public void setEffectParent(Transform effectParent)
	{
		this.effectParent = effectParent;
	}

	public Vector3 getPositionSkill()
	{
		return positionSkill;
	}

	public void setPositionSkill(Vector3 positionSkill)
	{
		this.positionSkill = positionSkill;
	}

	public int getBossId()
	{
		return bossId;
	}

	public void setBossId(int bossId)
	{
		this.bossId = bossId;
	}

	public List<BossDiffcultModel> getBossDiffcultModelList()
	{
		return bossDiffcultModelList;
	}

	public void setBossDiffcultModelList(List<BossDiffcultModel> bossDiffcultModelList)
	{
		this.bossDiffcultModelList = bossDiffcultModelList;
	}
}
