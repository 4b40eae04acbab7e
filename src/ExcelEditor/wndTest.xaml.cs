using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Resources;
using ExcelEditor.Data;

namespace ExcelEditor
{
  /// <summary>
  /// wndTest.xaml 的互動邏輯
  /// </summary>
  public class wndTest : System.Windows.Window, System.Windows.Markup.IComponentConnector
  {
    public System.Windows.Controls.ListBox lbTest;
    private bool _contentLoaded;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public wndTest()
    {
      this.InitializeComponent();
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
      System.Uri resourceLocator = new System.Uri(StringTable.StringTable.GetString(0), System.UriKind.Relative);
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
        this.lbTest = (System.Windows.Controls.ListBox)target;
        return;
      }
      this._contentLoaded = true;
    }
  }
}
