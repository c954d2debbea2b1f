/// <summary>
/// Before a run the chosen hero's skill levels become its skill factors (magnet, shield, paper
/// airplane time and score addition: 1 plus the SkillLvRate rate of the level; 1 at level 0).
/// </summary>
public class SpecialSkillController {
	private static SpecialSkillController instance;

	public static SpecialSkillController GetInstance(){
		if(instance == null){
			instance = new SpecialSkillController();
		}
		return instance;
	}

	public void ChangeActiveSkill(int heroId){
		HeroModel hero = PlayerSession.getInstance().GetHeroModelById(heroId);
		ChangeSkill(hero, SkillPriceType.Menget);
		ChangeSkill(hero, SkillPriceType.Shield);
		ChangeSkill(hero, SkillPriceType.WuDiChongCi);
		ChangeSkill(hero, SkillPriceType.ScoreAddition);
	}

	private void ChangeSkill(HeroModel hero, SkillPriceType type){
		int lv = hero.getSkillLvBySkillType(type);
		// SkillLvRate has no row for level 0, whose factor stays 1.
		if(lv > 0){
			hero.SetSkillLvAndTimeByType(lv, type);
		}
	}
}
