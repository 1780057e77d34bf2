// Stand-in for Microsoft Excel automation (Interop, "Microsoft Excel Object Library"): Worksheet, Range and
// their formatting, with only the members that winIneDB calls. Cells and formats are kept in the in-memory
// workbook of EPPlus, which writes them to the .xlsx file on SaveAs.
namespace Excel
{
	using System;
	using OfficeOpenXml;
	using OfficeOpenXml.Style;

	public enum XlBordersIndex
	{
		xlEdgeTop = 8,
		xlEdgeBottom = 9
	}

	public enum XlLineStyle
	{
		xlContinuous = 1
	}

	public enum XlHAlign
	{
		xlHAlignCenter = -4108
	}

	public enum XlVAlign
	{
		xlVAlignCenter = -4108
	}

	public class _Worksheet
	{
		internal ExcelWorksheet ews;

		internal _Worksheet(ExcelWorksheet ews)
		{
			this.ews = ews;
		}

		public string Name
		{
			get { return ews.Name; }
			set { ews.Name = value; }
		}

		public Range Cells
		{
			get { return new Range(ews, 1, 1, ExcelPackage.MaxRows, ExcelPackage.MaxColumns); }
		}

		// An address ("A:IV", "2:1", "B2:C3"; Cell2 missing) or the box spanned by two cell ranges.
		public Range get_Range(object Cell1, object Cell2)
		{
			Range a = Cell1 as Range;
			if (a != null)
			{
				Range b = Cell2 as Range ?? a;
				return new Range(ews, Math.Min(a.row1, b.row1), Math.Min(a.col1, b.col1), Math.Max(a.row2, b.row2), Math.Max(a.col2, b.col2));
			}
			// Either end may come first ("2:1" is rows 1 to 2), which EPPlus refuses, so each end is read alone.
			string[] end = Convert.ToString(Cell1).Split(':');
			ExcelAddress from = new ExcelAddress(end[0] + ":" + end[0]);
			ExcelAddress to = new ExcelAddress(end[end.Length - 1] + ":" + end[end.Length - 1]);
			return new Range(ews, from.Start.Row, from.Start.Column, to.End.Row, to.End.Column);
		}
	}

	public class Worksheet : _Worksheet
	{
		internal Worksheet(ExcelWorksheet ews) : base(ews)
		{
		}
	}

	public class Range
	{
		internal ExcelWorksheet ews;
		internal int row1, col1, row2, col2;

		internal Range(ExcelWorksheet ews, int rowA, int colA, int rowB, int colB)
		{
			this.ews = ews;
			row1 = Math.Min(rowA, rowB);
			row2 = Math.Max(rowA, rowB);
			col1 = Math.Min(colA, colB);
			col2 = Math.Max(colA, colB);
		}

		internal ExcelStyle style
		{
			get { return ews.Cells[row1, col1, row2, col2].Style; }
		}

		// A cell counted from the top left of this range (1-based).
		public object this[object RowIndex, object ColumnIndex]
		{
			get
			{
				int r = row1 + Convert.ToInt32(RowIndex) - 1;
				int c = col1 + Convert.ToInt32(ColumnIndex) - 1;
				return new Range(ews, r, c, r, c);
			}
		}

		// The value of the top left cell; setting fills the whole range.
		public object Value2
		{
			get { return ews.Cells[row1, col1].Value; }
			set { ews.Cells[row1, col1, row2, col2].Value = value; }
		}

		public Font Font
		{
			get { return new Font(this); }
		}

		public Borders Borders
		{
			get { return new Borders(this); }
		}

		public object NumberFormatLocal
		{
			set { style.Numberformat.Format = Convert.ToString(value); }
		}

		public object WrapText
		{
			set { style.WrapText = Convert.ToBoolean(value); }
		}

		public object HorizontalAlignment
		{
			set { style.HorizontalAlignment = value.Equals(XlHAlign.xlHAlignCenter) ? ExcelHorizontalAlignment.Center : ExcelHorizontalAlignment.General; }
		}

		public object VerticalAlignment
		{
			set { style.VerticalAlignment = value.Equals(XlVAlign.xlVAlignCenter) ? ExcelVerticalAlignment.Center : ExcelVerticalAlignment.Bottom; }
		}

		public object ColumnWidth
		{
			set
			{
				for (int c = col1; c <= col2; c++) ews.Column(c).Width = Convert.ToDouble(value);
			}
		}

		public Range EntireColumn
		{
			get { return new Range(ews, 1, col1, ExcelPackage.MaxRows, col2); }
		}

		// Inserts as many whole rows as this range has, above it; the rows below move down (the callers insert
		// whole rows, so Shift does not matter).
		public void Insert(object Shift)
		{
			ews.InsertRow(row1, row2 - row1 + 1);
		}

		public void AutoFit()
		{
			for (int c = col1; c <= col2; c++) ews.Column(c).AutoFit();
		}
	}

	public class Font
	{
		private Range range;

		internal Font(Range range)
		{
			this.range = range;
		}

		public object Name
		{
			set { range.style.Font.Name = Convert.ToString(value); }
		}

		public object Size
		{
			set { range.style.Font.Size = Convert.ToSingle(value); }
		}
	}

	public class Borders
	{
		private Range range;

		internal Borders(Range range)
		{
			this.range = range;
		}

		public Border this[XlBordersIndex Index]
		{
			get { return new Border(range, Index); }
		}
	}

	// One edge of a range: the top edge is the top border of its first row, the bottom edge the bottom border of
	// its last row.
	public class Border
	{
		private Range range;
		private XlBordersIndex index;

		internal Border(Range range, XlBordersIndex index)
		{
			this.range = range;
			this.index = index;
		}

		public object LineStyle
		{
			set
			{
				ExcelBorderStyle s = value.Equals(XlLineStyle.xlContinuous) ? ExcelBorderStyle.Thin : ExcelBorderStyle.None;
				if (index == XlBordersIndex.xlEdgeTop)
					range.ews.Cells[range.row1, range.col1, range.row1, range.col2].Style.Border.Top.Style = s;
				else
					range.ews.Cells[range.row2, range.col1, range.row2, range.col2].Style.Border.Bottom.Style = s;
			}
		}
	}
}
