// Stand-in for the Crystal Reports runtime: ReportDocument and the parts of it JallaDex uses.
// The template is a small text file. Printing writes its text as title lines (lines starting
// with '#' are comments), then every row of the report's data set (and of its sub report's) as
// a plain text line, through System.Drawing.Printing to the chosen printer.

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        private string templateText = "";
        private DataSet dataSource;

        public ReportDocument()
        {
            DataSourceConnections = new DataSourceConnectionCollection();
            Subreports = new SubreportCollection();
            PrintOptions = new ReportPrintOptions();
        }

        /// <summary>
        /// The template's file name, set by Load.
        /// </summary>
        public string FileName { get; private set; } = "";

        public DataSourceConnectionCollection DataSourceConnections { get; private set; }

        public SubreportCollection Subreports { get; private set; }

        public ReportPrintOptions PrintOptions { get; private set; }

        /// <summary>
        /// Reads the template file and keeps its name and text.
        /// </summary>
        public void Load(string filename)
        {
            if (!File.Exists(filename))
            {
                throw new FileNotFoundException("Report template not found.", filename);
            }
            string text = File.ReadAllText(filename);
            // A binary template has no text to show; its name stands in as the title.
            templateText = text.IndexOf('\0') >= 0 ? "" : text;
            FileName = filename.Split('/', '\\').Last();
        }

        public void SetDataSource(DataSet dataSet)
        {
            dataSource = dataSet;
        }

        /// <summary>
        /// Unloads the template and lets go of the data set.
        /// </summary>
        public void Close()
        {
            templateText = "";
            FileName = "";
            dataSource = null;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Prints the report to the printer named in printerSettings, over as many pages as needed.
        /// </summary>
        public void PrintToPrinter(PrinterSettings printerSettings, PageSettings pageSettings, bool collated)
        {
            List<string> lines = BuildLines();
            int nextLine = 0;
            using (var font = new Font(FontFamily.GenericSansSerif, 9f))
            using (var format = new StringFormat(StringFormatFlags.NoClip))
            using (var document = new PrintDocument())
            {
                printerSettings.Collate = collated;
                document.PrinterSettings = printerSettings;
                document.DocumentName = FileName;
                document.PrintController = new StandardPrintController();
                if (pageSettings != null)
                {
                    document.DefaultPageSettings.Landscape = pageSettings.Landscape;
                    document.DefaultPageSettings.Margins = pageSettings.Margins;
                }
                System.Drawing.Printing.PaperSize paper = PrintOptions.FindPaper(printerSettings);
                if (paper != null)
                {
                    document.DefaultPageSettings.PaperSize = paper;
                }
                document.PrintPage += (sender, e) =>
                {
                    // Layout in points. Mono's printer graphics places text in points whatever the
                    // page unit, and .NET honours the unit, so both print the same. Margins come
                    // in hundredths of an inch.
                    e.Graphics.PageUnit = GraphicsUnit.Point;
                    Rectangle margins = e.MarginBounds;
                    var bounds = new RectangleF(margins.Left * 0.72f, margins.Top * 0.72f, margins.Width * 0.72f, margins.Height * 0.72f);
                    float y = bounds.Top;
                    while (nextLine < lines.Count)
                    {
                        string line = lines[nextLine].Length == 0 ? " " : lines[nextLine];
                        float height = e.Graphics.MeasureString(line, font, new SizeF(bounds.Width, bounds.Height), format).Height;
                        if (y + height > bounds.Bottom && y > bounds.Top)
                        {
                            break;
                        }
                        e.Graphics.DrawString(line, font, Brushes.Black, new RectangleF(bounds.Left, y, bounds.Width, height), format);
                        y += height;
                        nextLine++;
                    }
                    e.HasMorePages = nextLine < lines.Count;
                };
                document.Print();
            }
        }

        /// <summary>
        /// The printed text: title lines, then the main tables' rows, then the sub report's.
        /// </summary>
        private List<string> BuildLines()
        {
            var lines = new List<string>();
            // Template lines starting with '#' are comments and are not printed.
            IEnumerable<string> title = templateText.Replace("\r\n", "\n").Split('\n').Where(l => !l.StartsWith("#"));
            lines.AddRange(title.Reverse().SkipWhile(l => l.Trim().Length == 0).Reverse());
            if (lines.Count == 0)
            {
                lines.Add(FileName);
            }
            AddTables(lines, dataSource);
            AddTables(lines, Subreports.DataSource);
            return lines;
        }

        private static void AddTables(List<string> lines, DataSet dataSet)
        {
            if (dataSet == null)
            {
                return;
            }
            foreach (DataTable table in dataSet.Tables)
            {
                lines.Add("");
                lines.Add(table.TableName);
                foreach (DataRow row in table.Rows)
                {
                    lines.Add(string.Join(", ", table.Columns.Cast<DataColumn>()
                        .Select(c => c.ColumnName + ": " + FormatValue(row[c]))));
                }
            }
        }

        private static string FormatValue(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return "";
            }
            if (value is byte[] bytes)
            {
                return bytes.Length + " bytes";
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>
    /// The report's database connections. The stand-in has none; the data comes from SetDataSource.
    /// </summary>
    public class DataSourceConnectionCollection
    {
        public void Clear()
        {
        }
    }

    /// <summary>
    /// A report has one sub report, at index 0.
    /// </summary>
    public class SubreportCollection
    {
        private readonly SubreportDocument subreport = new SubreportDocument();

        public SubreportDocument this[int index]
        {
            get
            {
                if (index != 0)
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }
                return subreport;
            }
        }

        internal DataSet DataSource
        {
            get { return subreport.DataSource; }
        }
    }

    public class SubreportDocument
    {
        internal DataSet DataSource { get; private set; }

        public void SetDataSource(DataSet dataSet)
        {
            DataSource = dataSet;
        }
    }

    public class ReportPrintOptions
    {
        public CrystalDecisions.Shared.PaperSource PaperSource { get; set; }

        public CrystalDecisions.Shared.PaperSize PaperSize { get; set; }

        /// <summary>
        /// The printer's paper matching PaperSize, or null to keep the printer's default.
        /// </summary>
        internal System.Drawing.Printing.PaperSize FindPaper(PrinterSettings printerSettings)
        {
            if (PaperSize == CrystalDecisions.Shared.PaperSize.DefaultPaperSize
                || !Enum.TryParse(PaperSize.ToString().Substring("Paper".Length), out PaperKind kind))
            {
                return null;
            }
            return printerSettings.PaperSizes.Cast<System.Drawing.Printing.PaperSize>().FirstOrDefault(p => p.Kind == kind);
        }
    }
}
