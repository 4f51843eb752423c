/*
 * Drives WarehouseSelect on a hosted form the way a user would, by highlighting rows and clicking
 * the arrow buttons. It checks both lists and the temporary table behind them. The first test
 * covers ObjectWhere filtering, moves in both directions and dropTable. The second checks that
 * initView with two tables shows them as given and stores the chosen table's rows.
 */
using System.Windows.Forms;
using Xunit;

namespace CommonComponents.Tests
{
    public class ObjectSelectTests
    {
        static string[] Texts(ListView list)
        {
            string[] texts = new string[list.Items.Count];
            // Item text is the first column, the warehouse number here.
            for (int i = 0; i < texts.Length; i++) texts[i] = list.Items[i].Text;
            return texts;
        }

        /// <summary>Highlights the rows of list whose first column is in keys, then clicks button.</summary>
        static void Move(Control select, string list, string button, params string[] keys)
        {
            foreach (ListViewItem item in Db.Find<ListView>(select, list).Items)
                item.Selected = System.Array.IndexOf(keys, item.Text) >= 0;
            Db.Find<Button>(select, button).PerformClick();
        }

        [Fact]
        public void WarehouseSelectStoresTheMovedRowsInItsTable()
        {
            Db.Fill("warehouse", new object[] { "W1", "一仓", "north" }, new object[] { "W2", "二仓", "north" }, new object[] { "W3", "三仓", "north" }, new object[] { "W4", "四仓", "south" });
            WarehouseSelect select = new WarehouseSelect();
            Form form = Db.Host(select);
            // ObjectWhere must be set before initView reads the candidates; W4, in region south,
            // is filtered out.
            select.ObjectWhere = " and region='north'";
            select.initView(Db.ConnectionString);
            ListView candidates = Db.Find<ListView>(select, "listView1"), chosen = Db.Find<ListView>(select, "listView2");
            Assert.Equal("仓库编号", candidates.Columns[0].Text);
            Assert.Equal(new[] { "W1", "W2", "W3" }, Texts(candidates));
            Assert.False(select.HasSelected);

            Move(select, "listView1", "button1", "W1", "W3");
            Assert.True(select.HasSelected);
            // W1 and W3 leave the candidates because loadView excludes keys already in the
            // temporary table.
            Assert.Equal(new[] { "W2" }, Texts(candidates));
            Assert.Equal(new[] { "W1", "W3" }, Texts(chosen));
            // The chosen list is reloaded from the temporary table, so its name column shows that
            // the stored row kept both fields.
            Assert.Equal("三仓", chosen.Items[1].SubItems[1].Text);
            Assert.Equal(2, Db.Execute("select * from " + select.getTableName()).Rows.Count);

            Move(select, "listView2", "button2", "W1");
            // Moving W1 back deletes it by key, so it reappears among the candidates and only W3
            // stays stored.
            Assert.Equal(new[] { "W1", "W2" }, Texts(candidates));
            Assert.Equal("W3", Db.Execute("select warehouse_no from " + select.getTableName()).Rows[0][0]);

            string table = select.getTableName();
            select.dropTable();
            // After dropTable the old table name no longer resolves, so reading from it fails.
            Assert.Throws<System.Data.SqlClient.SqlException>(() => Db.Execute("select * from " + table));
            form.Close();
        }

        [Fact]
        public void InitViewWithTablesShowsThemAndStoresTheChosenRows()
        {
            Db.Fill("warehouse", new object[] { "W1", "一仓", "north" }, new object[] { "W2", "二仓", "north" }, new object[] { "W3", "三仓", "north" });
            WarehouseSelect select = new WarehouseSelect();
            Form form = Db.Host(select);
            // The first initView stores the connection string that the three-argument overload
            // reuses.
            select.initView(Db.ConnectionString);
            // Key column 0 is warehouse_no, and the chosen table replaces whatever the temporary
            // table held before.
            select.initView(Db.Execute("select warehouse_no, warehouse_na from warehouse where warehouse_no='W2'"),
                Db.Execute("select warehouse_no, warehouse_na from warehouse where warehouse_no<>'W2'"), 0);
            Assert.Equal(new[] { "W2" }, Texts(Db.Find<ListView>(select, "listView1")));
            Assert.Equal(new[] { "W1", "W3" }, Texts(Db.Find<ListView>(select, "listView2")));
            Assert.Equal(2, Db.Execute("select * from " + select.getTableName()).Rows.Count);
            select.dropTable();
            form.Close();
        }
    }
}
