/*
 * Holds a rule row and parses its comma-separated diffcults string into DiffcultModel objects,
 * each with only its id set. The array is cached on the first successful parse, so a later
 * setDiffcults does not change what getDiffcultList returns.
 */
using UnityEngine;
public class GameRuleModel  {

	private int id;
	private string name;
	private string diffcults;

	/// <summary>
	/// 缓存难度集合
	/// </summary>
	private DiffcultModel[] diffcultList;
	
	public GameRuleModel ()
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
	
	public string getName()
	{
		return name;
	}
	
	public void setName(string name)
	{
		this.name = name;
	}
	
	public string getDiffcults()
	{
		return diffcults;
	}
	
	public void setDiffcults(string diffcults)
	{
		this.diffcults = diffcults;
	}

	public DiffcultModel[] getDiffcultList(){
		if(this.diffcultList != null){
			return diffcultList;
		}
		// A null result is not cached, so a later call parses again once diffcults is set.
		if(string.IsNullOrEmpty(diffcults)){
			return null;
		}

		//如果配置是尾带','则排除最后一条
		string[] diffcultIdArray = diffcults.Split(',');
		if(diffcultIdArray == null || diffcultIdArray.Length == 0){
			return null;
		}
		int length = diffcultIdArray.Length;
		// "4,7," gives two models, with ids 4 and 7.
		if(string.IsNullOrEmpty(diffcultIdArray[length - 1])){
			length --;
		}
		diffcultList = new DiffcultModel[length];
		for(int i = 0;i < length; i ++){
			int diffcultId = int.Parse(diffcultIdArray[i]);
			DiffcultModel diffcultModel = new DiffcultModel();
			diffcultModel.setId(diffcultId);
			diffcultList[i] = diffcultModel;
		}
		return diffcultList;
	}
}
