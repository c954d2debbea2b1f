using UnityEngine;

/// <summary>
/// Wing: the hero flies at its fly height over flyDistance from where it took off, safe from
/// hits, past air coins laid on the tiles; then it glides down and the camera follows.
/// </summary>
public class WingSkill : GameBaseSkill
{
	public float flyDistance = 225f;
	private bool isFly = false;

	override public void Release()
	{
		HeroController hero = PlayerSession.getInstance().heroController;
		PlayerSession.getInstance().itemController.heroByWingPoint = hero.transform.position;
		hero.setWingSkill(true);
		PlayerSession.getInstance().heroMoveController.StartFly();
		CameraController.Instance.cameraPoint.setCameraMoveType(CameraMoveType.Wing);
		foreach(MapTile tile in PlayerSession.getInstance().mapController.tileList)
		{
			// Only tiles that laid their items have read their spawn points.
			if(tile.gameObject.activeSelf && tile.spawnPoints != null && tile.spawnPoints.Length > 0)
			{
				tile.CreateWingItem();
			}
		}
		PlayEffectAndAudio();
		isFly = true;
	}

	void Update()
	{
		if(!isFly)
		{
			return;
		}
		Vector3 flown = PlayerSession.getInstance().heroController.transform.position - PlayerSession.getInstance().itemController.heroByWingPoint;
		flown.y = 0;
		if(flown.magnitude >= flyDistance)
		{
			Stop();
		}
	}

	override public void Stop()
	{
		isFly = false;
		PlayerSession.getInstance().heroMoveController.StopFly();
		CameraController.Instance.cameraPoint.setCameraMoveType(CameraMoveType.WingOver);
		PlayerSession.getInstance().heroController.setWingSkill(false);
		// The air coins not taken go with the wing.
		PlayerSession.getInstance().itemController.DestroyItemsByBossId(GameAssetPool.WingSkillId);
		base.Stop();
	}
}
