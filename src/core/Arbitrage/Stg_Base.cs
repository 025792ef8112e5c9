/*
 * Declares the shared enums, quote and order records, and the abstract strategy base. Quotes
 * arrive through the unbounded 報價 channel. Start runs a background task that awaits ExecQuote for
 * each quote in arrival order, one at a time, until the channel's writer completes.
 */
using System.Text.Json;
using System.Threading.Channels;
using static System.Console;
using galrozaUtility;
using galrozaOrder;
using galrozaTraders;
using System.Collections.Concurrent;
using galrozaOne;
using Google.Protobuf.WellKnownTypes;
using Binance.API.Csharp.Client.Models;

namespace calbeTia;

/// <summary>
/// 貨幣型態
/// </summary>
public enum enum貨幣 { BTC = 0, ETH = 1 };
/// <summary>
/// 部位管理
/// </summary>
public enum enum部位管理 { 固定口數 = 0, 槓桿 = 1 };
/// <summary>
/// 日周期
/// </summary>
public enum enum日周期 { 每天 = 0, 星期一 = 1, 星期二 = 2, 星期三 = 3, 星期四 = 4, 星期五 = 5, 星期六 = 6, 星期日 = 7, 每n分 = 8 };
/// <summary>
/// 策略狀態
/// </summary>
public enum enum狀態 { 空手 = 0, 作多 = 1, 作空 = 2, 停止 = 3, 策略 = 4 };

/// <summary>
/// 報價物件
/// </summary>
public class QuoteEntry
{
	public DateTime timestamp;
	public string symbol;
	public decimal price;
}


/// <summary>
/// 委託單物件
/// </summary>
public class ClsOrder
{
	public string coin;
	public string basecoin;
	public int qty;
	public decimal price;
	public string orderId;
}

/// <summary>
/// 策略基底
/// </summary>
public abstract class StgBase
{
	/// <summary>
	/// This is the runtime type name, so each subclass keys its settings by its own class name.
	/// </summary>
	public string 策略名稱 => GetType().Name;
	public Cls進出 進出 = new();
	public Channel<QuoteEntry> 報價 = Channel.CreateUnbounded<QuoteEntry>();
	public Task 執行;
	protected Random rnd = new();
	/// <summary>
	/// Follows the sign of 進出.持有口數: positive gives 作多, negative gives 作空, zero gives 空手. It never
	/// yields 停止 or 策略.
	/// </summary>
	public enum狀態 v狀態 => 進出.持有口數 > 0 ? enum狀態.作多 : 進出.持有口數 < 0 ? enum狀態.作空 : enum狀態.空手;

	public virtual void Start()
	{
		執行 = Task.Run(async () => {
			await foreach (var qe in 報價.Reader.ReadAllAsync())
				await ExecQuote(qe);
		});
	}

	public abstract Task ExecQuote(QuoteEntry qe);
}
