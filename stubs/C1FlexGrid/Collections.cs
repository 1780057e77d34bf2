// Stands in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid): the rows, columns, styles, enums and
// event arguments that the forms use, and the ColumnInfo and Styles strings that their designers write.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	/// <summary>
	/// Holds a grid's rows, columns and named cell styles in lists built from the tab-separated
	/// designer strings, and calls back into the grid on most layout changes so it can redraw.
	/// </summary>
	public enum TextAlignEnum { LeftCenter, CenterCenter, RightCenter }
	public enum AllowMergingEnum { None, Free, Spill, RestrictCols }
	public enum AllowSortingEnum { None }
	public enum AllowResizingEnum { None, Columns }
	public enum SelectionModeEnum { CellRange, Cell, Row, Column }
	public enum KeyActionEnum { None, MoveDown }
	public enum CheckEnum { None, Checked, Unchecked }

	public struct CellRange
	{
		public int r1, c1, r2, c2;
	}

	/// <summary>
	/// These arguments carry only the key, unlike C1FlexGrid, whose KeyEditEventArgs also give the
	/// Row and Col of the cell being edited.
	/// </summary>
	public class KeyEditEventArgs : KeyEventArgs
	{
		public KeyEditEventArgs(Keys keyData) : base(keyData) {}
	}

	public class KeyPressEditEventArgs : KeyPressEventArgs
	{
		public KeyPressEditEventArgs(char keyChar) : base(keyChar) {}
	}

	public delegate void KeyEditEventHandler(object sender, KeyEditEventArgs e);
	public delegate void KeyPressEditEventHandler(object sender, KeyPressEditEventArgs e);

	/// <summary>A named style: "Name{BackColor:..;ForeColor:..;Font:..;}" (Border is not drawn).</summary>
	public class CellStyle
	{
		internal Color BackColor = Color.Empty, ForeColor = Color.Empty;
		internal Font Font;
	}

	public class CellStyleCollection
	{
		Dictionary<string, CellStyle> styles = new Dictionary<string, CellStyle>(StringComparer.OrdinalIgnoreCase);

		/// <summary>Styles separated by tabs: "Normal{Font:ＭＳ ゴシック, 9.75pt;}\tFixed{BackColor:Control;}\t".</summary>
		public CellStyleCollection(string info)
		{
			foreach (string entry in (info ?? "").Split('\t'))
			{
				int b = entry.IndexOf('{'), e = entry.LastIndexOf('}');
				if (b < 1 || e < b) continue;
				CellStyle s = new CellStyle();
				// Only BackColor, ForeColor and Font are read, and any other key in the style
				// string, such as Border or TextAlign, is dropped; C1FlexGrid applies those too.
				foreach (KeyValuePair<string, string> p in Info.Props(entry.Substring(b + 1, e - b - 1)))
				{
					if (p.Key == "BackColor") s.BackColor = Info.ToColor(p.Value);
					else if (p.Key == "ForeColor") s.ForeColor = Info.ToColor(p.Value);
					else if (p.Key == "Font") s.Font = Info.ToFont(p.Value);
				}
				styles[entry.Substring(0, b).Trim()] = s;
			}
		}

		public CellStyle this[string name]
		{
			get { CellStyle s; styles.TryGetValue(name, out s); return s; }
		}
	}

	public class Column
	{
		internal ColumnCollection owner;
		internal int width = -1;
		internal string caption;
		internal bool editable = true, check;
		bool visible = true, merge, resize = true;
		TextAlignEnum align, alignFixed;

		internal Column(ColumnCollection owner) { this.owner = owner; }

		void Changed() { if (owner.grid != null) owner.grid.Changed(); }

		/// <summary>Width in pixels; a column never given one has the collection's DefaultSize.</summary>
		public int Width
		{
			// A column never given a width reads back as DefaultSize in this stub, unlike
			// C1FlexGrid, where Width gives -1 and WidthDisplay gives the width drawn.
			get { return width < 0 ? owner.DefaultSize : width; }
			set { width = value; Changed(); }
		}
		public bool Visible { get { return visible; } set { visible = value; Changed(); } }
		public bool AllowMerging { get { return merge; } set { merge = value; Changed(); } }
		public bool AllowResizing { get { return resize; } set { resize = value; } }
		public TextAlignEnum TextAlign { get { return align; } set { align = value; Changed(); } }
		public TextAlignEnum TextAlignFixed { get { return alignFixed; } set { alignFixed = value; Changed(); } }

		/// <summary>The text of row 0 of this column, as long as the grid has a fixed row.</summary>
		public string Caption
		{
			get
			{
				C1FlexGrid g = owner.grid;
				if (g != null && g.Rows.Fixed > 0 && g.Rows.Count > 0)
					return Convert.ToString(g[0, owner.list.IndexOf(this)]);
				return caption ?? "";
			}
			set
			{
				caption = value;
				C1FlexGrid g = owner.grid;
				if (g != null && g.Rows.Fixed > 0 && g.Rows.Count > 0)
					g[0, owner.list.IndexOf(this)] = value;
			}
		}
	}

	public class ColumnCollection
	{
		internal C1FlexGrid grid;
		internal List<Column> list = new List<Column>();
		int fixedCount, defaultSize;

		/// <summary>
		/// count columns, fixedCols of them fixed, defaultSize pixels wide unless colInfo says otherwise;
		/// colInfo holds "index{Width:..;Caption:\"..\";TextAlign:..;TextAlignFixed:..;AllowMerging:True;
		/// AllowEditing:False;Visible:False;DataType:System.Boolean;}" entries separated by tabs.
		/// The three numbers between are not used.
		/// </summary>
		public ColumnCollection(int count, int fixedCols, int unused1, int unused2, int unused3, int defaultSize, string colInfo)
		{
			this.defaultSize = defaultSize;
			fixedCount = fixedCols;
			Count = count;
			foreach (string entry in (colInfo ?? "").Split('\t'))
			{
				int b = entry.IndexOf('{'), e = entry.LastIndexOf('}'), i;
				if (b < 1 || e < b || !int.TryParse(entry.Substring(0, b).Trim(), out i) || i < 0 || i >= count) continue;
				Column c = list[i];
				foreach (KeyValuePair<string, string> p in Info.Props(entry.Substring(b + 1, e - b - 1)))
				{
					switch (p.Key)
					{
						case "Width": int.TryParse(p.Value, out c.width); break;
						case "Caption": c.caption = p.Value; break;
						case "TextAlign": c.TextAlign = Info.ToAlign(p.Value); break;
						case "TextAlignFixed": c.TextAlignFixed = Info.ToAlign(p.Value); break;
						case "AllowMerging": c.AllowMerging = Info.IsTrue(p.Value); break;
						case "AllowEditing": c.editable = Info.IsTrue(p.Value); break;
						case "AllowResizing": c.AllowResizing = Info.IsTrue(p.Value); break;
						case "Visible": c.Visible = Info.IsTrue(p.Value); break;
						case "DataType": c.check = p.Value == "System.Boolean"; break;
					}
				}
			}
		}

		internal void Attach(C1FlexGrid g)
		{
			grid = g;
			foreach (Row r in g.Rows.list) r.Fit(list.Count);
			foreach (Column c in list) if (c.caption != null) c.Caption = c.caption;
		}

		public Column this[int index] { get { return list[index]; } }

		public int Count
		{
			get { return list.Count; }
			set
			{
				while (list.Count < value) list.Add(new Column(this));
				if (list.Count > value) list.RemoveRange(value, list.Count - value);
				if (grid == null) return;
				foreach (Row r in grid.Rows.list) r.Fit(value);
				grid.Changed();
			}
		}

		public int Fixed
		{
			get { return fixedCount; }
			set { fixedCount = value; if (grid != null) grid.FixedChanged(); }
		}

		public int DefaultSize
		{
			get { return defaultSize; }
			set { defaultSize = value; if (grid != null) grid.Changed(); }
		}

		public Column Add() { return Insert(list.Count); }

		public Column Insert(int index)
		{
			Column c = new Column(this);
			list.Insert(index, c);
			if (grid != null)
			{
				foreach (Row r in grid.Rows.list) { r.v.Insert(index, null); r.s.Insert(index, null); }
				grid.Changed();
			}
			return c;
		}

		public void Remove(int index)
		{
			list.RemoveAt(index);
			if (grid == null) return;
			foreach (Row r in grid.Rows.list) { r.v.RemoveAt(index); r.s.RemoveAt(index); }
			grid.Changed();
		}
	}

	public class Row
	{
		C1FlexGrid grid;
		internal List<object> v = new List<object>();
		internal List<CellStyle> s = new List<CellStyle>();
		int height = -1;
		bool visible = true, merge;

		internal Row(C1FlexGrid grid) { this.grid = grid; Fit(grid.Cols == null ? 0 : grid.Cols.Count); }

		internal void Fit(int n)
		{
			while (v.Count < n) { v.Add(null); s.Add(null); }
			if (v.Count > n) { v.RemoveRange(n, v.Count - n); s.RemoveRange(n, s.Count - n); }
		}

		/// <summary>Height in pixels; a row never given one is as high as the grid's text needs.</summary>
		public int Height
		{
			// A row never given a height reads back as DefaultRowHeight in this stub, unlike
			// C1FlexGrid, where Height gives -1 and HeightDisplay gives the height drawn.
			get { return height < 0 ? grid.DefaultRowHeight : height; }
			set { height = value; grid.Changed(); }
		}
		public bool Visible { get { return visible; } set { visible = value; grid.Changed(); } }
		public bool AllowMerging { get { return merge; } set { merge = value; grid.Changed(); } }
	}

	public class RowCollection
	{
		C1FlexGrid grid;
		internal List<Row> list = new List<Row>();
		int fixedCount = 1;

		internal RowCollection(C1FlexGrid grid) { this.grid = grid; }

		public Row this[int index] { get { return list[index]; } }

		public int Count
		{
			get { return list.Count; }
			set
			{
				while (list.Count < value) list.Add(new Row(grid));
				if (list.Count > value) list.RemoveRange(value, list.Count - value);
				grid.Changed();
			}
		}

		public int Fixed
		{
			get { return fixedCount; }
			set { fixedCount = value; grid.FixedChanged(); }
		}

		public Row Add()
		{
			Row r = new Row(grid);
			list.Add(r);
			grid.Changed();
			return r;
		}

		public void Remove(int index)
		{
			list.RemoveAt(index);
			grid.Changed();
		}
	}

	/// <summary>Reading the designer strings.</summary>
	static class Info
	{
		/// <summary>"Key:Value;Key:\"quoted; value\";" as pairs, quotes taken off.</summary>
		internal static List<KeyValuePair<string, string>> Props(string s)
		{
			List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
			bool quoted = false;
			int start = 0;
			for (int i = 0; i <= s.Length; i++)
			{
				if (i < s.Length && s[i] == '"') quoted = !quoted;
				if (i < s.Length && (s[i] != ';' || quoted)) continue;
				string p = s.Substring(start, i - start);
				start = i + 1;
				int k = p.IndexOf(':');
				if (k > 0) list.Add(new KeyValuePair<string, string>(p.Substring(0, k).Trim(), p.Substring(k + 1).Trim().Trim('"')));
			}
			return list;
		}

		internal static bool IsTrue(string s) { return string.Equals(s, "True", StringComparison.OrdinalIgnoreCase); }

		internal static TextAlignEnum ToAlign(string s)
		{
			// Only the horizontal part is kept, unlike C1FlexGrid, which keeps each of its many
			// TextAlignEnum values: "CenterTop" becomes CenterCenter, "RightBottom" becomes
			// RightCenter, and anything else, such as "LeftTop" or "GeneralCenter", becomes
			// LeftCenter.
			return s.StartsWith("Center") ? TextAlignEnum.CenterCenter : s.StartsWith("Right") ? TextAlignEnum.RightCenter : TextAlignEnum.LeftCenter;
		}

		/// <summary>A colour name ("Control", "Beige"), "#RRGGBB" or "r, g, b".</summary>
		internal static Color ToColor(string s)
		{
			string[] n = s.Split(',');
			if (n.Length >= 3)
			{
				int[] a = new int[n.Length];
				for (int i = 0; i < n.Length; i++) a[i] = int.Parse(n[i].Trim(), CultureInfo.InvariantCulture);
				return n.Length == 3 ? Color.FromArgb(a[0], a[1], a[2]) : Color.FromArgb(a[0], a[1], a[2], a[3]);
			}
			return s.StartsWith("#") ? ColorTranslator.FromHtml(s) : Color.FromName(s.Trim());
		}

		/// <summary>"ＭＳ ゴシック, 9.75pt" with ", style=Bold" when bold.</summary>
		internal static Font ToFont(string s)
		{
			string[] n = s.Split(',');
			float size = 9f;
			if (n.Length > 1) float.TryParse(n[1].Trim().Replace("pt", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out size);
			return new Font(n[0].Trim(), size, s.Contains("Bold") ? FontStyle.Bold : FontStyle.Regular);
		}
	}
}
