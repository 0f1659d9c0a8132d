// Stand-in for the Jet 4.0 OLE DB provider, a Windows component: Mono has no OLE DB.
// Compiled into the program only where the OS is not Windows, its types take the place of
// System.Data.OleDb's, with only the members Form1 calls. The reading of the .xls workbook is
// handed on to ExcelDataReader. As Form1's connection string asks (HDR=YES;IMEX=1), the first row
// of a sheet gives the column names and every cell is read as text; an empty cell is DBNull.
using System.Data.Common;
using System.Globalization;
using System.IO;
using ExcelDataReader;

namespace System.Data.OleDb
{
  public static class OleDbSchemaGuid
  {
    /// <summary>Asks for the list of tables: the workbook's sheets.</summary>
    public static readonly Guid Tables = Guid.NewGuid();
  }

  public class OleDbConnection
  {
    readonly string dataSource;
    DataSet sheets;

    public OleDbConnection(string connectionString)
    {
      dataSource = (string)new DbConnectionStringBuilder { ConnectionString = connectionString }["Data Source"];
    }

    /// <summary>Reads every sheet of the workbook, named as Jet names it ("Sheet1$").</summary>
    public void Open()
    {
      sheets = new DataSet();
      using (FileStream stream = File.OpenRead(dataSource))
      using (IExcelDataReader reader = ExcelReaderFactory.CreateBinaryReader(stream))
      {
        do
        {
          DataTable table = sheets.Tables.Add(reader.Name + "$");
          while (reader.Read())
          {
            if (table.Columns.Count == 0)
            {
              for (int i = 0; i < reader.FieldCount; i++)
              {
                table.Columns.Add(Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture), typeof(string));
              }
              continue;
            }
            DataRow row = table.NewRow();
            for (int i = 0; i < table.Columns.Count; i++)
            {
              object value = reader.GetValue(i);
              if (value != null) row[i] = Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            table.Rows.Add(row);
          }
        } while (reader.NextResult());
      }
    }

    public void Close()
    {
      sheets = null;
    }

    /// <summary>A table with a TABLE_NAME column and a row per sheet.</summary>
    public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
    {
      DataTable names = new DataTable();
      names.Columns.Add("TABLE_NAME", typeof(string));
      foreach (DataTable sheet in sheets.Tables)
      {
        names.Rows.Add(sheet.TableName);
      }
      return names;
    }

    internal DataTable Sheet(string name)
    {
      return sheets.Tables[name];
    }
  }

  public class OleDbDataAdapter
  {
    readonly string selectCommandText;
    readonly OleDbConnection connection;

    public OleDbDataAdapter(string selectCommandText, OleDbConnection connection)
    {
      this.selectCommandText = selectCommandText;
      this.connection = connection;
    }

    /// <summary>Runs "select * from [NAME]": adds sheet NAME to the DataSet as srcTable.</summary>
    public int Fill(DataSet dataSet, string srcTable)
    {
      int start = selectCommandText.IndexOf('[') + 1;
      DataTable table = connection.Sheet(selectCommandText.Substring(start, selectCommandText.LastIndexOf(']') - start)).Copy();
      table.TableName = srcTable;
      dataSet.Tables.Add(table);
      return table.Rows.Count;
    }
  }
}
