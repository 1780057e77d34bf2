/*
 * Parses a string of digits and letters in a given radix into a uint. The value is built up in a
 * ulong and checked after every digit, so overflow is caught. For example, "17" in radix 8 gives 1
 * × 8 + 7 = 15.
 */
using System;

namespace winIneDB
{
	/// <summary>
	/// 基数変換（いもち病菌のレースID：8進数→10進数）
	/// </summary>
	public class RadixConvert
	{
		//radix進数の文字列を数値にする。読めない文字や範囲外は ArgumentOutOfRangeException
		public static uint ToUInt32(string str, int radix)
		{
			if (str == null || str.Length == 0)
			{
				throw new ArgumentOutOfRangeException("str", str, "数値がありません。");
			}
			ulong ret = 0;
			foreach (char c in str.ToUpper())
			{
				int n = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(c);
				if (n < 0 || n >= radix)
				{
					throw new ArgumentOutOfRangeException("str", str, radix + "進数で読めない文字「" + c + "」があります。");
				}
				ret = ret * (ulong)radix + (ulong)n;
				if (ret > uint.MaxValue)
				{
					throw new ArgumentOutOfRangeException("str", str, "数値が大きすぎます。");
				}
			}
			return (uint)ret;
		}
	}
}
