/*
 * Part of the ucProject user control. It turns the entities and relationship lines on Canvas into
 * a list of script strings and hands them to one of two modal dialogs. It also limits how many
 * objects can be added while MainForm reports a nonzero licence state, and re-fits the canvas when
 * its panel resizes. The designer layout hosts the WPF SpeedCanvas inside a WinForms ElementHost.
 * All members share the Canvas, Project and MainForm fields.
 */
using System;
using System.Windows.Forms;
using YellowUI;
using YellowLib;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Media;
using App.Images;

namespace SpeedERD
{
    public partial class ucProject : UserControl
    {
        public delegate void LoadProjectFileDelegate(string fileName);

        /// <summary>
        /// Builds createSQL in a fixed order: one header string, one string per entity, then one
        /// string per relationship line. It then shows the list in a dialog; isDirect selects which
        /// one.
        /// </summary>
        private void ShowScriptDialog2(bool isDirect)
        {
            List<string> createSQL = new List<string>();

            int Count = 0;
            List<string> sqlScriptforLogging = new List<string>();

            string _ver = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            _ver = _ver.Substring(0, _ver.Length - 2);
            string sqlStringTemp = StringTable.ResultString(46922) + Environment.NewLine +
StringTable.ResultString(46931) + _ver + StringTable.ResultString(8181) + Environment.NewLine +
StringTable.ResultString(47002) + Environment.NewLine +
StringTable.ResultString(47043) + Environment.NewLine +
StringTable.ResultString(47072) + Environment.NewLine +
StringTable.ResultString(47111) + Environment.NewLine +
StringTable.ResultString(47146) + Environment.NewLine +
StringTable.ResultString(47149) + Environment.NewLine;

            // Fills the header's placeholders with the trimmed project name, the trimmed creator,
            // the current time and one more table string.
            sqlStringTemp = string.Format(sqlStringTemp, Project.ProjectName.Trim(), Project.CreatedBy.Trim(), DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"), StringTable.ResultString(4247));

            sqlScriptforLogging.Add(sqlStringTemp);
            createSQL.Add(sqlStringTemp);

            foreach (Entity entity in Canvas.GetEntityList())
            {
                List<string> plusScript = new List<string>();
                String tableDesc = string.Format(StringTable.ResultString(44678), entity.Name, entity.Description);

                String tableComment = string.Format(StringTable.ResultString(51634), entity.Name);

                sqlScriptforLogging.Add(tableDesc);
                sqlScriptforLogging.Add(tableComment);
                plusScript.Add(Environment.NewLine);
                plusScript.Add(Environment.NewLine);
                plusScript.Add(Environment.NewLine);
                plusScript.Add(Environment.NewLine);
                plusScript.Add(tableDesc);
                plusScript.Add(Environment.NewLine);
                plusScript.Add(tableComment);
                plusScript.Add(Environment.NewLine);

                List<string> strArray = new List<string>();

                // The longest column name plus ColumnPadding becomes a width number spliced into
                // every column line of this entity. For example, a longest name of 10 and a
                // padding of 5 gives "15".
                int legthOfCreateOneOfColumn = entity.GetColumnNameMaxLength() + ColumnPadding;

                string commentString = StringTable.ResultString(44764) + legthOfCreateOneOfColumn.ToString() + StringTable.ResultString(37444);

                List<string> keyArray = new List<string>();
                List<string> keyArray2 = new List<string>();
                foreach (EntityColumn ec in entity.ColumnList)
                {
                    List<string> commaString = new List<string>();

                    // Primary-key columns go to keyArray, except parent-key columns whose
                    // isIdentityFK is false; those go to keyArray2.
                    if (ec.TypeInfo.PrimaryKey)
                    {
                        if (ec.isParentKey)
                        {
                            if (ec.isIdentityFK)
                            {
                                keyArray.Add(ec.Name);
                            }
                            else
                            {
                                keyArray2.Add(ec.Name);
                            }
                        }
                        else
                        {
                            keyArray.Add(ec.Name);
                        }
                    }

                    string IdentityProperty = string.Empty;
                    string cs = string.Empty;

                    // The column text is chosen by the type's flags. UseSize with UseDigit formats
                    // the name, type, size and decimal size. UseSize alone formats the name, type
                    // and size. Neither flag formats the name and type only. If UseDigit is set
                    // without UseSize, cs stays empty and that empty string is still added as the
                    // first part.
                    if (ec.TypeInfo.TypeName.UseSize)
                    {
                        if (ec.TypeInfo.TypeName.UseDigit)
                        {
                            cs = string.Format(commentString + StringTable.ResultString(47154),
                            "\"" + ec.Name + "\"", ec.TypeInfo.TypeName.Name.ToString(), ec.TypeInfo.DefaultSize, ec.TypeInfo.DecimalSize);
                        }
                    }

                    if (ec.TypeInfo.TypeName.UseSize && !ec.TypeInfo.TypeName.UseDigit)
                    {
                        cs = string.Format(commentString + StringTable.ResultString(47181),
                            "\"" + ec.Name + "\"", ec.TypeInfo.TypeName.Name.ToString(), ec.TypeInfo.DefaultSize);
                    }
                    if (!ec.TypeInfo.TypeName.UseSize)
                    {
                        if (!ec.TypeInfo.TypeName.UseDigit)
                        {
                            cs = string.Format(commentString + StringTable.ResultString(46300),
                            "\"" + ec.Name + "\"", ec.TypeInfo.TypeName.Name.ToString());
                        }
                    }

                    commaString.Add(cs);

                    // After the column text, a nullability phrase is added that depends on
                    // AllowNull.
                    if (ec.TypeInfo.AllowNull) commaString.Add(StringTable.ResultString(50079));
                    else commaString.Add(StringTable.ResultString(47200));

                    if (ec.TypeInfo.IdentityProperty)
                    {
                        // The seed/increment clause is added only to identity columns whose
                        // ParentColumnID is exactly the empty string.
                        if (ec.ParentColumnID == "")
                        {
                            IdentityProperty = string.Format(StringTable.ResultString(1050), ec.TypeInfo.Seed, ec.TypeInfo.Increment);
                            commaString.Add(IdentityProperty);
                        }

                    }

                    string stringCommaString = string.Join(StringTable.ResultString(47252), commaString);
                    strArray.Add(stringCommaString);
                }
                // The key clause is numbered with Count, the entity's position in the loop. Count
                // also advances for entities without keys, so if three entities exist and the
                // second has none, the clauses are numbered 0 and 2.
                if (keyArray.Count > 0)
                {
                    string s = string.Format(StringTable.ResultString(51274), Count, string.Join(StringTable.ResultString(1027), keyArray));
                    strArray.Add(s);
                }

                Count++;


                // The logging list and plusScript receive the same opening and body but different
                // closing strings.
                sqlScriptforLogging.Add(StringTable.ResultString(1021) + Environment.NewLine);
                sqlScriptforLogging.Add(string.Join(StringTable.ResultString(1027) + Environment.NewLine, strArray));
                sqlScriptforLogging.Add(StringTable.ResultString(1024) + Environment.NewLine +
                    StringTable.ResultString(43687) + Environment.NewLine);

                plusScript.Add(StringTable.ResultString(1021) + Environment.NewLine);
                plusScript.Add(string.Join(StringTable.ResultString(1027) + Environment.NewLine, strArray));
                plusScript.Add(StringTable.ResultString(47879) + Environment.NewLine);


                // Each entity's pieces are joined into a single createSQL element.
                createSQL.Add(string.Join("", plusScript));
            }


            foreach (RefLine rl in Canvas.GetRefLineSaveList())
            {
                List<string> refColumnList = new List<string>();
                List<string> refColumnList2 = new List<string>();
                // Parent and child names are collected in KeyPairList order, so the same position
                // in both joined lists refers to one key pair.
                foreach (KeyPair kp in rl.KeyPairList)
                {
                    refColumnList.Add(kp.ParentColumnName);
                    refColumnList2.Add(kp.childKeyName);
                }

                string parentEntityName = Canvas.getEntityNameByThumbId(rl.ParentThumbID);
                string slaveEntityName = Canvas.getEntityNameByThumbId(rl.SlaveThumbID);


                String strComment = string.Format(StringTable.ResultString(47372)
                    , slaveEntityName,
                    rl.RefLineName,
                    string.Join(StringTable.ResultString(1027), refColumnList2),
                    parentEntityName,
                    string.Join(StringTable.ResultString(1027), refColumnList)
                    );
                createSQL.Add(strComment);
            }

            // A new form is created on every call and stored in a field. ShowDialog blocks until
            // the user closes it. The direct form is given this control before it receives the
            // script list.
            if (isDirect)
            {
                createDirectForm = new frmCreateDirect();
                createDirectForm.SetUcProject(this);
                createDirectForm.Owner = this.MainForm;
                createDirectForm.SetDDL(createSQL);
                createDirectForm.ShowDialog();

            }
            else
            {
                createQueryForm = new frmCreateQuery2();
                createQueryForm.SetDDL(createSQL);
                createQueryForm.Owner = this.MainForm;
                createQueryForm.ShowDialog();
            }

        }

        private void HandleAddObject(object sender, EventArgs e, SpeedObjType _EntityType)
        {
            // When licenseState is nonzero, adding stops once the canvas holds 5 objects: at a
            // count of 5 or more, a message is shown and nothing is added.
            if (MainForm.licenseState != 0)
            {
                if (Canvas.getSpeedObjListCount() >= 5)
                {
                    MessageBox.Show(StringTable.ResultString(51673));
                    return;
                }
            }

            Canvas.addObject(_EntityType);
        }

        private void OnMenuLoad(object sender, EventArgs e)
        {


        }

        private void OnCanvasSizeChanged(object sender, EventArgs e)
        {
            // Recomputes the canvas size from thumb positions whenever the hosting panel changes
            // size.
            Canvas.resizeCanvasByThumbPosition();
        }


        /// <summary>
        /// Disposes the designer's component container, which owns alertControl, before the base
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 컴포넌트 디자이너에서 생성한 코드

        /// <summary>
        /// The order of Controls.Add decides docking: controls added later are docked first. So
        /// toolbarPanel and sidePanel take the top, projectInfoTree takes the left, and
        /// canvasPanel, added first, fills what remains. toolbarPanel, leftSplitter and
        /// projectInfoTree start hidden. SuspendLayout and ResumeLayout hold back layout until all
        /// properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.toolbarPanel = new System.Windows.Forms.Panel();
            this.sidePanel = new System.Windows.Forms.Panel();
            this.menuPanel = new System.Windows.Forms.Panel();
            this.editMenu = new SpeedERD.ucMenu_Edit();
            this.dockPanel = new System.Windows.Forms.Panel();
            this.leftSplitter = new DevExpress.XtraEditors.SplitterControl();
            this.canvasPanel = new System.Windows.Forms.Panel();
            this.canvasHost = new System.Windows.Forms.Integration.ElementHost();
            this.Canvas = new YellowUI.SpeedCanvas();
            this.projectInfoTree = new SpeedERD.uc_LeftProjectInfoTree();
            this.alertControl = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.sidePanel.SuspendLayout();
            this.menuPanel.SuspendLayout();
            this.canvasPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbarPanel
            // 
            this.toolbarPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbarPanel.Location = new System.Drawing.Point(0, 0);
            this.toolbarPanel.Name = "panelDummy";
            this.toolbarPanel.Size = new System.Drawing.Size(1292, 5);
            this.toolbarPanel.TabIndex = 2;
            this.toolbarPanel.Visible = false;
            // 
            // sidePanel
            // 
            this.sidePanel.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.sidePanel.Controls.Add(this.menuPanel);
            this.sidePanel.Controls.Add(this.dockPanel);
            this.sidePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.sidePanel.Location = new System.Drawing.Point(0, 5);
            this.sidePanel.Name = "panelDummy2";
            this.sidePanel.Size = new System.Drawing.Size(1292, 55);
            this.sidePanel.TabIndex = 3;
            // 
            // menuPanel
            // 
            this.menuPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(48)))), ((int)(((byte)(55)))));
            this.menuPanel.Controls.Add(this.editMenu);
            this.menuPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuPanel.Location = new System.Drawing.Point(0, 0);
            this.menuPanel.Name = "panel5";
            this.menuPanel.Size = new System.Drawing.Size(1292, 28);
            this.menuPanel.TabIndex = 2;
            // 
            // editMenu
            // 
            this.editMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(48)))), ((int)(((byte)(55)))));
            this.editMenu.Location = new System.Drawing.Point(200, 0);
            this.editMenu.Name = "ucMenu_Edit1";
            this.editMenu.Size = new System.Drawing.Size(1239, 30);
            this.editMenu.TabIndex = 0;
            this.editMenu.Load += new System.EventHandler(this.OnMenuLoad);
            // 
            // dockPanel
            // 
            this.dockPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(54)))), ((int)(((byte)(61)))));
            this.dockPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockPanel.Location = new System.Drawing.Point(0, 28);
            this.dockPanel.Name = "panel4";
            this.dockPanel.Size = new System.Drawing.Size(1292, 27);
            this.dockPanel.TabIndex = 1;
            // 
            // leftSplitter
            // 
            this.leftSplitter.Location = new System.Drawing.Point(200, 60);
            this.leftSplitter.Name = "splitterControl1";
            this.leftSplitter.Size = new System.Drawing.Size(5, 754);
            this.leftSplitter.TabIndex = 5;
            this.leftSplitter.TabStop = false;
            this.leftSplitter.Visible = false;
            // 
            // canvasPanel
            // 
            this.canvasPanel.BackColor = System.Drawing.Color.White;
            this.canvasPanel.Controls.Add(this.canvasHost);
            this.canvasPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.canvasPanel.Location = new System.Drawing.Point(205, 60);
            this.canvasPanel.Name = "panel1";
            this.canvasPanel.Size = new System.Drawing.Size(1087, 754);
            this.canvasPanel.TabIndex = 6;
            this.canvasPanel.SizeChanged += new System.EventHandler(this.OnCanvasSizeChanged);
            // 
            // canvasHost
            // 
            this.canvasHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.canvasHost.Location = new System.Drawing.Point(0, 0);
            this.canvasHost.Name = "elementHost1";
            this.canvasHost.Size = new System.Drawing.Size(1087, 754);
            this.canvasHost.TabIndex = 0;
            this.canvasHost.Text = "elementHost1";
            this.canvasHost.Child = this.Canvas;
            // 
            // projectInfoTree
            // 
            this.projectInfoTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.projectInfoTree.Location = new System.Drawing.Point(0, 60);
            this.projectInfoTree.Name = "leftProjectInfoTree";
            this.projectInfoTree.Size = new System.Drawing.Size(200, 754);
            this.projectInfoTree.TabIndex = 4;
            this.projectInfoTree.Visible = false;
            // 
            // ucProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(40, 48, 55);
            this.Controls.Add(this.canvasPanel);
            this.Controls.Add(this.leftSplitter);
            this.Controls.Add(this.projectInfoTree);
            this.Controls.Add(this.sidePanel);
            this.Controls.Add(this.toolbarPanel);
            this.DoubleBuffered = true;
            this.Name = "ucProject";
            this.Size = new System.Drawing.Size(1292, 814);
            this.sidePanel.ResumeLayout(false);
            this.menuPanel.ResumeLayout(false);
            this.canvasPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
