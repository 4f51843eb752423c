/*
 * Gives the base selector its two columns and its source table, goods. Column 0, goods_no, is the
 * default key for excluding chosen rows and removing them.
 */
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace CommonComponents
{
	/// <summary>
	/// 商品选择器
	/// </summary>
	public class GoodsSelect : IObjectSelect
	{
		public override void init()
		{
			objectFields = new ArrayList();
			IObjectSelect.Field f1 = new IObjectSelect.Field();
			f1.id="goods_no";
			f1.name="货号";
			objectFields.Add(f1);
			IObjectSelect.Field f2 = new IObjectSelect.Field();
			f2.id = "goods_na";
			f2.name="品名";
			objectFields.Add(f2);
			objectTableName = "goods";
		}
	}
}
