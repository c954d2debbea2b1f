/*
 * Holds one audio entry's id, name and asset string. IsLoop is stored as an int, so any value can
 * be set, not only true or false.
 */
using UnityEngine;

public class AudioModel  {
	
	private int id;
	private string name;
	private string asset;
	private int isLoop;
	
	public AudioModel(){
		
	}
	public int Id{
		set{this.id = value;}
		get {return this.id;}
	}
	public int IsLoop{
		set{this.isLoop = value;}
		get {return this.isLoop;}
	}
	public string Name{
		set{this.name = value;}
		get {return this.name;}
	}
	public string Asset{
		set{this.asset = value;}
		get {return this.asset;}
	}
	
	
}
