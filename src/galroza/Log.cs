namespace galrozaUtility;

/// <summary>
/// 輸出工具
/// </summary>
public static class Log
{
	/// <summary>
	/// All output goes to standard output through this one method.
	/// </summary>
	public static void WriteLine(string s) => Console.WriteLine(s);
}
