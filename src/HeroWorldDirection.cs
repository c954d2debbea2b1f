/// <summary>
/// World directions: Forward is 0, Back is 1, Left is 2, Right is 3.
/// </summary>
public enum HeroWorldDirection {
  Forward = 0,
  Back = 1,
  Left = 2,
  Right = 3
}
