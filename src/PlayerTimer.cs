/// <summary>
/// Static place and time results, read by Race's final log and the tests.
/// </summary>
public class PlayerTimer {
	public static int _pos, _yourPos;
	public static string _yourTime;
}
