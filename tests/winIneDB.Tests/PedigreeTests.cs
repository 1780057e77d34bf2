/*
 * Builds small pedigrees in the database and exercises the pedigree chart form, the child-list
 * dialog and the batch form frmSetKeifuzu through their controls. NewFamily writes nine lines and
 * their crosses under one unique suffix. Saved writes the chart options to the registry and the
 * colours through PedigreeRenderer, so each test starts from known settings. Link returns the
 * renderer's image map, which both the asserts and Click use to find where a code is drawn. Modal
 * dialogs are answered from a WhenShown timer started before the call that opens them. Each
 * frmSetKeifuzu test ticks one step and compares the rows it writes using Value and Rows.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using winIneDB;
using Xunit;

namespace winIneDB.Tests
{
	public class PedigreeTests
	{
		/// <summary>
		/// Wide enough for reflection to reach the protected Control.OnMouseMove and OnMouseDown
		/// that Click invokes.
		/// </summary>
		const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

		// Three generations under R: R = A x B, A = C x D, B = E x F, C = G x H. R is a paddy non-glutinous line.
		class Family
		{
			/// <summary>
			/// Each letter holds that member's ineCode, "P" + u + letter, and u holds the suffix
			/// they share. NewFamily sets the fields by name, so each field name must match its
			/// letter.
			/// </summary>
			public string R, A, B, C, D, E, F, G, H, u;
		}

		static void Line(PgConnect oraCn, string code, string chihou, string name, string uruchi, string suiriku)
		{
			oraCn.Execute("INSERT INTO ineMaster (ineCode, chihouCode, hinsyumei, uruchiCode, suirikuCode) VALUES ('"
				+ code + "', '" + chihou + "', '" + name + "', '" + uruchi + "', '" + suiriku + "')");
		}

		static void Cross(PgConnect oraCn, string child, string mother, string father)
		{
			// The same child gets two kouhai rows: the mother as kouhaiNo 1 and the father as
			// kouhaiNo 2.
			oraCn.Execute("INSERT INTO kouhai (ineCode, ineOyaNo, kouhaiNo, kouhaiCode) VALUES ('" + child + "', '" + mother + "', 1, '00')");
			oraCn.Execute("INSERT INTO kouhai (ineCode, ineOyaNo, kouhaiNo, kouhaiCode) VALUES ('" + child + "', '" + father + "', 2, '11')");
		}

		static Family NewFamily(PgConnect oraCn)
		{
			Family p = new Family();
			p.u = TestDb.Unique();
			string[] names = { "R", "A", "B", "C", "D", "E", "F", "G", "H" };
			foreach (string n in names)
			{
				string code = "P" + p.u + n;
				// The field is looked up by the letter's name, so a new letter here needs a field
				// of that name in Family.
				typeof(Family).GetField(n).SetValue(p, code);
				// Only R gets a chihouCode, which the form title puts before its name. B alone
				// gets uruchiCode 8; the others get 2.
				Line(oraCn, code, n == "R" ? "系" + p.u : "", "品" + n + p.u, n == "B" ? "8" : "2", "2");
			}
			// The crosses give R three generations above it: A and B, then C, D, E and F, then G
			// and H under C only.
			Cross(oraCn, p.R, p.A, p.B);
			Cross(oraCn, p.A, p.C, p.D);
			Cross(oraCn, p.B, p.E, p.F);
			Cross(oraCn, p.C, p.G, p.H);
			return p;
		}

		// The display options and colours a previous session left (as PedigreeForm and the chart store them).
		static void Saved(PgConnect oraCn, int font, int line, int kaisou, string cyoufuku, Color uruchi)
		{
			// CreateSubKey also opens an existing key, so these values overwrite whatever an
			// earlier test or form left there.
			RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\winIneDB\keifuzu");
			key.SetValue("FontType", font);
			key.SetValue("LineType", line);
			key.SetValue("kaisou", kaisou);
			key.SetValue("cyoufukuCat", cyoufuku);
			// A renderer of its own stores the colour: setUruchiColor sets it and setColorRegistry
			// saves it, and a chart created afterwards draws with it.
			PedigreeRenderer colours = new PedigreeRenderer(oraCn);
			colours.setUruchiColor(uruchi);
			colours.setColorRegistry();
		}

		static PedigreeRenderer Chart(PedigreeForm f)
		{
			return TestDb.Field<PedigreeRenderer>(TestDb.Field<usKeifuzu>(f, "pnlKeifuzu"), "gKeifuzu");
		}

		// The image map of the chart: "code/x/y/name" for the root, then for every ancestor drawn.
		static string Link(PedigreeForm f)
		{
			return Chart(f).Link;
		}

		// The mouse as the user moves it onto a name on the chart and presses a button there.
		static void Click(usKeifuzu chart, string link, string code, MouseButtons button)
		{
			// Each comma-separated entry is code/x/y/name, and the first entry with the wanted
			// code is used.
			foreach (string node in link.Split(','))
			{
				string[] p = node.Split('/');
				if (p[0] != code) continue;
				// The pointer sits 3 pixels right of and below the entry's x and y; for example,
				// an entry at 250/40 gives a press at 253,43.
				MouseEventArgs e = new MouseEventArgs(button, 1, int.Parse(p[1]) + 3, int.Parse(p[2]) + 3, 0);
				// The move comes before the press, as with a real pointer. Both methods are
				// protected, hence the reflection through typeof(Control).
				typeof(Control).GetMethod("OnMouseMove", Any).Invoke(chart, new object[] { e });
				typeof(Control).GetMethod("OnMouseDown", Any).Invoke(chart, new object[] { e });
				return;
			}
			// The message includes the whole map, so a failure shows which codes were drawn.
			throw new Exception(code + " is not on the chart: " + link);
		}

		// Pixels of the shown chart in a colour close to c.
		static int Pixels(usKeifuzu chart, Color c)
		{
			int n = 0;
			using (Bitmap bmp = new Bitmap(chart.Width, chart.Height))
			{
				// DrawToBitmap renders the control as it is now, so the count reflects the options
				// currently set.
				chart.DrawToBitmap(bmp, new Rectangle(0, 0, chart.Width, chart.Height));
				for (int x = 0; x < bmp.Width; x++)
					for (int y = 0; y < bmp.Height; y++)
					{
						Color p = bmp.GetPixel(x, y);
						// A pixel counts when every channel is within 59 of c's. For red
						// (255,0,0), a pixel of (200,40,40) counts but (190,0,0) does not.
						if (Math.Abs(p.R - c.R) < 60 && Math.Abs(p.G - c.G) < 60 && Math.Abs(p.B - c.B) < 60) n++;
					}
			}
			return n;
		}

		// Acts on the first form of the given type that opens (a modal dialog the form under test shows).
		static Timer WhenShown(string typeName, Action<Form> act)
		{
			// Polling is needed because the dialog is modal: the call that opens it doesn't return
			// until the dialog closes, but the timer keeps ticking inside the dialog's message
			// loop.
			Timer t = new Timer { Interval = 100 };
			t.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					if (f.GetType().Name != typeName || !f.Visible) continue;
					// Stopping the timer before act runs keeps act from running again while it is
					// still working or after it opens further forms.
					t.Stop();
					act(f);
					return;
				}
			};
			t.Start();
			return t;
		}

		static T Ctl<T>(Form f, string name) where T : Control
		{
			// Find with true searches nested containers too; the [0] index throws when no control
			// has that name.
			return (T)f.Controls.Find(name, true)[0];
		}

		[Fact]
		public void PedigreeFormDrawsThreeGenerationsOfTheLine()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			Family p = NewFamily(oraCn);
			// Each test writes the options afresh because open forms store their choices back, as
			// ClosingKeepsTheColoursAndTheOptions shows.
			Saved(oraCn, 1, 1, 3, "1", Color.Black);

			PedigreeForm f = new PedigreeForm(oraCn, p.R);
			f.Show();
			usKeifuzu chart = Ctl<usKeifuzu>(f, "pnlKeifuzu");
			// The title is R's chihouCode followed by its name in full-width brackets.
			Assert.Equal("系" + p.u + "（品R" + p.u + "）の系譜図", f.Text);
			string link = Link(f);
			Assert.StartsWith(p.R + "/", link);
			foreach (string code in new[] { p.A, p.B, p.C, p.D, p.E, p.F, p.G, p.H })
			{
				Assert.Contains("," + code + "/", link);
			}
			// Three generations of 250 pixels plus the margins.
			Assert.Equal(950, chart.Width);
			// More than 200 near-black pixels shows that lines and names were actually drawn.
			Assert.True(Pixels(chart, Color.Black) > 200);
			f.Close();
		}

		[Fact]
		public void TheMenuOpensThePedigreeOfTheCurrentLine()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			Family p = NewFamily(oraCn);
			Saved(oraCn, 1, 1, 3, "1", Color.Black);
			frmMenu menu = new frmMenu(oraCn, ineConfig);
			menu.Show();
			// ineCode is set after the menu is shown; the 系譜図 button reads it when clicked, so the
			// chart opens on R.
			ineConfig.ineCode = p.R;
			string title = null;
			// The handler records the title and closes the dialog, which lets PerformClick return.
			WhenShown("PedigreeForm", f => { title = f.Text; f.Close(); });
			foreach (Control bt in menu.pnlMenu.Controls)
			{
				if (bt.Text == "系譜図") ((Button)bt).PerformClick();
			}
			Assert.Equal("系" + p.u + "（品R" + p.u + "）の系譜図", title);
			menu.Close();
		}

		[Fact]
		public void GenerationsLineLengthFontAndColoursRedrawTheChart()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			Family p = NewFamily(oraCn);
			Saved(oraCn, 1, 1, 3, "1", Color.Red);

			PedigreeForm f = new PedigreeForm(oraCn, p.R);
			f.Show();
			usKeifuzu chart = Ctl<usKeifuzu>(f, "pnlKeifuzu");

			// Index 1 gives two generations: the width drops to 700, and G, three generations up
			// from R, leaves the map.
			Ctl<ComboBox>(f, "cboSedai").SelectedIndex = 1;
			Assert.Equal(2 * 250 + 200, chart.Width);
			Assert.DoesNotContain(p.G, Link(f));

			// Short lines narrow each generation to 130 pixels: 2 * 130 + 200 = 460.
			Ctl<RadioButton>(f, "rbTan").Checked = true;
			Assert.Equal(2 * 130 + 200, chart.Width);

			// The font option narrows each generation to 110 and the margins to 160: 2 * 110 + 160
			// = 380.
			Ctl<CheckBox>(f, "chkFont").Checked = true;
			Assert.Equal(2 * 110 + 160, chart.Width);

			// The non-glutinous colour (red, saved earlier) applies once its box is ticked.
			Assert.Equal(0, Pixels(chart, Color.Red));
			Ctl<CheckBox>(f, "chkUruchi").Checked = true;
			Assert.True(Pixels(chart, Color.Red) > 20);
			// Resetting the colours unticks chkUruchi, and the red disappears from the chart.
			Ctl<Button>(f, "btColorReset").PerformClick();
			Assert.False(Ctl<CheckBox>(f, "chkUruchi").Checked);
			Assert.Equal(0, Pixels(chart, Color.Red));
			f.Close();
		}

		[Fact]
		public void ClosingKeepsTheColoursAndTheOptions()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			Family p = NewFamily(oraCn);
			Saved(oraCn, 1, 1, 3, "1", Color.Blue);

			PedigreeForm f = new PedigreeForm(oraCn, p.R);
			f.Show();
			// These choices differ from the state Saved left, so the reopened form can show them
			// only if they were stored while this form was open.
			Ctl<CheckBox>(f, "chkUruchi").Checked = true;
			Ctl<ComboBox>(f, "cboSedai").SelectedIndex = 4;
			Ctl<RadioButton>(f, "rbCyu").Checked = true;
			Ctl<CheckBox>(f, "chkCyoufuku").Checked = false;
			f.btClose.PerformClick();

			f = new PedigreeForm(oraCn, p.R);
			f.Show();
			Assert.True(Ctl<CheckBox>(f, "chkUruchi").Checked);
			// The label takes the stored colour, blue here, and the chart draws non-glutinous
			// lines with it.
			Assert.Equal(Color.Blue.ToArgb(), Ctl<Label>(f, "lblUrichi").ForeColor.ToArgb());
			Assert.True(Pixels(Ctl<usKeifuzu>(f, "pnlKeifuzu"), Color.Blue) > 20);
			Assert.Equal(4, Ctl<ComboBox>(f, "cboSedai").SelectedIndex);
			Assert.True(Ctl<RadioButton>(f, "rbCyu").Checked);
			// The stored "keep duplicates" choice reaches the chart too.
			Assert.False(Ctl<CheckBox>(f, "chkCyoufuku").Checked);
			Assert.False(Ctl<usKeifuzu>(f, "pnlKeifuzu").CyoufukuCat);
			f.Close();
		}

		[Fact]
		public void DuplicateAncestorsAreTrimmedUnlessTheUserKeepsThem()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			Family p = NewFamily(oraCn);
			// F is also C: C's parents G and H then appear under A and under B.
			oraCn.Execute("UPDATE kouhai SET ineOyaNo = '" + p.C + "' WHERE ineCode = '" + p.B + "' AND ineOyaNo = '" + p.F + "'");
			Saved(oraCn, 1, 1, 4, "1", Color.Black);

			PedigreeForm f = new PedigreeForm(oraCn, p.R);
			f.Show();
			// Splitting on G's code and subtracting one counts its occurrences: "x,G/1,y,G/2"
			// splits into three pieces, so two. With chkCyoufuku ticked G is drawn once; unticked,
			// both copies appear.
			Assert.Equal(1, Link(f).Split(new[] { p.G + "/" }, StringSplitOptions.None).Length - 1);
			Ctl<CheckBox>(f, "chkCyoufuku").Checked = false;
			Assert.Equal(2, Link(f).Split(new[] { p.G + "/" }, StringSplitOptions.None).Length - 1);
			f.Close();
		}

		[Fact]
		public void ClickingAnAncestorRedrawsFromIt()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			Family p = NewFamily(oraCn);
			Saved(oraCn, 1, 1, 3, "1", Color.Black);

			PedigreeForm f = new PedigreeForm(oraCn, p.R);
			f.Show();
			usKeifuzu chart = Ctl<usKeifuzu>(f, "pnlKeifuzu");
			// A left press on A re-roots the chart at A. A's own ancestors, such as G, stay, while
			// B, which is not an ancestor of A, drops out.
			Click(chart, Link(f), p.A, MouseButtons.Left);
			Assert.Equal(p.A, chart.ineCode);
			Assert.StartsWith(p.A + "/", Link(f));
			Assert.Contains("," + p.G + "/", Link(f));
			Assert.DoesNotContain(p.B, Link(f));
			f.Close();
		}

		[Fact]
		public void ClickingTheRootListsItsChildrenAndShowsTheChosenOne()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			Family p = NewFamily(oraCn);
			// Two children of R: K1 has R as mother and only a chihouCode, while K2 has R as
			// father and only a name.
			string k1 = "P" + p.u + "K1", k2 = "P" + p.u + "K2";
			Line(oraCn, k1, "子地1", "", "2", "2");
			Line(oraCn, k2, "", "子二" + p.u, "2", "2");
			Cross(oraCn, k1, p.R, p.D);
			Cross(oraCn, k2, p.E, p.R);
			Saved(oraCn, 1, 1, 3, "1", Color.Black);

			PedigreeForm f = new PedigreeForm(oraCn, p.R);
			f.Show();
			usKeifuzu chart = Ctl<usKeifuzu>(f, "pnlKeifuzu");
			string listed = null;
			// The dialog records its message and list, then chooses the second entry, K2, and
			// confirms.
			WhenShown("frmOyaHinsyu", d =>
			{
				ListBox lis = Ctl<ListBox>(d, "lisHinsyu");
				listed = Ctl<Label>(d, "lblMessage").Text + ":" + string.Join(",", new System.Collections.Generic.List<object>(System.Linq.Enumerable.Cast<object>(lis.Items)));
				lis.SelectedIndex = 1;
				Ctl<Button>(d, "btSetHinsyu").PerformClick();
			});
			Click(chart, Link(f), p.R, MouseButtons.Left);
			// K1 is listed by its chihouCode 子地1, and K2, which has none, by its name. The message
			// puts R's name in half-width brackets, unlike the title.
			Assert.Equal("系" + p.u + "(品R" + p.u + ")を親にした品種:子地1,子二" + p.u, listed);
			// Choosing K2 re-roots the chart at K2, with R among its ancestors.
			Assert.Equal(k2, chart.ineCode);
			Assert.Contains("," + p.R + "/", Link(f));
			f.Close();
		}

		[Fact]
		public void OyaHinsyuClosedWithoutChoiceReturnsNothing()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			Family p = NewFamily(oraCn);

			frmOyaHinsyu d = new frmOyaHinsyu(oraCn, p.G);
			d.Show();
			// G's only child is C, which has no chihouCode and so is listed by its name.
			Assert.Equal(1, Ctl<ListBox>(d, "lisHinsyu").Items.Count);
			Assert.Equal("品C" + p.u, Ctl<ListBox>(d, "lisHinsyu").Items[0]);
			d.btClose.PerformClick();
			// Closing without a choice leaves ineCode as the empty string, not null.
			Assert.Equal("", d.ineCode);
		}

		[Fact]
		public void SaveAsImageWritesThePicture()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			Family p = NewFamily(oraCn);
			Saved(oraCn, 1, 1, 3, "1", Color.Black);
			string file = Path.Combine(Path.GetTempPath(), "keifuzu" + p.u + ".png");

			PedigreeForm f = new PedigreeForm(oraCn, p.R);
			f.Show();
			// The user types the file name into the save dialog and presses its Save button.
			TestDb.WhenFileDialog(file);
			Ctl<Button>(f, "btImage").PerformClick();
			using (Bitmap png = new Bitmap(file))
			{
				// The picture has the chart's full size: 950 wide and as tall as the panel.
				Assert.Equal(950, png.Width);
				Assert.Equal(Ctl<usKeifuzu>(f, "pnlKeifuzu").Height, png.Height);
			}
			// The first four bytes must be the PNG signature, so the file is really a PNG and not
			// just named .png.
			Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, new ArraySegment<byte>(File.ReadAllBytes(file), 0, 4));
			File.Delete(file);
			f.Close();
		}
			// frmSetKeifuzu with only the given steps ticked, started by an administrator.
		static frmSetKeifuzu SetKeifuzu(PgConnect oraCn, ineConfigData ineConfig, params string[] steps)
		{
			frmSetKeifuzu f = new frmSetKeifuzu(oraCn, ineConfig);
			f.Show();
			foreach (string chk in new[] { "chkKeifuzu", "chkShiken", "chkShikenchi", "chkBunsyo", "chkHyoujinen", "chkFukyu" })
			{
				// Array.IndexOf returns -1 for any name not in steps, so every box not listed is
				// cleared.
				Ctl<CheckBox>(f, chk).Checked = Array.IndexOf(steps, chk) >= 0;
			}
			return f;
		}

		static string Value(PgConnect oraCn, string sql)
		{
			// The SQL runs as given, so callers filter on del_flag themselves. Returns the first
			// column of the first row, or null when there are no rows.
			oraCn.Select(sql);
			return oraCn.DR.Read() ? oraCn.DR[0].ToString() : null;
		}

		static string Rows(PgConnect oraCn, string sql)
		{
			string rows = "";
			oraCn.Select(sql);
			while (oraCn.DR.Read())
			{
				// Fields are joined by commas and each row ends in ";", so two rows of two fields
				// read "a,b;c,d;". A NULL reads as DBNull, whose text is empty, which explains the
				// empty slots in the expected strings.
				for (int i = 0; i < oraCn.DR.FieldCount; i++) rows += (i > 0 ? "," : "") + oraCn.DR[i];
				rows += ";";
			}
			return rows;
		}

		[Fact]
		public void SetKeifuzuUploadsOnePictureALineAndFillsKouhaiHosoku()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			Family p = NewFamily(oraCn);
			// The nourin, ikuseichi and cyousachi rows supply the popup lines checked below.
			oraCn.Execute("INSERT INTO nourin (ineCode, nourinMei) VALUES ('" + p.R + "', '農林" + p.u + "')");
			oraCn.Execute("INSERT INTO ikuseichi (ineCode, ikuseiNo, ikuseichi) VALUES ('" + p.R + "', 1, 'S" + p.u + "')");
			oraCn.Execute("INSERT INTO cyousachi (ineCode, cyousachi, kenMei, cyousachiMei) VALUES ('" + p.R + "', 'S" + p.u + "', '県" + p.u + "', '場" + p.u + "')");
			TestDb.Messages.Clear();

			frmSetKeifuzu f = SetKeifuzu(oraCn, ineConfig, "chkKeifuzu");
			Ctl<Button>(f, "btStart").PerformClick();
			Assert.Contains("データの集計が完了しました。", string.Join("\n", TestDb.Messages));
			Assert.DoesNotContain("エラー", string.Join("\n", TestDb.Messages));

			string remote = PgConnect.getKouhaihosokuPath() + "P/" + p.R + ".png";
			// The popup lines are joined with "~n": the nourin name, then the 県 and 場 names from
			// cyousachi, then the type text. Width is 670, the same as the uploaded picture's
			// width.
			Assert.Equal(remote + ",670," + "農林" + p.u + "~n県" + p.u + " 場" + p.u + "~n水稲、粳;",
				Rows(oraCn, "SELECT keifuzu, Width, popup FROM kouhaiHosoku WHERE ineCode = '" + p.R + "' AND del_flag = false"));
			Assert.StartsWith(p.R + "/", Value(oraCn, "SELECT link FROM kouhaiHosoku WHERE ineCode = '" + p.R + "' AND del_flag = false"));
			// A, B and C, the lines with parents of their own, each get a live row as well.
			Assert.Equal("3", Value(oraCn, "SELECT COUNT(*) FROM kouhaiHosoku WHERE ineCode IN ('" + p.A + "', '" + p.B + "', '" + p.C + "') AND del_flag = false"));

			ssh_str ssh = new ssh_str(ineConfig.ssh_username, ineConfig.ssh_passwd);
			string local = Path.Combine(Path.GetTempPath(), "dl" + p.u + ".png");
			// The picture is fetched back over SFTP: its byte length must equal gazouSize, and the
			// copy written to the temp folder must have been removed.
			Assert.True(new Sftp_plgin(ssh.ipaddress, ssh.port, ssh.username, ssh.passw).DownloadFile(remote, local));
			Assert.Equal(Value(oraCn, "SELECT gazouSize FROM kouhaiHosoku WHERE ineCode = '" + p.R + "' AND del_flag = false"), new FileInfo(local).Length.ToString());
			using (Bitmap png = new Bitmap(local))
			{
				Assert.Equal(670, png.Width);
			}
			File.Delete(local);
			Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), p.R + ".png")));

			// A second run updates the row (the old one is kept as history).
			Ctl<Button>(f, "btStart").PerformClick();
			Assert.Equal("1", Value(oraCn, "SELECT COUNT(*) FROM kouhaiHosoku WHERE ineCode = '" + p.R + "' AND del_flag = false"));
			Assert.Equal("1", Value(oraCn, "SELECT COUNT(*) FROM kouhaiHosoku WHERE ineCode = '" + p.R + "' AND del_flag = true"));
			f.Close();
		}

		[Fact]
		public void SetKeifuzuPausesAndResumesItsWorker()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			Family p = NewFamily(oraCn);
			// A second family gives the worker more lines, so the run lasts long enough to be
			// paused.
			NewFamily(oraCn);
			TestDb.Messages.Clear();

			frmSetKeifuzu f = SetKeifuzu(oraCn, ineConfig, "chkKeifuzu");
			Button btStart = Ctl<Button>(f, "btStart"), btStop = Ctl<Button>(f, "btStop");
			Label done = Ctl<Label>(f, "lblKensuA1");
			string paused = null, later = null;
			int tick = 0;
			// The outer btStart.PerformClick below returns only when the run ends, so every tick
			// happens inside it. Tick 1 pauses, tick 2 reads the count, and tick 5 reads it again
			// about 450 ms later and resumes.
			Timer t = new Timer { Interval = 150 };
			t.Tick += delegate
			{
				tick++;
				// A progress step the worker asked for just before the pause still shows, so the count is read a tick later.
				if (tick == 1)
				{
					btStop.PerformClick();
				}
				else if (tick == 2)
				{
					paused = done.Text;
				}
				else if (tick == 5)
				{
					t.Stop();
					later = done.Text;
					btStart.PerformClick();
				}
			};
			t.Start();
			btStart.PerformClick();
			// The count must not move while paused, must have moved by the end, and must reach the
			// total shown in lblKensuA2.
			Assert.NotNull(later);
			Assert.Equal(paused, later);
			Assert.NotEqual(done.Text, paused);
			Assert.Equal(done.Text, Ctl<Label>(f, "lblKensuA2").Text);
			Assert.Contains("データの集計が完了しました。", string.Join("\n", TestDb.Messages));
			Assert.Equal("1", Value(oraCn, "SELECT COUNT(*) FROM kouhaiHosoku WHERE ineCode = '" + p.R + "' AND del_flag = false"));
			f.Close();
		}

		[Fact]
		public void SetKeifuzuCountsTheDataOfEveryTable()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string x = "Q" + TestDb.Unique();
			// Two tokusei rows at S1 and S2, one row each in koteido and picture, two bunsyo rows,
			// and a hyouDataCount row 0099 that no data backs.
			oraCn.Execute("INSERT INTO tokusei (ineCode, cyousachi) VALUES ('" + x + "', 'S1')");
			oraCn.Execute("INSERT INTO tokusei (ineCode, cyousachi) VALUES ('" + x + "', 'S2')");
			oraCn.Execute("INSERT INTO koteido (ineCode) VALUES ('" + x + "')");
			oraCn.Execute("INSERT INTO picture (ineCode, fileType) VALUES ('" + x + "', 'G1')");
			oraCn.Execute("INSERT INTO bunsyo (ineCode, hyoCode, hyoGroup, bunsyoCode, bunsyoNo, bunsyo) VALUES ('" + x + "', '0000', '00', 'B001', 1, '文')");
			oraCn.Execute("INSERT INTO bunsyo (ineCode, hyoCode, hyoGroup, bunsyoCode, bunsyoNo, bunsyo) VALUES ('" + x + "', '0002', '01', 'B101', 1, '注')");
			oraCn.Execute("INSERT INTO hyouDataCount (ineCode, hyoCode, dataCount) VALUES ('" + x + "', '0099', 9)");

			TestDb.Messages.Clear();

			frmSetKeifuzu f = SetKeifuzu(oraCn, ineConfig, "chkShiken");
			Ctl<Button>(f, "btStart").PerformClick();
			Assert.DoesNotContain("エラー", string.Join("\n", TestDb.Messages));
			// Only rows backed by data remain: the 0099 row is gone, and the B101 document adds no
			// row of its own, while B001 gets one.
			Assert.Equal("0002,2,1;0023,1,0;0041,1,0;B001,1,0;",
				Rows(oraCn, "SELECT hyoCode, dataCount, cyousaFlg FROM hyouDataCount WHERE ineCode = '" + x + "' ORDER BY hyoCode"));
			Assert.Equal(38, Ctl<ProgressBar>(f, "proBarShiken").Value);
			f.Close();
		}

		[Fact]
		public void SetKeifuzuListsTheSitesOfTheSurveys()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string x = "Q" + TestDb.Unique();
			oraCn.Execute("INSERT INTO tokusei (ineCode, cyousachi) VALUES ('" + x + "', 'S1')");
			oraCn.Execute("INSERT INTO seiiku (ineCode, cyousachi) VALUES ('" + x + "', 'S1')");
			oraCn.Execute("INSERT INTO syouketsuKousyu (ineCode, cyousachi) VALUES ('" + x + "', 'S2')");
			// For each site, S1 for example yields kenCode "01", setsuritsu "191004" and
			// jyukukiCode "J1". S3 is in cyousachi, but no survey row uses it.
			foreach (string s in new[] { "S1", "S2", "S3" })
			{
				oraCn.Execute("INSERT INTO cyousachi (ineCode, cyousachi, kenCode, kenMei, cyousachiMei, setsuritsu, jyukukiCode) VALUES ('"
					+ x + "', '" + s + "', '0" + s[1] + "', '県" + s + "', '場" + s + "', '19" + s[1] + "004', 'J" + s[1] + "')");
			}

			frmSetKeifuzu f = SetKeifuzu(oraCn, ineConfig, "chkShikenchi");
			Ctl<Button>(f, "btStart").PerformClick();
			// Sites are copied once each and only when a survey row uses them: S1 has two survey
			// rows but one cyousachiUp row, and S3 gets none.
			Assert.Equal("01,県S1,S1,場S1,191004,J1;02,県S2,S2,場S2,192004,J2;",
				Rows(oraCn, "SELECT kenCode, kenMei, cyousachi, cyousachiMei, setsuritsu, jyukukiCode FROM cyousachiUp WHERE ineCode = '" + x + "' ORDER BY cyousachi"));
			f.Close();
		}

		[Fact]
		public void SetKeifuzuTrimsOneLineEndOfTheDocuments()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string x = "Q" + TestDb.Unique();
			// The C# string "\\r\\n" reaches PostgreSQL as \r\n inside an E'' literal, so these
			// values end in CRLF and in two LFs.
			oraCn.Execute("INSERT INTO bunsyo (ineCode, hyoCode, hyoGroup, bunsyoCode, bunsyoNo, bunsyo) VALUES ('" + x + "', '0000', '00', 'B001', 1, E'一行目\\r\\n')");
			oraCn.Execute("INSERT INTO bunsyo (ineCode, hyoCode, hyoGroup, bunsyoCode, bunsyoNo, bunsyo) VALUES ('" + x + "', '0000', '00', 'B002', 1, E'a\\n\\n')");
			oraCn.Execute("INSERT INTO bunsyo (ineCode, hyoCode, hyoGroup, bunsyoCode, bunsyoNo, bunsyo) VALUES ('" + x + "', '0000', '00', 'B003', 1, 'そのまま')");

			frmSetKeifuzu f = SetKeifuzu(oraCn, ineConfig, "chkBunsyo");
			Ctl<Button>(f, "btStart").PerformClick();
			// Exactly one line end is trimmed: CRLF goes entirely, a\n\n keeps one \n, and text
			// without a line end is unchanged.
			Assert.Equal("B001,一行目;B002,a\n;B003,そのまま;",
				Rows(oraCn, "SELECT bunsyoCode, bunsyo FROM bunsyo WHERE ineCode = '" + x + "' AND del_flag = false ORDER BY bunsyoCode"));
			Assert.Equal(Ctl<Label>(f, "lblKensuB2").Text, Ctl<Label>(f, "lblKensuB1").Text);
			f.Close();
		}

		[Fact]
		public void SetKeifuzuSetsTheYearsShown()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string u = TestDb.Unique(), site = "T" + u;
			// The site has two foundings, 194004 and 195004. The ikuseichi rows of Y1, Y4 and Y5
			// point at it.
			oraCn.Execute("INSERT INTO shikenchi (shikenchi, setsuritsu) VALUES ('" + site + "', '195004')");
			oraCn.Execute("INSERT INTO shikenchi (shikenchi, setsuritsu) VALUES ('" + site + "', '194004')");
			oraCn.Execute("INSERT INTO ineMaster (ineCode, hinsyumei) VALUES ('Z" + u + "', 'Z')");
			oraCn.Execute("INSERT INTO ineMaster (ineCode, hinsyumei, hakouzuki, syubyouNen) VALUES ('Y" + u + "1', '発行', '200105', '1970')");
			oraCn.Execute("INSERT INTO ineMaster (ineCode, hinsyumei, syubyouNen) VALUES ('Y" + u + "2', '農林', '1970')");
			oraCn.Execute("INSERT INTO nourin (ineCode, nourinNen) VALUES ('Y" + u + "2', '1990')");
			oraCn.Execute("INSERT INTO ineMaster (ineCode, hinsyumei, syubyouNen, ikuseiNen) VALUES ('Y" + u + "3', '種苗', '1970', '1960')");
			oraCn.Execute("INSERT INTO ineMaster (ineCode, hinsyumei) VALUES ('Y" + u + "4', '育成地')");
			oraCn.Execute("INSERT INTO ineMaster (ineCode, hinsyumei, hakouzuki) VALUES ('Y" + u + "5', '古い" + u + "', '193001')");
			foreach (string n in new[] { "1", "4", "5" })
			{
				oraCn.Execute("INSERT INTO ikuseichi (ineCode, ikuseiNo, ikuseichi) VALUES ('Y" + u + n + "', 1, '" + site + "')");
			}
			TestDb.Messages.Clear();

			frmSetKeifuzu f = SetKeifuzu(oraCn, ineConfig, "chkHyoujinen");
			Ctl<Button>(f, "btStart").PerformClick();
			// Y1 takes hakouzuki over syubyouNen, Y2 takes nourinNen over syubyouNen, and Y3 takes
			// syubyouNen over ikuseiNen, each year followed by 04. Y4, with no year, takes its
			// site's 194004, and Z, with nothing and no site, gets 999999.
			Assert.Equal("Y" + u + "1,200105;Y" + u + "2,199004;Y" + u + "3,197004;Y" + u + "4,194004;Y" + u + "5,193001;Z" + u + ",999999;",
				Rows(oraCn, "SELECT ineCode, hyoujiNen FROM ineMaster WHERE ineCode LIKE '_" + u + "%' AND del_flag = false ORDER BY ineCode"));
			// The site's latest founding up to the line's year, else its first.
			Assert.Equal("Y" + u + "1,195004;Y" + u + "4,194004;Y" + u + "5,194004;",
				Rows(oraCn, "SELECT ineCode, hyoujiNen FROM ikuseichi WHERE ineCode LIKE 'Y" + u + "%' AND del_flag = false ORDER BY ineCode"));
			// Y5's 193001 is earlier than both foundings, so its name is reported. Y4 equals its
			// site's founding and is not reported.
			Assert.Contains("品種「古い" + u + "」が育成地の設立年より前に設定されています。", string.Join("\n", TestDb.Messages));
			Assert.DoesNotContain("品種「育成地」", string.Join("\n", TestDb.Messages));
			f.Close();
		}

		[Fact]
		public void SetKeifuzuRanksTheAreasAndDropsDuplicates()
		{
			ineConfigData ineConfig;
			PgConnect oraCn = TestDb.Connect(out ineConfig);
			string u = TestDb.Unique(), ken = "K" + u;
			// Each entry is a code prefix, uruchiCode and area; U2 appears twice with the same
			// values.
			string[] rows = { "U1,2,50", "U2,2,30", "U2,2,30", "M1,8,40" };
			foreach (string r in rows)
			{
				string[] c = r.Split(',');
				// ineMaster gets one row per code, so U2's second entry adds only an area row.
				if (Value(oraCn, "SELECT ineCode FROM ineMaster WHERE ineCode = '" + c[0] + u + "'") == null)
				{
					oraCn.Execute("INSERT INTO ineMaster (ineCode, hinsyumei, uruchiCode) VALUES ('" + c[0] + u + "', '面積', '" + c[1] + "')");
				}
				oraCn.Execute("INSERT INTO fukyuMenseki (ineCode, syukakuNen, kenCode, menseki, mensekiCode) VALUES ('" + c[0] + u + "', '2020', '" + ken + "', " + c[2] + ", '1')");
			}

			frmSetKeifuzu f = SetKeifuzu(oraCn, ineConfig, "chkFukyu");
			Ctl<Button>(f, "btStart").PerformClick();
			// Overall ranks go by area: U1 (50) is first, M1 (40) second and U2 (30) third.
			// uruchiJyuni ranks the uruchiCode 2 lines (U1 1, U2 2) and mochiJyuni the code 8 line
			// (M1 1), leaving the other column empty. The duplicate U2 leaves one live row.
			Assert.Equal("U1" + u + ",50,1,1,;M1" + u + ",40,2,,1;U2" + u + ",30,3,2,;",
				Rows(oraCn, "SELECT ineCode, menseki, jyuni, uruchiJyuni, mochiJyuni FROM fukyuMenseki WHERE kenCode = '" + ken + "' AND del_flag = false ORDER BY jyuni"));
			f.Close();
		}

		[Fact]
		public void OnlyAnAdministratorStartsSetKeifuzu()
		{
			ineConfigData ineConfig;
			// With "1" passed to Connect, the start button is disabled.
			PgConnect oraCn = TestDb.Connect(out ineConfig, "1");
			frmSetKeifuzu f = new frmSetKeifuzu(oraCn, ineConfig);
			f.Show();
			Assert.False(Ctl<Button>(f, "btStart").Enabled);
			f.Close();
		}
	}
}
