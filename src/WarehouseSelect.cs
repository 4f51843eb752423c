/*
 * A selector over the warehouse table whose init defines the listed columns.
 */
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace CommonComponents
{
	/// <summary>
	/// 仓库编号选择器
	/// </summary>
	public class WarehouseSelect : IObjectSelect
	{
		public override void init()
		{
			// Columns are added in order, number then name, each with its database id and display
			// caption.
			objectFields = new ArrayList();
			IObjectSelect.Field f1 = new IObjectSelect.Field();
			f1.id="warehouse_no";
			f1.name="仓库编号";
			objectFields.Add(f1);
			IObjectSelect.Field f2 = new IObjectSelect.Field();
			f2.id = "warehouse_na";
			f2.name="仓库名称";
			objectFields.Add(f2);
			objectTableName = "warehouse";
		}
	}
}
