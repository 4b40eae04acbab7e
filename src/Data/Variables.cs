/*
 * Defines two enums: the source of progress-bar data, and whether a source file is renamed.
 */
namespace ExcelEditor.Data
{
    public class Variables
    {
        public enum ProgressBarDataSource
        {
            FromCommon = 0,
            FromExcel  = 1,
            FromTxt    = 2,
        }

        public enum IsRenameSrcFile
        {
            Yes = 0,
            No  = 1,
        }
    }
}
