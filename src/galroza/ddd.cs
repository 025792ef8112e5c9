namespace galrozaUtility;

/// <summary>
/// 輸出工具
/// </summary>
public static class ddd
{
	public static void WriteLineQQ(string s) => Console.WriteLine(s);
}
