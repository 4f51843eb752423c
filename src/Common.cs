/*
 * Reads the size-slot count from the size dictionary, unpivots a table's per-size quantity columns
 * into one row per size in a new global temporary table, and checks a user number and password
 * against the [right] table. Every method opens its own SqlConnection from connectionString, so
 * ConnectionString must be set first, and each closes that connection in finally. SizeFromColToRow
 * calls getSizeCount to learn how many size columns to walk, and verifyUser relies on
 * Configuration.Encrypt to turn the password into its stored form.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;

namespace CommonComponents
{
	/// <summary>
	///各种公共内容,例如生成传入参数等
	/// </summary>
	public class Common
	{
		private string connectionString;
		/// <summary>
		/// 得到"尺码表"最大的尺码个数
		/// </summary>
		/// <returns></returns>
		public int getSizeCount(){
			// Stays 0 when dictsize is empty, because MAX then returns NULL and the IsDBNull check
			// skips the read.
			int sizeCount = 0;
			SqlConnection conn = new SqlConnection(connectionString);
			try{
				conn.Open();
				// Drops the first character of each fieldname and takes the largest number left,
				// so fieldnames s1 to s12 give 12; a fieldname whose remainder is not an integer
				// makes the cast fail with a SqlException.
				SqlCommand cmd = new SqlCommand("select max(cast(substring(fieldname,2,20) as int)) from dictsize", conn);
				SqlDataReader reader = cmd.ExecuteReader();
				if(reader.Read() && !reader.IsDBNull(0)){
					sizeCount = reader.GetInt32(0);
				}
				reader.Close();
			}catch(SqlException e){
				throw e;
			}finally{
				if(conn.State != ConnectionState.Closed){
					conn.Close();
				}
			}
			return sizeCount;
		}

		/// <summary>
		/// 将表中的尺码列转成一列, 
		/// 	根据商品编号管理-> 资料->尺码，运算后将尺码行转成行
		/// </summary>
		/// <param name="arFieldName">除了货号和尺码列,表中其他的列 </param>
		/// <param name="goodsFieldName">货号列</param>
		/// <param name="sourceSizeFieldNamePre">尺码列的前缀，比如配货表中的尺码列是：QS1,QS2,……QS……，在此为QS</param>
		/// <param name="destSizeFieldName">转换后的保存尺码的列名</param>
		/// <param name="destFieldName">转换后的保存值的列名</param>
		/// <param name="tableName">要转换的表名</param>
		/// <param name="sizeType">尺码类型,Int=0,Double=1</param>
		/// <returns>返回转换后的表，格式为##+Guid,sizeCount=尺码尺码档号，转换异常返回""</returns>
		public string SizeFromColToRow(ArrayList arFieldName, string goodsFieldName, string sourceSizeFieldNamePre, string destSizeFieldName, string destFieldName, string tableName, enumSizeType sizeType){
			if(goodsFieldName.Equals("")){
				throw new Exception("货号字段不能为空!");
			}
			if(destSizeFieldName.Equals("")){
				throw new Exception("转换后的尺码列名不能为空!");
			}
			if(tableName.Equals("")){
				throw new Exception("需要转换的表名不能为空!");
			}
			SqlConnection conn=new SqlConnection(connectionString);
			// Uses its own connection before conn is opened; a count of 0 still creates the table,
			// only with no rows.
			int sizeCount = getSizeCount();
			
			// 创建临时表
			string destTableName = "##";
			Guid id = Guid.NewGuid();
			// The GUID without dashes adds 32 hex characters, so each call gets its own ## global
			// temp table name.
			destTableName = destTableName + id.ToString().Replace("-", "");
            			
			// SELECT TOP 0 ... INTO copies the types of the listed source columns and the goods
			// column without copying rows; 尺码列 will hold the dictsize fieldname and
			// destSizeFieldName the size label.
			string sql = "select top 0 ";
			for(int i=0; i<arFieldName.Count; i++){
				sql = sql + arFieldName[i].ToString() + ",";
			}
			sql = sql + goodsFieldName + ",cast(null as varchar(20)) 尺码列,cast(null as varchar(20)) " + destSizeFieldName + ",";
			switch(sizeType){
				case enumSizeType.Int:
					sql = sql + "cast(null as int) " + destFieldName;
					break;
				case enumSizeType.Double:
					sql = sql + "cast(null as decimal(30,4)) " + destFieldName;
					break;
				default:
					sql = sql + "cast(null as int) " + destFieldName;
					break;
			}
			sql = sql + " into " + destTableName + " from " + tableName;
            try{
				conn.Open();
				//创建临结表
				SqlCommand cmd = new SqlCommand(sql, conn);
				cmd.ExecuteNonQuery();
				
				// One INSERT per size slot: the quantity column read is sourceSizeFieldNamePre +
				// "S" + j, so prefix "Q" and j = 3 read QS3 and match the dictsize row with
				// fieldname s3 for the goods' size_class. Rows with a zero or NULL quantity, or
				// with no size label for that slot, are skipped.
				for (int j=1; j<=sizeCount; j++) 
				{
					// 生成分解方式销售明细表库
					sql = "insert " + destTableName + "(" ;
					for(int i=0; i<arFieldName.Count; i++){
						sql = sql + arFieldName[i].ToString() + ",";
					}
					sql = sql + goodsFieldName + ",尺码列," + destSizeFieldName + "," + destFieldName + ") select ";
					for(int i=0; i<arFieldName.Count; i++){
						sql = sql + tableName + "." + arFieldName[i].ToString() + ",";
					}
					//分尺码插入到临结表中
					sql = sql + tableName + "." + goodsFieldName + ",s.fieldname,s.[size]," + sourceSizeFieldNamePre + "S" + j.ToString() + " from " + tableName + " left join goods g on " + tableName + "." + goodsFieldName + "=g.goods_no left join (select size_class,[size],fieldname from dictsize where lower(fieldName)='s" + j.ToString().Trim() + "') s on g.size_class=s.size_class where isnull(" + sourceSizeFieldNamePre + "S" + j.ToString() + ",0)<>0" +" and isnull(s.[size],'')<>''";
					cmd.CommandText = sql;
					cmd.ExecuteNonQuery();
				}
			}catch(SqlException e){
				// On a SQL failure the partly filled temp table is dropped first, then the
				// original exception is rethrown.
				try{
					//抛将异常之前必须先将临时表删除
					sql = "if exists (select * from tempdb..sysobjects where [name]='" + destTableName + "') drop table " + destTableName;
					SqlCommand cmd = new SqlCommand(sql, conn);
					cmd.ExecuteNonQuery();
				}catch(SqlException e1){
					throw e1;
				}
				throw e;
			}finally{
				if(conn.State != ConnectionState.Closed){
					conn.Close();
				}
			}
			return destTableName;
		}

		/// <summary>
		/// 校验用户及密码是否有效
		/// </summary>
		/// <param name="user">用户</param>
		/// <param name="password">密码</param>
		/// <returns>true=有效，false=无效</returns>
		public bool verifyUser(string user, string password){
			SqlConnection conn=new SqlConnection(connectionString);
			bool result = false;
			try{
				conn.Open();
				SqlCommand cmd = new SqlCommand("select 1 from [right] where userno=@p1 and password=@p2", conn);
				cmd.Parameters.Add("@p1", SqlDbType.VarChar).Value=user;
                Configuration c = new Configuration();
				// The password is compared in encoded form, so Encrypt with this code word must
				// produce exactly what the password column holds.
				cmd.Parameters.Add("@p2", SqlDbType.VarChar).Value=c.Encrypt(password,"TorvoZa");
				SqlDataReader reader = cmd.ExecuteReader();
				// Any matching row means valid; no row leaves result false.
				if(reader.Read()){
					result = true;
				}
				reader.Close();
			}catch(SqlException e){
				// Only the message is kept; the caller gets a plain Exception rather than a
				// SqlException.
				throw new Exception(e.Message);
			}finally{
				if(conn.State != ConnectionState.Closed){
					conn.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// 设置或读取连接字符串
		/// </summary>
		public string ConnectionString
		{
			get {
				return connectionString;
			}
			set {
				connectionString = value;
			}
		}

		public enum enumSizeType
		{
			Int, Double
		}
	}
}
