// 替身: 套件未提供, 只留命名空間
namespace Binance.API.Csharp.Client.Models { }
