namespace winIneDB {
	using System;
	using System.Data;
	using System.Data.Odbc;
	using System.Windows.Forms;

	/// <summary>
	/// アプリケーション区分管理時に使用される区分
	/// </summary>
	public class ineKubun {
		/// <summary>
		/// These values are matched against the kubun column of the Kubun table by the lookup
		/// methods below.
		/// </summary>
		private const string kouhaiC = "C001";		//出穂特性
		private const string bunsyoC = "C002";		//文章項目データ
		private const string tokuseiC = "C003";		//形質特性
		private const string hinsyuC = "C004";		//栽培系統群
		private const string hyouC = "C005";		//表区分
		private const string ryukouC = "C006";		//籾の流光BSロット淘汰
		private const string iKijyunC = "C007";		//系統予備決定日
		private const string taibyoC = "C008";		//耐病性数字
		private const string minakakeC = "C009";	//みかけの被害
		private const string taicyuC = "C010";		//耐虫性数字
		private const string taikanC = "C011";		//耐寒性数字
		private const string yubodoC = "C012";		//育苗土
		private const string senbatsuC = "C013";	//選抜の考え方
		private const string senTaniC = "C014";		//選抜の単位
		private const string iraiC = "C015";		//移転を要請する
		private const string touseiC = "C016";		//系統選抜の要請整理番号
		private const string suijyunC = "C017";		//入水
		private const string syokumiC = "C018";		//食味
		private const string kyoushiC = "C019";		//経済性
		private const string shikenC = "C020";		//試験場差
		private const string tahataC = "C021";		//他用途利用予定
		private const string sakukiC = "C022";		//播種期
		private const string byosyuC = "C023";		//病原型
		private const string isyokuC = "C024";		//葉緑素異常
		private const string sehiC = "C025";		//斑点米カメムシ類検定
		private const string yoboSyoC = "C026";		//DNA予防照合
		private const string naetachiC = "C027";	//苗立ち向上
		private const string shincyoC = "C028";		//伸長性
		private const string youtoC = "C029";		//栽培条件の留意点
		private const string keishituC = "C030";	//基本形質

		private const string kouHyoC = "C031";		//表登録項目
		private const string gazouC = "C032";       // 画像区分
		private const string fileExtC = "C033";     // ﾌｧｲﾙ拡張子
		private const string chiikiC = "C034";		// 地域
		private const string cyushiC = "C035";		// 注視すべき野菜・花き品目
		private const string kanriC = "C036";		// 系統管理体制
		private const string shisetsuC = "C037";	// 育種施設
		private const string jikiC = "C038";		// 重点特性
		private const string shiraTeC = "F028";		//白手
		private const string imochiC = "F033";      //いもち病
		private const string nagasaC = "T001";		//長さ
		private const string omosaC = "T002";		//重さ
		private const string mensekiC = "T003";		//面積
		private const string taisekiC = "T004";		//体積
		private const string keishikC = "T005";		//形質形式
		private const string menKabuC = "T006";		//面・株
		private const string taniEtcC = "T999";		//その他
		private const string frmNarabikaeC = "0100"; //系統登録画面「並び替え」機能制御(表示番号などの表示非表示)

		protected PgConnect oraCn;

		/// <summary>
		///  Initializeします。.
		/// </summary>
		/// <param name="oraCn">DBコネクションクラス</param>
		public ineKubun(PgConnect oraCn)
		{
			// The connection is only stored; this class never opens or closes it.
			this.oraCn = oraCn;
		}
		///<summary>
		///出穂特性コード
		///</summary>
		public static string kouhaiCode
		{
			get
			{
				return kouhaiC;
			}
		}

		/// <summary>
		///文章項目データコード
		/// </summary>
		public static string bunsyoCode
		{
			get
			{
				return bunsyoC;
			}
		}

		/// <summary>
		///長さコード
		/// </summary>
		public static string nagasaCode
		{
			get
			{
				return nagasaC;
			}
		}

		/// <summary>
		///重さコード
		/// </summary>
		public static string omosaCode
		{
			get
			{
				return omosaC;
			}
		}

		/// <summary>
		///面積コード
		/// </summary>
		public static string mensekiCode
		{
			get
			{
				return mensekiC;
			}
		}

		/// <summary>
		///面・株コード
		/// </summary>
		public static string menKabuCode
		{
			get
			{
				return menKabuC;
			}
		}

		/// <summary>
		///体積コード
		/// </summary>
		public static string taisekiCode
		{
			get
			{
				return taisekiC;
			}
		}

		/// <summary>
		///その他コード
		/// </summary>
		public static string taniEtcCode
		{
			get
			{
				return taniEtcC;
			}
		}

		/// <summary>
		///形質特性コード
		/// </summary>
		public static string tokuseiCode
		{
			get
			{
				return tokuseiC;
			}
		}
		/// <summary>
		///形質形式コード
		/// </summary>
		public static string keishikiCode
		{
			get
			{
				return keishikC;
			}
		}

		/// <summary>
		///栽培系統群コード
		/// </summary>
		public static string hinsyuCode
		{
			get
			{
				return hinsyuC;
			}
		}

		/// <summary>
		///表区分コード
		/// </summary>
		/// <remarks>1行に出力する項目</remarks>
		public static string hyouCode
		{
			get
			{
				return hyouC;
			}
		}

		/// <summary>
		///いもち病
		/// </summary>
		/// <remarks>参考画像区分</remarks>
		public static string imochiCode
		{
			get
			{
				return imochiC;
			}
		}

		/// <summary>
		///籾の流光BSロット淘汰コード
		/// </summary>
		public static string ryukouCode
		{
			get
			{
				return ryukouC;
			}
		}

		/// <summary>
		///系統予備決定日コード
		/// </summary>
		public static string iKijyunCode
		{
			get
			{
				return iKijyunC;
			}
		}

		/// <summary>
		///耐病性数字コード
		/// </summary>
		public static string taibyoCode
		{
			get
			{
				return taibyoC;
			}
		}

		/// <summary>
		///みかけの被害コード
		/// </summary>
		public static string minakakeCode
		{
			get
			{
				return minakakeC;
			}
		}

		/// <summary>
		///耐虫性数字コード
		/// </summary>
		public static string taicyuCode
		{
			get
			{
				return taicyuC;
			}
		}

		/// <summary>
		///耐寒性数字コード
		/// </summary>
		public static string taikanCode
		{
			get
			{
				return taikanC;
			}
		}

		/// <summary>
		///育苗土コード
		/// </summary>
		public static string yubodoCode
		{
			get
			{
				return yubodoC;
			}
		}

		/// <summary>
		/// 選抜の考え方区分コード
		/// </summary>
		public static string senbatsuCode
		{
			get
			{
				return senbatsuC;
			}
		}

		/// <summary>
		/// 選抜の単位コード
		/// </summary>
		public static string senbatsuTaniCode
		{
			get
			{
				return senTaniC;
			}
		}

		/// <summary>
		/// 移転を要請するコード
		/// </summary>
		public static string iraiCode
		{
			get
			{
				return iraiC;
			}
		}

		/// <summary>
		/// 系統選抜の要請整理番号コード
		/// </summary>
		public static string touseiCode
		{
			get
			{
				return touseiC;
			}
		}

		/// <summary>
		///入水コード
		/// </summary>
		public static string suijyunCode
		{
			get
			{
				return suijyunC;
			}
		}

		/// <summary>
		///食味コード
		/// </summary>
		public static string syokumiCode
		{
			get
			{
				return syokumiC;
			}
		}

		/// <summary>
		///経済性コード
		/// </summary>
		public static string kyoushiCode
		{
			get
			{
				return kyoushiC;
			}
		}

		/// <summary>
		///試験場差コード
		/// </summary>
		public static string shikenCode
		{
			get
			{
				return shikenC;
			}
		}

		/// <summary>
		///他用途利用予定コード
		/// </summary>
		public static string tahataCode
		{
			get
			{
				return tahataC;
			}
		}

		/// <summary>
		///播種期コード
		/// </summary>
		public static string sakukiCode
		{
			get
			{
				return sakukiC;
			}
		}

		/// <summary>
		///病原型
		/// </summary>
		public static string byosyuCode
		{
			get
			{
				return byosyuC;
			}
		}

		/// <summary>
		///葉緑素異常コード
		/// </summary>
		public static string isyokuCode
		{
			get
			{
				return isyokuC;
			}
		}

		/// <summary>
		///斑点米カメムシ類検定コード
		/// </summary>
		public static string sehiCode
		{
			get
			{
				return sehiC;
			}
		}

		/// <summary>
		///DNA予防照合コード
		/// </summary>
		public static string yoboSyoCode
		{
			get
			{
				return yoboSyoC;
			}
		}

		/// <summary>
		///苗立ち向上コード
		/// </summary>
		public static string naetachiCode
		{
			get
			{
				return naetachiC;
			}
		}
		/// <summary>
		///伸長性コード
		/// </summary>
		public static string shincyoCode
		{
			get
			{
				return shincyoC;
			}
		}

		/// <summary>
		///栽培条件の留意点コード
		/// </summary>
		public static string youtoCode
		{
			get
			{
				return youtoC;
			}
		}

		/// <summary>
		///基本形質コード
		/// </summary>
		public static string keishitsuCode
		{
			get
			{
				return keishituC;
			}
		}

		/// <summary>
		/// 表登録項目コード
		/// </summary>
		public static string kouHyoCode
		{
			get
			{
				return kouHyoC;
			}
		}

		/// <summary>
		///地域
		/// </summary>
		public static string chiikiCode
		{
			get
			{
				return chiikiC;
			}
		}

		/// <summary>
		///注視すべき野菜・花き品目
		/// </summary>
		public static string cyushiCode
		{
			get
			{
				return cyushiC;
			}
		}

		/// <summary>
		///系統管理体制
		/// </summary>
		public static string kanriCode
		{
			get
			{
				return kanriC;
			}
		}

		/// <summary>
		///育種施設
		/// </summary>
		public static string shisetsuCode
		{
			get
			{
				return shisetsuC;
			}
		}
		/// <summary>
		///重点特性
		/// </summary>
		public static string jikiCode
		{
			get
			{
				return jikiC;
			}
		}

		/// <summary>
		/// 白手コード
		/// </summary>
		public static string shiraTeCode
		{
			get
			{
				return shiraTeC;
			}
		}

		/// <summary>
		/// 系統登録画面の「並び替え」機能制御(表示番号などの表示非表示)コード
		/// </summary>
		public static string frmNarabikaeCode
		{
			get
			{
				return frmNarabikaeC;
			}
		}

		/// <summary>
		/// 区分の値を返します
		/// </summary>
		/// <param name="kubun">区分</param>
		/// <remarks>区分の値を配列で取得<br/>[0,n]はコード、[1,n]は表示値</remarks>
		public string[,] getCode(string kubun)
		{
			string SQL;
			PgParameter kubunPara = new PgParameter("kubun", OdbcType.VarChar, kubun, ParameterDirection.Input);

			SQL = "SELECT code, item FROM Kubun";
			SQL += " WHERE Kubun = ?";
			SQL += "   AND del_flag = false";
			SQL += " ORDER BY sortNo, code";

			if (!(oraCn.Select3(SQL, kubunPara) && oraCn.DR3.HasRows))
			{
				// エラー
				return null;
			}

			// i counts the rows read so far. Each further row grows both arrays by one by copying,
			// so after the second row i is 2 and both arrays have length 2.
			int i = 1;
			oraCn.DR3.Read();
			string[] cWk = new string[1];
			string[] vWk = new string[1];
			cWk[0] = oraCn.DR3["code"].ToString();
			vWk[0] = oraCn.DR3["item"].ToString();

			while (oraCn.DR3.Read())
			{
				string[] cWkY = new string[i];
				Array.Copy(cWk, cWkY, cWk.Length);
				// cWk is sized i+1, and vWk is then sized with ++i. Both reach the same length
				// only because i is incremented once and only there; moving the increment
				// misaligns codes and names.
				cWk = new string[i + 1];
				Array.Copy(cWkY, cWk, cWkY.Length);

				string[] vWkY = new string[i];
				Array.Copy(vWk, vWkY, vWk.Length);
				vWk = new string[++i];
				Array.Copy(vWkY, vWk, vWkY.Length);

				cWk[i - 1] = oraCn.DR3["code"].ToString();
				vWk[i - 1] = oraCn.DR3["item"].ToString();
			}

			string[,] retVal = new string[2, cWk.Length];

			i = 0;
			for (; i < cWk.Length; i++)
			{
				retVal[0, i] = cWk[i];
				retVal[1, i] = vWk[i];
			}
			return retVal;
		}

		/// <summary>
		/// 区分値から表示名を取得します
		/// </summary>
		/// <param name="kubun">区分</param>
		/// <param name="code">コード</param>
		/// <returns>表示名</returns>
		public string getCode(string kubun, string code)
		{
			string SQL;
			PgParameter kubunPara = new PgParameter("kubun", OdbcType.VarChar, kubun, ParameterDirection.Input);
			PgParameter codePara = new PgParameter("code", OdbcType.VarChar, code, ParameterDirection.Input);

			SQL = "SELECT item FROM kubun ";
			SQL += " WHERE kubun = ?";
			SQL += "   AND del_flag = false";
			SQL += "   AND code  = ?";

			if (!(oraCn.Select3(SQL, kubunPara, codePara) && oraCn.DR3.HasRows))
			{
				return "";
			}

			oraCn.DR3.Read();
			string retVal = oraCn.DR3["item"].ToString();
			return retVal;
		}

		/// <summary>
		/// 区分値から コード と 表示名を取得する
		/// </summary>
		/// <param name="kubun">区分</param>
		/// <param name="code">コード</param>
		/// <returns>表示名</returns>
		/// <remarks>KEYを付けて表示</remarks>
		public string getCode2(string kubun, string code)
		{
			// code must not be null. An empty code returns "" without a query, and an unknown code
			// gives "code : " with no name.
			if (code.Equals(""))
			{
				return "";
			}
			// Code 01 with name X gives "01 : X", the same separator the gene list uses.
			return code + " : " + getCode(kubun, code);
		}

		/// <summary>
		/// 区分値から表示名を取得します(単位用)
		/// </summary>
		/// <param name="kubun">区分</param>
		/// <param name="code">コード</param>
		/// <returns>表示名</returns>
		/// <remarks>値を"(" と " - " と ")" で囲んで表示</remarks>
		public string getCodeTan(string kubun, string code)
		{
			string SQL;
			PgParameter kubunPara = new PgParameter("kubun", OdbcType.VarChar, kubun, ParameterDirection.Input);
			PgParameter codePara = new PgParameter("code", OdbcType.VarChar, code, ParameterDirection.Input);
			SQL = "SELECT saisyo, saidai FROM kubun ";
			SQL += " WHERE kubun = ?";
			SQL += "   AND code  = ?";
			SQL += "   AND del_flag = false";

			if (!(oraCn.Select3(SQL, kubunPara, codePara) && oraCn.DR3.HasRows))
			{
				return "";
			}

			oraCn.DR3.Read();
			string retVal = "(" + oraCn.DR3["saisyo"].ToString() + " - " + oraCn.DR3["saidai"].ToString() + ")";
			return retVal;
		}

		/// <summary>
		/// コードをセットして KEY + 表示名へ置き換える (static)
		/// </summary>
		/// <param name="code">コード</param>
		/// <param name="meisyo">表示名</param>
		public static string codeWrite(string code, string meisyo)
		{
			if (code.Equals(""))
			{
				return "";
			}
			// The separator is ": " with no leading space, unlike the " : " in getCode2, so the
			// two outputs do not compare equal.
			return code + ": " + meisyo;
		}
	}
}
