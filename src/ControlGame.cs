/// <summary>
/// Static login flag and user name that every script can read.
/// </summary>
public static class ControlGame {
	public static bool userLoggedIn = false;
    public static string userName = string.Empty; 
}
