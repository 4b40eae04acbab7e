/*
 * Looks up a fixed string by integer id: status and error messages, component XAML resource paths
 * and a file name.
 */
namespace StringTable
{
    public static class StringTable
    {
        public static string GetString(int id)
        {
            switch (id)
            {
                case 0:   return "/ExcelEditor;component/wndtest.xaml";
                case 74:  return "The file has been saved.";
                case 114: return "Saving failed : ";
                case 152: return "The Excel file is not loaded yet.";
                case 194: return "README.md";
                case 416: return "Loading failed : ";
                case 462: return "The Excel file to edit does not exist.";
                case 528: return "/ExcelEditor;component/mainwindow.xaml";
                case 608: return "/ExcelEditor;component/etc/wndprogram_info.xaml";
                // Ids are sparse; any unlisted id, including negative ones, returns an empty
                // string instead of throwing.
                default:  return "";
            }
        }
    }
}
