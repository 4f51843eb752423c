using System.Data;
using System.Windows.Forms;

namespace CommonComponents
{
	/// <summary>
	/// 带条件过滤的选择面板
	/// </summary>
	public abstract class ISelect : UserControl
	{
		/// <summary>
		/// 获取选择器存储数据的表名
		/// </summary>
		public abstract string getTableName();

		/// <summary>
		/// 获取选择器存储数据的数据连接串
		/// </summary>
		public abstract string getConnectionString();

		/// <summary>
		/// 表示是否选择了数据
		/// </summary>
		public abstract bool hasSelected();

		/// <summary>
		/// 初始化界面
		/// </summary>
		public abstract void initView(string connectionString);

		/// <summary>
		/// 初始化界面, 在明确已经选择部份数据情况下使用
		/// </summary>
		public abstract void initView(DataTable dtUnSelect, DataTable dtSelect);

		/// <summary>
		/// 销毁表
		/// </summary>
		public abstract void dropTable();
	}
}
