/*
 * Checks that the view URIs StringTable returns for ids 0, 528 and 608 point at compiled views
 * embedded in the assembly's ExcelEditor.g.resources.
 */
using System.Collections;
using System.Linq;
using System.Resources;
using Xunit;

namespace ExcelEditor.Tests
{
    // wndTest, MainWindow and wndProgram_Info load their views by the URIs of string ids 0, 528 and 608.
    public class ViewResourceTests
    {
        [Fact]
        public void Each_view_uri_names_a_baml_resource()
        {
            var assembly = typeof(StringTable.StringTable).Assembly;
            using (var reader = new ResourceReader(assembly.GetManifestResourceStream("ExcelEditor.g.resources")))
            {
                var names = reader.Cast<DictionaryEntry>().Select(entry => (string)entry.Key).ToList();
                foreach (var id in new[] { 0, 528, 608 })
                {
                    var uri = StringTable.StringTable.GetString(id);
                    // Drops the "/ExcelEditor;component/" prefix and swaps ".xaml" for ".baml", so
                    // a URI ending "a/b.xaml" must appear as the key "a/b.baml".
                    Assert.Contains(uri.Substring("/ExcelEditor;component/".Length).Replace(".xaml", ".baml"), names);
                }
            }
        }
    }
}
