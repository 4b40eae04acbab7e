using ExcelEditor.Data;
using static ExcelEditor.Data.Variables;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Controls;

namespace ExcelEditor.Etc
{
    /// <summary>
    /// Interaction logic for wndProgress_RenameSrc.xaml
    /// </summary>
    public partial class wndProgress_RenameSrc : System.Windows.Window
    {
        // variables
        public List<string> _NotRename_Src_Path_Filename = new List<string>();
        public List<string> _NotRename_Dest_Path_Filename = new List<string>();
        public List<int> _NotRename_Error_Cause = new List<int>();
        public string _One_Dest_PathFilename = "";

        // variables
        FileInfo fileInfo;
        bool IsReadOnlyFile;

        public ProgressBarDataSource _ProgressBar_DataSource;

        /// <summary>
        /// The source enum picks which rename routine runs once the window has rendered.
        /// </summary>
        public wndProgress_RenameSrc(ProgressBarDataSource progressbar_datasource)
        {
            this.InitializeComponent();
            // Insert code required on object creation below this point.
            this._ProgressBar_DataSource = progressbar_datasource;
        }

        /// <summary>
        /// This runs after the first render, so the dialog is visible before the rename loop blocks
        /// the UI thread. Enum values other than the three handled here do nothing, and the Close
        /// button then stays disabled.
        /// </summary>
        private void ContentRendered_Event(object sender, EventArgs e)
        {
            if (_ProgressBar_DataSource == ProgressBarDataSource.FromCommon)
            {
                this.Rename_File();
            }
            else if (_ProgressBar_DataSource == ProgressBarDataSource.FromExcel)
            {
                this.Rename_File_FromExcel();
            }
            else if (_ProgressBar_DataSource == ProgressBarDataSource.FromTxt)
            {
                this.Rename_File_FromTxt();
            }
        }

        /// <summary>
        /// This matches DependencyObject.SetValue, so the progress bar can be updated through
        /// Dispatcher.Invoke.
        /// </summary>
        private delegate void SetProgressValueDelegate(
            System.Windows.DependencyProperty dp, Object value);

        public void Rename_File()
        {
            // The three _NotRename_ lists are parallel. Each failure appends exactly one entry to
            // all three, so index i describes the same file in each. Show_NotRenameFile_List
            // depends on this.
            this._NotRename_Src_Path_Filename.Clear();
            this._NotRename_Dest_Path_Filename.Clear();
            this._NotRename_Error_Cause.Clear();

            this.progressBar1.Minimum = 0;
            this.progressBar1.Maximum = FileInfo_List._ALSADEX_FileInfo_List.Count;
            this.progressBar1.Value = 0;

            // pos counts only files actually moved. Skipped or failed entries leave the bar where
            // it is.
            double pos = 0;
            SetProgressValueDelegate updatePbDelegate = new SetProgressValueDelegate(this.progressBar1.SetValue);

            for (int i = 0; i < FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
            {
                try
                {
                    // The destination uses the folder from the _Ori_ list at the same index, so
                    // both lists must be the same length and in the same order. For example,
                    // "C:\a" + "\" + "b.txt" gives "C:\a\b.txt".
                    _One_Dest_PathFilename = FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Ori_Path + @"\" +
                        FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension;

                    // If the name is unchanged, there is nothing to move. The entry is neither
                    // reported nor counted on the bar. This is an ordinal, case-sensitive
                    // comparison, so a case-only change goes on to File.Move.
                    if (FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename == _One_Dest_PathFilename)
                        continue;

                    // Error cause 0 means the source file is missing.
                    if (!File.Exists(FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename))
                    {
                        _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(0);
                        continue;
                    }

                    // Error cause 1 means the destination already exists. File.Move would throw in
                    // that case, so it is reported here with its own cause instead of falling into
                    // 100.
                    if (File.Exists(_One_Dest_PathFilename))
                    {
                        _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(1);
                        continue;
                    }

                    // Read-only files are only moved when Curr_State._Is_Rename_ReadonlyFile
                    // allows it. Otherwise they are reported with cause 2.
                    IsReadOnlyFile = InfoReadOnlyFile(
                        FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename);
                    if ((IsReadOnlyFile == true) &&
                        (Curr_State._Is_Rename_ReadonlyFile == false))
                    {
                        _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(2);
                        continue;
                    }
                    else
                    {
                        // The read-only attribute is cleared before the move and put back on the
                        // new name afterwards. Setting Normal replaces every attribute, and the
                        // restore sets ReadOnly alone, so other attributes such as Hidden are not
                        // carried over.
                        if (IsReadOnlyFile == true)
                            ReadOnlyFileToNormalFile(FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename);

                        File.Move(FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename, _One_Dest_PathFilename);

                        if (IsReadOnlyFile == true)
                        {
                            NormalFileToReadOnlyFile(_One_Dest_PathFilename);
                            // This is reset so the flag does not carry into the next item.
                            IsReadOnlyFile = false;
                        }
                    }

                    pos = pos + 1;
                    // Invoking at Background priority lets the dispatcher handle higher-priority
                    // work, including rendering, first. That lets the bar repaint while the loop
                    // runs on the UI thread.
                    progressBar1.Dispatcher.Invoke(updatePbDelegate,
                        System.Windows.Threading.DispatcherPriority.Background,
                        new object[] { System.Windows.Controls.ProgressBar.ValueProperty, pos });
                }
                catch
                {
                    // Cause 100 covers any exception in this iteration. _One_Dest_PathFilename
                    // holds whatever value it had when the exception was thrown.
                    _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename);
                    _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                    _NotRename_Error_Cause.Add(100);
                }
            }
            // The bar is forced full here because skipped and failed entries never advanced pos.
            this.progressBar1.Value = FileInfo_List._ALSADEX_FileInfo_List.Count;

            this.txbStatus.Text = "Done !!!";
            this.btClose.IsEnabled = true;

            // The error list is shown only when at least one file was not renamed.
            if (_NotRename_Src_Path_Filename.Count >= 1)
                this.Show_NotRenameFile_List();
        }

        /// <summary>
        /// This follows the same steps and error causes as Rename_File, but over the _FromExcel
        /// lists.
        /// </summary>
        public void Rename_File_FromExcel()
        {
            this._NotRename_Src_Path_Filename.Clear();
            this._NotRename_Dest_Path_Filename.Clear();
            this._NotRename_Error_Cause.Clear();

            this.progressBar1.Minimum = 0;
            this.progressBar1.Maximum = FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;
            this.progressBar1.Value = 0;

            double pos = 0;
            SetProgressValueDelegate updatePbDelegate = new SetProgressValueDelegate(this.progressBar1.SetValue);

            for (int i = 0; i < FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count; i++)
            {
                try
                {
                    _One_Dest_PathFilename = FileInfo_List._Ori_ALSADEX_FileInfo_List_FromExcel[i].Ori_Path + @"\" +
                        FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Dest_Filename_Extension;

                    if (FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename == _One_Dest_PathFilename)
                        continue;

                    if (!File.Exists(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename))
                    {
                        _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(0);
                        continue;
                    }

                    if (File.Exists(_One_Dest_PathFilename))
                    {
                        _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(1);
                        continue;
                    }

                    // Here the read-only check does not store its result in IsReadOnlyFile.
                    if (InfoReadOnlyFile(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename) == true)
                    {
                        if (Curr_State._Is_Rename_ReadonlyFile == false)
                        {
                            _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                            _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                            _NotRename_Error_Cause.Add(2);
                            continue;
                        }
                    }

                    if (IsReadOnlyFile == true)
                        ReadOnlyFileToNormalFile(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);

                    File.Move(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename, _One_Dest_PathFilename);

                    if (IsReadOnlyFile == true)
                    {
                        NormalFileToReadOnlyFile(_One_Dest_PathFilename);
                        IsReadOnlyFile = false;
                    }

                    pos = pos + 1;

                    progressBar1.Dispatcher.Invoke(updatePbDelegate,
                        System.Windows.Threading.DispatcherPriority.Background,
                        new object[] { System.Windows.Controls.ProgressBar.ValueProperty, pos });
                }
                catch
                {
                    _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                    _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                    _NotRename_Error_Cause.Add(100);
                }
            }
            this.progressBar1.Value = FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;

            this.txbStatus.Text = "Done !!!";
            this.btClose.IsEnabled = true;

            if (_NotRename_Src_Path_Filename.Count >= 1)
                this.Show_NotRenameFile_List();
        }

        /// <summary>
        /// This follows the same steps and error causes as Rename_File. It reads the _FromExcel
        /// lists.
        /// </summary>
        public void Rename_File_FromTxt()
        {
            this._NotRename_Src_Path_Filename.Clear();
            this._NotRename_Dest_Path_Filename.Clear();
            this._NotRename_Error_Cause.Clear();

            this.progressBar1.Minimum = 0;
            this.progressBar1.Maximum = FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;
            this.progressBar1.Value = 0;

            double pos = 0;
            SetProgressValueDelegate updatePbDelegate = new SetProgressValueDelegate(this.progressBar1.SetValue);

            for (int i = 0; i < FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count; i++)
            {
                try
                {
                    _One_Dest_PathFilename = FileInfo_List._Ori_ALSADEX_FileInfo_List_FromExcel[i].Ori_Path + @"\" +
                        FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Dest_Filename_Extension;

                    if (FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename == _One_Dest_PathFilename)
                        continue;

                    if (!File.Exists(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename))
                    {
                        _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(0);
                        continue;
                    }

                    if (File.Exists(_One_Dest_PathFilename))
                    {
                        _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(1);
                        continue;
                    }

                    if (InfoReadOnlyFile(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename) == true)
                    {
                        if (Curr_State._Is_Rename_ReadonlyFile == false)
                        {
                            _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                            _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                            _NotRename_Error_Cause.Add(2);
                            continue;
                        }
                    }

                    if (IsReadOnlyFile == true)
                        ReadOnlyFileToNormalFile(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);

                    File.Move(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename, _One_Dest_PathFilename);

                    if (IsReadOnlyFile == true)
                    {
                        NormalFileToReadOnlyFile(_One_Dest_PathFilename);
                        IsReadOnlyFile = false;
                    }

                    pos = pos + 1;

                    progressBar1.Dispatcher.Invoke(updatePbDelegate,
                        System.Windows.Threading.DispatcherPriority.Background,
                        new object[] { System.Windows.Controls.ProgressBar.ValueProperty, pos });
                }
                catch
                {
                    _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                    _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                    _NotRename_Error_Cause.Add(100);
                }
            }
            this.progressBar1.Value = FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;

            this.txbStatus.Text = "Done !!!";
            this.btClose.IsEnabled = true;

            if (_NotRename_Src_Path_Filename.Count >= 1)
                this.Show_NotRenameFile_List();
        }

        private void Button_btClose_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Setting DialogResult also closes a window shown with ShowDialog.
            this.DialogResult = true;
            if (this != null) this.Close();
        }

        /// <summary>
        /// This stores the FileInfo in the fileInfo field and returns whether the file has the
        /// read-only attribute.
        /// </summary>
        private bool InfoReadOnlyFile(string file)
        {
            fileInfo = new FileInfo(file);
            return fileInfo.IsReadOnly;
        }

        private void ReadOnlyFileToNormalFile(string file)
        {
            File.SetAttributes(file, FileAttributes.Normal);
        }

        private void NormalFileToReadOnlyFile(string file)
        {
            File.SetAttributes(file, FileAttributes.ReadOnly);
        }

        private void Show_NotRenameFile_List()
        {
            this.Height = 393;

            this.lbError_Report.Visibility = System.Windows.Visibility.Visible;
            // The list is rebuilt from the parallel _NotRename_ lists on every call.
            this.lbError_Report.Items.Clear();

            for (int i = 0; i < _NotRename_Src_Path_Filename.Count; i++)
            {
                this.lbError_Report.Items.Add("--------------------------------------------");
                this.lbError_Report.Items.Add("Src: " + _NotRename_Src_Path_Filename[i]);
                this.lbError_Report.Items.Add("Dest: " + _NotRename_Dest_Path_Filename[i]);
                // A cause outside 0, 1, 2 and 100 gets only the Src/Dest lines, with no notify
                // line.
                switch (_NotRename_Error_Cause[i])
                {
                    case 0:
                        this.lbError_Report.Items.Add("     notify : There is no SourceFileName in Folder.");
                        break;
                    case 1:
                        this.lbError_Report.Items.Add("     notify : There is already DestFileName in Folder.");
                        break;
                    case 2:
                        this.lbError_Report.Items.Add("     notify : Notting, ReadOnly Attribute");
                        break;
                    case 100:
                        this.lbError_Report.Items.Add("     notify : UnExpected Error In Moveing File.");
                        break;
                }
                this.lbError_Report.Items.Add("");
            }
        }
    }
}
