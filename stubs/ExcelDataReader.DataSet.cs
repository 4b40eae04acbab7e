// Stand-in for the ExcelDataReader.DataSet package, which no registry here serves:
// AsDataSet reads every sheet of an IExcelDataReader (ExcelDataReader 3.6.0) into a DataSet.
using System;
using System.Data;

namespace ExcelDataReader
{
    public class ExcelDataSetConfiguration
    {
        public Func<IExcelDataReader, ExcelDataTableConfiguration> ConfigureDataTable { get; set; }
    }

    public class ExcelDataTableConfiguration
    {
        public bool UseHeaderRow { get; set; }
    }

    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader reader, ExcelDataSetConfiguration configuration)
        {
            var dataSet = new DataSet();
            do
            {
                // Calls ConfigureDataTable with no null check, so a null configuration or callback
                // throws here, whereas ExcelDataReader's AsDataSet falls back to default settings.
                var tableConfiguration = configuration.ConfigureDataTable(reader);
                var table = new DataTable(reader.Name);
                bool isHeaderRow = tableConfiguration.UseHeaderRow;
                while (reader.Read())
                {
                    while (table.Columns.Count < reader.FieldCount)
                    {
                        string name = isHeaderRow ? Convert.ToString(reader.GetValue(table.Columns.Count)) : null;
                        table.Columns.Add(name != null && !table.Columns.Contains(name) ? name : null, typeof(object));
                    }
                    if (isHeaderRow)
                    {
                        isHeaderRow = false;
                        continue;
                    }
                    var row = table.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                        row[i] = reader.GetValue(i) ?? DBNull.Value;
                    table.Rows.Add(row);
                }
                dataSet.Tables.Add(table);
            } while (reader.NextResult());
            return dataSet;
        }
    }
}
