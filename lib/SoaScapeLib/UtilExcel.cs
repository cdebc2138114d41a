using System.Data;
using System.Xml;
using ClosedXML.Excel;

namespace SoaScapeLib
{
    /// <summary>
    /// Reads and writes .xlsx workbooks through ClosedXML; Excel itself is not driven. The names
    /// CloseExcel and SaveDataAndExit stay from the Excel automation: here they release the
    /// workbook that was read, and write one sheet to a file.
    /// </summary>
    public class UtilExcel
    {
        private const string c_applicationSheet = "Application";

        private XLWorkbook m_workbook;

        /// <summary>
        /// A writer: no workbook is opened.
        /// </summary>
        public UtilExcel()
        {
        }

        /// <summary>
        /// A reader of the workbook in the given file.
        /// </summary>
        public UtilExcel(string fileName)
        {
            m_workbook = new XLWorkbook(fileName);
        }

        public void CloseExcel()
        {
            m_workbook?.Dispose();
            m_workbook = null;
        }

        /// <summary>
        /// Returns the used range of the named sheet as a table of text: the first row gives the
        /// column names (an empty header gets DataTable's "ColumnN"), every further row that is
        /// not empty gives a row, each cell as Excel displays it. Throws when there is no such
        /// sheet. The table is the only one of a DataSet.
        /// </summary>
        public DataTable GetData(string sheetName)
        {
            IXLWorksheet sheet = m_workbook.Worksheet(sheetName);
            DataTable dt = new DataTable(sheetName);
            // the merge takes the table's schema and XML from its DataSet
            new DataSet().Tables.Add(dt);
            IXLRange range = sheet.RangeUsed();
            if (range == null)
                return dt;

            // a header is named without the characters an XML name cannot hold ("Business Unit"
            // gives "BusinessUnit"), so a column has one name in the table and in its DataSet's XML
            foreach (IXLCell cell in range.FirstRow().Cells())
                dt.Columns.Add(string.Concat(cell.GetFormattedString().Trim().Where(XmlConvert.IsNCNameChar)));

            foreach (IXLRangeRow row in range.RowsUsed().Skip(1))
            {
                DataRow dr = dt.NewRow();
                for (int i = 0; i < dt.Columns.Count; i++)
                    dr[i] = row.Cell(i + 1).GetFormattedString();
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Writes the table to the file as one sheet, named after the table ("Sheet1" when it has
        /// no name), with a bold header row of the column captions and one row per table row.
        /// Returns false with the error text when the file cannot be written.
        /// </summary>
        public bool SaveDataAndExit(string fileName, DataTable dt, out string error)
        {
            error = "";
            try
            {
                using (XLWorkbook workbook = new XLWorkbook())
                {
                    IXLWorksheet sheet = workbook.Worksheets.Add(string.IsNullOrEmpty(dt.TableName) ? "Sheet1" : dt.TableName);
                    for (int c = 0; c < dt.Columns.Count; c++)
                        sheet.Cell(1, c + 1).Value = dt.Columns[c].Caption;
                    sheet.Row(1).Style.Font.Bold = true;

                    for (int r = 0; r < dt.Rows.Count; r++)
                    {
                        for (int c = 0; c < dt.Columns.Count; c++)
                        {
                            object value = dt.Rows[r][c];
                            IXLCell cell = sheet.Cell(r + 2, c + 1);
                            cell.Value = value == DBNull.Value ? Blank.Value : XLCellValue.FromObject(value);
                            // multi-line text shows its lines only in wrapped cells
                            if (value is string text && text.Contains("\n"))
                                cell.Style.Alignment.WrapText = true;
                        }
                    }
                    workbook.SaveAs(fileName);
                }
                return true;
            }
            catch (Exception ex)
            {
                error = "Could not write " + fileName + ": " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Writes applications or composites to the sheet "Application", which "LOAD APPLICATIONS"
        /// reads back: Name, BusinessUnit, Description, then for applications their BusinessOwner
        /// and Composite, for composites their Applications. Several names in one cell are put on
        /// separate lines when useNewLine is set, otherwise separated by ", ".
        /// </summary>
        public bool SaveDataAndExit(string fileName, List<ComponentEntity> components, bool useNewLine, out string error)
        {
            string separator = useNewLine ? "\n" : ", ";
            // the columns of one kind appear only when the list holds that kind
            bool hasAppls = components.Any(c => c is ApplEntity);
            bool hasComps = components.Any(c => c is CompositeApplEntity);
            DataTable dt = new DataTable(c_applicationSheet);
            dt.Columns.Add("Name");
            dt.Columns.Add("BusinessUnit");
            dt.Columns.Add("Description");
            if (hasAppls)
            {
                dt.Columns.Add("BusinessOwner");
                dt.Columns.Add("Composite");
            }
            if (hasComps)
                dt.Columns.Add("Applications");
            // the merged spreadsheet properties, one column each, when they are displayed
            List<string> addOns = new List<string>();
            if (ApplEntity.DisplayAddOnProperties)
            {
                foreach (XmlDocument doc in components.Select(addOnProperties).Where(d => d?.DocumentElement != null))
                {
                    foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                    {
                        string column = System.Xml.XmlConvert.DecodeName(node.LocalName);
                        if (node.NodeType == XmlNodeType.Element && !addOns.Contains(column) && !dt.Columns.Contains(column))
                        {
                            addOns.Add(column);
                            dt.Columns.Add(column);
                        }
                    }
                }
            }

            foreach (ComponentEntity component in components)
            {
                DataRow dr = dt.NewRow();
                dr["Name"] = component.Name;
                dr["Description"] = component.Description;
                if (component is ApplEntity appl)
                {
                    dr["BusinessUnit"] = appl.BusinessUnit?.Name;
                    dr["BusinessOwner"] = appl.BusinessOwner;
                    dr["Composite"] = appl.Composite?.Name;
                }
                else if (component is CompositeApplEntity comp)
                {
                    dr["BusinessUnit"] = comp.BusinessUnit?.Name;
                    if (comp.Applications != null)
                        dr["Applications"] = string.Join(separator, comp.Applications.Select(a => a.Name));
                }
                XmlDocument properties = addOnProperties(component);
                if (addOns.Count > 0 && properties?.DocumentElement != null)
                {
                    foreach (XmlNode node in properties.DocumentElement.ChildNodes)
                    {
                        string column = System.Xml.XmlConvert.DecodeName(node.LocalName);
                        if (node.NodeType == XmlNodeType.Element && addOns.Contains(column))
                            dr[column] = node.InnerText;
                    }
                }
                dt.Rows.Add(dr);
            }

            return SaveDataAndExit(fileName, dt, out error);
        }

        private static XmlDocument addOnProperties(ComponentEntity component)
        {
            return component is ApplEntity appl ? appl.AddOnProperties : (component as CompositeApplEntity)?.AddOnProperties;
        }
    }
}
