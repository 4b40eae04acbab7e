/*
 * Wraps one public spreadsheet control that fills the whole user control, so outside code can
 * reach it directly.
 */
using System.Windows.Forms;

namespace SpreadSheet_Control
{
    public class userSpreadsheetControl : UserControl
    {
        public DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl1;

        public userSpreadsheetControl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.spreadsheetControl1 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.SuspendLayout();
            // 
            // spreadsheetControl1
            // 
            this.spreadsheetControl1.Dock = DockStyle.Fill;
            this.spreadsheetControl1.Name = "spreadsheetControl1";
            // 
            // userSpreadsheetControl
            // 
            this.Controls.Add(this.spreadsheetControl1);
            this.Name = "userSpreadsheetControl";
            this.ResumeLayout(false);
        }
    }
}
