/*
 * Lets the user pick, from names read off an MSSQL server, which entries go into a second list
 * that the host form frm_reverseMSSQL reads back through GetSelectedItems. SetParentForm must be
 * called first, because loading reads connection details from the host and every list change
 * reports back to it. LoadDatabases fills the left list, and the two arrow buttons move entries
 * between the lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.SqlClient;

namespace SpeedERD
{
    public class ucReverseMSSQL_STEP2 : DevExpress.XtraEditors.XtraUserControl
    {
        #region Initialization
        /// <summary>
        /// Host form set by SetParentForm. It stays null until then, so loading or clicking a
        /// button before that call throws NullReferenceException.
        /// </summary>
        frm_reverseMSSQL Main;
        private IContainer components;

        public ucReverseMSSQL_STEP2()
        {
            InitializeComponent();
        }
        #endregion

        #region public vold

        internal void SetParentForm(frm_reverseMSSQL _m)
        {
            this.Main = _m;
        }

        /// <summary>
        /// Opens a connection with the host's settings and runs the command text from string
        /// resource 63221. It then adds to the left list the value of the column named by resource
        /// 42299 from each row. Errors go to a message box, and the finally block closes the
        /// connection.
        /// </summary>
        internal void LoadDatabases()
        {
            MSSQLConnectionInfo connInfoMSSQL = this.Main.getConnectionInfo();

            SqlConnectionWrapper mssql = new SqlConnectionWrapper(connInfoMSSQL.URL, connInfoMSSQL.PORT, connInfoMSSQL.DATABASE, connInfoMSSQL.ID, connInfoMSSQL.PW);

            try
            {
                mssql.open();

                SqlDataReader dr = mssql.ExecuteReader(Lookup.StringResources.Get(63221));
                // The list is cleared only after the connection opens and the reader is created,
                // so a failed load leaves the earlier entries in place.
                this.lst_AvailableTable.Items.Clear();
                while (dr.Read())
                {
                    int i = lst_AvailableTable.Items.Add(dr[Lookup.StringResources.Get(42299)].ToString());
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                mssql.Close();
            }
        }

        #endregion

        #region Events
        private void btn_Right_Click(object sender, EventArgs e)
        {
            // Several entries may be highlighted because the list allows extended multi-selection.
            // Each one still passes through addTable's limit and duplicate checks.
            foreach (string _item in this.lst_AvailableTable.SelectedItems)
            {
                addTable(_item);
            }

            SetEnabledButton();
        }

        private void SetEnabledButton()
        {
            if (this.lst_SelectedTable.Items.Count > 0)
            {
                this.Main.SetMode_BeforeSelect();
            }
            else
            {
                this.Main.SetMode_Init();
            }
        }

        private void addTable(string _tableName)
        {
            // The limit is checked before the duplicate test. When a non-premium user already has
            // five entries, any further entry only sets the warning text, even one that is already
            // listed.
            if (this.lst_SelectedTable.Items.Count >= 5 && !this.Main.ver.Main.bPremiumUser)
            {
                this.lblWarring.Text = Lookup.StringResources.Get(52280);
                return;
            }

            if (lst_SelectedTable.Items.Contains(_tableName)) { return; }

            lst_SelectedTable.Items.Add(_tableName);
        }

        private void btn_Left_Click(object sender, EventArgs e)
        {
            // The selection is copied first, because removing an item changes the live selection
            // collection that is being enumerated.
            foreach (string _item in new List<object>(this.lst_SelectedTable.SelectedItems))
            {
                lst_SelectedTable.Items.Remove(_item);
            }

            SetEnabledButton();
        }
        #endregion

        internal List<string> GetSelectedItems()
        {
            List<string> returnList = new List<string>();
            // Returns every entry of the right list in display order, not only the highlighted
            // ones.
            foreach (string _item in this.lst_SelectedTable.Items)
            {
                returnList.Add(_item);
            }

            return returnList;
        }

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucReverseMSSQL_STEP2));
            this.panel_title = new System.Windows.Forms.Panel();
            this.panel_instation = new System.Windows.Forms.Panel();
            this.lblSelectTable_Guide = new DevExpress.XtraEditors.LabelControl();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lst_AvailableTable = new DevExpress.XtraEditors.ListBoxControl();
            this.lblAvailableTable_Guide = new DevExpress.XtraEditors.LabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Left = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Right = new DevExpress.XtraEditors.SimpleButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lst_SelectedTable = new DevExpress.XtraEditors.ListBoxControl();
            this.lblWarring = new DevExpress.XtraEditors.LabelControl();
            this.panel_instation.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lst_AvailableTable)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lst_SelectedTable)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_title
            // 
            this.panel_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_title.Location = new System.Drawing.Point(0, 0);
            this.panel_title.Name = "panel_title";
            this.panel_title.Size = new System.Drawing.Size(456, 39);
            this.panel_title.TabIndex = 0;
            // 
            // panel_instation
            // 
            this.panel_instation.Controls.Add(this.lblWarring);
            this.panel_instation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_instation.Location = new System.Drawing.Point(0, 355);
            this.panel_instation.Name = "panel_instation";
            this.panel_instation.Size = new System.Drawing.Size(456, 39);
            this.panel_instation.TabIndex = 1;
            // 
            // lblSelectTable_Guide
            // 
            this.lblSelectTable_Guide.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblSelectTable_Guide.Appearance.Options.UseForeColor = true;
            this.lblSelectTable_Guide.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblSelectTable_Guide.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSelectTable_Guide.Location = new System.Drawing.Point(5, 5);
            this.lblSelectTable_Guide.Name = "lblSelectTable_Guide";
            this.lblSelectTable_Guide.Size = new System.Drawing.Size(181, 35);
            this.lblSelectTable_Guide.TabIndex = 0;
            this.lblSelectTable_Guide.Text = "Select the table to create ERD";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lst_AvailableTable);
            this.panel5.Controls.Add(this.lblSelectTable_Guide);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(0, 39);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(5);
            this.panel5.Size = new System.Drawing.Size(191, 316);
            this.panel5.TabIndex = 2;
            // 
            // lst_AvailableTable
            // 
            this.lst_AvailableTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lst_AvailableTable.Location = new System.Drawing.Point(5, 40);
            this.lst_AvailableTable.Name = "lst_AvailableTable";
            this.lst_AvailableTable.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lst_AvailableTable.Size = new System.Drawing.Size(181, 271);
            this.lst_AvailableTable.TabIndex = 1;
            // 
            // lblAvailableTable_Guide
            // 
            this.lblAvailableTable_Guide.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblAvailableTable_Guide.Appearance.Options.UseForeColor = true;
            this.lblAvailableTable_Guide.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblAvailableTable_Guide.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAvailableTable_Guide.Location = new System.Drawing.Point(5, 5);
            this.lblAvailableTable_Guide.Name = "lblAvailableTable_Guide";
            this.lblAvailableTable_Guide.Size = new System.Drawing.Size(176, 35);
            this.lblAvailableTable_Guide.TabIndex = 1;
            this.lblAvailableTable_Guide.Text = "Selected Table";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Left);
            this.panel1.Controls.Add(this.btn_Right);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(191, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(79, 316);
            this.panel1.TabIndex = 3;
            // 
            // btn_Left
            // 
            this.btn_Left.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Left.ImageOptions.Image")));
            this.btn_Left.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            this.btn_Left.Location = new System.Drawing.Point(1, 153);
            this.btn_Left.Name = "btn_Left";
            this.btn_Left.Size = new System.Drawing.Size(75, 54);
            this.btn_Left.TabIndex = 1;
            this.btn_Left.Click += new System.EventHandler(this.btn_Left_Click);
            // 
            // btn_Right
            // 
            this.btn_Right.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Right.ImageOptions.Image")));
            this.btn_Right.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            this.btn_Right.Location = new System.Drawing.Point(1, 95);
            this.btn_Right.Name = "btn_Right";
            this.btn_Right.Size = new System.Drawing.Size(75, 47);
            this.btn_Right.TabIndex = 0;
            this.btn_Right.Click += new System.EventHandler(this.btn_Right_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lst_SelectedTable);
            this.panel2.Controls.Add(this.lblAvailableTable_Guide);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(270, 39);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5);
            this.panel2.Size = new System.Drawing.Size(186, 316);
            this.panel2.TabIndex = 4;
            // 
            // lst_SelectedTable
            // 
            this.lst_SelectedTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lst_SelectedTable.Location = new System.Drawing.Point(5, 40);
            this.lst_SelectedTable.Name = "lst_SelectedTable";
            this.lst_SelectedTable.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lst_SelectedTable.Size = new System.Drawing.Size(176, 271);
            this.lst_SelectedTable.TabIndex = 2;
            // 
            // lblWarring
            // 
            this.lblWarring.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblWarring.Appearance.Options.UseForeColor = true;
            this.lblWarring.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblWarring.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWarring.Location = new System.Drawing.Point(0, 0);
            this.lblWarring.Name = "lblWarring";
            this.lblWarring.Size = new System.Drawing.Size(456, 21);
            this.lblWarring.TabIndex = 0;
            // 
            // ucReverseMSSQL_STEP2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel_instation);
            this.Controls.Add(this.panel_title);
            this.Name = "ucReverseMSSQL_STEP2";
            this.Size = new System.Drawing.Size(456, 394);
            this.panel_instation.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lst_AvailableTable)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lst_SelectedTable)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel_title;
        private System.Windows.Forms.Panel panel_instation;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.LabelControl lblSelectTable_Guide;
        private DevExpress.XtraEditors.LabelControl lblAvailableTable_Guide;
        private DevExpress.XtraEditors.ListBoxControl lst_AvailableTable;
        private DevExpress.XtraEditors.ListBoxControl lst_SelectedTable;
        private DevExpress.XtraEditors.SimpleButton btn_Left;
        private DevExpress.XtraEditors.SimpleButton btn_Right;
        private DevExpress.XtraEditors.LabelControl lblWarring;
    }
}
