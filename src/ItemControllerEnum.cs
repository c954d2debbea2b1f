/// <summary>
/// Item controller events, explicitly numbered 0 to 6.
/// </summary>
public enum ItemControllerEnum {
	CreateItemOnSpawn = 0,
	DestroyItemsByMapId = 1,
	ChangeItemsColliderActive = 2,
	ChangeItemsColliderSize = 3,
	RemoveItemByRelivePoint = 4,
	CreateItemByBoss = 5,
	ChangeGoldCoinHeight = 6
}
