/*
 * Runs a random trading strategy. Start loads the entry percentage and maximum lots through
 * odb.Get, then launches the base quote loop. Each quote may pick a random target position and
 * pass it to 進出.設定持有口數.
 */
using static System.Console;
using System.Threading.Channels;
using System.Text.Json;
using System.Net.WebSockets;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Numerics;
using System.Collections.Concurrent;
using galrozaUtility;
using galrozaOrder;
using galrozaOne;
using galrozaTraders;

namespace calbeTia;

/// <summary>
/// 隨機的買進賣出交易策略
/// </summary>
public partial class StgRandBS : StgBase
{
	public StgRandBS() : base() { }
	decimal _進場機率;
	int _最多口數;
	/// <summary>
	/// Start calls this before base.Start, so both fields are loaded before any quote is handled.
	/// </summary>
	void Init()
	{
		_進場機率 = odb.Get(策略名稱, "進場機率");
		_最多口數 = (int)odb.Get(策略名稱, "最多口數");
	}
	/// <summary>
	/// 策略進場機率
	/// </summary>
	public decimal 進場機率 {
		get => _進場機率;
		set {
			// Values outside -100 to 100 are dropped silently, leaving both the field and odb
			// unchanged.
			if (value < -100m || value > 100m)
				return;
			_進場機率 = value;
			odb.BulkSet(base.策略名稱, "進場機率", value);
		}
	}

	/// <summary>
	/// 最多可以持有的口數
	/// </summary>
	public int 最多口數 {
		get => _最多口數;
		set {
			if (value < -100 || value > 100)
				return;
			_最多口數 = value;
			odb.BulkSet(base.策略名稱, "最多口數", value);
		}
	}

	public override void Start()
	{
		Init();
		Log.WriteLine("[策略] 開始執行隨機交易策略!\n");
		base.Start();
	}

	public override async Task ExecQuote(QuoteEntry qe)
	{
		// Acts as a percentage: with 30, roughly 30% of quotes continue.
		if (rnd.NextDouble() * 100 >= (double)進場機率)
			return;
		var r = rnd.NextDouble();
		var t = Math.Max(0, 最多口數);
		var dir = v狀態 == enum狀態.作多 ? 1 : -1;
		// If t is 0 this is Next(0, 1), so 0; otherwise it is 1 to t inclusive.
		var qty = rnd.Next(Math.Min(1, t), t + 1);
		// If r is below 0.33 the target is a short of qty. If r is 0.33–0.66 while long, the
		// target is t - qty, so t 5 and qty 2 give 3. Otherwise the target is a long of qty.
		if (r >= 0.33d) {
			if (r <= 0.66d && (dir == 1)) {
				qty = t - dir * qty;
			}
		}
		else {
			qty = -qty;
		}
		await 進出.設定持有口數(qe.symbol, qe.price, qty);
	}
}
