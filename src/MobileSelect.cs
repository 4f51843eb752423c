/*
 * A model selector whose init override assigns nothing.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

namespace CommonComponents
{
	/// <summary>
	/// 机型选择器
	/// </summary>
	public class MobileSelect : IObjectSelect
	{
		public override void init()
		{
		}
	}
}
