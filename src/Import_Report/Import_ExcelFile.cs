/*
 * Reads two inputs named by static paths in Program_Settings: an Excel workbook into a table
 * collection, and a line-based settings text file into static state. Load_Excel_File fills
 * _TableCollection, leaving it unchanged on failure, while Load_Txt_File overwrites
 * Program_Settings and Curr_State fields in a fixed line order. Both show any exception in a
 * message box instead of throwing.
 */
using ExcelDataReader;
using ExcelEditor.Data;
using static ExcelEditor.Data.Variables;
using System.Data;
using System.IO;
using System.Windows;

namespace ExcelEditor.Etc.Import_Report
{
    public class Import_ExcelFile
    {
        public DataTableCollection _TableCollection;
        public DataTable _DataTable;

        public void Load_Excel_File(FileInfo_List fileinfo_list)
        {
            try
            {
                using (var stream = File.Open(Program_Settings._ToExcelModify_PathFilename,
                    FileMode.Open, FileAccess.Read))
                {
                    using (var reader = ExcelReaderFactory.CreateReader(stream))
                    {
                        // Use the AsDataSet extension method
                        var result = reader.AsDataSet(new ExcelDataSetConfiguration()
                        {
                            ConfigureDataTable = (_) => new ExcelDataTableConfiguration()
                            {
                                UseHeaderRow = false
                            }
                        });
                        this._TableCollection = result.Tables;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Error : " + ex.ToString());
            }
        }

        public void Load_Txt_File()
        {
            try
            {
                //////////////////////////////////////////////////////////////////////
                // 전에 입력했던 설정 값을 Text File을 이용하여 불러 옴.
                if (File.Exists(Program_Settings._ToExcelModify_PathFilename_Txt))
                {
                    // Read the file line by line.
                    using (StreamReader file = new StreamReader(Program_Settings._ToExcelModify_PathFilename_Txt))
                    {
                        // The first, second, fourth and sixth lines are discarded, and values come
                        // from the third, fifth and seventh, so adding or removing a line shifts
                        // every later field.
                        file.ReadLine();

                        file.ReadLine();
                        Program_Settings.Dest_Saving_Path = file.ReadLine();
                        file.ReadLine();
                        // Enum.Parse throws on text naming no member, and the catch then skips the
                        // last field while keeping the already assigned save path.
                        Curr_State._Is_Rename_SrcFile = (IsRenameSrcFile)System.Enum.Parse(
                            typeof(IsRenameSrcFile), file.ReadLine());
                        file.ReadLine();
                        Curr_State._Is_Rename_ReadonlyFile = System.Convert.ToBoolean(file.ReadLine());
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Error : " + ex.ToString());
            }
        }
    }
}
