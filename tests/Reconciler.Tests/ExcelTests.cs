/*
 * Round-trips data through UtilExcel: SaveDataAndExit writes a DataTable or a list of composite
 * applications to a workbook, and GetData reads one sheet back. The sheet is looked up by the
 * table name "Application". Header cells come back as column names, and every cell value comes
 * back as a string. A missing sheet makes GetData throw, while a failed write makes
 * SaveDataAndExit return false with an error text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using SoaScapeLib;
using Xunit;

namespace Reconciler.Tests
{
    public class ExcelTests
    {
        /// <summary>
        /// CloseExcel runs before returning so the workbook is released before the next read or
        /// write of the same file.
        /// </summary>
        static DataTable read(string file, string sheet) {
            var reader = new UtilExcel(file);
            DataTable dt = reader.GetData(sheet);
            reader.CloseExcel();
            return dt;
        }

        [Fact]
        public void SaveDataAndExit_TableReadsBackWithHeaderRowAsColumns() {
            string file = Path.Combine(TestDirs.Fresh("excel"), "apps.xlsx");
            var dt = new DataTable("Application");
            dt.Columns.Add("Name");
            dt.Columns.Add("Count", typeof(int));
            // The caption differs from the column name, and the header read back is the caption,
            // "Description".
            dt.Columns.Add("Desc").Caption = "Description";
            dt.Rows.Add("App1", 3, "line1\nline2");
            // Both DBNull and null come back as empty strings, and the int 3 comes back as "3".
            dt.Rows.Add("App2", DBNull.Value, null);

            Assert.True(new UtilExcel().SaveDataAndExit(file, dt, out string error), error);

            DataTable back = read(file, "Application");
            Assert.Equal(new[] { "Name", "Count", "Description" }, new[] { back.Columns[0].ColumnName, back.Columns[1].ColumnName, back.Columns[2].ColumnName });
            Assert.Equal(2, back.Rows.Count);
            Assert.Equal(new object[] { "App1", "3", "line1\nline2" }, back.Rows[0].ItemArray);
            Assert.Equal(new object[] { "App2", "", "" }, back.Rows[1].ItemArray);
        }

        [Fact]
        public void SaveDataAndExit_CompositesListTheirApplicationsPerNewLineChoice() {
            string dir = TestDirs.Fresh("excel-comps");
            DatabaseTests.NewDatabase("excel-comps");
            BusinessUnitEntity bu = SoaBrowser.HomeOrganization.BusinessUnits[0];
            var comp = SoaBrowser.AddCompositeAppl("Billing", "Invoices", bu, SoaBrowser.AddApplication(bu, "A1", false));
            Assert.True(SoaBrowser.AddApplication(bu, "A2", false).AttachToComposite(comp));
            var list = new List<ComponentEntity> { comp };

            // The bool picks how a composite lists its applications: true joins them with a
            // newline, false with ", ".
            Assert.True(new UtilExcel().SaveDataAndExit(Path.Combine(dir, "nl.xlsx"), list, true, out string error), error);
            Assert.True(new UtilExcel().SaveDataAndExit(Path.Combine(dir, "comma.xlsx"), list, false, out error), error);

            DataRow row = read(Path.Combine(dir, "nl.xlsx"), "Application").Rows[0];
            Assert.Equal(new object[] { "Billing", bu.Name, "Invoices", "A1\nA2" }, row.ItemArray);
            Assert.Equal("A1, A2", read(Path.Combine(dir, "comma.xlsx"), "Application").Rows[0]["Applications"]);
        }

        [Fact]
        public void MissingSheetThrowsAndUnwritableFileReturnsFalse() {
            string dir = TestDirs.Fresh("excel-errors");
            string file = Path.Combine(dir, "t.xlsx");
            // Saving an empty, unnamed table succeeds, but the workbook then has no "Application"
            // sheet, so GetData throws ArgumentException.
            Assert.True(new UtilExcel().SaveDataAndExit(file, new DataTable(), out string error), error);
            var reader = new UtilExcel(file);
            Assert.Throws<ArgumentException>(() => reader.GetData("Application"));
            reader.CloseExcel();

            // a folder stands where the file should go
            Assert.False(new UtilExcel().SaveDataAndExit(dir, new DataTable(), out error));
            Assert.Contains(dir, error);
        }
    }
}
