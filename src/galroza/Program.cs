/*
 * Starts the strategy, optionally taking entry probability and max lots from two arguments, then
 * feeds each "symbol price" input line to its quote channel until input ends.
 */
using calbeTia;

namespace galrozaTraders;

/// <summary>
/// 程式進入點
/// </summary>
class Program
{
	static async Task Main(string[] args)
	{
		var stg = new StgRandBS();
		if (args.Length == 2) {
			stg.進場機率 = decimal.Parse(args[0]);
			stg.最多口數 = int.Parse(args[1]);
		}
		stg.Start();
		while (Console.ReadLine() is { } line) {
			var f = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// Lines without exactly two fields or a parsable price are skipped.
			if (f.Length == 2 && decimal.TryParse(f[1], out var price))
				await stg.報價.Writer.WriteAsync(new QuoteEntry { symbol = f[0], price = price });
		}
		// Completing the writer signals no more quotes before the run is awaited.
		stg.報價.Writer.Complete();
		await stg.執行;
	}
}
