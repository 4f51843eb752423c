/*
 * Writes the rows of the DataTable property to a file in the format picked by doExport, so
 * DataTable must be set first. For DBF the file is recreated, a dBase IV table is defined from the
 * column types, and every row is inserted through one prepared parameterized command over the Jet
 * OLE DB provider.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace CommonComponents
{
	/// <summary>
	/// 导出数据
	/// </summary>
	public partial class ExportData
	{
		private const int MAXSHEETROWS= 65534;
		private DataTable dataTable;

		public enum ExportDataType{DBF, XLS, XML};

		/// <summary>
		/// A value outside the three enum members does nothing.
		/// </summary>
		public void doExport(ExportDataType edt, string fileName){
			switch(edt){
				case ExportDataType.DBF:
					toDbf(fileName);
					break;
				case ExportDataType.XLS:
					toXls(fileName);
					break;
				case ExportDataType.XML:
					toXml(fileName);
					break;
			}
		}

		/// <summary>
		/// 将数据导出到DBF
		/// </summary>
		/// <param name="fileName"></param>
		private void toDbf(string fileName){
			if(File.Exists(fileName)){
				File.Delete(fileName);
			}

			// The folder becomes the Jet data source and the file name the table name:
			// C:\out\sales.dbf gives data source C:\out and table sales.dbf. A path without a
			// backslash makes Substring throw.
			string connStr="Provider=Microsoft.Jet.OLEDB.4.0;Data Source =" + fileName.Substring(0, fileName.LastIndexOf('\\')) + ";Extended Properties=dBase IV";
			string tableName = fileName.Substring(fileName.LastIndexOf('\\')+1);
			StringBuilder sb = new StringBuilder();
			sb.Append("CREATE TABLE [");
			sb.Append(tableName + "] ( ");
			// Double and Decimal map to float, the six integer types to int, and every other type
			// to char(50).
			for(int i =0; i<dataTable.Columns.Count; i++){
				switch(dataTable.Columns[i].DataType.Name){
					case "Double":
					case "Decimal":
						sb.Append(string.Format("[{0}] float,",dataTable.Columns[i].ColumnName));
						break;
					case "Int16":
					case "Int32":
					case "Int64":
					case "UInt16":
					case "UInt32":
					case "UInt64":
						sb.Append(string.Format("[{0}] int,",dataTable.Columns[i].ColumnName));
						break;
					default:
						sb.Append(string.Format("[{0}] char(50),",dataTable.Columns[i].ColumnName));
						break;
				}							
			}
			// Removes the trailing comma left by the loop.
			sb.Remove(sb.Length-1, 1);
			sb.Append(") ; ");

			OleDbConnection conn=new OleDbConnection(connStr);
			try{
				conn.Open();
				//生成创建表的SQL语句脚本
				OleDbCommand cmd=new OleDbCommand();
				cmd.Connection = conn;
				cmd.CommandText = sb.ToString();
				cmd.ExecuteNonQuery();
				sb.Remove(0, sb.Length);
				//生成插入SQL脚本
				sb.Append("INSERT INTO [" + tableName + "] ( ");
				for(int i =0; i<dataTable.Columns.Count; i++){
					sb.Append("[" + dataTable.Columns[i].ColumnName + "],");
				}	
				sb.Remove(sb.Length-1, 1);
				sb.Append(") values (");
				for(int i =0; i<dataTable.Columns.Count; i++){
					sb.Append("@p" + i.ToString() + ",");
				}
				sb.Remove(sb.Length-1, 1);
				sb.Append(")");
				cmd.CommandText = sb.ToString();
				// 定义OleDbCommand的参数列表并添加参数
				OleDbParameterCollection parms = cmd.Parameters;
				// Parameters are added in column order with types matching the CREATE TABLE
				// mapping; OLE DB binds them by position, so j below serves as both parameter and
				// column index.
				for(int i=0; i<dataTable.Columns.Count; i++){
					switch(dataTable.Columns[i].DataType.Name){
						case "Double":
						case "Decimal":
							parms.Add(new OleDbParameter("@p" + i.ToString(), OleDbType.Double, 8));
							break;
						case "Int16":
						case "Int32":
						case "Int64":
						case "UInt16":
						case "UInt32":
						case "UInt64":
							parms.Add(new OleDbParameter("@p" + i.ToString(), OleDbType.Integer, 4));
							break;
						default:
							parms.Add(new OleDbParameter("@p" + i.ToString(), OleDbType.VarChar, 1000));
							break;
					}			
				}
				// 预编译
				bool isPrepare = true;
				// Each row overwrites the parameter values and executes; Prepare runs once, after
				// the first execute when the parameters already carry values, and later rows reuse
				// the prepared statement.
				for (int i=0; i<dataTable.Rows.Count; i++)
				{
					for (int j=0; j<parms.Count; j++)
					{
						parms[j].Value = dataTable.Rows[i][j];
					}
					cmd.ExecuteNonQuery();
					// 只有第一次需要编译
					if (isPrepare)
					{
						cmd.Prepare();
						isPrepare = false;
					}
				}
			}catch(Exception e){
				throw e;
			}finally{
				if(conn.State!=ConnectionState.Closed){
					conn.Close();
				}
			}
		}

		/// <summary>
		/// 从文件读取字节并写入文本文件
		/// </summary>
		/// <param name="fileName"></param>
		private void toXml(string fileName){
			byte[] fileContext = File.ReadAllBytes(@"c:\blank.xls");
			StreamWriter sw = File.CreateText(@"c:\tt.txt");
			for(int i=0; i<fileContext.Length; i++){
				sw.Write("," + fileContext[i]);
			}
			sw.Close();
		}

		public DataTable DataTable
		{
			get{
				return this.dataTable;
			}
			set{
				this.dataTable = value;
			}
		}
	}
}
