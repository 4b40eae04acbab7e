/*
 * Copies each file from a prepared list into the configured destination folder under its new name,
 * and shows progress and a failure report in this window. The source file stays where it is. The
 * constructor stores which list to use. Once the window has rendered, the ContentRendered handler
 * starts one of three copy loops on the UI thread. Each loop resets three parallel failure lists,
 * copies the files while carrying the read-only state over to the copy, and passes any failures to
 * Show_Error_Log. Closing through the button reports DialogResult true to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Threading;
using ExcelEditor.Data;
using System.Windows.Controls;

namespace ExcelEditor.Etc
{
    /// <summary>
    /// wndProgress.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndProgress : Window
    {   
        /// <summary>
        /// Parallel failure lists: entry k of each list belongs to the same failed file. They hold
        /// the source path, the destination path and a cause code: 0 for a missing source, 2 for a
        /// read-only source while read-only renaming is off, and 101 for any exception during the
        /// steps.
        /// </summary>
        public List<string> _NotRename_Src_Path_Filename, _NotRename_Dest_Path_Filename;
        public List<int> _NotRename_Error_Cause;

        /// <summary>
        /// Destination path of the entry being processed. It is rebuilt at the top of each
        /// iteration, and the catch block reads it to log the failure.
        /// </summary>
        public string _One_Dest_PathFilename;

        /// <summary>
        /// Chooses which copy loop Window_ContentRendered starts. Only the constructor sets it.
        /// </summary>
        public Data.Variables.ProgressBarDataSource _ProgressBar_DataSource;

        /// <summary>
        /// Holds the FileInfo from the most recent Is_ReadOnly call.
        /// </summary>
        FileInfo fi;
        /// <summary>
        /// Read-only state of the current source file. It is reset to false once the destination
        /// has been marked read-only.
        /// </summary>
        bool is_Read_Only_File;

        /// <summary>
        /// Matches the signature of DependencyObject.SetValue, so the progress bar's SetValue can
        /// be handed to Dispatcher.Invoke as a delegate.
        /// </summary>
        private delegate void ProgressValueSetter(DependencyProperty dp, Object value);

        /// <summary>
        /// Only creates empty failure lists and stores the data source. Copying starts later, from
        /// Window_ContentRendered.
        /// </summary>
        public wndProgress(Data.Variables.ProgressBarDataSource progressbar_datasource)
        {
            _NotRename_Src_Path_Filename = new List<string>(); 
            _NotRename_Dest_Path_Filename = new List<string>();
            _NotRename_Error_Cause = new List<int>();

            _One_Dest_PathFilename = "";

            InitializeComponent();
            _ProgressBar_DataSource = progressbar_datasource;
        }

        //! 화면이 다 만들어진 다음에 처리되어야 프로그레스바를 띄우고 업데이트를 할 수 있음..
        private void Window_ContentRendered(object sender, EventArgs e)
        {
            // Each data source value maps to one loop. Any other value starts no loop.
            if (_ProgressBar_DataSource == Data.Variables.ProgressBarDataSource.FromCommon)
            {   
                Rename_File();
            }
            else if (_ProgressBar_DataSource == Data.Variables.ProgressBarDataSource.FromExcel)
            {
                Rename_File_FromExcel();
            }
            else if (_ProgressBar_DataSource == Data.Variables.ProgressBarDataSource.FromTxt)
            {
                Rename_File_FromTxt();
            }
        }

        public void Rename_File()
        {
            // The lists are cleared so that a repeated run reports only its own failures.
            _NotRename_Src_Path_Filename.Clear();
            _NotRename_Dest_Path_Filename.Clear();
            _NotRename_Error_Cause.Clear();

            progressBar1.Minimum = 0;
            // The maximum is the total entry count, but the bar advances only on successful
            // copies. When some entries fail, the bar stays short until the assignment after the
            // loop fills it.
            progressBar1.Maximum = FileInfo_List._ALSADEX_FileInfo_List.Count;
            progressBar1.Value = 0;
            // A double because it reaches SetValue boxed, and ProgressBar.Value accepts only a
            // double. A boxed int would be rejected.
            double i = 0;

            ProgressValueSetter _upd = new ProgressValueSetter(progressBar1.SetValue);

            for (int j = 0; j < FileInfo_List._ALSADEX_FileInfo_List.Count; j++)
            {   
                try
                {   
                    // Example: a destination folder D:\out and a new name a.xlsx give
                    // D:\out\a.xlsx. The separator is always inserted, so a folder value that
                    // already ends in a backslash yields a doubled one.
                    _One_Dest_PathFilename = Program_Settings.Dest_Saving_Path + "\\" + FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Filename_Extension;

                    if (!File.Exists(FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Path_Filename))
                    {   
                        _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(0);
                        continue;
                    }

                    // A read-only source is refused with cause 2 unless read-only renaming is
                    // enabled. Otherwise its attributes are reset before the copy.
                    is_Read_Only_File = Is_ReadOnly(FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Path_Filename);

                    if (is_Read_Only_File && Curr_State._Is_Rename_ReadonlyFile == false)
                    {   
                        _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(2);
                        continue;
                    }
                    else if(is_Read_Only_File == true)
                    {                    
                        // Setting Normal replaces every attribute of the source file, not only
                        // ReadOnly.
                        RemoveReadOnlyAttribute(FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Path_Filename);
                    }

                    // Overwrite is true, so an existing destination with the same name is
                    // replaced. A read-only or locked destination makes the copy throw, which ends
                    // in the catch with cause 101.
                    File.Copy(FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Path_Filename, _One_Dest_PathFilename, true);

                    if (is_Read_Only_File == true)
                    {
                        // Marks the copy read-only to match its source. ReadOnly becomes its only
                        // attribute.
                        SetReadOnlyAttribute(_One_Dest_PathFilename);
                        is_Read_Only_File = false;
                    }
                    
                    i++;
                    // Invoking at Background priority, rather than assigning the value directly,
                    // lets the dispatcher first process pending higher-priority work such as
                    // rendering. That way the bar visibly advances while this loop holds the UI
                    // thread.
                    this.Dispatcher.Invoke(_upd, System.Windows.Threading.DispatcherPriority.Background, new object[] { ProgressBar.ValueProperty, i });

                }
                catch
                {   
                    // Any exception, from the attribute calls or from the copy, is logged as cause
                    // 101, and the loop moves on to the next entry.
                    _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Path_Filename);
                    _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                    _NotRename_Error_Cause.Add(101);
                }

            }

            // Fills the bar even when entries failed, because failed entries never advanced it.
            progressBar1.Value = FileInfo_List._ALSADEX_FileInfo_List.Count;
            txbStatus.Text = "이름 변경 완료";
            btClose.IsEnabled = true;

            if (_NotRename_Src_Path_Filename.Count >= 1)
            {
                // The report is shown only when at least one entry failed. Otherwise the window
                // keeps its normal size.
                Show_Error_Log();
            }

        }

        /// <summary>
        /// Same steps as Rename_File, but it walks _ALSADEX_FileInfo_List_FromExcel.
        /// </summary>
        public void Rename_File_FromExcel()
        {
            _NotRename_Src_Path_Filename.Clear();
            _NotRename_Dest_Path_Filename.Clear();
            _NotRename_Error_Cause.Clear();

            progressBar1.Minimum = 0;
            progressBar1.Maximum = FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;
            progressBar1.Value = 0;
            double i = 0;

            ProgressValueSetter _upd = new ProgressValueSetter(progressBar1.SetValue);

            for (int j = 0; j < FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count; j++)
            {
                // Read before the try, so the catch always has this entry's source path to log.
                string src_pathfilename = FileInfo_List._ALSADEX_FileInfo_List_FromExcel[j].Ori_Path_Filename;

                try
                {
                    _One_Dest_PathFilename = Program_Settings.Dest_Saving_Path + "\\" + FileInfo_List._ALSADEX_FileInfo_List_FromExcel[j].Dest_Filename_Extension;

                    if (!File.Exists(src_pathfilename))
                    {
                        _NotRename_Src_Path_Filename.Add(src_pathfilename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(0);
                        continue;
                    }

                    is_Read_Only_File = Is_ReadOnly(src_pathfilename);

                    if (is_Read_Only_File && Curr_State._Is_Rename_ReadonlyFile == false)
                    {
                        _NotRename_Src_Path_Filename.Add(src_pathfilename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(2);
                        continue;
                    }
                    else if (is_Read_Only_File == true)
                    {
                        RemoveReadOnlyAttribute(src_pathfilename);
                    }

                    File.Copy(src_pathfilename, _One_Dest_PathFilename, true);

                    if (is_Read_Only_File == true)
                    {
                        SetReadOnlyAttribute(_One_Dest_PathFilename);
                        is_Read_Only_File = false;
                    }

                    i++;
                    this.Dispatcher.Invoke(_upd, System.Windows.Threading.DispatcherPriority.Background, new object[] { ProgressBar.ValueProperty, i });

                }
                catch
                {
                    _NotRename_Src_Path_Filename.Add(src_pathfilename);
                    _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                    _NotRename_Error_Cause.Add(101);
                }

            }

            progressBar1.Value = FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;
            txbStatus.Text = "이름 변경 완료";
            btClose.IsEnabled = true;

            if (_NotRename_Src_Path_Filename.Count >= 1)
            {
                Show_Error_Log();
            }

        }

        /// <summary>
        /// Walks the same _ALSADEX_FileInfo_List_FromExcel list as Rename_File_FromExcel. The only
        /// difference is the skip for entries whose source and destination match.
        /// </summary>
        public void Rename_File_FromTxt()
        {
            _NotRename_Src_Path_Filename.Clear();
            _NotRename_Dest_Path_Filename.Clear();
            _NotRename_Error_Cause.Clear();

            progressBar1.Minimum = 0;
            progressBar1.Maximum = FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;
            progressBar1.Value = 0;
            double i = 0;

            ProgressValueSetter _upd = new ProgressValueSetter(progressBar1.SetValue);

            for (int j = 0; j < FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count; j++)
            {
                string src_pathfilename = FileInfo_List._ALSADEX_FileInfo_List_FromExcel[j].Ori_Path_Filename;

                try
                {
                    _One_Dest_PathFilename = Program_Settings.Dest_Saving_Path + "\\" + FileInfo_List._ALSADEX_FileInfo_List_FromExcel[j].Dest_Filename_Extension;

                    //! 원본과 변경 위치/파일이름이 같으면 건너뜀
                    if (src_pathfilename == _One_Dest_PathFilename)
                    {
                        continue;
                    }

                    if (!File.Exists(src_pathfilename))
                    {
                        _NotRename_Src_Path_Filename.Add(src_pathfilename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(0);
                        continue;
                    }

                    is_Read_Only_File = Is_ReadOnly(src_pathfilename);

                    if (is_Read_Only_File && Curr_State._Is_Rename_ReadonlyFile == false)
                    {
                        _NotRename_Src_Path_Filename.Add(src_pathfilename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(2);
                        continue;
                    }
                    else if (is_Read_Only_File == true)
                    {
                        RemoveReadOnlyAttribute(src_pathfilename);
                    }

                    File.Copy(src_pathfilename, _One_Dest_PathFilename, true);

                    if (is_Read_Only_File == true)
                    {
                        SetReadOnlyAttribute(_One_Dest_PathFilename);
                        is_Read_Only_File = false;
                    }

                    i++;
                    this.Dispatcher.Invoke(_upd, System.Windows.Threading.DispatcherPriority.Background, new object[] { ProgressBar.ValueProperty, i });

                }
                catch
                {
                    _NotRename_Src_Path_Filename.Add(src_pathfilename);
                    _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                    _NotRename_Error_Cause.Add(101);
                }

            }

            progressBar1.Value = FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;
            txbStatus.Text = "이름 변경 완료";
            btClose.IsEnabled = true;

            if (_NotRename_Src_Path_Filename.Count >= 1)
            {
                Show_Error_Log();
            }

        }

        //! 다이얼로그 방식은 Dialog_Result 를 통해서 응답을 받아서 처리하기 때문에,
        //! 이렇게 다이얼로그 창의 닫기 버튼을 통해서 닫을 경우 응답을 인식하도록 처리를 해줌..
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // On a window opened with ShowDialog, setting DialogResult already closes it and makes
            // ShowDialog return true. On a window opened with Show, this assignment throws.
            this.DialogResult = true;

            if (this != null)
            {
                this.Close();
            }
        }

        private bool Is_ReadOnly(string curr_dest_pathfilename)
        {
            // A new FileInfo is built on every call, so the result reflects the attributes at this
            // moment. The loops pass source paths here.
            fi = new FileInfo(curr_dest_pathfilename);
            return fi.IsReadOnly;
        }

        private void RemoveReadOnlyAttribute(string curr_dest_pathfilename)
        {
            File.SetAttributes(curr_dest_pathfilename, FileAttributes.Normal);
        }

        private void SetReadOnlyAttribute(string curr_dest_pathfilename)
        {
            File.SetAttributes(curr_dest_pathfilename, FileAttributes.ReadOnly);
        }

        private void Show_Error_Log()
        {   
            // Enlarges the window to a fixed height of 393 so the report list, hidden until now,
            // has room.
            this.Height = 393;

            lbError_Report.Visibility = System.Windows.Visibility.Visible;

            // Clearing first keeps a repeated call from appending to an earlier report.
            lbError_Report.Items.Clear();

            // Each failure becomes one block: a separator, the source path, the destination path,
            // a reason line chosen by the cause code at the same index, and a closing separator.
            for (int i = 0; i < _NotRename_Src_Path_Filename.Count; i++)
            {
                lbError_Report.Items.Add($"---------------------------------------------------");
                lbError_Report.Items.Add($" 원본 위치/파일이름 : {_NotRename_Src_Path_Filename[i]}");
                lbError_Report.Items.Add($" 변경 위치/파일이름 : {_NotRename_Dest_Path_Filename[i]}");

                // The three lists were filled together, so index i refers to the same file in all
                // of them.
                switch (_NotRename_Error_Cause[i])
                {   
                    case 0:
                        lbError_Report.Items.Add($" 변경 실패 원인: ▶원본 파일이 존재하지 않습니다");
                        break;
                    case 1:
                        lbError_Report.Items.Add($" 변경 실패 원인: ▶이미 똑같은 이름의 파일이 존재합니다" +
                            $"(혹시 엑셀-엑셀 변경 프로그램을 2개 열어서 서로 다른 곳에 파일을 변경하려고 시도하였는지를 확인해 보시기 바랍니다)");
                        break;                        
                    case 101:
                        lbError_Report.Items.Add($" 변경 실패 원인: ▶변경 위치에 똑같은 이름의 파일이 있거나, 엑세스 권한이 없는 경우이거나," +
                            $"다른 프로그램에서 파일을 사용하고 있지는 않은지 등의 여러 이유가 있을 수 있으니 일단 윈도우 돋보기 기능으로" +
                            $"~~~~~Rename~~~~~.txt 검색을 해서" +
                            $"[ErrLog_yyyy-MM-dd-hh-mm.txt] 파일을 열어서 보는 방식, 등을 추천합니다.");
                        break;
                }

                
                lbError_Report.Items.Add($"-----------------------------------------------------------");
            }
            
        }
    }
}
