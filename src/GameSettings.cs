// The player's options: 1 for on, 0 (the default) for off.
public class GameSettings {
	public static int tilt;
	public static int reduced;
}
