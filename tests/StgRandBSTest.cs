/*
 * Checks that quotes yield orders only with positive probability and lots, that orders sum to the
 * holding, that max lots carries over between instances, and that holding changes produce
 * difference orders.
 */
using calbeTia;

namespace tests;

[TestClass]
public class StgRandBSTest
{
	[TestMethod]
	[DataRow(100, 3)]
	[DataRow(0, 3)]
	[DataRow(100, -1)]
	public async Task 報價轉委託(int p, int t)
	{
		var stg = new StgRandBS { 進場機率 = p, 最多口數 = t };
		stg.Start();
		for (var i = 0; i < 20; i++)
			await stg.報價.Writer.WriteAsync(new QuoteEntry { symbol = "BTCUSDT", price = i });
		stg.報價.Writer.Complete();
		await stg.執行;
		// With probability 0 or lots -1 the product is not positive, so no order may appear.
		Assert.AreEqual(p * t > 0, stg.進出.委託單.Count > 0);
		Assert.AreEqual(stg.進出.持有口數, stg.進出.委託單.Sum(o => o.qty));
		Assert.IsTrue(Math.Abs(stg.進出.持有口數) <= 3);
	}

	[TestMethod]
	public void 參數保存()
	{
		new StgRandBS { 最多口數 = 5 }.最多口數 = 101;
		var stg = new StgRandBS();
		stg.Start();
		Assert.AreEqual(5, stg.最多口數);
	}

	[TestMethod]
	public async Task 持有口數()
	{
		var stg = new StgRandBS();
		await stg.進出.設定持有口數("BTCUSDT", 1, 2);
		Assert.AreEqual(enum狀態.作多, stg.v狀態);
		await stg.進出.設定持有口數("BTCUSDT", 1, 2);
		await stg.進出.設定持有口數("BTCUSDT", 1, -1);
		// Repeating 2 adds nothing; moving from 2 to -1 adds -3.
		CollectionAssert.AreEqual(new[] { 2, -3 }, stg.進出.委託單.Select(o => o.qty).ToArray());
		Assert.AreEqual(enum狀態.作空, stg.v狀態);
	}
}
