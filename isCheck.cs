using System;

namespace winIneDB
{
	/// <summary>
	/// 入力値の変換・チェック用の共通関数
	/// </summary>
	public static class isCheck
	{
		//全角英数字→半角英数字
		public static string changeEng(string str){
			char[] c = str.ToCharArray();
			for(int i=0; i<c.Length; i++){
				if((c[i] >= '０' && c[i] <= '９') || (c[i] >= 'Ａ' && c[i] <= 'Ｚ') || (c[i] >= 'ａ' && c[i] <= 'ｚ')){
					// Full-width forms sit 0xFEE0 above their ASCII counterparts.
					c[i] = (char)(c[i] - 0xFEE0);
				}
			}
			return new string(c);
		}

		//半角数字→全角数字
		public static string changeNumber(string str){
			char[] c = str.ToCharArray();
			for(int i=0; i<c.Length; i++){
				if(c[i] >= '0' && c[i] <= '9'){
					c[i] = (char)(c[i] + 0xFEE0);
				}
			}
			return new string(c);
		}

		//全角・記号のハイフン→半角ハイフン
		public static string changeHaifun(string str){
			char[] c = str.ToCharArray();
			for(int i=0; i<c.Length; i++){
				if("－‐‑‒–—―−".IndexOf(c[i]) >= 0){
					c[i] = '-';
				}
			}
			return new string(c);
		}

		//数字部分の取出し（"lblYobi03"→"03"、全角数字は半角で返す）
		public static string getNumber(string str){
			string ret = "";
			foreach(char c in changeEng(str)){
				if(c >= '0' && c <= '9'){
					ret += c;
				}
			}
			return ret;
		}

		//コード部分の取出し（"9 : 名称"→"9"、':'が無い時は全体）
		public static string getCode(string str){
			return getCode(str, ':', 0);
		}

		//区切り文字で分けたn番目の項目（無い時は""）
		public static string getCode(string str, char separator, int n){
			string[] item = str.Split(separator);
			if(n >= item.Length) return "";
			return item[n].Trim();
		}

		//名称部分の取出し（"9 : 名称"→"名称"、':'が無い時は""）
		public static string getMeisyo(string str){
			int i = str.IndexOf(':');
			if(i < 0) return "";
			return str.Substring(i + 1).Trim();
		}

		//数値の書式編集（""や数値でない値はそのまま）
		public static string getFormatNumber(string value, string format){
			decimal d;
			if(!decimal.TryParse(value, out d)) return value;
			return d.ToString(format);
		}

		//平均値（TO_CHARの結果）の書式編集
		public static string toHeikin(string value, string format){
			return getFormatNumber(value.Trim(), format);
		}

		//SQLの数値項目（未入力は NULL）
		public static string COALESCE_NULL(string value){
			if(value.Trim().Equals("")) return "NULL";
			return value.Trim();
		}

		public static bool isInt(string value){
			int i;
			return int.TryParse(value, out i);
		}

		public static bool isDecimal(string value){
			decimal d;
			return decimal.TryParse(value, out d);
		}

		//収量の標準比（％）、計算できない時は 0
		public static decimal getSyuryoTaihi(string value, string hyoujyun){
			decimal v, h;
			if(!decimal.TryParse(value, out v) || !decimal.TryParse(hyoujyun, out h) || h == 0) return 0;
			return v / h * 100;
		}
	}
}
