/*
 * Keeps decimal parameters in a dictionary read once from odb.json, keyed by name plus key,
 * rewriting the whole file on every set.
 */
using System.Text.Json;

namespace galrozaOne;

/// <summary>
/// 參數存放在 odb.json
/// </summary>
public static class odb
{
	const string 檔名 = "odb.json";
	static readonly Dictionary<string, decimal> 資料 = File.Exists(檔名)
		? JsonSerializer.Deserialize<Dictionary<string, decimal>>(File.ReadAllText(檔名))
		: new();

	public static void BulkSet(string 名稱, string key, decimal value)
	{
		資料[名稱 + key] = value;
		File.WriteAllText(檔名, JsonSerializer.Serialize(資料));
	}

	/// <summary>
	/// Unset entries read as zero.
	/// </summary>
	public static decimal Get(string 名稱, string key) => 資料.GetValueOrDefault(名稱 + key);
}
