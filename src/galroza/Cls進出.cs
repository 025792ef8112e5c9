/*
 * Tracks a held lot count and turns each requested change into an order for the difference, which
 * is logged and kept in a list.
 */
using calbeTia;
using galrozaUtility;

namespace galrozaOrder;

/// <summary>
/// 進出場管理
/// </summary>
public class Cls進出
{
	public int 持有口數;
	public List<ClsOrder> 委託單 = new();

	public Task 設定持有口數(string symbol, decimal price, int qty)
	{
		if (qty != 持有口數) {
			// Example: holding 2 and asking for -1 gives an order of -3.
			var o = new ClsOrder { coin = symbol, qty = qty - 持有口數, price = price };
			委託單.Add(o);
			Log.WriteLine($"[下單] {o.coin} {o.qty} @ {o.price}");
			持有口數 = qty;
		}
		return Task.CompletedTask;
	}
}
