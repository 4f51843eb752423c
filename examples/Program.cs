/*
 * Shows the login dialog and returns unless it ends with OK. It then builds one window with a tab
 * for each of three selection panels. Each panel is docked, placed on its page and given the
 * login's connection string through initView. Every panel's dropTable runs when the window closes.
 */
using System;
using System.Windows.Forms;

namespace CommonComponents.Example
{
    /// <summary>
    /// The host program's part: log in, then one window with the three filter-and-select panels.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            LoginDialog login = new LoginDialog();
            // Any result other than OK, such as a cancel, ends the program before any window or
            // panel is created.
            if (login.ShowDialog() != DialogResult.OK)
                return;
            Form form = new Form();
            form.Text = "CommonComponents - " + login.User;
            form.Size = new System.Drawing.Size(640, 460);
            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            form.Controls.Add(tabs);
            ISelect[] panels = { new WarehouseSelectEx(), new GoodsSelectEx(), new CustomerSelectEx() };
            string[] titles = { "仓库", "商品", "店铺" };
            for (int i = 0; i < panels.Length; i++)
            {
                TabPage page = new TabPage(titles[i]);
                panels[i].Dock = DockStyle.Fill;
                page.Controls.Add(panels[i]);
                tabs.TabPages.Add(page);
                // initView runs only after the panel sits on its page, and each panel gets the
                // same connection string from the login.
                panels[i].initView(login.ConnectionString);
            }
            // Each panel drops the table that holds its selection once the window has closed,
            // before Application.Run returns.
            form.FormClosed += delegate { foreach (ISelect panel in panels) panel.dropTable(); };
            Application.Run(form);
        }
    }
}
