/*
 * Handles the context-menu actions of the diagram canvas for the entity held in runtimeObj. Each
 * code or table command takes a string returned by a method on that ucEntity and either copies it
 * to the clipboard or shows it in a modal frm_QueryPrint window. The report command spreads the
 * entity's columns over copies of an Excel template and opens a preview. The AI command builds
 * prompt text from the entity and its parent entities for a GPT test-data form. Initialization
 * subscribes to global setting events, and the line-style handler shows or hides every
 * relationship line and end shape before redrawing connections. All handlers read shared canvas
 * state such as runtimeObj, refLineList and speedObjList, and the cast in each entity command
 * throws unless runtimeObj.InsertedObject is a ucEntity.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Shapes;
using YellowUI.Properties;
using YellowUI.objects;
using YellowLib;
using System.IO;
using SpeedUI;
using System.Data;
using System.Windows.Media.TextFormatting;
using System.Runtime.InteropServices.ComTypes;
using Path = System.IO.Path;
using GemBox.Spreadsheet;
using System.Web.UI.WebControls;
using System.Diagnostics;
using System.Windows.Markup;
using System.Security.Policy;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Mysqlx.Prepare;
using System.EnterpriseServices;
using System.Windows.Media.Media3D;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.IO.Compression;
using Newtonsoft.Json.Serialization;
using static YellowUI.SpeedCanvas;
using MenuItem = System.Windows.Controls.MenuItem;
using ContextMenu = System.Windows.Controls.ContextMenu;
using UserControl = System.Windows.Controls.UserControl;
using System.Media;
using System.Reflection.Emit;
using DevExpress.XtraBars;
using System.Diagnostics.Eventing.Reader;
using Window = System.Windows.Window;
using System.Runtime.ConstrainedExecution;
using System.Web;
using Key = System.Windows.Input.Key;
using System.Windows.Threading;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;

namespace YellowUI
{
    /// <summary>
    /// SpeedCanvas.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SpeedCanvas : UserControl
    {
        /// <summary>
        /// Copies the string the entity returns for the "Kotlin" label to the clipboard and
        /// confirms with a message box. The message box result is never read.
        /// </summary>
        private void kotlinToClipBoard(object sender, RoutedEventArgs e)
        {
            System.Windows.Clipboard.SetText(((ucEntity)runtimeObj.InsertedObject).cce96b25c0549cf658f643170e2ebd955("Kotlin"));
            MessageBoxResult 
                result = System.Windows.MessageBox.Show("copied!");
        }

        /// <summary>
        /// Shows the string returned for the "Swift" label in a modal query window. Each call
        /// replaces the form held in _frmQueryPrint with a new one, and ShowDialog blocks until it
        /// closes.
        /// </summary>
        private void SwiftCode(object sender, RoutedEventArgs e)
        {
            string str = ((ucEntity)runtimeObj.InsertedObject).cce96b25c0549cf658f643170e2ebd955("Swift");
            _frmQueryPrint = new frm_QueryPrint();
            _frmQueryPrint.SetString(str);
            System.Windows.Forms.DialogResult
                result = _frmQueryPrint.ShowDialog();
        }

        private void SwiftToClipBoard(object sender, RoutedEventArgs e)
        {
            System.Windows.Clipboard.SetText(((ucEntity)runtimeObj.InsertedObject).cce96b25c0549cf658f643170e2ebd955("SwiftToClipBoard"));
            MessageBoxResult
                result = System.Windows.MessageBox.Show("copied!");
        }

        /// <summary>
        /// Same flow as the Swift viewer, using the "Dart" label.
        /// </summary>
        private void DartCode(object sender, RoutedEventArgs e)
        {
            string str = ((ucEntity)runtimeObj.InsertedObject).cce96b25c0549cf658f643170e2ebd955("Dart");
            _frmQueryPrint = new frm_QueryPrint();
            _frmQueryPrint.SetString(str);
            System.Windows.Forms.DialogResult
                result = _frmQueryPrint.ShowDialog();
        }

        private void DartToClipBoard(object sender, RoutedEventArgs e)
        {
            System.Windows.Clipboard.SetText(((ucEntity)runtimeObj.InsertedObject).cce96b25c0549cf658f643170e2ebd955("DartToClipBoard"));
            MessageBoxResult
                result = System.Windows.MessageBox.Show("copied!");
        }

        private void fSharpToClipBoard(object sender, RoutedEventArgs e)
        {
            System.Windows.Clipboard.SetText(((ucEntity)runtimeObj.InsertedObject).cce96b25c0549cf658f643170e2ebd955("fSharp"));
            MessageBoxResult
                result = System.Windows.MessageBox.Show("copied!");
        }

        /// <summary>
        /// Same flow as the Swift viewer, using the "fSharp" label, which is also the label the F#
        /// clipboard command passes.
        /// </summary>
        private void fSharpCode(object sender, RoutedEventArgs e)
        {
            string str = ((ucEntity)runtimeObj.InsertedObject).cce96b25c0549cf658f643170e2ebd955("fSharp");
            _frmQueryPrint = new frm_QueryPrint();
            _frmQueryPrint.SetString(str);
            System.Windows.Forms.DialogResult
                result = _frmQueryPrint.ShowDialog();
        }

         
        /// <summary>
        /// Logs the requested rectangle, then marks the event handled. This stops it from
        /// travelling further up the element tree, so no ancestor that scrolls in response to it
        /// acts on it.
        /// </summary>
        private void CvScrollParent_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
           SpeedCsl.WriteLine($"RequestBringIntoView: {e.TargetRect}");
            e.Handled = true;
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
        }

        private void MenuItemReport_Click(object sender, RoutedEventArgs e)
        {
            Entity entity = ((ucEntity)runtimeObj.InsertedObject).GetEntityInfo();

            // The template is loaded from template\template_report.xlsx under the application
            // startup folder. Only its first worksheet is used, copied once per page.
            ExcelFile templateExcel = ExcelFile.Load(System.Windows.Forms.Application.StartupPath + @"\template\template_report.xlsx");
            var templateWorkSheet = templateExcel.Worksheets[0];

            ExcelFile excelFile = new ExcelFile();
            // Each sheet holds 36 column rows, so pages is the column count divided by 36, rounded
            // up. For example, 80 columns give ceil(2.22) = 3 sheets, named report_1 to report_3.
            int pages = (int)Math.Ceiling(entity.ColumnList.Count / 36d);

            for (int i = 1; i <= pages; i++)
            {
                excelFile.Worksheets.AddCopy($"report_{i}", templateWorkSheet);
            }

            // rowCounter is the sheet row being written, starting at row 8 below the header block.
            // pageCounter counts the rows used on the current sheet, and selectWorkSheet indexes
            // that sheet.
            int rowCounter = 8;
            int pageCounter = 0;
            int selectWorkSheet = 0;
            ExcelWorksheet worksheet = excelFile.Worksheets[selectWorkSheet];

            // Header cells hold the project name, a fixed type label, the current time as
            // yyyy.MM.dd HH:mm:ss, the entity name, the creator and the description. The same
            // cells are refilled whenever a new sheet starts.
            worksheet.Cells["C1"].Value = _parentProject.ProjectName;
            worksheet.Cells["E1"].Value = "Type Macro : ER to BackTick";
            worksheet.Cells["I1"].Value = DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss");

            worksheet.Cells["C2"].Value = entity.Name;

            worksheet.Cells["C4"].Value = _parentProject.CreatedBy;
            worksheet.Cells["C5"].Value = entity.Description;

            for (int i = 0; i < entity.ColumnList.Count; i++)
            {
                EntityColumn ec = entity.ColumnList[i];
                // Once 36 rows are used, moves to the next copied sheet, resets to row 8 and
                // rewrites the header. With no reference rows, column 37 (i = 36) is the first one
                // on sheet 2.
                if (pageCounter >= 36)
                {
                    selectWorkSheet++;
                    worksheet = excelFile.Worksheets[selectWorkSheet];
                    pageCounter = 0;
                    rowCounter = 8;
                    worksheet.Cells["C1"].Value = _parentProject.ProjectName;
                    worksheet.Cells["E1"].Value = "Type Macro : ER to BackTick";
                    worksheet.Cells["I1"].Value = DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss");

                    worksheet.Cells["C2"].Value = entity.Name;
                    worksheet.Cells["C4"].Value = _parentProject.CreatedBy;
                    worksheet.Cells["C5"].Value = entity.Description;
  
                }
                // Column B holds the one-based position in the column list, not the sheet row
                // number.
                worksheet.Cells[$"B{rowCounter}"].Value = (i + 1).ToString();
                worksheet.Cells[$"C{rowCounter}"].Value = ec.Name;
                worksheet.Cells[$"F{rowCounter}"].Value = ec.Description;
                worksheet.Cells[$"I{rowCounter}"].Value = ec.TypeInfo.finalString;  

                worksheet.Cells[$"K{rowCounter}"].Value = ec.DefaultValue;

                // Column M marks nullability: Ｘ when the column allows null, 〇 otherwise.
                if (ec.IsNull)
                    worksheet.Cells[$"M{rowCounter}"].Value = "Ｘ";
                else
                    worksheet.Cells[$"M{rowCounter}"].Value = "〇";

                //identity counter
                if (ec.TypeInfo.IdentityProperty)
                {
                    // The identity note in N is written only for columns with no parent column and
                    // combines seed and increment. For example, seed 1 with increment 1 gives
                    // "1+1" followed by the fixed suffix.
                    if(ec.ParentColumnID== "")
                        worksheet.Cells[$"N{rowCounter}"].Value = $"{ec.TypeInfo.Seed}+{ec.TypeInfo.Increment}を基に自動算定";
                }

                //master key
                if (ec.isParentKey)
                {
                    // A parent key with an empty ParentColumnID is the entity's own key and gets
                    // the parent-table label. Because this runs after the identity check, it
                    // overwrites N for an identity column that is also its own key. A key with a
                    // ParentColumnID is a reference and is handled in the next block.
                    if (ec.ParentColumnID == "")
                    {
                        worksheet.Cells[$"N{rowCounter}"].Value = "親テーブルキー";
                    }
                }

                if (ec.isParentKey)
                {
                    if (ec.ParentColumnID != "")
                    {
                        worksheet.Cells[$"N{rowCounter}"].Value = "参照";
                        // Only arrows that are not one-to-one are searched. The first arrow whose
                        // parent entity has a column with OrgID equal to ParentColumnID supplies
                        // the referenced table and column, and the break stops the search there.
                        IEnumerable<ArrowPolyline> arrows = refLineList.Where(o => !o.IsOneOne);

                        foreach (ArrowPolyline arrow in arrows)
                        {
                            Entity parentEntity = GetEntityByThumbId(arrow.ParentThumbID);

                            if (parentEntity.ColumnList.Where(o=>o.OrgID == ec.ParentColumnID).Count() > 0)
                            {
                                // The reference note takes an extra sheet row, so both counters
                                // advance here as well as at the end of the iteration. A
                                // referencing column with a match therefore uses two of a sheet's
                                // 36 rows.
                                rowCounter++;
                                pageCounter++;

                                EntityColumn ecMaster = parentEntity.ColumnList.Where(o => o.OrgID == ec.ParentColumnID).First();

                                string message = $"[{parentEntity.Name} Table]" + Environment.NewLine + "[" + ecMaster.Name + "] columns";
                             

                                // Clears the C:D, I:J and K:L merges on this row before merging
                                // C:N. The two-line "[table] / [column]" message then spans the
                                // whole row as one cell.
                                worksheet.Cells.GetSubrange($"C{rowCounter}", $"D{rowCounter}").Merged = false;
                                worksheet.Cells.GetSubrange($"I{rowCounter}", $"J{rowCounter}").Merged = false;
                                worksheet.Cells.GetSubrange($"K{rowCounter}", $"L{rowCounter}").Merged = false;

                                worksheet.Cells.GetSubrange($"C{rowCounter}", $"N{rowCounter}").Merged = true;

                                worksheet.Cells[$"C{rowCounter}"].Value = message;


                                break;
                            }
                        }
                    }
                }

                rowCounter++;
                pageCounter++;
            }

            // Opens the built workbook in a modal preview; nothing is written to disk here.
            frmReportPreview frm = new frmReportPreview();
            frm.SetExcelFile(excelFile);
            DialogResult dr = frm.ShowDialog();
        }

        /// <summary>
        /// Shows the string from the entity's c3d85f42af78837fa5bc04a91103cff3b method in the modal
        /// query window. The clipboard handler below copies the same string.
        /// </summary>
        private void ViewTable_Click(object sender, RoutedEventArgs e)
        {
            string str = ((ucEntity)runtimeObj.InsertedObject).c3d85f42af78837fa5bc04a91103cff3b();
            _frmQueryPrint = new frm_QueryPrint();
            _frmQueryPrint.SetString(str);
            System.Windows.Forms.DialogResult
                result = _frmQueryPrint.ShowDialog();
        }


        private void ViewTableToClipboard(object sender, RoutedEventArgs e)
        {
            System.Windows.Clipboard.SetText(((ucEntity)runtimeObj.InsertedObject).c3d85f42af78837fa5bc04a91103cff3b());
            MessageBoxResult
                result = System.Windows.MessageBox.Show("copied!");
        }

        //button ai test)
        private void MenuItemAI_Click(object sender, RoutedEventArgs e)
        {

            // Collects the selected entity and its parent entities, turns each into a JSON-style
            // description, and sends a list of prompt lines to a GPT test-data form.
            ucEntity uce =  (ucEntity)runtimeObj.InsertedObject;

            Entity currentEntity = uce.GetEntityInfo();

            List<objects.ucEntity> lstParentObject = new List<objects.ucEntity>();

            List<string> lstParentRelationName = new List<string>();
            // Fills lstParentObject and lstParentRelationName through ref parameters from the
            // entity's parent relations.
            getParentEntitySpeedObjList(uce, ref lstParentObject, ref lstParentRelationName);

            List<string> lstFinalString = new List<string>();

            // Parent descriptions come first and the current entity's comes last in the
            // comma-joined list embedded in the first prompt.
            foreach(objects.ucEntity ucEntity in lstParentObject)
            {
                lstFinalString.Add(GetEntityPropertyToFinalString(ucEntity.GetEntityInfo()));
            }

            lstFinalString.Add(GetEntityPropertyToFinalString(currentEntity));
            

            List<string> lstPrompt = new List<string>();

            string prompt_listEntity =  $"アップロードしたCDM定義を参照して下さい。対象：{string.Join(",", lstFinalString)} DDLを参考にして、１０件のマスターデータをCSVファイル形式で出力してください。"; 
        
            lstPrompt.Add(prompt_listEntity);

            lstPrompt.Add("キーのインクリメントやマスタ値を参考してxidを出力" );

            // The string from c21ca2c7c8b0ddb9be5248623ec151ae6 on the same entity becomes its own
            // prompt line, between the fixed instruction lines.
            string ert = ((ucEntity)runtimeObj.InsertedObject).c21ca2c7c8b0ddb9be5248623ec151ae6();
            lstPrompt.Add(ert);

            lstPrompt.Add("変更属性のみ出力すること");

            // The database system named in the prompt comes from the project's type value via
            // ToString.
            lstPrompt.Add("DBシステム：" + _parentProject.type.ToString()+"に合う出力すること");

            lstPrompt.Add("変更してはならない：名称と属性名");

            // The form opens modeless with Show, so the canvas stays usable while it is open.
            // UpdateParentForm passes it a reference back to this canvas, and SetPrompt must run
            // before Show.
            frmGPT2_GenerateTestData frm = new frmGPT2_GenerateTestData();
            frm.UpdateParentForm(this);
            frm.SetPrompt(lstPrompt);
            frm.Show();
        }

        /// <summary>
        /// Builds the description by string interpolation with no escaping. isParentKey is true
        /// only for the entity's own keys (parent key with an empty ParentColumnID). For example,
        /// entity T with an own-key int column id gives
        /// {"name":"T","props":[{"name":"id","type":"int","isParentKey":True}]}, since
        /// bool.ToString yields True or False.
        /// </summary>
        private string GetEntityPropertyToFinalString(Entity e)
        {
            try
            {
                var lstColumnName = new List<string>();
                foreach (EntityColumn column in e.ColumnList)
                {
                    bool isParentKey = false;
                    if (column.isParentKey)
                    {

                        if (column.ParentColumnID == "")
                            isParentKey = true;
                    }

                    lstColumnName.Add($@"{{""name"":""{column.Name}"",""type"":""{column.TypeInfo.finalString}"",""isParentKey"":{ isParentKey.ToString()}}}");
                }
                return $@"{{""name"":""{e.Name}"",""props"":[{string.Join(",", lstColumnName)}]}}";
            }
            catch (Exception err)
            {
                // On any exception, returns the exception message in place of the description, so
                // the caller still gets text and the prompt carries the message.
                return err.Message;
            }
        }


      /// <summary>
      /// Searches depth-first through nested items by Name and returns the first match in item
      /// order at any depth. Entries that are not MenuItem, such as separators, are skipped, and it
      /// returns null when nothing matches.
      /// </summary>
      private MenuItem GetMenuItem(ItemsControl parentItem, string name)
        {
            foreach (var item in parentItem.Items)
            {
                if (item is MenuItem menuItem)
                {
                    if (menuItem.Name == name)
                    {
                        return menuItem;
                    }

                    var result = GetMenuItem(menuItem, name);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }

            return null;
        }

        private void UserControl_Initialized(object sender, EventArgs e)
        {
            // Subscribes to the static GlobalSettings events so later changes to GPT use or line
            // style reach this canvas.
            GlobalSettings.OnUseGPTValueChanged += OnUseGPTValueChanged;
            GlobalSettings.OnRefLineDesignStylehanged += OnRefLineDesignStylehanged;

            // 초기값 설정
            if (GlobalSettings.UseGPT)
            {
                // XAML에 정의된 ContextMenu 리소스 가져오기
                var contextMenu = this.FindResource("NewContextMenu") as ContextMenu;
                // Changes the AI item only when UseGPT is already true at initialization. When it
                // is false, MenuItems3 keeps the visibility defined in XAML.
                if (contextMenu != null)
                {
                    // MenuItems3 MenuItem 찾기
                    var menuItem = GetMenuItem(contextMenu, "MenuItems3");
                    if (menuItem != null)
                    {
                        // AI Test가 보이도록 설정
                        menuItem.Visibility = Visibility.Visible;
                    }
                }
            }

        }

        /// <summary>
        /// Style None collapses every arrow and every parent and child end shape; any other style
        /// makes them all visible. Connection lines are then recalculated, and
        /// refreshSaveButtonState is called with the handler's name as its label.
        /// </summary>
        private void OnRefLineDesignStylehanged(RefLineDesignStyle value)
        {


            switch (value)
            {
                case RefLineDesignStyle.None:

                    foreach (ArrowPolyline arrow in refLineList)
                    {
                        arrow.Visibility = Visibility.Collapsed;
                    }

                    foreach (ArrowPolyline arrow in refLineList)
                    {
                        arrow.Visibility = Visibility.Collapsed;
                    }

                    foreach (RefLineParentShape refline in _refLineParentShapes)
                    {
                        refline.Visibility = Visibility.Collapsed;
                    }

                    foreach (RefLineSlaveShape refline in _refLineSlaveShapes)
                    {
                        refline.Visibility = Visibility.Collapsed;
                    }


                    UpdateAllConnectionLines();


                    break;

                default:


                    foreach (ArrowPolyline arrow in refLineList)
                    {
                        arrow.Visibility = Visibility.Visible;
                    }

                    foreach (ArrowPolyline arrow in refLineList)
                    {
                        arrow.Visibility = Visibility.Visible;
                    }

             

                    foreach (RefLineParentShape refline in _refLineParentShapes)
                    {
                        refline.Visibility = Visibility.Visible;
                    }

                    foreach (RefLineSlaveShape refline in _refLineSlaveShapes)
                    {
                        refline.Visibility = Visibility.Visible;
                    }

                    UpdateAllConnectionLines();
                    

                    break;
            }

            refreshSaveButtonState("OnRefLineDesignStylehanged");
         
        }

        /// <summary>
        /// Starts the error blink on every entity whose name equals entityName exactly
        /// (case-sensitive string comparison), not just the first one. Objects of other types are
        /// skipped.
        /// </summary>
        private void BlinkEntityByName(string entityName)
        {
            foreach (var speedObj in speedObjList)
            {
                switch (speedObj._insertedObjectType)
                {
                    case SpeedObjType.EntityObj:
                        ucEntity ucEntity = (ucEntity)speedObj.InsertedObject;
                        if (ucEntity.GetEntityInfo().Name == entityName)
                        {
                            ucEntity.ERRORCHECK_blinkStart();
                        }
                        break;


                    default:
                        break;
                }
            }

        }
    }
}
