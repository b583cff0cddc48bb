/*
 * Lets the user choose which tables of a MySQL database to import. LoadTables fills the left list
 * from SHOW TABLES using the connection details the owning form supplies. The select and return
 * buttons move names between the left list and the right list. Each move re-checks whether the
 * right list is empty, which decides whether the owning form allows its next step. GetExportTables
 * later hands back the right list's contents.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace SpeedERD
{
    public class ucReverseMySQL_STEP2 : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Owning wizard form; it supplies the connection details and license state and receives
        /// next-button changes. SetForm must assign it before LoadTables or any click handler runs.
        /// </summary>
        frm_reverseMySQL form;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelMiddle;
        private System.Windows.Forms.Panel panelRight;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl1;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl2;
        private DevExpress.XtraEditors.SimpleButton btnTableReturn;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.LabelControl lblWarning;

        public ucReverseMySQL_STEP2()
        {
            InitializeComponent();
        }

        internal void SetForm(frm_reverseMySQL f)
        {
            form = f;
        }

        /// <summary>
        /// Opens a fresh connection on each call and lists every table name, one per row, in the
        /// first column of the result.
        /// </summary>
        internal void LoadTables()
        {
            MySQLConnectionInfo conn = form.GetConnInfo();

            mysqldbconn mydb = new mysqldbconn(conn.URL, conn.PORT, conn.DATABASE, conn.ID, conn.PW);
            try
            {
                mydb.open();

                MySqlDataReader rs = mydb.ExecuteReader("SHOW TABLES;");

                // The clear comes after the query, so if opening or querying throws, the
                // previously loaded names stay and only a message box appears.
                listBoxControl1.Items.Clear();

                while (rs.Read())
                {
                    int idxNew = listBoxControl1.Items.Add(rs[0].ToString());
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs whether the open or the query succeeded or failed.
                mydb.Close();
            }
        }

        void btnSelect_Click(object sender, EventArgs e)
        {
            foreach (string tblNm in listBoxControl1.SelectedItems)
            {
                AddTable(tblNm);
            }

            CheckNofityShowAboutMax5();
        }

        /// <summary>
        /// Enables the form's next button when at least one table is chosen and disables it when
        /// none are.
        /// </summary>
        void CheckNofityShowAboutMax5()
        {
            if (listBoxControl2.Items.Count > 0)
                form.AllowNextButton();
            else
                form.DisAllowNexttButton();
        }

        /// <summary>
        /// The limit is checked before duplicates. Without a valid license and with 3 tables
        /// already chosen, selecting 4 adds the first 2, and the rest only set the warning,
        /// including names already present.
        /// </summary>
        void AddTable(string a_tblNm)
        {
            if (listBoxControl2.Items.Count >= 5 && !form.LicenseInfo.License.IsValid)
            {
                lblWarning.Text = "※ Maximum 5 tables for ERD Viewer";
                return;
            }

            if (listBoxControl2.Items.Contains(a_tblNm))
                return;

            int idx = listBoxControl2.Items.Add(a_tblNm);
        }
        void btnTableReturn_Click(object sender, EventArgs e)
        {
            // Takes a snapshot of the selection first, because removing items changes the live
            // selection while it is being enumerated.
            foreach (string tblNm2 in new List<object>(listBoxControl2.SelectedItems))
            {
                listBoxControl2.Items.Remove(tblNm2);
            }
            CheckNofityShowAboutMax5();
        }

        /// <summary>
        /// Returns the names in the order they appear in the right list.
        /// </summary>
        internal List<string> GetExportTables()
        {
            List<string> rList = new List<string>();

            foreach (string tblNm in listBoxControl2.Items)
            {
                rList.Add(tblNm);
            }

            return rList;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucReverseMySQL_STEP2));
            panelTop = new System.Windows.Forms.Panel();
            panelBottom = new System.Windows.Forms.Panel();
            panelLeft = new System.Windows.Forms.Panel();
            listBoxControl1 = new DevExpress.XtraEditors.ListBoxControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            panelMiddle = new System.Windows.Forms.Panel();
            btnTableReturn = new DevExpress.XtraEditors.SimpleButton();
            btnSelect = new DevExpress.XtraEditors.SimpleButton();
            panelRight = new System.Windows.Forms.Panel();
            listBoxControl2 = new DevExpress.XtraEditors.ListBoxControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            lblWarning = new DevExpress.XtraEditors.LabelControl();
            panelBottom.SuspendLayout();
            panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)listBoxControl1).BeginInit();
            panelMiddle.SuspendLayout();
            panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)listBoxControl2).BeginInit();
            SuspendLayout();
            // 
            // panelTop
            // 
            panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            panelTop.Location = new System.Drawing.Point(0, 0);
            panelTop.Name = "panelTop";
            panelTop.Size = new System.Drawing.Size(456, 39);
            panelTop.TabIndex = 0;
            // 
            // panelBottom
            // 
            panelBottom.Controls.Add(lblWarning);
            panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelBottom.Location = new System.Drawing.Point(0, 355);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new System.Drawing.Size(456, 39);
            panelBottom.TabIndex = 1;
            // 
            // panelLeft
            // 
            panelLeft.Controls.Add(listBoxControl1);
            panelLeft.Controls.Add(labelControl1);
            panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            panelLeft.Location = new System.Drawing.Point(0, 39);
            panelLeft.Name = "panelLeft";
            panelLeft.Padding = new System.Windows.Forms.Padding(5);
            panelLeft.Size = new System.Drawing.Size(191, 316);
            panelLeft.TabIndex = 2;
            // 
            // listBoxControl1
            // 
            listBoxControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            listBoxControl1.Location = new System.Drawing.Point(5, 40);
            listBoxControl1.Name = "listBoxControl1";
            listBoxControl1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            listBoxControl1.Size = new System.Drawing.Size(181, 271);
            listBoxControl1.TabIndex = 1;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            labelControl1.Appearance.Options.UseForeColor = true;
            labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            labelControl1.Location = new System.Drawing.Point(5, 5);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(181, 35);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Tables in database";
            // 
            // panelMiddle
            // 
            panelMiddle.Controls.Add(btnTableReturn);
            panelMiddle.Controls.Add(btnSelect);
            panelMiddle.Dock = System.Windows.Forms.DockStyle.Left;
            panelMiddle.Location = new System.Drawing.Point(191, 39);
            panelMiddle.Name = "panelMiddle";
            panelMiddle.Size = new System.Drawing.Size(79, 316);
            panelMiddle.TabIndex = 3;
            // 
            // btnTableReturn
            // 
            btnTableReturn.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnTableReturn.ImageOptions.Image");
            btnTableReturn.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            btnTableReturn.Location = new System.Drawing.Point(1, 153);
            btnTableReturn.Name = "btnTableReturn";
            btnTableReturn.Size = new System.Drawing.Size(75, 54);
            btnTableReturn.TabIndex = 1;
            btnTableReturn.Click += new System.EventHandler(btnTableReturn_Click);
            // 
            // btnSelect
            // 
            btnSelect.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnSelect.ImageOptions.Image");
            btnSelect.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            btnSelect.Location = new System.Drawing.Point(1, 95);
            btnSelect.Name = "btnSelect";
            btnSelect.Size = new System.Drawing.Size(75, 47);
            btnSelect.TabIndex = 0;
            btnSelect.Click += new System.EventHandler(btnSelect_Click);
            // 
            // panelRight
            // 
            panelRight.Controls.Add(listBoxControl2);
            panelRight.Controls.Add(labelControl2);
            panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            panelRight.Location = new System.Drawing.Point(270, 39);
            panelRight.Name = "panelRight";
            panelRight.Padding = new System.Windows.Forms.Padding(5);
            panelRight.Size = new System.Drawing.Size(186, 316);
            panelRight.TabIndex = 4;
            // 
            // listBoxControl2
            // 
            listBoxControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            listBoxControl2.Location = new System.Drawing.Point(5, 40);
            listBoxControl2.Name = "listBoxControl2";
            listBoxControl2.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            listBoxControl2.Size = new System.Drawing.Size(176, 271);
            listBoxControl2.TabIndex = 2;
            // 
            // labelControl2
            // 
            labelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            labelControl2.Appearance.Options.UseForeColor = true;
            labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            labelControl2.Location = new System.Drawing.Point(5, 5);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(176, 35);
            labelControl2.TabIndex = 1;
            labelControl2.Text = "Tables to import";
            // 
            // lblWarning
            // 
            lblWarning.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 255, 192);
            lblWarning.Appearance.Options.UseForeColor = true;
            lblWarning.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblWarning.Dock = System.Windows.Forms.DockStyle.Top;
            lblWarning.Location = new System.Drawing.Point(0, 0);
            lblWarning.Name = "lblWarning";
            lblWarning.Size = new System.Drawing.Size(456, 21);
            lblWarning.TabIndex = 1;
            // 
            // ucReverseMySQL_STEP2
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panelRight);
            Controls.Add(panelMiddle);
            Controls.Add(panelLeft);
            Controls.Add(panelBottom);
            Controls.Add(panelTop);
            Name = "ucReverseMySQL_STEP2";
            Size = new System.Drawing.Size(456, 394);
            panelBottom.ResumeLayout(false);
            panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)listBoxControl1).EndInit();
            panelMiddle.ResumeLayout(false);
            panelRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)listBoxControl2).EndInit();
            ResumeLayout(false);
        }
    }
}
