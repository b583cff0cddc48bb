/*
 * Drives frmDataTypeSelector for MSSQL against an EntityColumn: the tests pick a type in
 * cbDataType, adjust the size and digit spinners, invoke btnOK_Click, and read what was written to
 * column.TypeInfo. The last test writes the preset file twice, once as a BinaryFormatter list and
 * once as AES-encrypted JSON, and checks that the preset combo lists both in Name:Title form.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Xunit;
using YellowLib;
using YellowUI;
using static DialogDriver;

[Collection("WinForms")]
public class DataTypeSelectorTests
{
    static readonly string MssqlPresets = Application.StartupPath + @"\Setting\MsUsefulTypeList.y";

    static frmDataTypeSelector Open(EntityColumn column)
    {
        var form = new frmDataTypeSelector();
        Call(form, "SetDatabaseType", DatabaseType.MSSQL);
        Call(form, "SetEditedColumn", column);
        form.Show();
        return form;
    }

    [Fact]
    public void Picking_a_type_with_size_and_decimals_writes_them_to_the_column()
    {
        var column = new EntityColumn();
        var form = Open(column);
        Get<ComboBox>(form, "cbDataType").SelectedItem = "decimal";
        var size = Get<NumericUpDown>(form, "numSize");
        Assert.True(size.Visible && Get<NumericUpDown>(form, "numDigit").Visible);
        // Choosing decimal shows both spinners and starts the size at 10.
        Assert.Equal(10, size.Value);

        size.Value = 12;
        Get<NumericUpDown>(form, "numDigit").Value = 3;
        Click(form, "btnOK_Click");

        var info = column.TypeInfo;
        Assert.Equal(("decimal", true, true), (info.TypeName.Name, info.TypeName.UseSize, info.TypeName.UseDigit));
        // DefaultSize follows the chosen size, so 12 becomes both Size and DefaultSize, and 3
        // becomes DecimalSize.
        Assert.Equal((12L, 12L, 3L), (info.Size, info.DefaultSize, info.DecimalSize));
        // OK hides the form rather than closing it, so only Visible is checked.
        Assert.False(form.Visible);
    }

    [Fact]
    public void The_column_type_is_preselected_and_a_type_without_size_hides_the_size()
    {
        var column = new EntityColumn();
        column.TypeInfo.TypeName = new DataType("int");
        var form = Open(column);

        Assert.Equal("int", Get<ComboBox>(form, "cbDataType").Text);
        Click(form, "btnOK_Click");
        // For int, which takes no size, UseSize ends up false on the column.
        Assert.False(column.TypeInfo.TypeName.UseSize);
    }

    [Fact]
    public void A_type_not_in_the_list_is_refused()
    {
        var column = new EntityColumn();
        var form = Open(column);
        Get<ComboBox>(form, "cbDataType").Text = "nosuchtype";

        var messages = MessagesDuring(() => Click(form, "btnOK_Click"));

        // A refused name shows the reselect message, leaves the column's type name empty, and
        // keeps the form open, so the test closes it itself.
        Assert.Equal(new[] { CGlobal.PleaseReselectDataType }, messages);
        Assert.Equal(string.Empty, column.TypeInfo.TypeName.Name);
        Assert.True(form.Visible);
        form.Close();
    }

    [Fact]
    public void Saved_presets_of_the_database_are_offered_from_either_file_format()
    {
        // The Setting folder may not exist yet; finally removes only the file.
        Directory.CreateDirectory(Path.GetDirectoryName(MssqlPresets));
        try
        {
            using (var file = File.Create(MssqlPresets))
                new BinaryFormatter().Serialize(file, new List<usefulDataType> { new usefulDataType { Name = "Code", Title = "code column" } });
            Assert.Equal(new[] { "Code:code column" }, Presets());

            string json = JsonConvert.SerializeObject(new[] { new usefulDataType { Name = "Id", Title = "key" } });
            // The key and IV are the UTF-8 bytes of the CGlobal strings, the same ones the
            // selector uses to decrypt.
            File.WriteAllBytes(MssqlPresets, CAES.EncryptStringToBytes(json, Encoding.UTF8.GetBytes(CGlobal.FileEncodingKY), Encoding.UTF8.GetBytes(CGlobal.FileEncodingIV)));
            Assert.Equal(new[] { "Id:key" }, Presets());
        }
        finally { File.Delete(MssqlPresets); }
    }

    /// <summary>
    /// Presets are loaded when the database type is set, so a form that is never shown is enough to
    /// read cbPresetDType's items.
    /// </summary>
    static string[] Presets()
    {
        var form = new frmDataTypeSelector();
        Call(form, "SetDatabaseType", DatabaseType.MSSQL);
        return Get<ComboBox>(form, "cbPresetDType").Items.Cast<string>().ToArray();
    }
}
