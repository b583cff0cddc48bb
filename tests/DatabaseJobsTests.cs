/*
 * Shared helpers for the MariaDB tests and J27 itself. Sql runs statements on its own short-lived
 * connection, F and Call reach non-public fields and methods by reflection, and Dismissing closes
 * message boxes by polling with a WinForms timer. J27 builds a six-table schema with comments and
 * two foreign keys, walks frm_reverseMySQL's three steps through its buttons, and checks the
 * Project that step 3 produces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SpeedERD;
using YellowLib;
using Xunit;

// J27 (MySQL to diagram) and J31 (run a script on MySQL) on the local MariaDB, through the forms' own handlers.
public partial class DatabaseJobsTests
{
    /// <summary>
    /// The login of the local MariaDB server that both jobs use.
    /// </summary>
    const string Host = "127.0.0.1", Port = "3306", User = "erdtest", Pw = "erdtest";

    /// <summary>
    /// The connection is closed in finally even when a statement throws; an empty database name is
    /// used for server-level statements such as DROP DATABASE and CREATE DATABASE.
    /// </summary>
    static void Sql(string database, params string[] statements)
    {
        var db = new mysqldbconn(Host, Port, database, User, Pw);
        db.open();
        try { foreach (string s in statements) db.ExecuteSQL(s); } finally { db.Close(); }
    }

    /// <summary>
    /// GetField returns null for an unknown name, so a mistyped field name shows up as a
    /// NullReferenceException.
    /// </summary>
    static object F(object o, string name) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

    /// <summary>
    /// Unlike DialogDriver.Call, this returns the method's result (GetProject relies on that), and
    /// an exception the method throws arrives wrapped in TargetInvocationException.
    /// </summary>
    static object Call(object o, string name, params object[] args) =>
        o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

    /// <summary>Runs act, closing every message box it opens; returns how many it opened.</summary>
    static int Dismissing(Action act)
    {
        int count = 0;
        // A Windows Forms timer ticks on the UI thread while a message loop runs; a modal message
        // box runs one, so Tick fires while act is still blocked inside the box.
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            // The list is copied first because closing a form removes it from OpenForms during the
            // loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                if (f.GetType().FullName.Contains("MessageBox")) { count++; f.Close(); }
        };
        timer.Start();
        // Disposing stops the timer even if act throws, so it cannot close boxes from later tests.
        try { act(); } finally { timer.Dispose(); }
        return count;
    }

    [Fact]
    public void J27_MySQL_schema_becomes_a_diagram_and_the_free_cap_is_five_tables()
    {
        Sql("", "DROP DATABASE IF EXISTS erdtest_rev", "CREATE DATABASE erdtest_rev");
        // Tables t4 to t6 exist only to push the count to six, one past the five-table cap.
        Sql("erdtest_rev",
            "CREATE TABLE customer (id INT AUTO_INCREMENT PRIMARY KEY COMMENT 'customer id', name VARCHAR(50) NOT NULL COMMENT 'full name', score DECIMAL(8,2)) COMMENT='customers'",
            "CREATE TABLE product (code CHAR(8) PRIMARY KEY, title VARCHAR(100))",
            "CREATE TABLE orders (id INT PRIMARY KEY, customer_id INT NOT NULL, product_code CHAR(8), " +
            "CONSTRAINT fk_order_customer FOREIGN KEY (customer_id) REFERENCES customer(id), CONSTRAINT fk_order_product FOREIGN KEY (product_code) REFERENCES product(code))",
            "CREATE TABLE t4 (id INT)", "CREATE TABLE t5 (id INT)", "CREATE TABLE t6 (id INT)");

        using (var form = new frm_reverseMySQL())
        {
            form.Show();
            var step1 = (ucReverseMySQL_STEP1)F(form, "step1");
            ((Control)F(step1, "tb_URL")).Text = Host;
            ((Control)F(step1, "tb_Port")).Text = Port;
            ((Control)F(step1, "tb_ID")).Text = User;
            ((Control)F(step1, "tb_Pw")).Text = Pw;
            Dismissing(() => Call(step1, "btn_ConnTest_Click", null, EventArgs.Empty));
            var dbs = (ComboBox)F(step1, "cb_dbname");
            dbs.SelectedItem = "erdtest_rev";
            var next = (Button)F(form, "btnNext");
            // Next is enabled only once a schema has been chosen.
            Assert.True(next.Enabled);
            next.PerformClick();

            var step2 = F(form, "step2");
            var available = (ListBox)F(step2, "listBoxControl1");
            Assert.Equal(new[] { "customer", "orders", "product", "t4", "t5", "t6" }, available.Items.Cast<string>());
            for (int i = 0; i < available.Items.Count; i++) available.SetSelected(i, true);
            Call(step2, "btnSelect_Click", null, EventArgs.Empty);
            var picked = (ListBox)F(step2, "listBoxControl2");
            // Selecting all six moves only five across, and the warning label gets text.
            Assert.Equal(5, picked.Items.Count);
            Assert.NotEmpty(((Control)F(step2, "lblWarning")).Text);
            picked.ClearSelected();
            // Indexes 3 and 4 are t4 and t5, so sending them back leaves customer, orders and
            // product, as checked below.
            picked.SetSelected(3, true);
            picked.SetSelected(4, true);
            Call(step2, "btnTableReturn_Click", null, EventArgs.Empty);
            Assert.Equal(3, picked.Items.Count);

            // Moving on to step 3 must show no message box.
            Assert.Equal(0, Dismissing(() => next.PerformClick()));
            Project project = (Project)Call(F(form, "step3"), "GetProject");
            // Single makes a lookup fail both on a missing name and on a repeated one.
            Entity E(string n) => project.SpeedObjSaveDataList.Single(o => o.Entity.Name == n).Entity;
            EntityColumn C(string t, string c) => E(t).ColumnList.Single(x => x.Name == c);

            Assert.Equal(new[] { "customer", "orders", "product" }, project.SpeedObjSaveDataList.Select(o => o.Entity.Name));
            Assert.Equal("customers", E("customer").Description);
            Assert.Equal(new[] { "id", "name", "score" }, E("customer").ColumnList.Select(c => c.Name));
            // AUTO_INCREMENT together with PRIMARY KEY comes out as both a primary key and an
            // identity column.
            Assert.True(C("customer", "id").TypeInfo.PrimaryKey && C("customer", "id").TypeInfo.IdentityProperty);
            Assert.Equal("customer id", C("customer", "id").Description);
            Assert.Equal("varchar(50)", C("customer", "name").TypeInfo.finalString);
            Assert.False(C("customer", "name").TypeInfo.AllowNull);
            // DECIMAL(8,2) gives the column a Size of 8.
            Assert.Equal(8, C("customer", "score").TypeInfo.Size);
            Assert.True(C("product", "code").TypeInfo.PrimaryKey);
            Assert.False(C("orders", "customer_id").TypeInfo.PrimaryKey);

            // Each foreign key becomes one RefLine named after its constraint.
            Assert.Equal(new[] { "fk_order_customer", "fk_order_product" }, project.LineList.Select(l => l.RefLineName).OrderBy(n => n));
            RefLine toCustomer = project.LineList.Single(l => l.RefLineName == "fk_order_customer");
            string Thumb(string n) => project.SpeedObjSaveDataList.Single(o => o.Entity.Name == n).ThumbId;
            // The referenced table, customer, is the parent end, and the referencing table,
            // orders, is the slave end.
            Assert.Equal(Thumb("customer"), toCustomer.ParentThumbID);
            Assert.Equal(Thumb("orders"), toCustomer.SlaveThumbID);
            KeyPair pair = Assert.Single(toCustomer.KeyPairList);
            Assert.Equal(("id", "customer_id"), (pair.ParentColumnName, pair.childKeyName));
            // The child column also points to the parent column by ID, not just by name in the key
            // pair.
            Assert.Equal(C("customer", "id").ID, C("orders", "customer_id").ParentColumnID);

            // The last Next ends the wizard with DialogResult.OK.
            next.PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }
    }
}
