/*
 * Drives three dialogs through their private members by reflection and checks what they leave
 * behind. The preferences test saves through frm_Preferences into a temporary folder and resets
 * three GlobalSettings values. It then lets an unconstructed main window load the same file, so
 * the asserts can only pass if the values came back from disk. The theme test writes a .cst file
 * under the Theme folder for ucMenu_design to list, and the presets test checks the column text
 * the often-used types dialog builds for MSSQL.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SpeedERD;
using Xunit;
using YellowLib;
using static DialogDriver;

// J32, J22 and J11 through the 001 dialogs' own code: frm_Preferences' save read by the main window's start, a theme file listed by the design strip,
// the often-used types dialog as far as it runs.
[Collection("WinForms")]
public class DialogJobsTests
{
    [Fact]
    public void J32_a_saved_preference_is_what_the_next_start_reads()
    {
        // A GUID suffix keeps runs apart, and the settings file sits inside the folder, so
        // deleting the folder in finally removes both.
        string dir = Path.Combine(Path.GetTempPath(), "prefs" + Guid.NewGuid().ToString("N")), file = Path.Combine(dir, "Configs.secureyellow");
        try
        {
            using (var prefs = new frm_Preferences())
            {
                Set(prefs, "strPath", dir);
                Set(prefs, "strPath_GPT_Setting", file);
                Get<RadioGroup>(prefs, "radioGroup1").SelectedIndex = 0;
                Get<RadioGroup>(prefs, "radioGroup2").SelectedIndex = 1;
                Get<TextEdit>(prefs, "GPTApiKey").Text = "sk-test";
                Assert.Single(MessagesDuring(() => Click(prefs, "btn_yestoall_Click")));
            }
            // These are reset to values other than the saved ones, so the asserts below can only
            // pass through what LoadConfig reads from the file.
            GlobalSettings.IsAllTimeEditMode = false;
            GlobalSettings.RefLineDesignStyle = RefLineDesignStyle.Default;
            GlobalSettings.GPTApiKey = string.Empty;

            // GetUninitializedObject skips the constructor. Only configFilePath is given, and it
            // is the path LoadConfig reads here.
            var main = (frmRelatiQMain)FormatterServices.GetUninitializedObject(typeof(frmRelatiQMain));
            Set(main, "configFilePath", file);
            Call(main, "LoadConfig");
            Assert.True(GlobalSettings.IsAllTimeEditMode);
            Assert.Equal(RefLineDesignStyle.RectMark, GlobalSettings.RefLineDesignStyle);
            Assert.Equal("sk-test", GlobalSettings.GPTApiKey);
        }
        finally { if (Directory.Exists(dir)) Directory.Delete(dir, true); }
    }

    [Fact]
    public void J22_a_theme_saved_in_the_editors_format_is_listed_by_the_design_strip()
    {
        string themes = Application.StartupPath + "\\Theme", file = Path.Combine(themes, "cstSea" + Guid.NewGuid().ToString("N") + ".cst");
        // Remembers whether the Theme folder is created here, so the finally block removes it only
        // in that case. An existing folder is left alone.
        bool made = !Directory.Exists(themes);
        Directory.CreateDirectory(themes);
        try
        {
            // Eight top-level keys plus the ten panel keys under both the Primary. and Secondary.
            // prefixes give 28 keys. Each is written with the same colour after an EntityShadow
            // line.
            var keys = new[] { "CanvasBackground", "LineStroke", "ChromeStroke", "ChromeSquare", "MemoBackground", "MemoForeground", "GroupboxBackground", "ArrowLineColior" }
                .Concat(from side in new[] { "Primary.", "Secondary." }
                        from k in new[] { "PanelBackground", "BorderLine", "Background", "Foreground", "EditTextBoxBackground", "EditTextBoxForeground", "PrimaryBackground", "PrimaryForeground", "ForeignBackground", "ForeignForeground" }
                        select side + k);
            File.WriteAllLines(file, new[] { "EntityShadow=True" }.Concat(keys.Select(k => k + "=#FF102030")));
            // The expected combo entry is the file name without its extension, minus the first
            // three characters, so cstSea<guid>.cst is listed as Sea<guid>.
            using (var design = new ucMenu_design())
                Assert.Contains(Path.GetFileNameWithoutExtension(file).Substring(3), Get<ComboBoxEdit>(design, "cbTheme").Properties.Items.Cast<string>());
        }
        finally { File.Delete(file); if (made) Directory.Delete(themes); }
    }

    // The add itself can't run here: btnNew_Click's first check is Text.Replace(<hidden string>, "") (ArgumentException on an empty
    // oldValue), and every database's preset file is StartupPath + <hidden string>, the folder itself; so this stops at the entry.
    [Fact]
    public void J11_the_presets_dialog_offers_the_projects_types_and_writes_the_picked_types_column_text()
    {
        using (var dialog = new YellowUI.frmOftenUsedDataTypes())
        {
            Call(dialog, "SetDbType", DatabaseType.MSSQL);
            Call(dialog, "frmOftenUsedDataTypes_Load", null, EventArgs.Empty);
            var types = Get<ComboBoxEdit>(dialog, "categoryComboBox");
            // Skip(1) passes over the combo's first item. The rest must equal the MSSQL type names
            // in the same order.
            Assert.Equal(DataTypeList.GetMSSQLDataTypes().Select(t => t.Name), types.Properties.Items.Cast<string>().Skip(1));
            types.SelectedItem = "decimal";
            Get<TextEdit>(dialog, "aliasTextBox").EditValue = 10;
            Get<TextEdit>(dialog, "defaultValueTextBox").EditValue = 2;
            Assert.Equal("decimal(10,2)", Get<TextEdit>(dialog, "orderTextBox").Text);
        }
    }
}
