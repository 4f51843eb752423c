/*
 * A checklist dialog filled from one SQL query. On load it runs DataSource against
 * ConnectionString and uses column 0 as each row's initial checked flag. Column 1 becomes the item
 * text and the remaining columns become sub-items. The two buttons set DialogResult and close, and
 * callers read the ticked items through ListView1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CommonComponents
{
    /// <summary>
    /// 多选对话框: 数据源第0列(checked)为是否选中, 第1列为选项, 其余列为说明
    /// </summary>
    public partial class SelectDialog : Form
    {
        public SelectDialog()
        {
            InitializeComponent();
        }

        private string connectionString;
        private string dataSource;

        public string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        /// <summary>
        /// 数据源, 完整的SQL语句
        /// </summary>
        public string DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }

        public ListView ListView1 { get { return listView1; } }

        private void SelectDialog_Load(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            try
            {
                new SqlDataAdapter(dataSource, connectionString).Fill(dt);
            }
            catch (Exception ex)
            {
                // A failed query shows only its message and leaves the list without columns or
                // items.
                MessageBox.Show(ex.Message, "提示信息");
                return;
            }
            // Headers start at column 1 because column 0 holds the check flag and is not shown.
            for (int i = 1; i < dt.Columns.Count; i++)
            {
                listView1.Columns.Add(dt.Columns[i].ColumnName, 100);
            }
            foreach (DataRow row in dt.Rows)
            {
                ListViewItem item = listView1.Items.Add(row[1].ToString());
                for (int i = 2; i < dt.Columns.Count; i++)
                {
                    item.SubItems.Add(row[i].ToString());
                }
                // Only a value of 1 ticks the item; Convert.ToInt32 throws on a value it cannot
                // convert, such as DBNull.
                item.Checked = Convert.ToInt32(row[0]) == 1;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
