/*
 * Wraps a WarehouseSelect list with a region filter and a warehouse number box, and turns their
 * values into a SQL condition string. The ISelect overrides forward to warehouseSelect1, which
 * holds the connection string and the selection state. initView(string) loads with a never-true
 * condition, then gives the region field the list's connection string. A changed region or number
 * rebuilds ObjectWhere and reloads the list.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CommonComponents
{
    public partial class WarehouseSelectEx : ISelect
    {
        public WarehouseSelectEx()
        {
            InitializeComponent();
        }
        private string orgValue = "";
        public override void initView(DataTable dtUnSelect, DataTable dtSelect)
        {
            warehouseSelect1.initView(dtUnSelect, dtSelect, 0);
        }
        public override string getTableName()
        {
            return warehouseSelect1.getTableName();
        }
        public override string getConnectionString()
        {
            return warehouseSelect1.ConnectionString;
        }
        public override bool hasSelected()
        {
            return warehouseSelect1.HasSelected;
        }
        public override void initView(string connectionString)
        {
            warehouseSelect1.ObjectWhere = " and 1=2";
            warehouseSelect1.initView(connectionString);
            txtRegion.ConnectionString = getConnectionString();
        }

        public override void dropTable()
        {
            warehouseSelect1.dropTable();
        }

        private void txt_Validated(object sender, EventArgs e)
        {

            if (sender is TextBoxSelect)
            {
                if (((TextBoxSelect)sender).IsChanged == false) return;
            }
            else
            {
                // Number box: skip the reload while the trimmed text equals the last value used.
                if (orgValue.Equals(warehouseId.Text.Trim())) return;
                orgValue = warehouseId.Text;

            }
            txtRegion.Value = txtRegion.Value == null ? "" : txtRegion.Value;
            // Example: number 12 and region value R give " and warehouse_no like '%12%' and region
            // in (R)"; quotes in the number are doubled, and the region value is inserted as it
            // stands.
            warehouseSelect1.ObjectWhere = (warehouseId.Text.Equals("") ? "" : " and warehouse_no like '%" + warehouseId.Text.Replace("'", "''") + "%'") + (txtRegion.Value.Equals("") ? "" : " and region in (" + txtRegion.Value + ")");
            warehouseSelect1.initView(getConnectionString());
        }
         
        private void warehouseId_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (13 == e.KeyChar)
            {
                // Makes the Validated raised as focus moves to the list rebuild the filter even
                // when the number is unchanged.
                orgValue = "sentinel#4!$#S";
                warehouseSelect1.Focus();
            }

        }
    }
}
