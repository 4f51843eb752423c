/*
 * Checks SelectDialog and TextBoxSelect against the three region rows a, b and c loaded into
 * dictregion. The dialog test reads the list view straight after showing the dialog. The
 * TextBoxSelect test opens the dialog twice through button1: first to pick values, then to see
 * which rows come back ticked.
 */
using System.Windows.Forms;
using Xunit;

namespace CommonComponents.Tests
{
    public class SelectDialogTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from these same three
        /// rows.
        /// </summary>
        public SelectDialogTests()
        {
            Db.Fill("dictregion", new object[] { "a" }, new object[] { "b" }, new object[] { "c" });
        }

        [Fact]
        public void SelectDialogListsItsRowsCheckedByColumnZero()
        {
            SelectDialog dlg = new SelectDialog();
            dlg.ConnectionString = Db.ConnectionString;
            // Column zero is not a visible column; its 1 or 0 sets each row's tick. Only 'b'
            // yields 1, and ordering by region puts it at index 1.
            dlg.DataSource = "select case when region='b' then 1 else 0 end checked, region 区域, 'x' note from dictregion order by region";
            dlg.Show();
            // The assertions read the list only after DoEvents has processed the messages queued
            // by Show.
            Application.DoEvents();
            Assert.Equal(new[] { "区域", "note" }, new[] { dlg.ListView1.Columns[0].Text, dlg.ListView1.Columns[1].Text });
            Assert.Equal(3, dlg.ListView1.Items.Count);
            Assert.Equal("b", dlg.ListView1.Items[1].Text);
            Assert.Equal("x", dlg.ListView1.Items[1].SubItems[1].Text);
            Assert.Equal(new[] { false, true, false }, new[] { dlg.ListView1.Items[0].Checked, dlg.ListView1.Items[1].Checked, dlg.ListView1.Items[2].Checked });
            dlg.Close();
        }

        [Fact]
        public void TextBoxSelectTakesTheTickedItemsAndTicksThemAgain()
        {
            TextBoxSelect box = new TextBoxSelect();
            box.ConnectionString = Db.ConnectionString;
            // The source has no leading select keyword.
            box.DataSource = "region 区域 from dictregion";
            box.KeyId = "region";
            Form form = Db.Host(box);
            bool[] checkedAgain = null;
            Db.WhenDialogOpens(new[] { "a", "b" }, "button1", delegate { });
            Db.Find<Button>(box, "button1").PerformClick();
            // Picking a and b stores them quoted and comma-joined in Value, while the text box
            // shows them unquoted.
            Assert.Equal("'a','b'", box.Value);
            Assert.Equal("a,b", Db.Find<TextBox>(box, "textBox1").Text);

            // The second opening picks nothing and closes through button2; the delegate records
            // the ticks while the dialog is open.
            Db.WhenDialogOpens(new string[0], "button2", delegate(SelectDialog dlg)
            {
                checkedAgain = new[] { dlg.ListView1.Items[0].Checked, dlg.ListView1.Items[1].Checked, dlg.ListView1.Items[2].Checked };
            });
            Db.Find<Button>(box, "button1").PerformClick();
            // Rows a and b come back ticked from the stored Value, and the Value itself is
            // unchanged.
            Assert.Equal(new[] { true, true, false }, checkedAgain);
            Assert.Equal("'a','b'", box.Value);
            form.Close();
        }
    }
}
