using System.Runtime.CompilerServices;

namespace ExcelEditor.Properties
{
  [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
  internal sealed class Settings :
    global::System.Configuration.ApplicationSettingsBase
  {
    private static global::ExcelEditor.Properties.Settings defaultInstance;

    public static ExcelEditor.Properties.Settings Default
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return ExcelEditor.Properties.Settings.defaultInstance;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Settings()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static Settings()
    {
      ExcelEditor.Properties.Settings.defaultInstance = (ExcelEditor.Properties.Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new ExcelEditor.Properties.Settings());
    }
  }
}
