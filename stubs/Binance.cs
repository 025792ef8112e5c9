// 替身: Binance.API.Csharp.Client 套件未提供, 只留其命名空間
namespace Binance.API.Csharp.Client.Models { }
