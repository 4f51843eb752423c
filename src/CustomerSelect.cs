/*
 * Gives the base selector its two columns and its source table, customer. Column 0, customer_id,
 * is the default key used to exclude chosen rows and to remove them.
 */
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace CommonComponents
{
	/// <summary>
	/// 客户选择器
	/// </summary>
	public class CustomerSelect : IObjectSelect
	{
		public override void init()
		{
			objectFields = new ArrayList();
			IObjectSelect.Field f1 = new IObjectSelect.Field();
			f1.id="customer_id";
			f1.name="店铺编号";
			objectFields.Add(f1);
			IObjectSelect.Field f2 = new IObjectSelect.Field();
			f2.id = "customer_na";
			f2.name="店铺名称";
			objectFields.Add(f2);
			objectTableName = "customer";
		}
	}
}
