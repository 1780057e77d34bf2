// Stand-in for Microsoft Excel automation (Interop, "Microsoft Excel Object Library"): Application, Workbooks,
// Workbook and Sheets, with only the members that winIneDB calls. The workbook lives in memory; opening and
// saving an .xlsx file are handed on to EPPlus.
namespace Excel
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using OfficeOpenXml;

	public enum XlWBATemplate
	{
		xlWBATWorksheet = -4167
	}

	public class Application
	{
		private Workbooks books = new Workbooks();

		public Workbooks Workbooks
		{
			get { return books; }
		}

		// Closes every workbook still open, without saving.
		public void Quit()
		{
			foreach (Workbook wb in books.open.ToArray()) wb.Close(false);
		}
	}

	public class Workbooks
	{
		internal List<Workbook> open = new List<Workbook>();

		// A new workbook with one empty sheet (xlWBATWorksheet is the only template the callers ask for).
		public Workbook Add(object Template)
		{
			Workbook wb = new Workbook(this, new ExcelPackage());
			wb.Worksheets.Add(null, null);
			return wb;
		}

		// Like Excel, a missing file is an error (EPPlus alone would start a new workbook).
		public Workbook Open(string Filename)
		{
			if (!File.Exists(Filename)) throw new FileNotFoundException("ファイルが見つかりません。", Filename);
			return new Workbook(this, new ExcelPackage(new FileInfo(Filename)));
		}
	}

	public class Workbook
	{
		private Workbooks books;
		internal ExcelPackage package;
		private Sheets sheets;

		internal Workbook(Workbooks books, ExcelPackage package)
		{
			this.books = books;
			this.package = package;
			sheets = new Sheets(this);
			books.open.Add(this);
		}

		public Sheets Worksheets
		{
			get { return sheets; }
		}

		public void SaveAs(object Filename)
		{
			package.SaveAs(new FileInfo(Convert.ToString(Filename)));
		}

		// The callers close without saving (SaveAs comes first), so SaveChanges is not acted on.
		public void Close(object SaveChanges)
		{
			books.open.Remove(this);
			package.Dispose();
		}
	}

	public class Sheets
	{
		private Workbook wb;
		private List<Worksheet> list = new List<Worksheet>();

		internal Sheets(Workbook wb)
		{
			this.wb = wb;
			foreach (ExcelWorksheet ews in wb.package.Workbook.Worksheets) list.Add(new Worksheet(ews));
		}

		public int Count
		{
			get { return list.Count; }
		}

		// 1-based, as in Excel.
		public object this[object Index]
		{
			get { return list[Convert.ToInt32(Index) - 1]; }
		}

		// A new sheet named SheetN, placed after the sheet After, or at the end (the callers give no Before).
		public object Add(object Before, object After)
		{
			int n = list.Count + 1;
			while (wb.package.Workbook.Worksheets[sheetName(n)] != null) n++;
			Worksheet ws = new Worksheet(wb.package.Workbook.Worksheets.Add(sheetName(n)));
			int pos = After is Worksheet ? list.IndexOf((Worksheet)After) + 1 : list.Count;
			if (pos < list.Count) wb.package.Workbook.Worksheets.MoveAfter(ws.Name, ((Worksheet)After).Name);
			list.Insert(pos, ws);
			return ws;
		}

		private static string sheetName(int n)
		{
			return "Sheet" + n;
		}
	}
}
