/*
 * Chooses the folder where the program keeps its data and derives the settings and file-list paths
 * from it, storing every result in static members of Program_Settings. Process_FolderFile drives
 * the sequence: Check_Program_WritingTest_Folder runs four write probes, each deleting and
 * recreating a candidate folder and writing a small test file, then picks the first passing
 * candidate in a fixed priority order and clears the probe folders. Determine_EtcFolderFile_Path
 * then appends fixed names to the chosen folder, so it must run second because it reads the
 * Basic_DataFolder_Path set by the first step. Create_OneFolder is a standalone helper.
 */
using System;
using System.IO;
using System.Windows;

namespace ExcelEditor.Data
{
    /// <summary>
    /// Keeps no state of its own, so any instance gives the same outcome and each call overwrites
    /// the shared Program_Settings values.
    /// </summary>
    public class Program_Setting_IO
    {
        //--------------------------------------------------
        public void Process_FolderFile()
        {
            // First:       check which data folder the program is able to write to.
            Check_Program_WritingTest_Folder();


            // Second:      then determine the path and filename.
            Determine_EtcFolderFile_Path();
        }
        //----------------------------------------------------------------
        public void Determine_EtcFolderFile_Path()
        {
            // Each path is a plain string join with no separator added, so the constants must
            // supply their own. For example, if the LocalApplicationData probe won,
            // SettingFile_PathFilename becomes that folder path followed directly by the settings
            // constant. Run before the folder check, these joins would use whatever
            // Basic_DataFolder_Path held before.
            Program_Settings.SettingFile_PathFilename       = Program_Settings.Basic_DataFolder_Path + Source.Program_Setting_Constants.SettingFile_PathFilename;
            Program_Settings._ToExcelModify_PathFilename    = Program_Settings.Basic_DataFolder_Path + Source.Program_Setting_Constants.ToExcelModify_PathFilename;
            Program_Settings._ToExcelModify_PathFilename_Txt= Program_Settings.Basic_DataFolder_Path + Source.Program_Setting_Constants.ToExcelModify_PathFilename_Txt;
        }
        //----------------------------------------------------------------
        public void Create_OneFolder(string creating_folder_path)
        {
            // Does nothing when the folder already exists. On failure the exception text goes to a
            // message box and the caller gets no signal, so it must check Directory.Exists itself
            // if it needs to know.
            if (!Directory.Exists(creating_folder_path))
            {
                try
                {
                    Directory.CreateDirectory(creating_folder_path);
                }
                catch(Exception exx)
                {
                    MessageBox.Show(exx.ToString());
                }
            }
        }
        //----------------------------------------------------------------
        public void Delete_WritbleTest_FolderFile()
        {
            String temp_Path = "";
            // Removes the four probe folders recursively: the WritbleFolder_Name folders under
            // LocalApplicationData and Personal, and the two fixed BasicData_Folder paths. Each
            // removal is independent, and a failure is swallowed so the next removal still runs.
            temp_Path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Source.Program_Setting_Constants.WritbleFolder_Name;
            if (Directory.Exists(temp_Path))
            {
                try
                {
                    Directory.Delete(temp_Path, true);
                }
                catch { }
            }

            temp_Path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Source.Program_Setting_Constants.WritbleFolder_Name;
            if (Directory.Exists(temp_Path))
            {
                try
                {
                    Directory.Delete(temp_Path, true);
                }
                catch { }
            }


            temp_Path = Source.Program_Setting_Constants.BasicData_Folder_0;
            if (Directory.Exists(temp_Path))
            {
                try
                {
                    Directory.Delete(temp_Path, true);
                }
                catch { }
            }


            temp_Path = Source.Program_Setting_Constants.BasicData_Folder_1;
            if (Directory.Exists(temp_Path))
            {
                try
                {
                    Directory.Delete(temp_Path, true);
                }
                catch { }
            }
        }
        //----------------------------------------------------------------
        private void Check_Program_WritingTest_Folder()
        {
            // All four probes run before any choice is made, so every candidate folder is deleted
            // and recreated even when the first one passes.
            bool is_Desktop_Lo_able     = Desktop_Lo_WritingTest_Folder_test();
            bool is_Web_UP_Able         = Web_UP_WritingTest_Folder_test();
            bool is_Web_PF_Able         = Web_PF_WritingTest_Folder_test();
            bool is_Deskto_PF_able      = Desktop_PF_WritingTest_Folder_test();


            // Priority is Desktop_Lo, then Web_UP (LocalApplicationData), then Web_PF (Personal),
            // then Desktop_PF, and the first passing probe returns at once. For example, if only
            // the Personal probe passes, Basic_DataFolder_Path becomes the Personal folder path
            // joined with the postfix folder constant.
            if (is_Desktop_Lo_able)
            {
                Program_Settings.Basic_DataFolder_Path = Source.Program_Setting_Constants.BasicData_DataFolder_1;
                // Every branch clears the probe folders after recording the choice. The chosen
                // data path comes from a separate constant, not from the probe folder being
                // deleted.
                Delete_WritbleTest_FolderFile();

                return;
            }


            if (is_Web_UP_Able)
            {
                Program_Settings.Basic_DataFolder_Path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Source.Program_Setting_Constants.Excel_SQLite_PostfixFolder_Name_gartaVel;
                Delete_WritbleTest_FolderFile();

                return;
            }


            if (is_Web_PF_Able)
            {
                Program_Settings.Basic_DataFolder_Path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Source.Program_Setting_Constants.Excel_SQLite_PostfixFolder_Name_gartaVel;
                Delete_WritbleTest_FolderFile();

                return;
            }


            if (is_Deskto_PF_able)
            {
                Program_Settings.Basic_DataFolder_Path = Source.Program_Setting_Constants.BasicData_DataFolder_0;
                Delete_WritbleTest_FolderFile();

                return;
            }
            else
            {
                // When no probe passes, the code falls back to the same folder as the Desktop_PF
                // branch, so Basic_DataFolder_Path is assigned on every path out of this method.
                Program_Settings.Basic_DataFolder_Path = Source.Program_Setting_Constants.BasicData_DataFolder_0;
                Delete_WritbleTest_FolderFile();
            }
        }
        //----------------------------------------------------------------
        private bool Web_PF_WritingTest_Folder_test()
        {
            // Probes the user's Personal folder. Both the probe folder and the test file path are
            // built by joining that folder path with a constant.
            string web_folder_path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Source.Program_Setting_Constants.WritbleFolder_Name;
            string write_filename  = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Source.Program_Setting_Constants.WritingTest_PostfixFile_Name_gartaVel;


            // Both flags start false and become true only when their step finishes without an
            // exception. The file step runs even when the folder step failed.
            bool create_folder_is_sucessful = false;
            bool create_writing_test_file_is_sucessful = false;

            if (Directory.Exists(web_folder_path))
            {
                try
                {
                    // An existing probe folder is deleted with all its contents and then
                    // recreated. If anything inside cannot be removed, the whole folder step
                    // counts as failed.
                    DirectoryInfo dInfo = new DirectoryInfo(web_folder_path);
                    dInfo.Delete(true);

                    Directory.CreateDirectory(web_folder_path);

                    create_folder_is_sucessful = true;
                } 
                catch
                {
                    create_folder_is_sucessful = false;
                }
            }
            else if (!Directory.Exists(web_folder_path))
            {
                try
                {
                    Directory.CreateDirectory(web_folder_path);

                    create_folder_is_sucessful = true;
                }
                catch
                {
                    create_folder_is_sucessful = false;
                }
            }

            if (File.Exists(write_filename))
            {
                try
                {
                    // An existing test file is deleted before writing, so both removing and
                    // creating the file are exercised. Any exception in either marks the file step
                    // failed.
                    FileInfo dInfo_2 = new FileInfo(write_filename);

                    if (dInfo_2.Exists)
                    {
                        dInfo_2.Delete();
                    }


                    // Writes the single line FileContent_Test_Ver. The using block closes the
                    // file, so no open handle stays behind for the later cleanup.
                    using (StreamWriter sw = new StreamWriter(write_filename, false))
                    {
                        sw.WriteLine(Source.Program_Setting_Constants.FileContent_Test_Ver);
                    }


                    create_writing_test_file_is_sucessful = true;
                }
                catch
                {
                    create_writing_test_file_is_sucessful = false;
                }
            }
            else if (!File.Exists(write_filename))
            {
                try
                {
                    using (StreamWriter sw = new StreamWriter(write_filename, false))
                    {
                        sw.WriteLine(Source.Program_Setting_Constants.FileContent_Test_Ver);
                    }


                    create_writing_test_file_is_sucessful = true;
                }
                catch
                {
                    create_writing_test_file_is_sucessful = false;
                }
            }

            // Returns true only when both the folder step and the file step succeeded; every other
            // combination falls through to false.
            if (create_folder_is_sucessful)
            {
                if (create_writing_test_file_is_sucessful)
                {
                    return true;
                }
            }

            return false;
        }
        //--------------------------------------------------
        private bool Web_UP_WritingTest_Folder_test()
        {
            // Runs the same sequence as the Personal probe, but under LocalApplicationData. Its
            // result is the second choice in Check_Program_WritingTest_Folder.
            string web_folder_path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Source.Program_Setting_Constants.WritbleFolder_Name;
            string write_filename  = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Source.Program_Setting_Constants.WritingTest_PostfixFile_Name_gartaVel;


            bool create_folder_is_sucessful = false;
            bool create_writing_test_file_is_sucessful = false;

            if (Directory.Exists(web_folder_path))
            {
                try
                {
                    DirectoryInfo dInfo = new DirectoryInfo(web_folder_path);
                    // As in the other probes, recursive deletion wipes the folder's contents
                    // before it is recreated.
                    dInfo.Delete(true);

                    Directory.CreateDirectory(web_folder_path);

                    create_folder_is_sucessful = true;
                }
                catch
                {
                    create_folder_is_sucessful = false;
                }
            }
            else if (!Directory.Exists(web_folder_path))
            {
                try
                {
                    Directory.CreateDirectory(web_folder_path);

                    create_folder_is_sucessful = true;
                }
                catch
                {
                    create_folder_is_sucessful = false;
                }
            }

            if (File.Exists(write_filename))
            {
                try
                {
                    // Deleting and then rewriting means a file that exists but cannot be removed
                    // fails the probe, even if it could be overwritten.
                    FileInfo dInfo_2 = new FileInfo(write_filename);

                    if (dInfo_2.Exists)
                    {
                        dInfo_2.Delete();
                    }


                    using (StreamWriter sw = new StreamWriter(write_filename, false))
                    {
                        sw.WriteLine(Source.Program_Setting_Constants.FileContent_Test_Ver);
                    }


                    create_writing_test_file_is_sucessful = true;
                }
                catch
                {
                    create_writing_test_file_is_sucessful = false;
                }
            }
            else if (!File.Exists(write_filename))
            {
                try
                {
                    using (StreamWriter sw = new StreamWriter(write_filename, false))
                    {
                        sw.WriteLine(Source.Program_Setting_Constants.FileContent_Test_Ver);
                    }


                    create_writing_test_file_is_sucessful = true;
                }
                catch
                {
                    create_writing_test_file_is_sucessful = false;
                }
            }

            // Both steps must pass; a new folder with an unwritable test file still returns false.
            if (create_folder_is_sucessful)
            {
                if (create_writing_test_file_is_sucessful)
                {
                    return true;
                }
            }

            return false;
        }
        //--------------------------------------------------
        private bool Desktop_PF_WritingTest_Folder_test()
        {
            // Uses fixed paths with no special-folder prefix: BasicData_Folder_0 for the folder
            // and WritingTest_NoPostfixFile_Name_gartaVel as the full test file path. It is
            // checked last, and the fallback chooses the same data folder.
            String  web_folder_path                    = Source.Program_Setting_Constants.BasicData_Folder_0;
            String write_filename = Source.Program_Setting_Constants.WritingTest_NoPostfixFile_Name_gartaVel;


            bool create_folder_is_sucessful = false;
            bool create_writing_test_file_is_sucessful = false;


            if (Directory.Exists(web_folder_path))
            {
                try
                {
                    DirectoryInfo dInfo = new DirectoryInfo(web_folder_path);
                    // Recursive delete and recreate, so any earlier contents of BasicData_Folder_0
                    // are lost whether or not this probe wins.
                    dInfo.Delete(true);

                    Directory.CreateDirectory(web_folder_path);

                    create_folder_is_sucessful = true;
                }
                catch
                {
                    create_folder_is_sucessful = false;
                }
            }
            else if (!Directory.Exists(web_folder_path))
            {
                try
                {
                    Directory.CreateDirectory(web_folder_path);

                    create_folder_is_sucessful = true;
                }
                catch
                {
                    create_folder_is_sucessful = false;
                }
            }


            if (File.Exists(write_filename))
            {
                try
                {
                    // The file path here does not depend on the folder above, so the file step can
                    // pass while the folder step fails, and the method then returns false.
                    FileInfo dInfo_2 = new FileInfo(write_filename);

                    if (dInfo_2.Exists)
                    {
                        dInfo_2.Delete();
                    }

                    using (StreamWriter sw = new StreamWriter(write_filename, false))
                    {
                        sw.WriteLine(Source.Program_Setting_Constants.FileContent_Test_Ver);
                    }


                    create_writing_test_file_is_sucessful = true;
                }
                catch
                {
                    create_writing_test_file_is_sucessful = false;
                }
            }
            else if (!File.Exists(write_filename))
            {
                try
                {
                    using (StreamWriter sw = new StreamWriter(write_filename, false))
                    {
                        sw.WriteLine(Source.Program_Setting_Constants.FileContent_Test_Ver);
                    }

                    create_writing_test_file_is_sucessful = true;
                }
                catch
                {
                    create_writing_test_file_is_sucessful = false;
                }
            }

            // True only if both flags were set; any exception in either step leaves its flag
            // false.
            if (create_folder_is_sucessful)
            {
                if (create_writing_test_file_is_sucessful)
                {
                    return true;
                }
            }

            return false;
        }
        //--------------------------------------------------
        private bool Desktop_Lo_WritingTest_Folder_test()
        {
            // Probes BasicData_Folder_1 with WritingTest_NoPostfixFile_Name_1_gartaVel. Its result
            // is checked first in Check_Program_WritingTest_Folder, so passing here alone decides
            // the data folder.
            String web_folder_path = Source.Program_Setting_Constants.BasicData_Folder_1;
            String write_filename = Source.Program_Setting_Constants.WritingTest_NoPostfixFile_Name_1_gartaVel;


            bool create_folder_is_sucessful = false;
            bool create_writing_test_file_is_sucessful = false;


            if (Directory.Exists(web_folder_path))
            {
                try
                {
                    DirectoryInfo dInfo = new DirectoryInfo(web_folder_path);
                    // The folder is emptied and recreated, so the probe tests deletion rights as
                    // well as creation.
                    dInfo.Delete(true);

                    Directory.CreateDirectory(web_folder_path);

                    create_folder_is_sucessful = true;
                }
                catch
                {
                    create_folder_is_sucessful = false;
                }
            }
            else if (!Directory.Exists(web_folder_path))
            {
                try
                {
                    Directory.CreateDirectory(web_folder_path);

                    create_folder_is_sucessful = true;
                }
                catch
                {
                    create_folder_is_sucessful = false;
                }
            }


            if (File.Exists(write_filename))
            {
                try
                {
                    FileInfo dInfo_2 = new FileInfo(write_filename);

                    if (dInfo_2.Exists)
                    {
                        dInfo_2.Delete();
                    }


                    // The writer uses append set to false, so the file holds exactly one line
                    // after a successful write.
                    using (StreamWriter sw = new StreamWriter(write_filename, false))
                    {
                        sw.WriteLine(Source.Program_Setting_Constants.FileContent_Test_Ver);
                    }


                    create_writing_test_file_is_sucessful = true;
                }
                catch
                {
                    create_writing_test_file_is_sucessful = false;
                }
            }
            else if (!File.Exists(write_filename))
            {
                try
                {
                    using (StreamWriter sw = new StreamWriter(write_filename, false))
                    {
                        sw.WriteLine(Source.Program_Setting_Constants.FileContent_Test_Ver);
                    }

                    create_writing_test_file_is_sucessful = true;
                }
                catch
                {
                    create_writing_test_file_is_sucessful = false;
                }
            }

            // Both the folder step and the file step must succeed for this highest-priority
            // candidate to be chosen.
            if (create_folder_is_sucessful)
            {
                if (create_writing_test_file_is_sucessful)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
