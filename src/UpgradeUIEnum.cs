/// <summary>
/// Which screen the hero upgrade was opened from.
/// </summary>
public enum UpgradeUIEnum {
	Main,
	Relieve,
	ShopKnifeUI
}
