/*
 * A user control with a caption, a read-only text box and a button; the button opens SelectDialog
 * over a SQL query, and the checked rows become both the shown text and Value, a comma-separated
 * list of quoted keys fit for a SQL IN clause. KeyId, DataSource and ConnectionString must be set
 * before the button is used, and the Validated handler records whether the shown text changed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CommonComponents
{
	/// <summary>
	/// 带多选对话框的文本选择控件
	/// </summary>
	public class TextBoxSelect : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox textBox1;
		private string value;
		private bool isChanged;
		private string keyId;
		private string dataSource;
		private string connectionString;
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBox1.Location = new System.Drawing.Point(47, 3);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(81, 21);
            this.textBox1.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Image = global::CommonComponents.Properties.Resources.xing1;
            this.button1.Location = new System.Drawing.Point(127, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(20, 21);
            this.button1.TabIndex = 2;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // TextBoxSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Name = "TextBoxSelect";
            this.Size = new System.Drawing.Size(150, 28);
            this.Validated += new System.EventHandler(this.TextBoxSelect_Validated);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		/// <summary>
		/// Trimmed text seen at the last validation, compared against to set isChanged.
		/// </summary>
		private string orgValue = ""; //原来的值
		#endregion
		public TextBoxSelect()
		{
			// 该调用是组件设计器所必需的
			InitializeComponent();
		}

		/// <summary>
		/// 标题
		/// </summary>
		public string Caption{
			get{
				return label1.Text;
			}
			set {
				label1.Text = value;
			}
		}

		/// <summary>
		/// 读取值(每项已加引号, 以逗号分隔) 
		/// </summary>
		public string Value{
            get {
				return this.value;
			}
			set {
				this.value = value;
			}
		}
		/// <summary>
		/// 是否内容有变更
		/// </summary>
		public bool IsChanged{
			get {
				return isChanged;
			}
			set {
				isChanged = value;
			}
		}

		/// <summary>
		/// 返回的关键字列
		/// </summary>
		public string KeyId{
			get {
				return this.keyId;
			}
			set {
				this.keyId = value;
			}
		}
		/// <summary>
		/// 数据源，SQL 语句
		/// </summary>
		public string DataSource{
			get {
				return this.dataSource;
			}
			set {
				this.dataSource = value;
			}
		}
		/// <summary>
		/// 数据库连接
		/// </summary>
		public string ConnectionString{
			get{
				return this.connectionString;
			}
			set {
				this.connectionString = value;
			}
		}

		private void button1_Click(object sender, System.EventArgs e){
			string load = this.Value==null? "" : this.Value;
			// DataSource must continue a select list, such as "code,name from goods"; with Value
			// "'A','B'" and KeyId code this gives "select case when code in ('A','B') then 1 else
			// 0 end checked,code,name from goods", so earlier picks open checked.
			string sql =  "select " + (load.Equals("")? "0 checked" : "case when " + this.keyId + " in (" + load + ") then 1 else 0 end checked") + "," + this.dataSource;
			SelectDialog frm = new SelectDialog();
			frm.ConnectionString = this.connectionString;
			frm.DataSource = sql;
			if(DialogResult.OK == frm.ShowDialog()){
				string result = "";
				string quoted = "";
				this.value = "";
				if(frm.ListView1.Columns.Count>=1){//0是checked这列
					for(int i=0; i<frm.ListView1.Items.Count; i++){
						if(frm.ListView1.Items[i].Checked){
							result = result + "," + frm.ListView1.Items[i].Text;
							// Shown text keeps items as they are, while the value quotes each and
							// doubles single quotes, so A and O'K become "A,O'K" and "'A','O''K'".
							quoted = quoted + ",'" + frm.ListView1.Items[i].Text.Replace("'", "''") + "'";
						}
					}
				}
				if(result.Length>=2){
					result = result.Substring(1);
				}
				// The shown text is cut to 100 characters plus an ellipsis; Value keeps the full
				// list.
				this.textBox1.Text = result.Length>=100? result.Substring(0, 100) + "..." : result;
				if(!result.Equals("")){
					result = quoted.Substring(1);
				}
				this.value = result;
				this.Parent.SelectNextControl(this, true, true, true, true);
			}
		}

		private void TextBoxSelect_Validated(object sender, System.EventArgs e)
		{
			if(orgValue.Equals(this.textBox1.Text.Trim())){
				isChanged = false;
			}else{
				orgValue =this.textBox1.Text.Trim();
				isChanged = true;
			}
		}

	}
}
