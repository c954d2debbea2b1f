/*
 * A collectible that, each time it is enabled, stays visible only by a chance set by showRate.
 * When a collider tagged as the hero or WIDICHONGCI touches it, it plays its clip and adds one red
 * bag or gold box to the session. It shows a flying +1 unless performance is Low, then deactivates
 * itself.
 */
using UnityEngine;

public class CollectionItem : ItemSpawn
{
    public CollectionItemType collectionItemType;
    public AudioClip clip;

    //生成概率 (取值 0-100 大于取值则不显示)
    public int showRate = 50;
	
	public override void MyOnEnableAction() 
	{
		base.MyOnEnableAction ();
		//生成概率
        if (UnityEngine.Random.Range(0,100) > showRate)
            setMyActive(false);
	}
	
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(HeroController.HERO) || other.CompareTag(HeroController.WIDICHONGCI))
        {
            MusicManager.GetInstance().PlayMyAudioAtPoint(clip);

            switch (collectionItemType)
            {
                case CollectionItemType.RedBag:
                    //红包数量+1
                    PlayerSession.getInstance().SaveCollectionProgress(1);
                	if(GamePlay.main.gamePerformance != GamePerformanceEnum.Low) 
					{
                        PlayerSession.getInstance().ShowSocreController.ShowAlert(1, PlayerSession.getInstance().heroController.getFlyStarPoint().position, FlyItemTypeEnum.RedBag);
	                }
                    break;
                case CollectionItemType.GoldBox:
                    //金宝箱数量+1
                    PlayerSession.getInstance().SetGoldBoxCount(1);
                    DataEyeEvent.GetInstance().GoldBoxProduceCount();
                    if(GamePlay.main.gamePerformance != GamePerformanceEnum.Low) 
					{
                        PlayerSession.getInstance().ShowSocreController.ShowAlert(1, PlayerSession.getInstance().heroController.getFlyStarPoint().position, FlyItemTypeEnum.GoldBox);
	                }
                    break;
            }

            setMyActive(false);
        }
    }
}
