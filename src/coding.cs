/// <summary>
/// Static level number, which Race.Build sets before the scene starts.
/// </summary>
public class coding {
	public static int levelClicked;
}
