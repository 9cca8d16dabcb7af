/// <summary>
/// Two small choices: ad position top or bottom, and 3D or 2D game.
/// </summary>
public enum AMPosition
{

	Top, Bottom
}

public enum GameType
{

	Game3D, Game2D
}
