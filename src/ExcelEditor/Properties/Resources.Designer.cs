using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace ExcelEditor.Properties
{
  [System.Diagnostics.DebuggerNonUserCode()]
  [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
  internal class Resources
  {
    private static System.Resources.ResourceManager resourceMan;
    private static System.Globalization.CultureInfo resourceCulture;

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static System.Resources.ResourceManager ResourceManager
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        if (Resources.resourceMan == null)
        {
          Resources.resourceMan = new System.Resources.ResourceManager("ExcelEditor.Properties.Resources", typeof(ExcelEditor.Properties.Resources).Assembly);
        }
        return Resources.resourceMan;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal Resources()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static System.Globalization.CultureInfo Culture
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return Resources.resourceCulture;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        Resources.resourceCulture = value;
      }
    }
  }
}
