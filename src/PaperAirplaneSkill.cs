using UnityEngine;

/// <summary>
/// Paper airplane: the hero glides ahead on the screen over holes and through obstacles for the
/// skill's time times the hero's PaperAirPlaneTime, with the camera pulled back.
/// </summary>
public class PaperAirplaneSkill : GameBaseSkill
{
	override public void Release()
	{
		HeroController hero = PlayerSession.getInstance().heroController;
		hero.setPaperAirplaneSkill(true);
		hero.ChangeHeroPaperAirplaneCollider(true);
		hero.PaperAirplaneMoveForward();
		CameraController.Instance.cameraPoint.PaperAirplaneCameraMoveBack();
		PlayerSession.getInstance().mapController.ChangeTilesCollider(false);
		PlayerSession.getInstance().itemController.ChangeItemsColliderActive(true);
		PlayEffectAndAudio();
		StopAfter(information.getLeftTime() * GetHeroModel().PaperAirPlaneTime);
	}

	override public void Stop()
	{
		HeroController hero = PlayerSession.getInstance().heroController;
		hero.setPaperAirplaneSkill(false);
		hero.ChangeHeroPaperAirplaneCollider(false);
		hero.PaperAirplaneMoveBack();
		CameraController.Instance.cameraPoint.PaperAirplaneCameraMoveForward();
		PlayerSession.getInstance().mapController.ChangeTilesCollider(true);
		PlayerSession.getInstance().itemController.ChangeItemsColliderActive(false);
		base.Stop();
	}
}
