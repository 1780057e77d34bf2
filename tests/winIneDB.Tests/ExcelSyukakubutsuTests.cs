/*
 * Round-trips harvest results through an xlsx file. Export seeds a line through the
 * SeiikuSyukakuTests helpers (aliased L), and ExcelSyukakubutsu writes it to a temp file named
 * through the static ExcelSankou.fileName. The tests open that file with EPPlus. One test checks
 * the layout cell by cell. One edits values, units, title and a note and checks what
 * researchDataLoad writes to the database. One turns a row into a key the table lacks and expects
 * a message and no change.
 */
using System.IO;
using OfficeOpenXml;
using winIneDB;
using Xunit;
using L = winIneDB.Tests.SeiikuSyukakuTests;

namespace winIneDB.Tests
{
	// ExcelSyukakubutsu (収穫物調査成績, 0008) on ExcelSankou: one sheet per group of the line, read back into the table.
	public class ExcelSyukakubutsuTests
	{
		// Harvest rows of two varieties in group 01 (A is the standard, sortNo 1; its 2021 row has no total weight)
		// and a note; exported to a new file.
		static string Export(out PgConnect oraCn, out ineConfigData ineConfig, out L.Line l)
		{
			oraCn = TestDb.Connect(out ineConfig);
			l = L.MakeLine(oraCn, ineConfig, "0008");
			// The shared INSERT prefix fixes line, group 01 and site; each call appends year,
			// variety, total weight (zenjyu), brown rice weight (seigenmaijyu) and remark.
			string head = "INSERT INTO syukakubutsu (ineCode, hyoGroup, cyousachi, ikuseiNen, hikakuCode, zenjyu, seigenmaijyu, bikou) VALUES ('" + l.ineCode + "', '01', '" + l.site + "', ";
			L.Exec(oraCn, head + "'2020', '" + l.hinsyuA + "', 50, 40, '')");
			// A NULL total weight, which the export shows as "-" and a later import fills in.
			L.Exec(oraCn, head + "'2021', '" + l.hinsyuA + "', NULL, 42, '')");
			L.Exec(oraCn, head + "'2020', '" + l.hinsyuB + "', 55, 44, '晩生')");
			L.Exec(oraCn, "INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('C002', 'B1" + l.u + "', '注" + l.u + "', 1)");
			L.Exec(oraCn, "INSERT INTO bunsyo (ineCode, hyoCode, hyoGroup, bunsyoCode, bunsyoNo, bunsyo) VALUES ('" + l.ineCode + "', '0008', '01', 'B1" + l.u + "', 1, '多肥栽培')");
			// The unique suffix in the file name keeps repeated or parallel runs from writing to
			// the same workbook.
			string file = Path.Combine(Path.GetTempPath(), "syukakubutsu-" + l.u + ".xlsx");
			// ExcelSankou.fileName is static, so it is set right before each export or load.
			ExcelSankou.fileName = file;
			new ExcelSyukakubutsu(oraCn, ineConfig, "0008").researchDataSave();
			return file;
		}

		[Fact]
		public void ExportWritesTheVarietiesValuesAndNotesUnderTheTable()
		{
			PgConnect oraCn; ineConfigData ineConfig; L.Line l;
			string file = Export(out oraCn, out ineConfig, out l);
			using (ExcelPackage p = new ExcelPackage(new FileInfo(file)))
			{
				// The sheet name is the table title followed by the group code 01.
				ExcelWorksheet ws = p.Workbook.Worksheets["収穫物調査成績01"];
				Assert.Equal("収穫物調査成績", ws.Cells[1, 1].Text);
				Assert.Equal("県" + l.u + " " + l.siteName + "　表題" + l.u, ws.Cells[3, 1].Text);
				Assert.Equal("全重", ws.Cells[4, 3].Text);
				Assert.Equal("(kg/a)", ws.Cells[5, 3].Text);
				// Column 15 holds spare item 1: its name in row 4 and its unit in row 5, empty
				// when no unit is set.
				Assert.Equal("予備A", ws.Cells[4, 15].Text);
				Assert.Equal("", ws.Cells[5, 15].Text);
				// name, year, total weight, brown rice weight, its ratio to the standard of the same year
				Assert.Equal(new[] { l.nameA, "2020", "50.0", "40.0", "100" }, Row(ws, 6));
				// The ratio is brown rice weight over the standard's of the same year as a
				// percentage, so B in 2020 gives 44 / 40 = 110 and A gives 100 in each year; A's
				// name appears only on its first row.
				Assert.Equal(new[] { "", "2021", "-", "42.0", "100" }, Row(ws, 7));
				Assert.Equal(new[] { l.nameB, "2020", "55.0", "44.0", "110" }, Row(ws, 8));
				// The remark goes to column 16, past the spare item columns.
				Assert.Equal("晩生", ws.Cells[8, 16].Text);
				// One blank row separates the table from the notes, which take a heading row and
				// then a text row.
				Assert.Equal("", ws.Cells[9, 1].Text);
				Assert.Equal("注" + l.u, ws.Cells[10, 1].Text);
				Assert.Equal("多肥栽培", ws.Cells[11, 1].Text);
			}
			File.Delete(file);
		}

		/// <summary>
		/// Reads the first five columns as displayed text, so numbers compare in their formatted
		/// form, such as 50.0.
		/// </summary>
		static string[] Row(ExcelWorksheet ws, int row)
		{
			return new[] { ws.Cells[row, 1].Text, ws.Cells[row, 2].Text, ws.Cells[row, 3].Text, ws.Cells[row, 4].Text, ws.Cells[row, 5].Text };
		}

		[Fact]
		public void ImportWritesChangedValuesUnitsTitleAndNotesBack()
		{
			PgConnect oraCn; ineConfigData ineConfig; L.Line l;
			string file = Export(out oraCn, out ineConfig, out l);
			using (ExcelPackage p = new ExcelPackage(new FileInfo(file)))
			{
				ExcelWorksheet ws = p.Workbook.Worksheets[1];
				// A numeric value and a numeric string are both accepted: the double is stored as
				// 57.5 and the string as 48.
				ws.Cells[8, 3].Value = 57.5;
				// This fills the 2021 total weight that was NULL.
				ws.Cells[7, 3].Value = "48";
				// The unit (g) is expected back as unit code 02 in syukakubutsuTani.
				ws.Cells[5, 3].Value = "(g)";
				ws.Cells[4, 15].Value = "予備B";
				// The spare name and its unit are stored together as 予備B(本) in yobimei01.
				ws.Cells[5, 15].Value = "(本)";
				// The title cell keeps the prefecture and site before a full-width space; only the
				// part after it is stored as the title.
				ws.Cells[3, 1].Value = "県" + l.u + " " + l.siteName + "　新表題";
				ws.Cells[11, 1].Value = "少肥栽培";
				p.Save();
			}
			TestDb.Messages.Clear();
			ExcelSankou.fileName = file;
			new ExcelSyukakubutsu(oraCn, ineConfig, "0008").researchDataLoad();
			// An import with nothing wrong posts no message.
			Assert.Empty(TestDb.Messages);
			string key = " FROM syukakubutsu WHERE ineCode = '" + l.ineCode + "' AND del_flag = false AND hikakuCode = ";
			Assert.Equal("57.5", L.Value(oraCn, "SELECT zenjyu" + key + "'" + l.hinsyuB + "'"));
			Assert.Equal("44.0", L.Value(oraCn, "SELECT seigenmaijyu" + key + "'" + l.hinsyuB + "'"));
			Assert.Equal("48", L.Value(oraCn, "SELECT zenjyu" + key + "'" + l.hinsyuA + "' AND ikuseiNen = '2021'"));
			// The 2020 row reads 50.0 rather than the inserted 50, because the import rewrote it
			// from the sheet.
			Assert.Equal("50.0", L.Value(oraCn, "SELECT zenjyu" + key + "'" + l.hinsyuA + "' AND ikuseiNen = '2020'"));
			string tani = " FROM syukakubutsuTani WHERE ineCode = '" + l.ineCode + "' AND hyoGroup = '01' AND del_flag = false";
			Assert.Equal("02", L.Value(oraCn, "SELECT zenjyu" + tani));
			Assert.Equal("予備B(本)", L.Value(oraCn, "SELECT yobimei01" + tani));
			Assert.Equal("新表題", L.Value(oraCn, "SELECT title FROM title WHERE ineCode = '" + l.ineCode + "' AND hyoCode = '0008' AND del_flag = false"));
			Assert.Equal("少肥栽培", L.Value(oraCn, "SELECT bunsyo FROM bunsyo WHERE ineCode = '" + l.ineCode + "' AND bunsyoCode = 'B1" + l.u + "' AND del_flag = false"));
			File.Delete(file);
		}

		[Fact]
		public void ImportOfARowTheDatabaseLacksChangesNothing()
		{
			PgConnect oraCn; ineConfigData ineConfig; L.Line l;
			string file = Export(out oraCn, out ineConfig, out l);
			using (ExcelPackage p = new ExcelPackage(new FileInfo(file)))
			{
				ExcelWorksheet ws = p.Workbook.Worksheets[1];
				ws.Cells[6, 3].Value = "99";
				// Changing the year of row 8 turns it into a key (variety B, 2019) that the table
				// does not hold.
				ws.Cells[8, 2].Value = "2019";
				p.Save();
			}
			TestDb.Messages.Clear();
			ExcelSankou.fileName = file;
			new ExcelSyukakubutsu(oraCn, ineConfig, "0008").researchDataLoad();
			// The message names the sheet row, then the variety name and the year, joined by a
			// full-width space.
			Assert.Contains("8行目の「" + l.nameB + "　2019」はデータベースにありません。", string.Join("\n", TestDb.Messages));
			// Row 6 was changed to 99, but the stored value is still the inserted 50 and not a
			// rewritten 50.0, so the bad row stopped the whole import.
			Assert.Equal("50", L.Value(oraCn, "SELECT zenjyu FROM syukakubutsu WHERE ineCode = '" + l.ineCode + "' AND ikuseiNen = '2020' AND hikakuCode = '" + l.hinsyuA + "' AND del_flag = false"));
			File.Delete(file);
		}
	}
}
