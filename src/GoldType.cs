/// <summary>
/// Gold sizes, with Small as 0 and Big as 1.
/// </summary>
public enum GoldType {
	Small = 0,
	Big = 1
}
