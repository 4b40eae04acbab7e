namespace ExcelEditor.Data
{
    public class Program_Settings
    {
        /// <summary>
        /// 기존 소스가 존재하는 폴더
        /// </summary>
        public static string Basic_DataFolder_Path = @".\";
        /// <summary>
        /// 설정을 위해 백업된 설정 파일 폴더.
        /// </summary>
        public static string SettingFile_PathFilename = @".\ExcelEditor_Setting.txt";

        public static string Dest_Saving_Path = @".\";



        // variables
        public static string _ToExcelModify_PathFilename =
            @".\ToExcelModify\UNSET.xlsx";
        public static string _ToExcelModify_PathFilename_Txt =
            @".\ToExcelModify\ExcelEditor_Setting.txt";
    }
}
