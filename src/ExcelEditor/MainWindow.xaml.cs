using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Navigation;
using System.Windows.Resources;
using System.Windows.Threading;
using DevExpress.Spreadsheet;
using ExcelDataReader;
using ExcelEditor.Data;
using ExcelEditor.Etc.Import_Report;
using SpreadSheet_Control;

namespace ExcelEditor
{
  /// <summary>
  /// MainWindow.xaml 的互動邏輯
  /// </summary>
  public class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector
  {
    public FileInfo_List _FileInfo_List;
    private bool _isDocumentLoaded;
    public Program_Setting_IO __Program_Setting_IO;
    private Import_ExcelFile _importExcelFile;
    private userSpreadsheetControl _spreadsheetControl;
    internal System.Windows.Controls.Label lblVersionInfo;
    internal System.Windows.Documents.Hyperlink linkHowTo;
    internal System.Windows.Controls.TextBlock txbNewVersion;
    internal System.Windows.Controls.Grid gridSpreadsheet;
    private bool _contentLoaded;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public MainWindow()
    {
      this._FileInfo_List = new FileInfo_List();
      this.__Program_Setting_IO = new Program_Setting_IO();
      this._importExcelFile = new Import_ExcelFile();
      this._spreadsheetControl = new userSpreadsheetControl();
      this.InitializeComponent();
      this._spreadsheetControl = new userSpreadsheetControl();
      WindowsFormsHost windowsFormsHost = new WindowsFormsHost();
      windowsFormsHost.Child = this._spreadsheetControl;
      this.gridSpreadsheet.Children.Add(windowsFormsHost);
      this.__Program_Setting_IO.Process_FolderFile();
      this.__Program_Setting_IO.Create_OneFolder(Program_Settings.Basic_DataFolder_Path);
      this._spreadsheetControl.spreadsheetControl1.DocumentLoaded += this.SpreadsheetControl_DocumentLoaded;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public MainWindow(string[] args)
    {
      this._FileInfo_List = new FileInfo_List();
      this.__Program_Setting_IO = new Program_Setting_IO();
      this._importExcelFile = new Import_ExcelFile();
      this._spreadsheetControl = new userSpreadsheetControl();
      this.InitializeComponent();
      this._spreadsheetControl = new userSpreadsheetControl();
      WindowsFormsHost windowsFormsHost = new WindowsFormsHost();
      windowsFormsHost.Child = this._spreadsheetControl;
      this.gridSpreadsheet.Children.Add(windowsFormsHost);
      if (args.Length >= 1)
      {
        this.__Program_Setting_IO.Process_FolderFile();
        this.__Program_Setting_IO.Create_OneFolder(Program_Settings.Basic_DataFolder_Path);
        Program_Settings._ToExcelModify_PathFilename = args[0];
      }
      else
      {
        this.__Program_Setting_IO.Process_FolderFile();
        this.__Program_Setting_IO.Create_OneFolder(Program_Settings.Basic_DataFolder_Path);
      }
      this._spreadsheetControl.spreadsheetControl1.DocumentLoaded += this.SpreadsheetControl_DocumentLoaded;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
    {
      this.LoadExcelDocument();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnSave_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      IWorkbook document = this._spreadsheetControl.spreadsheetControl1.Document;
      try
      {
        document.SaveDocument(Program_Settings._ToExcelModify_PathFilename, DocumentFormat.Xlsx);
        System.Windows.MessageBox.Show(StringTable.StringTable.GetString(74));
      }
      catch (Exception ex)
      {
        System.Windows.MessageBox.Show(StringTable.StringTable.GetString(114) + ex.ToString());
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnImport_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      if (!this._isDocumentLoaded)
      {
        System.Windows.MessageBox.Show(StringTable.StringTable.GetString(152));
      }
      else
      {
        this._importExcelFile.Load_Excel_File(this._FileInfo_List);
        if (this._importExcelFile._TableCollection == null)
        {
          return;
        }
        this.SelectFirstTable();
        this.BuildFileInfoLists();
        new Etc.wndProgress_RenameSrc(Variables.ProgressBarDataSource.FromExcel).ShowDialog();
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnExit_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      System.Windows.Application.Current.Shutdown();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void linkHowTo_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
    {
      System.Diagnostics.Process.Start(StringTable.StringTable.GetString(194));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void LoadExcelDocument()
    {
      if (System.IO.File.Exists(Program_Settings._ToExcelModify_PathFilename))
      {
        try
        {
          this._spreadsheetControl.spreadsheetControl1.LoadDocument(Program_Settings._ToExcelModify_PathFilename);
        }
        catch (Exception ex)
        {
          System.Windows.MessageBox.Show(StringTable.StringTable.GetString(416) + ex.ToString());
        }
      }
      else
      {
        System.Windows.MessageBox.Show(StringTable.StringTable.GetString(462));
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SelectFirstTable()
    {
      if (this._importExcelFile._DataTable != null)
      {
        this._importExcelFile._DataTable.Dispose();
      }
      this._importExcelFile._DataTable = this._importExcelFile._TableCollection[0];
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void BuildFileInfoLists()
    {
      string oriPureFilename = "";
      string oriFilenameExtension = "";
      string oriPath = "";
      string oriPathFilename = "";
      string destPureFilename = "";
      string destFilenameExtension = "";
      string destPath = "";
      string destPathFilename = "";
      FileInfo_List._Ori_ALSADEX_FileInfo_List_FromExcel.Clear();
      FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Clear();
      for (int i = 1; i < this._importExcelFile._DataTable.Rows.Count; i++)
      {
        oriPathFilename = System.IO.Path.Combine(this._importExcelFile._DataTable.Rows[i][2].ToString(), this._importExcelFile._DataTable.Rows[i][0].ToString());
        oriPath = System.IO.Path.GetDirectoryName(oriPathFilename);
        oriFilenameExtension = System.IO.Path.GetFileName(oriPathFilename);
        oriPureFilename = System.IO.Path.GetFileNameWithoutExtension(oriPathFilename);
        destPathFilename = System.IO.Path.Combine(this._importExcelFile._DataTable.Rows[i][3].ToString(), this._importExcelFile._DataTable.Rows[i][1].ToString());
        destPath = System.IO.Path.GetDirectoryName(destPathFilename);
        destFilenameExtension = System.IO.Path.GetFileName(destPathFilename);
        destPureFilename = System.IO.Path.GetFileNameWithoutExtension(destPathFilename);
        FileInfo_List._Ori_ALSADEX_FileInfo_List_FromExcel.Add(new ALSADEX_FileInfo
        {
          Ori_Pure_Filename       = oriPureFilename,
          Ori_Filename_Extension  = oriFilenameExtension,
          Ori_Path                = oriPath,
          Ori_Path_Filename       = oriPathFilename,
          Dest_Pure_Filename      = destPureFilename,
          Dest_Filename_Extension = destFilenameExtension,
          Dest_Path               = destPath,
          Dest_Path_Filename      = destPathFilename
        });
        FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Add(new ALSADEX_FileInfo
        {
          Ori_Pure_Filename       = oriPureFilename,
          Ori_Filename_Extension  = oriFilenameExtension,
          Ori_Path                = oriPath,
          Ori_Path_Filename       = oriPathFilename,
          Dest_Pure_Filename      = destPureFilename,
          Dest_Filename_Extension = destFilenameExtension,
          Dest_Path               = destPath,
          Dest_Path_Filename      = destPathFilename
        });
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SpreadsheetControl_DocumentLoaded(object sender, EventArgs e)
    {
      this._isDocumentLoaded = true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    [DebuggerNonUserCode()]
    public void InitializeComponent()
    {
      if (this._contentLoaded)
      {
        return;
      }
      this._contentLoaded = true;
      System.Uri resourceLocator = new System.Uri(StringTable.StringTable.GetString(528), System.UriKind.Relative);
      System.Windows.Application.LoadComponent(this, resourceLocator);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [DebuggerNonUserCode()]
    [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
    {
      switch (connectionId)
      {
        case 1:
          ((MainWindow)target).Loaded += this.Window_Loaded;
          return;
        case 2:
          this.lblVersionInfo = (System.Windows.Controls.Label)target;
          return;
        case 3:
          this.linkHowTo = (System.Windows.Documents.Hyperlink)target;
          this.linkHowTo.RequestNavigate += this.linkHowTo_RequestNavigate;
          return;
        case 4:
          this.txbNewVersion = (System.Windows.Controls.TextBlock)target;
          return;
        case 5:
          ((System.Windows.Controls.Button)target).Click += this.btnSave_Click;
          return;
        case 6:
          ((System.Windows.Controls.Button)target).Click += this.btnImport_Click;
          return;
        case 7:
          ((System.Windows.Controls.Button)target).Click += this.btnExit_Click;
          return;
        case 8:
          this.gridSpreadsheet = (System.Windows.Controls.Grid)target;
          return;
      }
      this._contentLoaded = true;
    }
  }
}
