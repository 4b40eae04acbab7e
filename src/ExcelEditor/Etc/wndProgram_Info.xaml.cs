using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Resources;
using ExcelEditor.Data;

namespace ExcelEditor.Etc
{
  /// <summary>
  /// wndProgram_Info.xaml 的互動邏輯
  /// </summary>
  public class wndProgram_Info : System.Windows.Window, System.Windows.Markup.IComponentConnector
  {
    private bool _contentLoaded;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public wndProgram_Info()
    {
      this.InitializeComponent();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnClose_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      this.Close();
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
      System.Uri resourceLocator = new System.Uri(StringTable.StringTable.GetString(608), System.UriKind.Relative);
      System.Windows.Application.LoadComponent(this, resourceLocator);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [DebuggerNonUserCode()]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
    {
      if (connectionId == 1)
      {
        ((System.Windows.Controls.Button)target).Click += this.btnClose_Click;
        return;
      }
      this._contentLoaded = true;
    }
  }
}
