/*
 * Loads one record for the current ineCode and jyukukiCode from tourokuTokusei24 and shows it in a
 * form of code-list combo boxes. On load it first sets the insert and delete buttons from
 * ineConfig.kanriCode. It then fills each cboKeishitsu combo with an item list chosen by an "F"
 * code, shows a label from jyukuki, and copies the saved row's keishitsu columns and bikou into
 * the controls. Both queries go through the shared oraCn connection, and each result is read from
 * oraCn.DR right after its Select and before the next one, so the two lookups must stay in that
 * order. quoteSql doubles single quotes so that a value can be placed inside a quoted SQL literal.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace winIneDB
{
	public partial class frmTourokuTokusei24 : winIneDB.usFrmSubBase
	{
		/// <summary>
		/// The order of steps matters: button rights come first, then every combo list is filled,
		/// then the label, then the saved values, and setImochi runs last once the controls hold
		/// their data.
		/// </summary>
		private void frmTourokuTokusei24_Load(object sender, System.EventArgs e)
		{
			// Only kanriCode "0" or "1" leaves insert and delete as they were. Any other value
			// falls to default and disables both; a null kanriCode also goes to default, because a
			// switch on a null string matches no case label. For example, kanriCode "2" leaves
			// both buttons disabled for the whole session of the form.
			switch(ineConfig.kanriCode)
			{
				case "0":
				case "1":
					break;
				default:
					btDelete.Enabled = false;
					btInsert.Enabled = false;
					break;
			}

			// Each combo gets its list from setItemKbn with a category code, and several combos
			// share one code; F046, for example, feeds combos 04, 06, 09, 10 and others. All lists
			// are filled here, before the setCode calls further down apply the saved values.
			cboKeishitsu01.setItemKbn(oraCn, "F102");
			cboKeishitsu02.setItemKbn(oraCn, "F070");
			cboKeishitsu03.setItemKbn(oraCn, "F103");
			cboKeishitsu04.setItemKbn(oraCn, "F046");
			cboKeishitsu05.setItemKbn(oraCn, "F047");
			cboKeishitsu06.setItemKbn(oraCn, "F046");
			cboKeishitsu07.setItemKbn(oraCn, "F104");
			cboKeishitsu08.setItemKbn(oraCn, "F105");
			cboKeishitsu09.setItemKbn(oraCn, "F046");
			cboKeishitsu10.setItemKbn(oraCn, "F046");
			cboKeishitsu11.setItemKbn(oraCn, "F074");
			cboKeishitsu12.setItemKbn(oraCn, "F075");
			cboKeishitsu13.setItemKbn(oraCn, "F106");
			cboKeishitsu14.setItemKbn(oraCn, "F107");
			cboKeishitsu15.setItemKbn(oraCn, "F048");
			cboKeishitsu16.setItemKbn(oraCn, "F048");
			cboKeishitsu17.setItemKbn(oraCn, "F077");
			cboKeishitsu18.setItemKbn(oraCn, "F046");
			cboKeishitsu19.setItemKbn(oraCn, "F108");
			cboKeishitsu20.setItemKbn(oraCn, "F078");
			cboKeishitsu21.setItemKbn(oraCn, "F104");
			cboKeishitsu22.setItemKbn(oraCn, "F104");
			cboKeishitsu23.setItemKbn(oraCn, "F109");
			cboKeishitsu24.setItemKbn(oraCn, "F079");
			cboKeishitsu25.setItemKbn(oraCn, "F110");
			cboKeishitsu26.setItemKbn(oraCn, "F106");
			cboKeishitsu27.setItemKbn(oraCn, "F046");
			cboKeishitsu28.setItemKbn(oraCn, "F104");
			cboKeishitsu29.setItemKbn(oraCn, "F046");
			cboKeishitsu30.setItemKbn(oraCn, "F106");
			cboKeishitsu31.setItemKbn(oraCn, "F111");
			cboKeishitsu32.setItemKbn(oraCn, "F046");
			cboKeishitsu33.setItemKbn(oraCn, "F080");
			cboKeishitsu34.setItemKbn(oraCn, "F097");
			cboKeishitsu35.setItemKbn(oraCn, "F106");
			cboKeishitsu36.setItemKbn(oraCn, "F112");
			cboKeishitsu37.setItemKbn(oraCn, "F055");
			cboKeishitsu38.setItemKbn(oraCn, "F080");
			cboKeishitsu39.setItemKbn(oraCn, "F113");
			cboKeishitsu40.setItemKbn(oraCn, "F046");
			cboKeishitsu41.setItemKbn(oraCn, "F081");
			cboKeishitsu42.setItemKbn(oraCn, "F057");
			cboKeishitsu43.setItemKbn(oraCn, "F082");
			cboKeishitsu44.setItemKbn(oraCn, "F108");
			cboKeishitsu45.setItemKbn(oraCn, "F114");
			cboKeishitsu46.setItemKbn(oraCn, "F059");
			cboKeishitsu47.setItemKbn(oraCn, "F060");
			cboKeishitsu48.setItemKbn(oraCn, "F104");
			cboKeishitsu49.setItemKbn(oraCn, "F109");
			cboKeishitsu50.setItemKbn(oraCn, "F109");
			cboKeishitsu51.setItemKbn(oraCn, "F106");
			cboKeishitsu52.setItemKbn(oraCn, "F062");
			cboKeishitsu53.setItemKbn(oraCn, "F115");
			cboKeishitsu54.setItemKbn(oraCn, "F106");
			cboKeishitsu55.setItemKbn(oraCn, "F107");
			cboKeishitsu56.setItemKbn(oraCn, "F046");
			cboKeishitsu57.setItemKbn(oraCn, "F103");
			cboKeishitsu58.setItemKbn(oraCn, "F115");
			cboKeishitsu59.setItemKbn(oraCn, "F106");
			cboKeishitsu60.setItemKbn(oraCn, "F107");
			cboKeishitsu61.setItemKbn(oraCn, "F066");
			cboKeishitsu62.setItemKbn(oraCn, "F067");
			cboKeishitsu63.setItemKbn(oraCn, "F098");
			cboKeishitsu64.setItemKbn(oraCn, "F086");
			cboKeishitsu65.setItemKbn(oraCn, "F116");
			cboKeishitsu66.setItemKbn(oraCn, "F087");
			cboKeishitsu67.setItemKbn(oraCn, "F068");
			cboKeishitsu68.setItemKbn(oraCn, "F117");
			cboKeishitsu69.setItemKbn(oraCn, "F118");
			cboKeishitsu70.setItemKbn(oraCn, "F119");
			cboKeishitsu71.setItemKbn(oraCn, "F118");
			cboKeishitsu72.setItemKbn(oraCn, "F119");
			// The numbering jumps from 72 to 74 here. The same jump appears in the SELECT column
			// list and in the setCode block, so adding or renumbering a combo means changing all
			// three lists together.
			cboKeishitsu74.setItemKbn(oraCn, "F118");
			cboKeishitsu75.setItemKbn(oraCn, "F118");
			cboKeishitsu76.setItemKbn(oraCn, "F091");
			cboKeishitsu77.setItemKbn(oraCn, "F118");
			cboKeishitsu78.setItemKbn(oraCn, "F092");
			cboKeishitsu79.setItemKbn(oraCn, "F093");
			cboKeishitsu80.setItemKbn(oraCn, "F094");
			cboKeishitsu81.setItemKbn(oraCn, "F120");
			cboKeishitsu82.setItemKbn(oraCn, "F117");
			cboKeishitsu83.setItemKbn(oraCn, "F117");
			cboKeishitsu84.setItemKbn(oraCn, "F111");
			cboKeishitsu85.setItemKbn(oraCn, "F111");
			cboKeishitsu86.setItemKbn(oraCn, "F020");
			cboKeishitsu87.setItemKbn(oraCn, "F020");
			cboKeishitsu88.setItemKbn(oraCn, "F118");
			cboKeishitsu89.setItemKbn(oraCn, "F118");
			cboKeishitsu90.setItemKbn(oraCn, "F118");
			cboKeishitsu91.setItemKbn(oraCn, "F117");
			cboKeishitsu92.setItemKbn(oraCn, "F117");
			cboKeishitsu93.setItemKbn(oraCn, "F001");
			cboKeishitsu94.setItemKbn(oraCn, "F118");
			cboKeishitsu95.setItemKbn(oraCn, "F118");
			cboKeishitsu96.setItemKbn(oraCn, "F118");

			//管轄名
			string sql = "SELECT chiiki, chihou";
			// jyukukiCode passes through quoteSql before it is embedded, and del_flag = false
			// keeps logically deleted rows out of the lookup.
			sql += "  FROM jyukuki";
			sql += " WHERE jyukukiCode = '" + quoteSql(jyukukiCode) + "'";
			sql += "   AND del_flag = false";
			oraCn.Select(sql);
			// Only the first row is read. If no row matches, lblKandan keeps whatever text it
			// already had. With chiiki "A" and chihou "B", the label shows "A (B)".
			if(oraCn.DR.Read())
			{
				lblKandan.Text = oraCn.DR["chiiki"].ToString() + " (" + oraCn.DR["chihou"].ToString() + ")";
			}

			//表示
			sql = "";
			sql += "SELECT ineCode, jyukukiCode,";
			sql += "       keishitsu01, keishitsu02, keishitsu03, keishitsu04, keishitsu05,";
			sql += "       keishitsu06, keishitsu07, keishitsu08, keishitsu09, keishitsu10,";
			sql += "       keishitsu11, keishitsu12, keishitsu13, keishitsu14, keishitsu15,";
			sql += "       keishitsu16, keishitsu17, keishitsu18, keishitsu19, keishitsu20,";
			sql += "       keishitsu21, keishitsu22, keishitsu23, keishitsu24, keishitsu25,";
			sql += "       keishitsu26, keishitsu27, keishitsu28, keishitsu29, keishitsu30,";
			sql += "       keishitsu31, keishitsu32, keishitsu33, keishitsu34, keishitsu35,";
			sql += "       keishitsu36, keishitsu37, keishitsu38, keishitsu39, keishitsu40,";
			sql += "       keishitsu41, keishitsu42, keishitsu43, keishitsu44, keishitsu45,";
			sql += "       keishitsu46, keishitsu47, keishitsu48, keishitsu49, keishitsu50,";
			sql += "       keishitsu51, keishitsu52, keishitsu53, keishitsu54, keishitsu55,";
			sql += "       keishitsu56, keishitsu57, keishitsu58, keishitsu59, keishitsu60,";
			sql += "       keishitsu61, keishitsu62, keishitsu63, keishitsu64, keishitsu65,";
			sql += "       keishitsu66, keishitsu67, keishitsu68, keishitsu69, keishitsu70,";
			sql += "       keishitsu71, keishitsu72, keishitsu74, keishitsu75,";
			sql += "       keishitsu76, keishitsu77, keishitsu78, keishitsu79, keishitsu80,";
			sql += "       keishitsu81, keishitsu82, keishitsu83, keishitsu84, keishitsu85,";
			sql += "       keishitsu86, keishitsu87, keishitsu88, keishitsu89, keishitsu90,";
			sql += "       keishitsu91, keishitsu92, keishitsu93, keishitsu94, keishitsu95,";
			sql += "       keishitsu96, bikou";
			sql += "  FROM tourokuTokusei24";
			// The row is keyed by both ineConfig.ineCode and jyukukiCode. If several undeleted
			// rows matched, only the first one read below would be shown.
			sql += " WHERE ineCode     = '" + quoteSql(ineConfig.ineCode) + "'";
			sql += "   AND jyukukiCode = '" + quoteSql(jyukukiCode) + "'";
			sql += "   AND del_flag = false";

			// When Select reports failure, the handler returns at once, so setImochi at the end is
			// not called on that path.
			if(oraCn.Select(sql) == false)
			{
				return;
			}
			
			// With no saved row, the combos and txtBikou keep their current state, and btDelete
			// keeps the state set by the first switch.
			if(oraCn.DR.Read())
			{
				// For a NULL column the indexer returns DBNull.Value, whose ToString() is an empty
				// string, so setCode receives "" rather than null.
				cboKeishitsu01.setCode(oraCn.DR["keishitsu01"].ToString());
				cboKeishitsu02.setCode(oraCn.DR["keishitsu02"].ToString());
				cboKeishitsu03.setCode(oraCn.DR["keishitsu03"].ToString());
				cboKeishitsu04.setCode(oraCn.DR["keishitsu04"].ToString());
				cboKeishitsu05.setCode(oraCn.DR["keishitsu05"].ToString());
				cboKeishitsu06.setCode(oraCn.DR["keishitsu06"].ToString());
				cboKeishitsu07.setCode(oraCn.DR["keishitsu07"].ToString());
				cboKeishitsu08.setCode(oraCn.DR["keishitsu08"].ToString());
				cboKeishitsu09.setCode(oraCn.DR["keishitsu09"].ToString());
				cboKeishitsu10.setCode(oraCn.DR["keishitsu10"].ToString());
				cboKeishitsu11.setCode(oraCn.DR["keishitsu11"].ToString());
				cboKeishitsu12.setCode(oraCn.DR["keishitsu12"].ToString());
				cboKeishitsu13.setCode(oraCn.DR["keishitsu13"].ToString());
				cboKeishitsu14.setCode(oraCn.DR["keishitsu14"].ToString());
				cboKeishitsu15.setCode(oraCn.DR["keishitsu15"].ToString());
				cboKeishitsu16.setCode(oraCn.DR["keishitsu16"].ToString());
				cboKeishitsu17.setCode(oraCn.DR["keishitsu17"].ToString());
				cboKeishitsu18.setCode(oraCn.DR["keishitsu18"].ToString());
				cboKeishitsu19.setCode(oraCn.DR["keishitsu19"].ToString());
				cboKeishitsu20.setCode(oraCn.DR["keishitsu20"].ToString());
				cboKeishitsu21.setCode(oraCn.DR["keishitsu21"].ToString());
				cboKeishitsu22.setCode(oraCn.DR["keishitsu22"].ToString());
				cboKeishitsu23.setCode(oraCn.DR["keishitsu23"].ToString());
				cboKeishitsu24.setCode(oraCn.DR["keishitsu24"].ToString());
				cboKeishitsu25.setCode(oraCn.DR["keishitsu25"].ToString());
				cboKeishitsu26.setCode(oraCn.DR["keishitsu26"].ToString());
				cboKeishitsu27.setCode(oraCn.DR["keishitsu27"].ToString());
				cboKeishitsu28.setCode(oraCn.DR["keishitsu28"].ToString());
				cboKeishitsu29.setCode(oraCn.DR["keishitsu29"].ToString());
				cboKeishitsu30.setCode(oraCn.DR["keishitsu30"].ToString());
				cboKeishitsu31.setCode(oraCn.DR["keishitsu31"].ToString());
				cboKeishitsu32.setCode(oraCn.DR["keishitsu32"].ToString());
				cboKeishitsu33.setCode(oraCn.DR["keishitsu33"].ToString());
				cboKeishitsu34.setCode(oraCn.DR["keishitsu34"].ToString());
				cboKeishitsu35.setCode(oraCn.DR["keishitsu35"].ToString());
				cboKeishitsu36.setCode(oraCn.DR["keishitsu36"].ToString());
				cboKeishitsu37.setCode(oraCn.DR["keishitsu37"].ToString());
				cboKeishitsu38.setCode(oraCn.DR["keishitsu38"].ToString());
				cboKeishitsu39.setCode(oraCn.DR["keishitsu39"].ToString());
				cboKeishitsu40.setCode(oraCn.DR["keishitsu40"].ToString());
				cboKeishitsu41.setCode(oraCn.DR["keishitsu41"].ToString());
				cboKeishitsu42.setCode(oraCn.DR["keishitsu42"].ToString());
				cboKeishitsu43.setCode(oraCn.DR["keishitsu43"].ToString());
				cboKeishitsu44.setCode(oraCn.DR["keishitsu44"].ToString());
				cboKeishitsu45.setCode(oraCn.DR["keishitsu45"].ToString());
				cboKeishitsu46.setCode(oraCn.DR["keishitsu46"].ToString());
				cboKeishitsu47.setCode(oraCn.DR["keishitsu47"].ToString());
				cboKeishitsu48.setCode(oraCn.DR["keishitsu48"].ToString());
				cboKeishitsu49.setCode(oraCn.DR["keishitsu49"].ToString());
				cboKeishitsu50.setCode(oraCn.DR["keishitsu50"].ToString());
				cboKeishitsu51.setCode(oraCn.DR["keishitsu51"].ToString());
				cboKeishitsu52.setCode(oraCn.DR["keishitsu52"].ToString());
				cboKeishitsu53.setCode(oraCn.DR["keishitsu53"].ToString());
				cboKeishitsu54.setCode(oraCn.DR["keishitsu54"].ToString());
				cboKeishitsu55.setCode(oraCn.DR["keishitsu55"].ToString());
				cboKeishitsu56.setCode(oraCn.DR["keishitsu56"].ToString());
				cboKeishitsu57.setCode(oraCn.DR["keishitsu57"].ToString());
				cboKeishitsu58.setCode(oraCn.DR["keishitsu58"].ToString());
				cboKeishitsu59.setCode(oraCn.DR["keishitsu59"].ToString());
				cboKeishitsu60.setCode(oraCn.DR["keishitsu60"].ToString());
				cboKeishitsu61.setCode(oraCn.DR["keishitsu61"].ToString());
				cboKeishitsu62.setCode(oraCn.DR["keishitsu62"].ToString());
				cboKeishitsu63.setCode(oraCn.DR["keishitsu63"].ToString());
				cboKeishitsu64.setCode(oraCn.DR["keishitsu64"].ToString());
				cboKeishitsu65.setCode(oraCn.DR["keishitsu65"].ToString());
				cboKeishitsu66.setCode(oraCn.DR["keishitsu66"].ToString());
				cboKeishitsu67.setCode(oraCn.DR["keishitsu67"].ToString());
				cboKeishitsu68.setCode(oraCn.DR["keishitsu68"].ToString());
				cboKeishitsu69.setCode(oraCn.DR["keishitsu69"].ToString());
				cboKeishitsu70.setCode(oraCn.DR["keishitsu70"].ToString());
				cboKeishitsu71.setCode(oraCn.DR["keishitsu71"].ToString());
				cboKeishitsu72.setCode(oraCn.DR["keishitsu72"].ToString());
				cboKeishitsu74.setCode(oraCn.DR["keishitsu74"].ToString());
				cboKeishitsu75.setCode(oraCn.DR["keishitsu75"].ToString());
				cboKeishitsu76.setCode(oraCn.DR["keishitsu76"].ToString());
				cboKeishitsu77.setCode(oraCn.DR["keishitsu77"].ToString());
				cboKeishitsu78.setCode(oraCn.DR["keishitsu78"].ToString());
				cboKeishitsu79.setCode(oraCn.DR["keishitsu79"].ToString());
				cboKeishitsu80.setCode(oraCn.DR["keishitsu80"].ToString());

				cboKeishitsu81.setCode(oraCn.DR["keishitsu81"].ToString());
				cboKeishitsu82.setCode(oraCn.DR["keishitsu82"].ToString());
				cboKeishitsu83.setCode(oraCn.DR["keishitsu83"].ToString());
				cboKeishitsu84.setCode(oraCn.DR["keishitsu84"].ToString());
				cboKeishitsu85.setCode(oraCn.DR["keishitsu85"].ToString());
				cboKeishitsu86.setCode(oraCn.DR["keishitsu86"].ToString());
				cboKeishitsu87.setCode(oraCn.DR["keishitsu87"].ToString());
				cboKeishitsu88.setCode(oraCn.DR["keishitsu88"].ToString());
				cboKeishitsu89.setCode(oraCn.DR["keishitsu89"].ToString());
				cboKeishitsu90.setCode(oraCn.DR["keishitsu90"].ToString());
				cboKeishitsu91.setCode(oraCn.DR["keishitsu91"].ToString());
				cboKeishitsu92.setCode(oraCn.DR["keishitsu92"].ToString());
				cboKeishitsu93.setCode(oraCn.DR["keishitsu93"].ToString());
				cboKeishitsu94.setCode(oraCn.DR["keishitsu94"].ToString());
				cboKeishitsu95.setCode(oraCn.DR["keishitsu95"].ToString());
				cboKeishitsu96.setCode(oraCn.DR["keishitsu96"].ToString());



				// The free-text remarks column goes straight into txtBikou with no conversion
				// beyond ToString.
				txtBikou.Text						= oraCn.DR["bikou"].ToString();

				// Delete is turned on only after a saved row has been read, and only for kanriCode
				// "0" or "1". There is no default branch, so for other codes delete stays disabled
				// as set at load.
				switch(ineConfig.kanriCode)
				{
					case "0":
					case "1":
						btDelete.Enabled = true;
						break;
				}
			}

			// This runs whether or not a saved row was found, as long as the second Select did not
			// fail.
			setImochi();
		}

		/// <summary>
		/// quoteSql doubles every single quote and maps null to an empty string. For example,
		/// O'Neil becomes O''Neil, so inside '...' the value stays one SQL string literal instead
		/// of ending the quote early.
		/// </summary>
		private static string quoteSql(string value)
		{
			return (value ?? "").Replace("'", "''");
		}
	}
}
