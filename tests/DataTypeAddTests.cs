/*
 * Drives FrmDataTypeAdd the way a user does, through DialogDriver's reflection: each test opens
 * the dialog for MSSQL, fills its controls, invokes btnSure_Click, and then reads back the
 * MSSQL.bin file the dialog wrote by deserializing it with BinaryFormatter. Every test deletes
 * that file before it starts and again in finally, so the saved list holds only what that test
 * clicked.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;
using YellowLib;
using YellowUI;
using static DialogDriver;

/// <summary>
/// Tests in the WinForms collection run one after another, because they share one
/// Application.OpenForms when they look for message boxes.
/// </summary>
[Collection("WinForms")]
public class DataTypeAddTests
{
    static readonly string MssqlFile = Application.StartupPath + @"\DataTypeAdd\MSSQL.bin";

    /// <summary>
    /// The database is set and its type list loaded before Show, so the type combo is already
    /// filled when Fill picks from it.
    /// </summary>
    static FrmDataTypeAdd Open()
    {
        var form = new FrmDataTypeAdd();
        Call(form, "SetDatabaseAndReload", DatabaseType.MSSQL);
        Call(form, "SetSourceDataTypes", DataTypeList.GetMSSQLDataTypes());
        form.Show();
        return form;
    }

    /// <summary>
    /// Setting SelectedItem to a value that is not among the combo's items leaves the selection
    /// unchanged, so type must be one of the listed MSSQL type names.
    /// </summary>
    static void Fill(FrmDataTypeAdd form, string name, string type, string size, string scale, bool primary)
    {
        Get<ComboBox>(form, "cmbDataType").SelectedItem = type;
        Get<TextBox>(form, "tbColumnName").Text = name;
        Get<TextBox>(form, "tbColumnSize").Text = size;
        Get<TextBox>(form, "tbDecimalSize").Text = scale;
        Get<CheckBox>(form, "chkPrimary").Checked = primary;
    }

    static void Clear()
    {
        if (File.Exists(MssqlFile)) File.Delete(MssqlFile);
    }

    /// <summary>
    /// This reads the whole file back as the list the dialog appends to, and it throws if no save
    /// has created the file yet.
    /// </summary>
    static List<usefulDataType> Saved()
    {
        using (var file = File.OpenRead(MssqlFile)) return (List<usefulDataType>)new BinaryFormatter().Deserialize(file);
    }

    [Fact]
    public void A_defined_column_type_is_saved_for_its_database()
    {
        Clear();
        try
        {
            var form = Open();
            Fill(form, "Price", "decimal", "10", "2", primary: true);
            Assert.True(Get<TextBox>(form, "tbColumnSize").Enabled && Get<TextBox>(form, "tbDecimalSize").Enabled);
            Click(form, "btnSure_Click");

            // Assert.Single fails unless exactly one entry was saved, and returns that entry for
            // the field checks.
            var saved = Assert.Single(Saved());
            Assert.Equal(("Price", "decimal", 10, 2), (saved.Name, saved.TypeName, saved.width, saved.scale));
            Assert.True(saved.isPrimary);
            Assert.False(saved.isNull);
            // A successful save closes the dialog, so the form ends up disposed.
            Assert.True(form.IsDisposed);
        }
        finally { Clear(); }
    }

    [Fact]
    public void Identity_values_are_kept_only_while_identity_is_on()
    {
        Clear();
        try
        {
            var form = Open();
            Fill(form, "Id", "int", "", "", primary: false);
            Get<CheckBox>(form, "chkIsIdentity").Checked = true;
            Get<TextBox>(form, "tbSeed").Text = "100";
            Get<TextBox>(form, "tbIncrement").Text = "5";
            Click(form, "btnSure_Click");
            // A fresh dialog appends to the same file, so saved[0] is the first click and saved[1]
            // is the second.
            form = Open();
            Fill(form, "Id2", "int", "", "", primary: false);
            Get<TextBox>(form, "tbSeed").Text = "7";
            Click(form, "btnSure_Click");

            var saved = Saved();
            Assert.Equal((true, 100, 5), (saved[0].isIdentity, saved[0].seed, saved[0].increment));
            // Seed 7 was typed while identity was off, yet the entry is stored with seed 0 and
            // increment 0.
            Assert.Equal((false, 0, 0), (saved[1].isIdentity, saved[1].seed, saved[1].increment));
        }
        finally { Clear(); }
    }

    [Fact]
    public void An_exact_duplicate_is_refused_and_the_dialog_stays_open()
    {
        Clear();
        try
        {
            var first = Open();
            Fill(first, "Price", "decimal", "10", "2", primary: false);
            Click(first, "btnSure_Click");
            var second = Open();
            Fill(second, "Price", "decimal", "10", "2", primary: false);

            // MessagesDuring collects the text of every message box the click shows and closes
            // each one.
            var messages = MessagesDuring(() => Click(second, "btnSure_Click"));

            Assert.Equal(new[] { "This data type already exists." }, messages);
            // After the refusal the file still holds only the first entry, and the second dialog
            // stays undisposed until the test closes it.
            Assert.Single(Saved());
            Assert.False(second.IsDisposed);
            second.Close();
        }
        finally { Clear(); }
    }
}
