/*
 * Wraps a GoodsSelect list with a filter panel of ten TextBoxSelect fields and a goods number box,
 * and turns their values into one SQL condition string. The ISelect overrides forward to
 * goodsSelect1, which holds the connection string, the table name and the selection state.
 * initView(string) first loads the list with a never-true condition, then gives goodsSelect1's
 * connection string to every filter field. Whenever a filter field or the number box validates
 * with a changed value, txt_Validated rebuilds ObjectWhere from all fields at once and reloads the
 * list.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CommonComponents
{
    public partial class GoodsSelectEx : ISelect
    {
        public GoodsSelectEx()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Goods number text that last caused a reload; txt_Validated skips the rebuild while the
        /// trimmed box text still equals it.
        /// </summary>
        private string orgValue = "";

        public override void initView(DataTable dtUnSelect, DataTable dtSelect)
        {
            goodsSelect1.initView(dtUnSelect, dtSelect, 0);
        }
        public override string getTableName()
        {
            return goodsSelect1.getTableName();
        }
        public override string getConnectionString()
        {
            return goodsSelect1.ConnectionString;
        }
        public override bool hasSelected()
        {
            return goodsSelect1.HasSelected;
        }
        public override void initView(string connectionString)
        {
            // 1=2 is never true, so any query that appends this fragment yields no rows.
            goodsSelect1.ObjectWhere = " and 1=2";
            goodsSelect1.initView(connectionString);
            // Read from goodsSelect1 after its initView runs, so every filter field uses the
            // connection string it holds at that point.
            txtBrand.ConnectionString = getConnectionString();
            txtCategory.ConnectionString = getConnectionString(); 
            txtrange.ConnectionString = getConnectionString(); 
            txtSex.ConnectionString = getConnectionString(); 
            txtSeason.ConnectionString = getConnectionString();
            txtyear.ConnectionString = getConnectionString();
            txtNewold.ConnectionString = getConnectionString();
            txtAuthorisation.ConnectionString = getConnectionString();
            txtMaterial.ConnectionString = getConnectionString();
            txtPattern.ConnectionString = getConnectionString();
        }

        public override void dropTable()
        {
            goodsSelect1.dropTable();
        }

        private void txt_Validated(object sender, EventArgs e)
        {

            if (sender is TextBoxSelect)
            {
                // Filter fields carry their own change flag; an unchanged field causes no reload.
                if (((TextBoxSelect)sender).IsChanged == false) return;
            }
            else
            {
                // Reached only for the goods number box.
                if (orgValue.Equals(goodsId.Text.Trim())) return;
                orgValue = goodsId.Text;
               
            }
            // Null values become empty strings so the Equals checks below cannot throw; an empty
            // string also means the field adds no clause.
            txtBrand.Value = txtBrand.Value==null?"":txtBrand.Value;
            txtCategory.Value = txtCategory.Value==null?"":txtCategory.Value;
            txtrange.Value = txtrange.Value==null?"":txtrange.Value;
            txtSex.Value = txtSex.Value==null?"":txtSex.Value;
            txtSeason.Value = txtSeason.Value==null?"":txtSeason.Value;
            txtyear.Value = txtyear.Value == null ? "" : txtyear.Value;
            txtNewold.Value = txtNewold.Value == null ? "" : txtNewold.Value;
            txtAuthorisation.Value = txtAuthorisation.Value == null ? "" : txtAuthorisation.Value;
            txtMaterial.Value = txtMaterial.Value == null ? "" : txtMaterial.Value;
            txtPattern.Value = txtPattern.Value == null ? "" : txtPattern.Value; 
            // Each non-empty field adds one " and ..." clause; for example goods number AB and
            // brand value V give " and goods_no like '%AB%' and Brand in (V)". Single quotes in
            // the goods number are doubled, so O'K becomes O''K, while the field values go into
            // the IN lists as they stand.
            goodsSelect1.ObjectWhere = (goodsId.Text.Equals("") ? "" : " and goods_no like '%" + goodsId.Text.Replace("'", "''") + "%'") + (txtBrand.Value.Equals("") ? "" : " and Brand in (" + txtBrand.Value + ")") + (txtCategory.Value.Equals("") ? "" : " and Category in (" + txtCategory.Value + ")") + (txtrange.Value.Equals("") ? "" : " and range in (" + txtrange.Value + ")") + (txtSex.Value.Equals("") ? "" : " and Sex in (" + txtSex.Value + ")") + (txtSeason.Value.Equals("") ? "" : " and Season in (" + txtSeason.Value + ")") + (txtyear.Value.Equals("") ? "" : " and [year] in (" + txtyear.Value + ")") + (txtNewold.Value.Equals("") ? "" : " and Newold in (" + txtNewold.Value + ")") + (txtAuthorisation.Value.Equals("") ? "" : " and Authorisation in (" + txtAuthorisation.Value + ")") + (txtMaterial.Value.Equals("") ? "" : " and Material in (" + txtMaterial.Value + ")") + (txtPattern.Value.Equals("") ? "" : " and Pattern in (" + txtPattern.Value + ")");
            // Reloads the list under the new condition.
            goodsSelect1.initView(getConnectionString());
        }

        private void goodsId_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 13 is the Enter key.
            if (13==e.KeyChar)
            {
                // Set to a value that ordinary typed text does not match, so the Validated raised
                // as focus leaves the box does not return early and the list reloads even when the
                // number is unchanged.
                orgValue = "sentinel#4!$#S";
                goodsSelect1.Focus();
            }
                
        }
    }
}
