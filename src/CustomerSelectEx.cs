/*
 * Provides a customer picker whose list is narrowed by filter boxes on the left panel and
 * delegates every ISelect member to the embedded customerSelect1. initView must run first: it
 * loads an empty list and gives each filter box the connection string. After that, each validated
 * filter change rebuilds customerSelect1.ObjectWhere and reloads the list. custId_KeyPress and
 * txt_Validated share orgValue so that typed shop ids are queried once per change.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Security.Cryptography;

namespace CommonComponents {
    public partial class CustomerSelectEx : ISelect {
        /// <summary>
        /// Last shop id that triggered a reload; txt_Validated compares it with custId.Text to skip
        /// repeated queries.
        /// </summary>
        string orgValue = "";
        
        public CustomerSelectEx()
        {
            InitializeComponent();
        }

        #region
        /// <summary>
        /// 获取选择器存储数据的表名
        /// </summary>
        /// <returns></returns>
        public override string getTableName() {
            return customerSelect1.getTableName();
        }

        /// <summary>
        /// 获取选择器存储数据的数据连接串
        /// </summary>
        /// <returns></returns>
        public override string getConnectionString() {
            return customerSelect1.ConnectionString;
        }

        /// <summary>
        /// 表示是否选择了数据
        /// </summary>
        /// <returns></returns>
        public override bool hasSelected() {
            return customerSelect1.HasSelected;
        }

        /// <summary>
        /// 初始化界面 因为为过滤查询 所以初始化表时就为初始数据。
        /// 当初始化好表后就为初始数据，未经过滤查询，那么就不需要在调用这个方法再重新过滤数据。
        /// </summary>
        /// <param name="connectionString">需要读取的数据库源</param>
        public override void initView(string connectionString) {
            // "1=2" is never true, so the first load lists no customers until a filter is applied.
            customerSelect1.ObjectWhere = " and 1=2";
            customerSelect1.initView(connectionString);//首次初始化时，无需筛选。既不读取客户资料

            // These calls read customerSelect1.ConnectionString, so they must follow
            // customerSelect1.initView above.
            txtRegion.ConnectionString = getConnectionString();
            txtGroup.ConnectionString = getConnectionString();
            txtMathod.ConnectionString = getConnectionString();
            txtProvince.ConnectionString = getConnectionString();
            txtCity.ConnectionString = getConnectionString();
            txtLevel.ConnectionString = getConnectionString();

        }

        /// <summary>
        /// 初始化界面
        /// 在明确已经选择部份数据情况下使用
        /// </summary>
        public override void initView(System.Data.DataTable dtUnSelect, System.Data.DataTable dtSelect) {
            customerSelect1.initView(dtUnSelect, dtSelect, 0);
        }

        /// <summary>
        /// 销毁表
        /// </summary>
        public override void dropTable() {
            customerSelect1.dropTable();
        }
        #endregion

        #region 选择事件
        private void txt_Validated(object sender, EventArgs e)
        {
            if (sender is TextBoxSelect)
            {
                // Only a changed selection rebuilds the filter, which avoids a reload each time
                // focus leaves an untouched box.
                if (!((TextBoxSelect)sender).IsChanged)
                { // value没有改变时 不应用这个设置
                    return;
                }
            }
            else
            { // 用户 手工输入防止 重复进行值选择
                // Any other sender is custId, which is compared by its trimmed text.
                if (orgValue.Equals(custId.Text.Trim()))
                {
                    return;
                }
                else orgValue=custId.Text;
            }

            // Null values become "" so the Equals calls below cannot throw on a box never picked.
            txtRegion.Value = txtRegion.Value == null ? "" : txtRegion.Value;
            txtGroup.Value = txtGroup.Value == null ? "" : txtGroup.Value;
            txtMathod.Value = txtMathod.Value == null ? "" : txtMathod.Value;
            txtProvince.Value = txtProvince.Value == null ? "" : txtProvince.Value;
            txtCity.Value = txtCity.Value == null ? "" : txtCity.Value;
            txtLevel.Value = txtLevel.Value == null ? "" : txtLevel.Value;
            // Each non-empty filter adds one " and ..." clause. For example, custId "A'1" with
            // region value "'N'" gives " and customer_id like '%A''1%' and region in ('N')", with
            // the quote doubled.
            customerSelect1.ObjectWhere =
                (custId.Text.Equals("")?"":" and customer_id like '%"+custId.Text.Replace("'", "''")+"%'")+
                (txtRegion.Value.Equals("") ? "" : " and region in (" + txtRegion.Value + ")") +
                (txtGroup.Value.Equals("") ? "" : " and [group] in (" + txtGroup.Value + ")") +
                (txtMathod.Value.Equals("") ? "" : " and mathod in (" + txtMathod.Value + ")") +
                (txtProvince.Value.Equals("") ? "" : " and province in (" + txtProvince.Value + ")") +
                (txtCity.Value.Equals("") ? "" : " and city in (" + txtCity.Value + ")")+
                (txtLevel.Value.Equals("") ? "" : " and [level] in (" + txtLevel.Value + ")");
            // The reload applies the new ObjectWhere.
            customerSelect1.initView(getConnectionString());
        }
        #endregion

        private void custId_KeyPress(object sender, KeyPressEventArgs e)
        {
            // On Enter, orgValue is set to a value that differs from the typed id, so
            // txt_Validated queries again. Moving focus then raises custId's Validated event.
            if (e.KeyChar == 13)
            {
                orgValue = "sentinel#4!$#S";
                customerSelect1.Focus();
            }
        }
    }
}
