using C1.Win.C1FlexGrid;
using Xunit;

namespace winIneDB.Tests
{
	// The grid rules the forms rest on: row 0 holds the captions and counts in Rows and the indexer,
	// Count setters keep the cells they do not drop, ColumnInfo gives widths and captions.
	public class FlexGridTests
	{
		// As frmSearchi's designer sets it up.
		static C1FlexGrid SearchGrid()
		{
			C1FlexGrid g = new C1FlexGrid();
			g.Cols = new ColumnCollection(5, 0, 0, 0, 0, 75, "0{Width:7;Caption:\"稲品種番号\";AllowEditing:False;TextAlign:CenterCenter;}\t1{Width:75;Caption:\"　地方番号\";AllowEditing:False;TextAlign:LeftCenter;}\t2{Width:78;Caption:\"農林登録番号\";AllowEditing:False;}\t3{Width:105;Caption:\"　品種名\";AllowEditing:False;}\t4{Width:107;Caption:\"品種名かな\";AllowEditing:False;}\t");
			g.Rows.Count = 2;
			return g;
		}

		[Fact]
		public void RowsCountGrowsAndShrinksKeepingCellsBehindTheCaptionRow()
		{
			C1FlexGrid g = SearchGrid();
			g.Rows.Count = 1;
			for (int i = 1; i <= 3; i++)
			{
				g.Rows.Count = i + 1;
				g[i, 3] = "品種" + i;
			}
			Assert.Equal(4, g.Rows.Count);
			Assert.Equal("　品種名", g[0, 3]);
			Assert.Equal("品種2", g[2, 3]);

			g.Rows.Count = 3;
			g.Rows.Count = 5;
			Assert.Equal("品種1", g[1, 3]);
			Assert.Equal("品種2", g[2, 3]);
			Assert.Null(g[3, 3]);
			Assert.Null(g[4, 0]);
		}

		[Fact]
		public void ColumnInfoGivesCountsWidthsCaptionsAndAlignment()
		{
			C1FlexGrid g = new C1FlexGrid();
			g.ColumnInfo = "29,7,0,0,0,85,Columns:0{Width:4;}\t1{Width:4;TextAlignFixed:CenterCenter;}\t4{Width:160;Caption:\"調査地\";AllowMerging:True;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t6{Width:65;Caption:\"試験年次\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t28{Caption:\"縞葉枯\";TextAlign:CenterCenter;}\t";
			g.Rows.Count = 2;
			Assert.Equal(29, g.Cols.Count);
			Assert.Equal(7, g.Cols.Fixed);
			Assert.Equal(160, g.Cols[4].Width);
			Assert.Equal(85, g.Cols[28].Width);
			Assert.Equal("調査地", g.Cols[4].Caption);
			Assert.Equal("縞葉枯", g[0, 28]);
			Assert.True(g.Cols[4].AllowMerging);
			Assert.Equal(TextAlignEnum.CenterCenter, g.Cols[6].TextAlign);

			// frmKoteido writes a caption through the indexer and reads it back as the column's.
			g[0, 5] = "品種名";
			Assert.Equal("品種名", g.Cols[5].Caption);
		}

		[Fact]
		public void ColumnsInsertedAndRemovedShiftTheirCells()
		{
			// frmTeikouIdenshi adds a strain column before the last (check) column and removes it again.
			C1FlexGrid g = new C1FlexGrid();
			g.ColumnInfo = "9,0,0,0,0,85,Columns:8{Caption:\"削除\";DataType:System.Boolean;}\t";
			g.Rows.Count = 4;
			g.Rows.Fixed = 3;
			g[3, 8] = true;
			g.Cols.Insert(g.Cols.Count - 1);
			g[0, g.Cols.Count - 2] = "菌株A";
			Assert.Equal(10, g.Cols.Count);
			Assert.Equal("削除", g[0, 9]);
			Assert.Equal(CheckEnum.Checked, g.GetCellCheck(3, g.Cols.Count - 1));
			Assert.Null(g[3, 8]);

			g.Cols.Remove(8);
			Assert.Equal("削除", g[0, 8]);
			Assert.Equal(CheckEnum.Checked, g.GetCellCheck(3, 8));
		}
	}
}
