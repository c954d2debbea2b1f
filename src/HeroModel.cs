/*
 * Holds one hero's config and player state, and derives values from its raw strings on demand.
 * Audio id strings hold one id or several separated by ';', and each audio getter picks one at
 * random per call, returning 0 when the string was never set. SetSkillLvAndTimeByType writes skill
 * levels together with their multipliers, using rates from ConfigContext, and
 * getSkillLvBySkillType reads the levels back. The passive skill and clothes strings are parsed
 * into int lists.
 */
using UnityEngine;
using System.Collections.Generic;
public class HeroModel  {
	private int id;
	private string name;
	private int level;
	private string assetPath;
	private string showName;
	private int hp;
	private string passiveSkill;
	private string passiveSkills1;
	private string passiveSkills2;
	private int initSpeed;
	private HeroUnlockEnum unLockType;
	private HeroType heroType;
	/// <summary>
	/// The unlock fields and showPrice are stored as given; nothing in this class parses unLockCost
	/// or showPrice.
	/// </summary>
	private string unLockCost;
	private int unLockSMSId;
	private string showPrice;
	private int order;
	private int isUnLock;
	/// <summary>
	/// These raw ';'-separated id strings are read by getRandomAudioId, getRandomAudioId2 and
	/// getRandomAudioId3.
	/// </summary>
	private string audioIdStr;
	private string audioIdStr2;
	private string audioIdStr3;
	private string skillDesc;
	private string bossStartVoiceId;

	private string hiAudioIdStr;
	private string jumpAudioIdStr;

	//技能等级
	private int magentLv;
	private int shieldLv;
	private int paperAirPlaneLv;
	private int scoreAdditionLv;

	//本地技能效果倍率（读取配置表之后计算所得）
	private float magentTime = 1;
	private float shieldTime = 1;
	private float paperAirPlaneTime = 1;
	private float scoreAddition = 1;

	//当前选中的时装
	private int nowSelectClothesId;
	//时装Id集合
	private List<int> clothesList = new List<int>();
	public HeroModel ()
	{
	}
	#region
	public int Id{
		set{this.id = value;}
		get{return id;}
	}
	
	public string Name{
		set{this.name = value;}
		get{return name;}
	}
	
	public int Level{
		set{this.level = value;}
		get{return level;}
	}

	public int IsUnLock{
		set{this.isUnLock = value;}
		get{return isUnLock;}
	}

	public int HP{
		set{hp = value;}
		get{return hp;}
	}

	public int Speed{
		set{initSpeed = value;}
		get{return initSpeed;}
	}

	public float MagentTime{
		set{magentTime = value;}
		get{return magentTime;}
	}

	public float ShieldTime{
		set{shieldTime = value;}
		get{return shieldTime;}
	}
	public float PaperAirPlaneTime{
		set{paperAirPlaneTime = value;}
		get{return paperAirPlaneTime;}
	}

	public float ScoreAddition{
		set{scoreAddition = value;}
		get{return scoreAddition;}
	}
	
	public int MagentLv{
		set{magentLv = value;}
		get{return magentLv;}
	}
	
	public int ShieldLv{
		set{shieldLv = value;}
		get{return shieldLv;}
	}
	
	public int PaperAirPlaneLv{
		set{paperAirPlaneLv = value;}
		get{return paperAirPlaneLv;}
	}
	
	public int ScoreAdditionLv{
		set{scoreAdditionLv = value;}
		get{return scoreAdditionLv;}
	}
	
	public int NowSelectClothesId{
		set{nowSelectClothesId = value;}
		get{return nowSelectClothesId;}
	}

	public int getBossStartVoiceId ()
	{
		// This returns 0 instead of throwing when unset, so callers get 0 rather than an
		// exception.
		if (this.bossStartVoiceId == null) {
			Debug.Log ("error hero bossStartVoiceId in Heor_Config");
			return 0;
		}

		// The ';' test uses > 0, so a string that starts with ';' is parsed whole. For
		// "101;102;103", Random.Range(0, 3) gives index 0 to 2, because the int overload excludes
		// its upper bound.
		if(this.bossStartVoiceId.IndexOf(';') > 0){
			string[] audioArray = bossStartVoiceId.Split (';');
			int r = Random.Range (0, audioArray.Length);
			return int.Parse (audioArray [r].ToString ());
		}else{
			return int.Parse(this.bossStartVoiceId);
		}
	}
	
	public void setBossStartVoiceId(string bossVoiceId)
	{
		bossStartVoiceId = bossVoiceId;
	}
	
	public string getSkillDesc()
	{
		return skillDesc;
	}
	
	public void setSkillDesc(string skillDesc)
	{
		this.skillDesc = skillDesc;
	}
	
	/// <summary>
	/// This returns the raw string; getRandomAudioId gives the parsed, randomly picked id.
	/// </summary>
	public string getAudioStr ()
	{
		return audioIdStr;
	}

	public void setAudioStr (string audioStr)
	{
		this.audioIdStr = audioStr;
	}
	
	/// <summary>
	/// Used to random audioId.
	/// </summary>
	public int getRandomAudioId(){
		if(this.audioIdStr == null){
			Debug.Log ("error hero audio in Heor_Config");
			return 0;
		}

		if(this.audioIdStr.IndexOf(';') > 0){
			//random
			string[] audioArray = audioIdStr.Split(';');
			int r = Random.Range(0,audioArray.Length);
			return int.Parse(audioArray[r].ToString());
		}else{
			return int.Parse(this.audioIdStr);
		}
	}
	
	public void setAudioStr2 (string audioStr)
	{
		this.audioIdStr2 = audioStr;
	}
	
	/// <summary>
	/// Used to random audioId.
	/// </summary>
	public int getRandomAudioId2(){
		// This uses the same rule as getRandomAudioId, applied to audioIdStr2, so each call may
		// return a different id.
		if(this.audioIdStr2 == null){
			Debug.Log ("error hero audio2 in Heor_Config");
			return 0;
		}
		
		if(this.audioIdStr2.IndexOf(';') > 0){
			//random
			string[] audioArray = audioIdStr2.Split(';');
			int r = Random.Range(0,audioArray.Length);
			return int.Parse(audioArray[r].ToString());
		}else{
			return int.Parse(this.audioIdStr2);
		}
	}
	
	public void setAudioStr3 (string audioStr)
	{
		this.audioIdStr3 = audioStr;
	}
	
	/// <summary>
	/// Used to random audioId.
	/// </summary>
	public int getRandomAudioId3(){
		// This uses the same rule again, on audioIdStr3.
		if(this.audioIdStr3 == null){
			Debug.Log ("error hero audio3 in Heor_Config");
			return 0;
		}
		
		if(this.audioIdStr3.IndexOf(';') > 0){
			//random
			string[] audioArray = audioIdStr3.Split(';');
			int r = Random.Range(0,audioArray.Length);
			return int.Parse(audioArray[r].ToString());
		}else{
			return int.Parse(this.audioIdStr3);
		}
	}

	public string getAssetPath()
	{
		return assetPath;
	}
	
	public void setAssetPath(string assetPath)
	{
		this.assetPath = assetPath;
	}
	
	public string getShowName()
	{
		return showName;
	}
	
	public void setShowName(string showName)
	{
		this.showName = showName;
	}

	/// <summary>
	/// Gets the passive skill list.
	/// </summary>
	public List<int> getPassiveSkillList ()
	{
		// It returns null, not an empty list, when unset. Zero ids are dropped, so "3,0,5" gives
		// [3, 5]. A new list is built on each call.
		if(this.passiveSkill == null){
			Debug.Log("passiveSkill Is Null");
			return null;
		}
		List<int> skillIdList = new List<int>();
		string[] passiveSkillList = passiveSkill.Split (',');
		for(int i = 0 ; i < passiveSkillList.Length; i++){
			int skillId = int.Parse(passiveSkillList[i].ToString());
			if(int.Parse (passiveSkillList [i].ToString ()) != 0){
				skillIdList.Add(skillId);
			}
		}
		return skillIdList;
	}
	
	public void setPassiveSkill (string passiveSkill)
	{
		this.passiveSkill = passiveSkill;
	}
	
	public string getPassiveSkills1()
	{
		return passiveSkills1;
	}
	
	public void setPassiveSkills1(string passiveSkills1)
	{
		this.passiveSkills1 = passiveSkills1;
	}
	
	public string getPassiveSkills2()
	{
		return passiveSkills2;
	}
	
	public void setPassiveSkills2(string passiveSkills2)
	{
		this.passiveSkills2 = passiveSkills2;
	}
	
	public HeroUnlockEnum getUnLockType ()
	{
		return unLockType;
	}

	public void setUnLockType (HeroUnlockEnum unLockType)
	{
		this.unLockType = unLockType;
	}

	public string getUnLockCost ()
	{
		return unLockCost;
	}

	public void setUnLockCost (string unLockCost)
	{
		this.unLockCost = unLockCost;
	}

	public int getUnLockSMSId ()
	{
		return unLockSMSId;
	}

	public void setUnLockSMSId (int unLockSMSId)
	{
		this.unLockSMSId = unLockSMSId;
	}

	public string getShowPrice ()
	{
		return showPrice;
	}

	public void setShowPrice (string showPrice)
	{
		this.showPrice = showPrice;
	}

	public int getOrder ()
	{
		return order;
	}

	public void setOrder (int order)
	{
		this.order = order;
	}

	public void setHeroType(HeroType heroType){
		this.heroType = heroType;
	}

	public HeroType GetHeroType(){
		return heroType;
	}

	public void setHiAudioId(string hiAudioIdStr){
		this.hiAudioIdStr = hiAudioIdStr;
	}

	public int getHiAudioId(){
		// This uses the same one-or-many ';' rule and 0 default as the audio getters, on
		// hiAudioIdStr.
		if(hiAudioIdStr == null){
			Debug.Log ("error hero hiAudio in Heor_Config");
			return 0;
		}
		
		if(hiAudioIdStr.IndexOf(';') > 0){
			//random
			string[] audioArray = hiAudioIdStr.Split(';');
			int r = Random.Range(0,audioArray.Length);
			return int.Parse(audioArray[r].ToString());
		}else{
			return int.Parse(hiAudioIdStr);
		}
	}

	public void setJumpAudioId(string jumpAudioIdStr){
		this.jumpAudioIdStr = jumpAudioIdStr;
	}
	
	public int getJumpAudioId()
	{
		// This uses the same rule again, on jumpAudioIdStr.
		if(jumpAudioIdStr == null){
			Debug.Log("error hero jumpAudio in Heor_Config");
			return 0;
		}
		
		if(jumpAudioIdStr.IndexOf(';') > 0){
			//random
			string[] audioArray = jumpAudioIdStr.Split(';');
			int r = Random.Range(0,audioArray.Length);
			return int.Parse(audioArray[r].ToString());
		}else{
			return int.Parse(jumpAudioIdStr);
		}
	}
	
	/// <summary>
	/// 更据技能类型获取对应技能等级
	/// </summary>
	public int getSkillLvBySkillType(SkillPriceType type){
		// WuDiChongCi reads the paperAirPlane level. Any other type is logged and gives -1.
		switch(type){
		case SkillPriceType.Menget:
			return magentLv;
		case SkillPriceType.Shield:
			return shieldLv;
		case SkillPriceType.WuDiChongCi:
			return paperAirPlaneLv;
		case SkillPriceType.ScoreAddition:
			return scoreAdditionLv;
		default:
			Debug.Log("error SkillPriceType = " + type);
			return -1;
		}
	}
	
	public void SetSkillLvAndTimeByType(int lv,SkillPriceType type){
		// The rate is looked up before the switch, so the lookup runs even for a type that no case
		// handles, and in that case nothing is stored.
		SkillRateModel skillRateModel = ConfigContext.GetInstance().GetSkillRateModelByLv(lv);
		// A rate of 0.2 gives a multiplier of 1.2. Each case writes a level and its multiplier
		// together.
		float rateTime = 1 + skillRateModel.getRate();
		switch(type){
		case SkillPriceType.Menget:
			magentLv = lv;
			magentTime = rateTime;
			break;
		case SkillPriceType.Shield:
			shieldLv = lv;
			shieldTime = rateTime;
			break;
		case SkillPriceType.WuDiChongCi:
			paperAirPlaneLv = lv;
			paperAirPlaneTime = rateTime;
			break;
		case SkillPriceType.ScoreAddition:
			scoreAdditionLv = lv;
			scoreAddition = rateTime;
			break;
		}
	}
	/// <summary>
	/// 解析英雄已开启的时装
	/// </summary>
	/// <param name="clothesStr">Clothes string.</param>
	public void setClothesList(string clothesStr){
		clothesList.Clear ();
		// "2,5" adds 2 and 5, while "4" has no comma and adds 4 alone. Because the list is cleared
		// first, each call replaces the previous set.
		if(clothesStr.IndexOf(',') > 0){
			//拥有多个时装
			string[] clothesArray = clothesStr.Split (',');
			for(int i = 0;i < clothesArray.Length;i ++){
				clothesList.Add(int.Parse(clothesArray[i]));
			}
		}else{
			clothesList.Add(int.Parse(clothesStr));
		}
	}
	
	/// <summary>
	/// 获取时装Id集合
	/// </summary>
	public List<int> getClothesList(){
		return clothesList;
	}
}
#endregion
