/*
 * Constant file names and folder fragments for the settings file, the ToExcelModify files,
 * candidate data folders and a writing test; verbatim strings keep each backslash as a path
 * separator.
 */
namespace ExcelEditor.Data.Source
{
    public class Program_Setting_Constants
    {
        /// <summary>
        /// 데이터 폴더 안의 파일 이름 (Basic_DataFolder_Path 뒤에 붙음)
        /// </summary>
        public const string SettingFile_PathFilename        = @"ExcelEditor_Setting.txt";
        public const string ToExcelModify_PathFilename      = @"ToExcelModify\UNSET.xlsx";
        public const string ToExcelModify_PathFilename_Txt  = @"ToExcelModify\ExcelEditor_Setting.txt";

        /// <summary>
        /// 데이터 폴더: 프로그램 폴더, LocalApplicationData / Personal 뒤, 드라이브
        /// </summary>
        public const string BasicData_DataFolder_1                      = @".\";
        /// <summary>
        /// Leading and trailing backslashes let it join a base folder that has no trailing
        /// separator, e.g. a base of X gives X\ExcelEditor\.
        /// </summary>
        public const string Excel_SQLite_PostfixFolder_Name_gartaVel    = @"\ExcelEditor\";
        public const string BasicData_DataFolder_0                      = @"C:\ExcelEditor\";

        /// <summary>
        /// 쓰기 테스트 폴더와 파일 (테스트 후 폴더째 삭제됨)
        /// </summary>
        public const string WritbleFolder_Name                          = @"\ExcelEditor_WritingTest\";
        /// <summary>
        /// Repeats WritbleFolder_Name, so the folder and file constants must change together.
        /// </summary>
        public const string WritingTest_PostfixFile_Name_gartaVel       = @"\ExcelEditor_WritingTest\WritingTest.txt";
        public const string BasicData_Folder_1                          = @".\ExcelEditor_WritingTest\";
        /// <summary>
        /// .\ resolves against the current working directory, which need not be the executable's
        /// folder.
        /// </summary>
        public const string WritingTest_NoPostfixFile_Name_1_gartaVel   = @".\ExcelEditor_WritingTest\WritingTest.txt";
        public const string BasicData_Folder_0                          = @"C:\ExcelEditor_WritingTest\";
        public const string WritingTest_NoPostfixFile_Name_gartaVel     = @"C:\ExcelEditor_WritingTest\WritingTest.txt";
        public const string FileContent_Test_Ver                        = "ExcelEditor writing test";
    }
}
