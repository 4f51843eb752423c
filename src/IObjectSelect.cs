/*
 * A two-list picker control. The left list shows rows of objectTableName not yet chosen, and the
 * right list shows the chosen rows, which live in a global temporary SQL Server table named ##
 * plus a GUID without dashes. The constructor builds the controls and then calls the subclass's
 * init, which sets objectFields and objectTableName. initView creates the table once and loads
 * both lists, the arrow buttons insert or delete rows in that table by key and reload, and
 * dropTable removes the table and resets its name.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CommonComponents
{
	/// <summary>
	/// 对象选择器: 左边为待选对象, 右边为已选对象, 已选对象保存在临时表(##+Guid)中
	/// </summary>
	public abstract class IObjectSelect : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// 对象的列: id=字段名, name=标题
		/// </summary>
		public class Field
		{
			public string id;
			public string name;
		}

		protected ArrayList objectFields;
		protected string objectTableName;
		private string connectionString;
		private string objectWhere;
		/// <summary>
		/// An empty string means no temporary table exists yet; createTable and dropTable both test
		/// for it.
		/// </summary>
		private string tableName = "";
		/// <summary>
		/// Index into objectFields of the column used to match rows; it stays 0 unless the
		/// three-argument initView sets it.
		/// </summary>
		private int keyColumn = 0;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ListView listView2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;

		#region 组件设计器生成的代码
		private void InitializeComponent()
		{
			this.listView1 = new System.Windows.Forms.ListView();
			this.listView2 = new System.Windows.Forms.ListView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.Dock = System.Windows.Forms.DockStyle.Left;
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(190, 400);
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.button2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(44, 400);
			this.panel1.TabIndex = 1;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(2, 150);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(40, 22);
			this.button1.TabIndex = 0;
			this.button1.Text = ">";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(2, 190);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(40, 22);
			this.button2.TabIndex = 1;
			this.button2.Text = "<";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// listView2
			// 
			this.listView2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView2.FullRowSelect = true;
			this.listView2.HideSelection = false;
			this.listView2.Name = "listView2";
			this.listView2.TabIndex = 2;
			this.listView2.View = System.Windows.Forms.View.Details;
			// 
			// IObjectSelect
			// 
			this.Controls.Add(this.listView2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.listView1);
			this.Name = "IObjectSelect";
			this.Size = new System.Drawing.Size(424, 400);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public IObjectSelect()
		{
			InitializeComponent();
			// init runs from the base constructor, so it runs before the subclass's own
			// constructor body.
			init();
		}

		/// <summary>
		/// 设置对象的列(objectFields)及对象表名(objectTableName)
		/// </summary>
		public abstract void init();

		/// <summary>
		/// 数据库连接
		/// </summary>
		public string ConnectionString{
			get{
				return connectionString;
			}
			set{
				connectionString = value;
			}
		}

		/// <summary>
		/// 待选对象的过滤条件, 接在"where 1=1"之后, 如" and region in ('a')"
		/// </summary>
		public string ObjectWhere{
			get{
				return objectWhere;
			}
			set{
				objectWhere = value;
			}
		}

		/// <summary>
		/// 是否选择了数据
		/// </summary>
		public bool HasSelected{
			get{
				return listView2.Items.Count > 0;
			}
		}

		/// <summary>
		/// 获取保存已选对象的临时表名
		/// </summary>
		public string getTableName()
		{
			return tableName;
		}

		/// <summary>
		/// 初始化界面: 建立临时表(首次), 按ObjectWhere读取待选对象
		/// </summary>
		public void initView(string connectionString)
		{
			this.connectionString = connectionString;
			SqlConnection conn = new SqlConnection(connectionString);
			try{
				conn.Open();
				createTable(conn);
				loadView(conn);
			}finally{
				if(conn.State != ConnectionState.Closed){
					conn.Close();
				}
			}
		}

		/// <summary>
		/// 初始化界面, 显示给定的待选及已选数据, 已选数据保存到临时表
		/// </summary>
		/// <param name="keyColumn">关键字列的序号</param>
		public void initView(DataTable dtUnSelect, DataTable dtSelect, int keyColumn)
		{
			// This overload opens the stored connectionString, so a connection string must already
			// have been set through ConnectionString or the other initView.
			this.keyColumn = keyColumn;
			SqlConnection conn = new SqlConnection(connectionString);
			try{
				conn.Open();
				createTable(conn);
				// Emptying the table makes dtSelect the whole selection. insertRow binds values by
				// position, so dtSelect's columns must follow objectFields order.
				new SqlCommand("delete from " + tableName, conn).ExecuteNonQuery();
				foreach(DataRow row in dtSelect.Rows){
					insertRow(conn, row.ItemArray);
				}
			}finally{
				if(conn.State != ConnectionState.Closed){
					conn.Close();
				}
			}
			// dtUnSelect is shown exactly as given and is not filtered against the chosen rows.
			fillList(listView1, dtUnSelect);
			fillList(listView2, dtSelect);
		}

		/// <summary>
		/// 删除临时表
		/// </summary>
		public void dropTable()
		{
			// There is nothing to drop before createTable has run or after an earlier drop.
			if(tableName.Equals("")){
				return;
			}
			SqlConnection conn = new SqlConnection(connectionString);
			try{
				conn.Open();
				// The tempdb check lets the drop pass when the table is already gone; tableName is
				// reset only after the command succeeds.
				new SqlCommand("if exists (select * from tempdb..sysobjects where [name]='" + tableName + "') drop table " + tableName, conn).ExecuteNonQuery();
				tableName = "";
			}finally{
				if(conn.State != ConnectionState.Closed){
					conn.Close();
				}
			}
		}

		private string fieldList(string pre)
		{
			string fields = "";
			for(int i=0; i<objectFields.Count; i++){
				fields = fields + "," + pre + ((Field)objectFields[i]).id;
			}
			// Substring(1) strips the leading comma, so fields goods_no and goods_na with pre "o."
			// give o.goods_no,o.goods_na.
			return fields.Substring(1);
		}

		private string keyField()
		{
			return ((Field)objectFields[keyColumn]).id;
		}

		/// <summary>
		/// 首次调用时建立两个列表的列标题及保存已选对象的临时表
		/// </summary>
		private void createTable(SqlConnection conn)
		{
			// Headers are added only while listView1 has none, so repeated initView calls do not
			// duplicate them.
			if(listView1.Columns.Count == 0){
				foreach(Field f in objectFields){
					listView1.Columns.Add(f.name, 100);
					listView2.Columns.Add(f.name, 100);
				}
			}
			if(tableName.Equals("")){
				tableName = "##" + Guid.NewGuid().ToString().Replace("-", "");
				// select top 0 ... into copies the column layout of the chosen fields of the
				// object table into the new table, with no rows.
				new SqlCommand("select top 0 " + fieldList("") + " into " + tableName + " from " + objectTableName, conn).ExecuteNonQuery();
			}
		}

		private void insertRow(SqlConnection conn, object[] values)
		{
			string sql = "insert " + tableName + "(" + fieldList("") + ") values (";
			SqlCommand cmd = new SqlCommand("", conn);
			for(int i=0; i<objectFields.Count; i++){
				sql = sql + (i == 0 ? "" : ",") + "@p" + i.ToString();
				// Every value is bound as VarChar, whatever type the column has in the table.
				cmd.Parameters.Add("@p" + i.ToString(), SqlDbType.VarChar).Value = values[i];
			}
			cmd.CommandText = sql + ")";
			cmd.ExecuteNonQuery();
		}

		private void loadView(SqlConnection conn)
		{
			// ObjectWhere is appended as raw SQL after where 1=1, and candidates whose key is
			// already in the temporary table are left out.
			string sql = "select " + fieldList("o.") + " from " + objectTableName + " o where 1=1" + (objectWhere == null ? "" : objectWhere) + " and o." + keyField() + " not in (select " + keyField() + " from " + tableName + ")";
			DataTable dt = new DataTable();
			new SqlDataAdapter(sql, conn).Fill(dt);
			fillList(listView1, dt);
			dt = new DataTable();
			new SqlDataAdapter("select " + fieldList("") + " from " + tableName, conn).Fill(dt);
			fillList(listView2, dt);
		}

		private void fillList(ListView listView, DataTable dt)
		{
			listView.Items.Clear();
			foreach(DataRow row in dt.Rows){
				// The first column becomes the item text and the rest become sub-items, so
				// SubItems index i matches column i.
				ListViewItem item = listView.Items.Add(row[0].ToString());
				for(int i=1; i<dt.Columns.Count; i++){
					item.SubItems.Add(row[i].ToString());
				}
			}
		}

		/// <summary>
		/// 将选中的待选对象移到已选
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			moveSelected(listView1, true);
		}

		/// <summary>
		/// 将选中的已选对象移回待选
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			moveSelected(listView2, false);
		}

		private void moveSelected(ListView listView, bool toSelect)
		{
			SqlConnection conn = new SqlConnection(connectionString);
			try{
				conn.Open();
				foreach(ListViewItem item in listView.SelectedItems){
					// SubItems includes the item's own text at index 0, so values lines up with
					// the objectFields columns.
					object[] values = new object[item.SubItems.Count];
					for(int i=0; i<values.Length; i++){
						values[i] = item.SubItems[i].Text;
					}
					if(toSelect){
						insertRow(conn, values);
					}else{
						// Removal matches on the key column value alone.
						SqlCommand cmd = new SqlCommand("delete from " + tableName + " where " + keyField() + "=@p0", conn);
						cmd.Parameters.Add("@p0", SqlDbType.VarChar).Value = values[keyColumn];
						cmd.ExecuteNonQuery();
					}
				}
				// Both lists are reloaded once, after all moves, so they mirror the temporary
				// table.
				loadView(conn);
			}finally{
				if(conn.State != ConnectionState.Closed){
					conn.Close();
				}
			}
		}
	}
}
