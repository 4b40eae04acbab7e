/*
 * Checks how Process_FolderFile chooses the data folder. Each test runs in a fresh temporary
 * directory set as the current directory, calls Process_FolderFile, and then reads the resulting
 * paths from the static Program_Settings. The constructor and Dispose wrap every test. Relative
 * constants such as BasicData_Folder_1 therefore resolve inside that temporary directory, and the
 * directory is removed afterwards.
 */
using System;
using System.IO;
using ExcelEditor.Data;
using ExcelEditor.Data.Source;
using Xunit;

namespace ExcelEditor.Tests
{
    // Process_FolderFile is where MainWindow's constructor starts: it picks the data folder.
    public class Program_Setting_IOTests : IDisposable
    {
        private readonly string oldDirectory = Environment.CurrentDirectory;
        /// <summary>
        /// The name is random for each instance, and xUnit builds a new instance for each test, so
        /// tests never share a program directory.
        /// </summary>
        private readonly string programDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public Program_Setting_IOTests()
        {
            Directory.CreateDirectory(programDirectory);
            // Makes the temporary directory the program folder that relative setting paths resolve
            // against.
            Environment.CurrentDirectory = programDirectory;
        }

        public void Dispose()
        {
            // The old directory is restored before the delete, because Windows won't delete a
            // directory that is a process's current directory.
            Environment.CurrentDirectory = oldDirectory;
            Directory.Delete(programDirectory, true);
            // Where '\' is no separator, the writing-test files stand beside their folders, which the program deletes.
            File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Program_Setting_Constants.WritingTest_PostfixFile_Name_gartaVel);
            File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Program_Setting_Constants.WritingTest_PostfixFile_Name_gartaVel);
        }

        [Fact]
        public void Process_FolderFile_ChoosesTheProgramFolderWhenItIsWritable()
        {
            new Program_Setting_IO().Process_FolderFile();

            string dataFolder = Program_Setting_Constants.BasicData_DataFolder_1;
            Assert.Equal(dataFolder, Program_Settings.Basic_DataFolder_Path);
            Assert.Equal(dataFolder + Program_Setting_Constants.SettingFile_PathFilename, Program_Settings.SettingFile_PathFilename);
            Assert.Equal(dataFolder + Program_Setting_Constants.ToExcelModify_PathFilename, Program_Settings._ToExcelModify_PathFilename);
            Assert.Equal(dataFolder + Program_Setting_Constants.ToExcelModify_PathFilename_Txt, Program_Settings._ToExcelModify_PathFilename_Txt);
            // The writability check must not leave BasicData_Folder_1 behind in the program
            // directory.
            Assert.False(Directory.Exists(Program_Setting_Constants.BasicData_Folder_1));
        }

        [Fact]
        public void Process_FolderFile_FallsBackToLocalApplicationDataWhenTheProgramFolderIsNotWritable()
        {
            // A file with the folder's name, written without its trailing separator, blocks
            // creating that folder, so the program directory counts as not writable.
            File.WriteAllText(Program_Setting_Constants.BasicData_Folder_1.TrimEnd(Path.DirectorySeparatorChar), "");

            new Program_Setting_IO().Process_FolderFile();

            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Program_Setting_Constants.Excel_SQLite_PostfixFolder_Name_gartaVel,
                Program_Settings.Basic_DataFolder_Path);
        }
    }
}
