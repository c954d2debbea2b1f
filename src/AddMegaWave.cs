/*
 * On start, only the MoGu setting changes anything. It adds a MegaModifyObject and an animated
 * MegaWave with fixed wave and amplitude values to this object; the other settings add nothing.
 */
using UnityEngine;

public class AddMegaWave : MonoBehaviour {
	public enum MegaType
	{
		GoldCoin,//金币
		PangXie,//螃蟹 
		ShowScore,//公仔 分数
		MoGu//瘤谷
	}
	
	public MegaType _mageType;
		
	// Use this for initialization
	void Start () {
		
		switch(_mageType)
		{
		case MegaType.GoldCoin:
			break;
		case MegaType.PangXie:
			break;
		case MegaType.ShowScore:
			break;
		case MegaType.MoGu:
			gameObject.AddComponent<MegaModifyObject>();
			
			MegaWave wave = gameObject.AddComponent<MegaWave>();
			wave.animate = true;
			wave.wave = 2;
			wave.amp = 0.1f;
			wave.amp2 = 0.05f;
			break;
		default:
			break;
		}
	}
}
