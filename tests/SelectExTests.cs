/*
 * Tests WarehouseSelectEx, GoodsSelectEx and CustomerSelectEx after initView. Typing an id prefix
 * and then picking a filter value through a TextBoxSelect should each narrow the candidate list in
 * the panel's nested select control. The Type and Pick helpers drive the controls as a user would,
 * and Candidates counts what remains. Each test calls dropTable on its panel before closing the
 * form.
 */
using System.Windows.Forms;
using Xunit;

namespace CommonComponents.Tests
{
    public class SelectExTests
    {
        /// <summary>
        /// Counts the rows in the listView1 that sits inside the named select control.
        /// </summary>
        static int Candidates(Control panel, string select)
        {
            return Db.Find<ListView>(Db.Find<Control>(panel, select), "listView1").Items.Count;
        }

        /// <summary>Types text into an id box and leaves it, as a user does.</summary>
        static void Type(Control panel, string box, string text, string next)
        {
            Db.Find<TextBox>(panel, box).Focus();
            Db.Find<TextBox>(panel, box).Text = text;
            // Moving focus away makes the box lose focus, so any handler tied to leaving it runs.
            // DoEvents then lets the queued events finish before the test counts rows.
            Db.Find<Control>(panel, next).Focus();
            Application.DoEvents();
        }

        /// <summary>Picks values in a filter's TextBoxSelect through its dialog.</summary>
        static void Pick(Control panel, string box, params string[] values)
        {
            Db.WhenDialogOpens(values, "button1", delegate { });
            Button button = Db.Find<Button>(Db.Find<Control>(panel, box), "button1");
            // Focus goes to the button first, so the box being left loses focus as it would after
            // a real click.
            button.Focus();
            button.PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void WarehouseSelectExFiltersByIdAndRegion()
        {
            Db.Fill("dictregion", new object[] { "north" }, new object[] { "south" });
            Db.Fill("warehouse", new object[] { "W1", "一仓", "north" }, new object[] { "W2", "二仓", "south" }, new object[] { "X3", "三仓", "south" });
            WarehouseSelectEx panel = new WarehouseSelectEx();
            Form form = Db.Host(panel);
            panel.initView(Db.ConnectionString);
            // With no id typed, the list starts empty.
            Assert.Equal(0, Candidates(panel, "warehouseSelect1"));

            // Prefix W matches W1 and W2 but not X3, giving 2; adding region south leaves only W2.
            Type(panel, "warehouseId", "W", "warehouseSelect1");
            Assert.Equal(2, Candidates(panel, "warehouseSelect1"));
            Pick(panel, "txtRegion", "south");
            Assert.Equal(1, Candidates(panel, "warehouseSelect1"));

            // The first listView1 found under the panel is used; its single row is W2, which
            // button1 then stores in the panel's table.
            Db.Find<ListView>(panel, "listView1").Items[0].Selected = true;
            Db.Find<Button>(Db.Find<Control>(panel, "warehouseSelect1"), "button1").PerformClick();
            Assert.True(panel.hasSelected());
            Assert.Equal("W2", Db.Execute("select warehouse_no from " + panel.getTableName()).Rows[0][0]);
            panel.dropTable();
            form.Close();
        }

        [Fact]
        public void GoodsSelectExFiltersByIdAndBrand()
        {
            Db.Fill("dictbrand", new object[] { "b1" }, new object[] { "b2" });
            // Each goods row needs thirteen values, so the columns not used here are filled with
            // null.
            Db.Fill("goods", new object[] { "G1", "衬衫", "A", "b1", null, null, null, null, null, null, null, null, null },
                new object[] { "G2", "长裤", "A", "b2", null, null, null, null, null, null, null, null, null });
            GoodsSelectEx panel = new GoodsSelectEx();
            Form form = Db.Host(panel);
            panel.initView(Db.ConnectionString);
            // Prefix G matches G1 and G2; brand b2 leaves only G2.
            Type(panel, "goodsId", "G", "goodsSelect1");
            Assert.Equal(2, Candidates(panel, "goodsSelect1"));
            Pick(panel, "txtBrand", "b2");
            Assert.Equal(1, Candidates(panel, "goodsSelect1"));
            panel.dropTable();
            form.Close();
        }

        [Fact]
        public void CustomerSelectExFiltersByIdAndLevel()
        {
            Db.Fill("dictlevel", new object[] { "A" }, new object[] { "B" });
            Db.Fill("customer", new object[] { "C1", "一店", "north", "g", "m", "p", "c", "A" },
                new object[] { "C2", "二店", "north", "g", "m", "p", "c", "B" }, new object[] { "D3", "三店", "north", "g", "m", "p", "c", "B" });
            CustomerSelectEx panel = new CustomerSelectEx();
            Form form = Db.Host(panel);
            panel.initView(Db.ConnectionString);
            Assert.Equal(0, Candidates(panel, "customerSelect1"));

            // Prefix C matches C1 and C2 but not D3; level B leaves only C2.
            Type(panel, "custId", "C", "customerSelect1");
            Assert.Equal(2, Candidates(panel, "customerSelect1"));
            Pick(panel, "txtLevel", "B");
            Assert.Equal(1, Candidates(panel, "customerSelect1"));
            // Nothing was chosen, so hasSelected is false.
            Assert.False(panel.hasSelected());
            panel.dropTable();
            form.Close();
        }
    }
}
