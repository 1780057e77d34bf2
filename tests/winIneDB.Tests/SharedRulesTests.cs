/*
 * Checks shared helpers and input controls without a form around them: code and name splitting,
 * SQL number text, radix conversion, era and western years, month-day input, combo filling and
 * leave validation, key filtering and the multi-line edit flag. The combo test alone needs the
 * database, and its refusal message box is answered by the TestDb watcher, whose recorded text the
 * test reads.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using winIneDB;
using Xunit;

namespace winIneDB.Tests
{
	public class SharedRulesTests
	{
		// Raises a protected event method (OnValidating, OnKeyPress, …) as Windows Forms would.
		static void Raise(Control c, string method, EventArgs e)
		{
			// The method is looked up on Control, but Invoke still dispatches to any override in
			// the control's own class.
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
		}

		[Fact]
		public void IsCheckGivesCodesAndSqlNumbers()
		{
			Assert.Equal("9", isCheck.getCode("9 : 早生"));
			Assert.Equal("A1", isCheck.getCode(" A1 "));
			// With ':' and index 1 the second part is taken, so "1 : m2 : x" gives "m2".
			Assert.Equal("m2", isCheck.getCode("1 : m2 : x", ':', 1));
			Assert.Equal("早生", isCheck.getMeisyo("9 : 早生"));
			// An empty value becomes the SQL keyword NULL, while a number passes through as it is.
			Assert.Equal("NULL", isCheck.COALESCE_NULL(""));
			Assert.Equal("12.5", isCheck.COALESCE_NULL("12.5"));
			Assert.Equal("85.0", isCheck.getFormatNumber("85", "0.0"));
			Assert.Equal("", isCheck.getFormatNumber("", "0.0"));
			Assert.Equal("03", isCheck.getNumber("lblYobi03"));
			Assert.Equal("12", isCheck.getNumber(isCheck.changeNumber("農林12号")));
			// Octal 7777 is 7*512 + 7*64 + 7*8 + 7 = 4095.
			Assert.Equal(4095u, RadixConvert.ToUInt32("7777", 8));
			// '8' is not an octal digit, so the conversion throws instead of returning a number.
			Assert.Throws<ArgumentOutOfRangeException>(() => RadixConvert.ToUInt32("78", 8));
		}

		[Fact]
		public void YearBoxesConvertEraAndWesternYears()
		{
			usTextYYYY year = new usTextYYYY();
			year.Text = "H15";
			Assert.Equal("2003", year.Text);
			Assert.Equal("H15", year.txt.Text);
			year.Text = "2019";
			Assert.Equal("R1", year.lbl_yyyy.Text);
			year.Text = "1850";
			// A year this early is refused and the box is left empty.
			Assert.Equal("", year.Text);

			checkDate cd = new checkDate();
			cd.setYYYYMM("2019/04");
			Assert.Equal("H3104", cd.wareki);
			cd.setYYYYMMDDSP("S64.01.07");
			Assert.Equal("19890107", cd.seireki);
			Assert.False(cd.sFlg);
		}

		[Fact]
		public void MonthDayBoxKeepsMmddAndCountsDays()
		{
			usTextMMDD mmdd = new usTextMMDD();
			mmdd.Text = "815";
			Assert.Equal("08/15", mmdd.txt.Text);
			Assert.Equal("0815", mmdd.Text);
			// From 07/15 to 08/15 is 31 days; an empty start date gives 0 instead of throwing.
			Assert.Equal(31, checkDate.setToujyuku("0715", mmdd.Text));
			Assert.Equal(0, checkDate.setToujyuku("", "0915"));
			Assert.Equal("平均1", checkDate.setDateAvg("A001"));
			Assert.Equal("2003", checkDate.setDateAvg("2003"));
		}

		[Fact]
		public void ComboFillsFromKubunWhileCallerReadsAndRefusesUnknownText()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string kubun = "Z" + TestDb.Unique();
			oraCn.Execute("INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('" + kubun + "', '1', '早', 2)");
			oraCn.Execute("INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('" + kubun + "', '2', '晩', 1)");

			// Forms fill combos inside their own loop over oraCn.DR.
			oraCn.Select("SELECT code FROM kubun WHERE kubun = '" + kubun + "' AND del_flag = false ORDER BY code");
			Assert.True(oraCn.DR.Read());
			usComboBox cbo = new usComboBox();
			cbo.setItemKbn(oraCn, kubun, "1");
			// The caller's reader still gives its second row after the fill, so setList used a
			// command of its own.
			Assert.True(oraCn.DR.Read());
			Assert.Equal("2", oraCn.DR["code"].ToString());
			// Items follow sortNo, not code, so "2 : 晩" (sortNo 1) comes before "1 : 早" (sortNo
			// 2).
			Assert.Equal(new object[] { "2 : 晩", "1 : 早" }, new object[] { cbo.cbo.Items[0], cbo.cbo.Items[1] });
			Assert.Equal("1", cbo.getCode());
			Assert.Equal("早", cbo.getMeisyo());

			CancelEventArgs leave = new CancelEventArgs();
			cbo.Text = "2";
			Raise(cbo.cbo, "OnValidating", leave);
			// The same args object is reused, so Cancel is still false before the second
			// validation and only the handler can set it.
			Assert.False(leave.Cancel);
			Assert.Equal("2 : 晩", cbo.Text);

			cbo.Text = "9";
			Raise(cbo.cbo, "OnValidating", leave);
			// "9" matches no item's code, so the handler cancels and shows the box that the
			// watcher records.
			Assert.True(leave.Cancel);
			Assert.Contains("一覧にありません", string.Join("\n", TestDb.Messages));
			oraCn.Close();
		}

		[Fact]
		public void NumberBoxRefusesLetters()
		{
			usTextNumber num = new usTextNumber();
			KeyPressEventArgs letter = new KeyPressEventArgs('a');
			KeyPressEventArgs point = new KeyPressEventArgs('.');
			Raise(num.txt, "OnKeyPress", letter);
			Raise(num.txt, "OnKeyPress", point);
			Assert.True(letter.Handled);
			// A letter is swallowed (Handled), while a decimal point is let through.
			Assert.False(point.Handled);
		}

		[Fact]
		public void MultiLineBoxFlagsOnlyUserEdits()
		{
			usTextMulti multi = new usTextMulti();
			multi.MaxLength = 32767;
			multi.Text = "文書";
			Raise(multi.txt, "OnValidated", EventArgs.Empty);
			// Setting Text from code and validating does not count as a user edit.
			Assert.False(multi.inputFlg);
			multi.txt.SelectedText = "追加";
			// Replacing the selection as typing would sets the flag.
			Assert.True(multi.inputFlg);
		}
	}
}
