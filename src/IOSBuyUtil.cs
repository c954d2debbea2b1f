/*
 * Holds six fixed in-app purchase product id strings in a MonoBehaviour.
 */
using UnityEngine;


public class IOSBuyUtil : MonoBehaviour {

    
    
 
    
    
    //基础版 2元 /大礼包 40元（12000石头/5张42元代金券/10个流血小棒棒）/1000钻石礼包（7000石头/1张10元代金券）/20级礼包（20钻石/2张3元代金券/1张11元代金券）/150级礼包（210钻石/1张42元代金券/1张110元代金券）/新手好礼(50钻石/1张11元代金券)

    private string[] items = new string[] {"com.dorsalio.xyykp.star_12000","com.dorsalio.xyykp.star_40000","com.dorsalio.xyykp.star_7000","com.dorsalio.xyykp.baoshi_20","com.dorsalio.xyykp.baoshi_210","com.dorsalio.xyykp.baoshi_50" }; 
	// Use this for initialization
	void Start () {
 
    
    }
    /// <summary>
    /// Static, so these methods can be called without an instance and cannot reach the items array.
    /// </summary>
    public static void BuyItem()
    {
    }
    public static void ItemSuccessful()
    {

    }
    
}
