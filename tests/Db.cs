using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CommonComponents.Tests
{
    /// <summary>
    /// The database of the SQL Server stand-in that tests/run.sh starts; the connection string comes
    /// from the registry (MONO_REGISTRY_PATH) as the program reads it. The schema is loaded once.
    /// </summary>
    static class Db
    {
        static string connectionString;

        public static string ConnectionString
        {
            get
            {
                if (connectionString == null)
                {
                    string schema = File.ReadAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "../../../../src/schema.sql"));
                    connectionString = new Configuration().GetConnectionString();
                    Execute(schema);
                }
                return connectionString;
            }
        }

        /// <summary>Runs sql with values bound to @p0, @p1, ...</summary>
        public static DataTable Execute(string sql, params object[] values)
        {
            DataTable dt = new DataTable();
            SqlCommand cmd = new SqlCommand(sql, new SqlConnection(ConnectionString));
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            new SqlDataAdapter(cmd).Fill(dt);
            return dt;
        }

        /// <summary>Empties table and inserts rows, each value array in the table's column order.</summary>
        public static void Fill(string table, params object[][] rows)
        {
            Execute("delete from " + table);
            foreach (object[] row in rows)
            {
                string marks = "@p0";
                for (int i = 1; i < row.Length; i++) marks += ",@p" + i;
                Execute("insert into " + table + " values (" + marks + ")", row);
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>Shows control on a form of its own, as a host program places it.</summary>
        public static Form Host(Control control)
        {
            Form form = new Form();
            form.Size = new System.Drawing.Size(700, 500);
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>When the modal SelectDialog is open, ticks the items of ticked and clicks button (确定/取消).</summary>
        public static void WhenDialogOpens(string[] ticked, string button, System.Action<SelectDialog> seen)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    SelectDialog dlg = f as SelectDialog;
                    if (dlg == null || !dlg.Visible) continue;
                    timer.Stop();
                    seen(dlg);
                    foreach (ListViewItem item in dlg.ListView1.Items)
                        item.Checked = System.Array.IndexOf(ticked, item.Text) >= 0;
                    Find<Button>(dlg, button).PerformClick();
                    return;
                }
            };
            timer.Start();
        }
    }
}
