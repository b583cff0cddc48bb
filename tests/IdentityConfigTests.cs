/*
 * Opens frmIdentityConfig on an EntityColumn, drives its checkbox, text boxes and OK or Enter
 * handlers, and checks what is written back to the column's TypeInfo, IsNull and IdentityString.
 * Open calls SetColumn before showing the form, so each test starts from controls that reflect the
 * column.
 */
using System;
using System.Windows.Forms;
using Xunit;
using YellowLib;
using YellowUI;
using static DialogDriver;

[Collection("WinForms")]
public class IdentityConfigTests
{
    /// <summary>
    /// The form is returned shown and not disposed; each test works on it directly.
    /// </summary>
    static frmIdentityConfig Open(EntityColumn column)
    {
        var form = new frmIdentityConfig();
        Call(form, "SetColumn", column);
        form.Show();
        return form;
    }

    [Fact]
    public void Turning_identity_on_sets_seed_and_increment_and_forces_not_null()
    {
        var column = new EntityColumn { IsNull = true };
        var form = Open(column);
        Assert.False(Get<CheckBox>(form, "ckIdentity").Checked);
        Assert.False(Get<TextBox>(form, "txtSeed").Enabled);

        Get<CheckBox>(form, "ckIdentity").Checked = true;
        Get<TextBox>(form, "txtSeed").Text = "5";
        Get<TextBox>(form, "txtIncrement").Text = "2";
        // Enter in the increment box is enough to commit: the asserts below expect the values
        // written and the form hidden, with no OK click.
        Call(form, "txtIncrement_KeyDown", form, new KeyEventArgs(Keys.Enter));

        Assert.True(column.TypeInfo.IdentityProperty);
        Assert.Equal((5, 2), (column.TypeInfo.Seed, column.TypeInfo.Increment));
        Assert.False(column.TypeInfo.AllowNull);
        Assert.False(column.IsNull);
        // Seed 5 and increment 2 give the text " identity(5,2)", which keeps its leading space.
        Assert.Equal(" identity(5,2)", column.IdentityString);
        Assert.False(form.Visible);
    }

    [Fact]
    public void An_identity_column_shows_its_values_and_a_zero_increment_as_one()
    {
        var column = new EntityColumn();
        // The increment is left at its default, which the dialog shows as 1.
        column.TypeInfo.IdentityProperty = true;
        column.TypeInfo.Seed = 100;
        var form = Open(column);

        Assert.True(Get<CheckBox>(form, "ckIdentity").Checked);
        Assert.Equal("100", Get<TextBox>(form, "txtSeed").Text);
        Assert.Equal("1", Get<TextBox>(form, "txtIncrement").Text);
    }

    [Fact]
    public void Turning_identity_off_clears_the_identity_text_and_leaves_null_alone()
    {
        var column = new EntityColumn { IsNull = true, IdentityString = " identity(1,1)" };
        column.TypeInfo.IdentityProperty = true;
        column.TypeInfo.Seed = column.TypeInfo.Increment = 1;
        var form = Open(column);

        Get<CheckBox>(form, "ckIdentity").Checked = false;
        Click(form, "cmdOK_Click");

        Assert.False(column.TypeInfo.IdentityProperty);
        Assert.Equal(string.Empty, column.IdentityString);
        // IsNull stays true: turning identity off neither restores nor changes nullability.
        Assert.True(column.IsNull);
    }

    [Fact]
    public void A_seed_that_is_not_a_number_stops_before_the_values_are_written()
    {
        var column = new EntityColumn();
        var form = Open(column);
        Get<CheckBox>(form, "ckIdentity").Checked = true;
        Get<TextBox>(form, "txtSeed").Text = "abc";

        // "abc" fails to parse before anything is written, so Seed stays 0, IdentityString stays
        // empty and the form stays visible. That is why it is closed by hand.
        Assert.Throws<FormatException>(() => Click(form, "cmdOK_Click"));
        Assert.Equal(0, column.TypeInfo.Seed);
        Assert.Equal(string.Empty, column.IdentityString ?? string.Empty);
        Assert.True(form.Visible);
        form.Close();
    }
}
