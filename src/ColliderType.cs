/// <summary>
/// Collider kinds Hurt, Death and HurtWall, explicitly numbered 0 to 2.
/// </summary>
public enum ColliderType {
	Hurt = 0,
	Death = 1,
	HurtWall = 2
}
