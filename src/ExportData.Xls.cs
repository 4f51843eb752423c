/*
 * Writes dataTable into a new Excel 8.0 workbook through the Jet OLE DB provider. toXls walks the
 * rows, and at row 0 and every MAXSHEETROWS rows after it calls newSheet. newSheet creates the
 * next SheetN table with column types taken from the DataTable and turns the shared command into a
 * parameterised INSERT for that sheet. toXls then fills those parameters by column index and runs
 * the command for each row.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace CommonComponents
{
	/// <summary>
	/// 导出数据到Excel
	/// </summary>
	public partial class ExportData
	{
		/// <summary>
		/// 将数据导出到XLS, 每MAXSHEETROWS行为一个工作表
		/// </summary>
		/// <param name="fileName"></param>
		private void toXls(string fileName){
			// Deleting an existing file first makes the CREATE TABLE for Sheet1 start from an
			// empty workbook.
			if(File.Exists(fileName)){
				File.Delete(fileName);
			}

			string connStr="Provider=Microsoft.Jet.OLEDB.4.0;Data Source =" + fileName + ";Extended Properties=Excel 8.0";
			OleDbConnection conn=new OleDbConnection(connStr);
			try{
				conn.Open();
				OleDbCommand cmd=new OleDbCommand();
				cmd.Connection = conn;
				// The i==0 term forces one pass even with no rows, so an empty table still yields
				// Sheet1 with headers only; row MAXSHEETROWS starts Sheet2, since MAXSHEETROWS /
				// MAXSHEETROWS + 1 is 2.
				for (int i=0; i<dataTable.Rows.Count || i==0; i++)
				{
					if (i % MAXSHEETROWS == 0)
					{
						newSheet(cmd, "Sheet" + (i / MAXSHEETROWS + 1).ToString());
					}
					if (i < dataTable.Rows.Count)
					{
						// newSheet added the parameters in column order, so parameter j takes
						// column j of the row.
						for (int j=0; j<cmd.Parameters.Count; j++)
						{
							cmd.Parameters[j].Value = dataTable.Rows[i][j];
						}
						cmd.ExecuteNonQuery();
					}
				}
			}finally{
				if(conn.State!=ConnectionState.Closed){
					conn.Close();
				}
			}
		}

		/// <summary>
		/// 创建工作表, 并将cmd设为向该表插入一行的语句及参数
		/// </summary>
		private void newSheet(OleDbCommand cmd, string sheetName){
			StringBuilder create = new StringBuilder("CREATE TABLE [" + sheetName + "] (");
			StringBuilder insert = new StringBuilder("INSERT INTO [" + sheetName + "] (");
			StringBuilder values = new StringBuilder(") values (");
			// The command is reused for every sheet, so the previous sheet's parameters are
			// cleared before the new set is added.
			cmd.Parameters.Clear();
			for(int i =0; i<dataTable.Columns.Count; i++){
				string sep = i==0 ? "" : ",";
				string name = "[" + dataTable.Columns[i].ColumnName + "]";
				// Types are chosen by CLR type name: Double and Decimal become float, the integer
				// kinds become int, and anything else becomes char(255) with a 1000-length VarChar
				// parameter.
				switch(dataTable.Columns[i].DataType.Name){
					case "Double":
					case "Decimal":
						create.Append(sep + name + " float");
						cmd.Parameters.Add(new OleDbParameter("@p" + i.ToString(), OleDbType.Double, 8));
						break;
					case "Int16":
					case "Int32":
					case "Int64":
					case "UInt16":
					case "UInt32":
					case "UInt64":
						create.Append(sep + name + " int");
						cmd.Parameters.Add(new OleDbParameter("@p" + i.ToString(), OleDbType.Integer, 4));
						break;
					default:
						create.Append(sep + name + " char(255)");
						cmd.Parameters.Add(new OleDbParameter("@p" + i.ToString(), OleDbType.VarChar, 1000));
						break;
				}
				insert.Append(sep + name);
				values.Append(sep + "@p" + i.ToString());
			}
			// The CREATE runs as a separate command on the same open connection, so cmd is left
			// holding only the INSERT text.
			new OleDbCommand(create.ToString() + ")", cmd.Connection).ExecuteNonQuery();
			cmd.CommandText = insert.ToString() + values.ToString() + ")";
		}
	}
}
