// Stand-in for DevExpress's spreadsheet control (DevExpress.Spreadsheet, DevExpress.XtraSpreadsheet),
// which no registry here serves. It holds the loaded .xlsx file as it is and writes it back on save;
// it does not edit or draw cells.
using System;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.Spreadsheet
{
    public enum DocumentFormat
    {
        Xlsx,
    }

    public interface IWorkbook
    {
        void SaveDocument(string fileName, DocumentFormat format);
    }
}

namespace DevExpress.XtraSpreadsheet
{
    using DevExpress.Spreadsheet;

    public class SpreadsheetControl : Control
    {
        private readonly Workbook workbook = new Workbook();

        public IWorkbook Document
        {
            get { return workbook; }
        }

        public event EventHandler DocumentLoaded;

        public void LoadDocument(string fileName)
        {
            workbook.Content = File.ReadAllBytes(fileName);
            DocumentLoaded?.Invoke(this, EventArgs.Empty);
        }

        private class Workbook : IWorkbook
        {
            public byte[] Content;

            public void SaveDocument(string fileName, DocumentFormat format)
            {
                File.WriteAllBytes(fileName, Content);
            }
        }
    }
}
