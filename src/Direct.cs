/// <summary>
/// Direction a forcing zone pushes the player in; None leaves the player's own movement alone.
/// </summary>
public enum Direct { None, Up, Down, Left, Right }
