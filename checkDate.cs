using System;

namespace winIneDB
{
	/// <summary>
	/// 日付（西暦・和暦）のチェックと変換
	/// </summary>
	public class checkDate
	{
		// 元号の頭文字と開始日（新しい順）。明治は元年を1868年として数える。
		private static readonly string[] gengo = {"R", "H", "S", "T", "M"};
		private static readonly int[] gengoStart = {20190501, 19890108, 19261225, 19120730, 18680101};

		private bool l_dateCheck = false;
		private string l_seireki = "";
		private string l_wareki = "";
		private bool l_sFlg = false;

		public bool dateCheck{
			get{ return this.l_dateCheck;}
		}
		//西暦（"2003"、"200304"、"20030401"）
		public string seireki{
			get{ return this.l_seireki;}
		}
		//和暦（"H15"、"H1504"、"H150401"）
		public string wareki{
			get{ return this.l_wareki;}
		}
		//true:西暦で入力された
		public bool sFlg{
			get{ return this.l_sFlg;}
		}

		//年
		public void setYYYY(string str){
			setDate(str, 1, 1);
		}

		//年月
		public void setYYYYMM(string str){
			setDate(str, 2, 2);
		}

		//年、年月、年月日
		public void setYYYYMMDDSP(string str){
			setDate(str, 1, 3);
		}

		// Accepts Western ("2003", "2003/04", "20030401") or era ("H15", "H15.04", "H150401")
		// input with '/', '.' or '-' as separators, and with minParts to maxParts of year, month
		// and day.
		private void setDate(string str, int minParts, int maxParts){
			this.l_dateCheck = false;
			this.l_seireki = "";
			this.l_wareki = "";
			this.l_sFlg = false;

			string s = isCheck.changeEng(str).Trim().ToUpper();
			int era = -1;
			if(s.Length > 0 && Array.IndexOf(gengo, s.Substring(0, 1)) >= 0){
				era = Array.IndexOf(gengo, s.Substring(0, 1));
				s = s.Substring(1);
			}

			string[] parts;
			if(s.IndexOfAny(new char[]{'/', '.', '-'}) >= 0){
				parts = s.Split('/', '.', '-');
			}else if(era < 0){
				// Without separators a Western date is 4, 6 or 8 digits.
				if(s.Length != 4 && s.Length != 6 && s.Length != 8) return;
				parts = split(s, 4, s.Length - 4);
			}else{
				// Without separators an era date ends in MM or MMDD after a one- or two-digit year.
				if(s.Length < 1 || s.Length > 6) return;
				parts = split(s, (s.Length - 1) % 2 + 1, s.Length - ((s.Length - 1) % 2 + 1));
			}
			if(parts.Length < minParts || parts.Length > maxParts) return;

			int[] n = new int[3];
			for(int i=0; i<parts.Length; i++){
				if(parts[i].Length == 0) return;
				foreach(char c in parts[i]){
					if(c < '0' || c > '9') return;
				}
				if(parts[i].Length > 4) return;
				n[i] = Convert.ToInt32(parts[i]);
			}

			int year = n[0];
			if(era >= 0){
				if(year < 1) return;
				year = gengoStart[era] / 10000 + year - 1;
			}
			if(year < 1868 || year > 9999) return;
			if(parts.Length >= 2 && (n[1] < 1 || n[1] > 12)) return;
			if(parts.Length == 3 && (n[2] < 1 || n[2] > DateTime.DaysInMonth(year, n[1]))) return;

			this.l_seireki = year.ToString("0000");
			for(int i=1; i<parts.Length; i++){
				this.l_seireki += n[i].ToString("00");
			}

			// The era is chosen at the precision given: a year alone belongs to the era that
			// starts in it (2019 → R1), a month to the era that starts by that month.
			int ymd = Convert.ToInt32(this.l_seireki);
			int k = 0;
			int unit = new int[]{10000, 100, 1}[parts.Length - 1];
			while(gengoStart[k] / unit > ymd) k++;
			this.l_wareki = gengo[k] + (year - gengoStart[k] / 10000 + 1) + this.l_seireki.Substring(4);

			this.l_sFlg = (era < 0);
			this.l_dateCheck = true;
		}

		// "20030401" → {"2003", "04", "01"}: the year, then two-digit pieces.
		private static string[] split(string s, int yearLength, int restLength){
			string[] parts = new string[1 + restLength / 2];
			parts[0] = s.Substring(0, yearLength);
			for(int i=1; i<parts.Length; i++){
				parts[i] = s.Substring(yearLength + (i - 1) * 2, 2);
			}
			return parts;
		}

		//月日を"MMDD"にする（"815"、"8/15"、"08.15"→"0815"）、読めない時は""
		internal static string toMMDD(string str){
			string s = isCheck.changeEng(str).Trim();
			string mm, dd;
			if(s.IndexOfAny(new char[]{'/', '.', '-'}) >= 0){
				string[] parts = s.Split('/', '.', '-');
				if(parts.Length != 2) return "";
				mm = parts[0];
				dd = parts[1];
			}else if(s.Length == 3 || s.Length == 4){
				mm = s.Substring(0, s.Length - 2);
				dd = s.Substring(s.Length - 2);
			}else{
				return "";
			}
			if(!isCheck.isInt(mm) || !isCheck.isInt(dd) || mm.Length > 2 || dd.Length > 2) return "";
			int m = Convert.ToInt32(mm);
			int d = Convert.ToInt32(dd);
			// A leap year is used so that 0229 is accepted.
			if(m < 1 || m > 12 || d < 1 || d > DateTime.DaysInMonth(2000, m)) return "";
			return m.ToString("00") + d.ToString("00");
		}

		//月日の表示（"0815"→"08/15"）、読めない値はそのまま
		public static string getMMDD(string mmdd){
			string s = toMMDD(mmdd);
			if(s.Equals("")) return mmdd;
			return s.Substring(0, 2) + "/" + s.Substring(2, 2);
		}

		//２つの月日の間の日数、どちらかが読めない時は 0
		public static int setToujyuku(string mmdd1, string mmdd2){
			string s1 = toMMDD(mmdd1);
			string s2 = toMMDD(mmdd2);
			if(s1.Equals("") || s2.Equals("")) return 0;
			DateTime d1 = new DateTime(2000, Convert.ToInt32(s1.Substring(0, 2)), Convert.ToInt32(s1.Substring(2, 2)));
			DateTime d2 = new DateTime(2000, Convert.ToInt32(s2.Substring(0, 2)), Convert.ToInt32(s2.Substring(2, 2)));
			return (d2 - d1).Days;
		}

		//試験年次の表示（平均の"A001"、"S001"→"平均1"、年はそのまま）
		public static string setDateAvg(string ikuseiNen){
			if(ikuseiNen.Length > 1 && (ikuseiNen.StartsWith("A") || ikuseiNen.StartsWith("S"))
				&& isCheck.isInt(ikuseiNen.Substring(1))){
				return "平均" + Convert.ToInt32(ikuseiNen.Substring(1));
			}
			return ikuseiNen;
		}
	}
}
