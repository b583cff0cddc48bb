/*
 * Reads table names from an Oracle database into the left list box and lets the user copy selected
 * names into the right list box or remove them from it. The right list is capped at five names
 * unless a flag on the parent's main UI is set. The parent's button is enabled while that list
 * holds any name and disabled once it is empty. SetParentForm must be called before
 * LoadSourceItems or any button click, because all of them use the parent reference.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using YellowLib;
using DevExpress.XtraEditors;
using DevExpress.Utils;
    using MySql.Data.MySqlClient;
using Oracle.ManagedDataAccess.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SpeedERD
{
    public class ucReverseORACLE_STEP2 : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Parent that supplies connection info, the button toggles and the main UI flag; null
        /// until SetParentForm runs.
        /// </summary>
        private frm_reverseORACLE m_ReverseORACLEUI;

        public ucReverseORACLE_STEP2()
        {
            InitializeComponent();
        }

        #region ### [Init Functions] ###

        internal void SetParentForm(frm_reverseORACLE sender)
        {
            m_ReverseORACLEUI = sender;
        }

        /// <summary>
        /// The query text comes from a resource key, and each row's TABLE_NAME becomes one item.
        /// The left list is cleared only after the query runs, so a failed open or query leaves the
        /// previous items in place. Errors go to a message box, the connection is closed in
        /// finally, and the result is true in every case.
        /// </summary>
        internal bool LoadSourceItems()
        {
            ORACLEConnectionInfo info = m_ReverseORACLEUI.GetConnectionInfo();
            var engine = new oradbconn(info.URL, info.PORT, info.DATABASE, info.ID, info.PW);

            try
            {
                engine.open();

                var RTN = engine.ExecuteReader(AIPROPCLASS._("Ora_GetTableList"));
                lbx_Database_tableList.Items.Clear();

                while (RTN.Read())
                {
                    int buf = lbx_Database_tableList.Items.Add(RTN["TABLE_NAME"].ToString());
                }

            }
            catch (Exception e)
            {
                DialogResult result = MessageBox.Show(e.Message);
            }
            finally
            {
                engine.Close();
            }

            return true;
        }

        #endregion

        #region ### [Event Handlers] ###
        
        private void addSelectedTableButton_Click(object sender, EventArgs e)
        {

            // Both list boxes use MultiExtended selection, so one click can add several names,
            // each passed through the cap and duplicate checks.
            foreach (string item in lbx_Database_tableList.SelectedItems)
            {
                AddTableInSelectedList(item);
            }

            CheckActivationOfBUTTON();
        }

        /// <summary>
        /// Called after every add or remove so the parent's button follows the list: enabled for
        /// one or more names, disabled for zero.
        /// </summary>
        private void CheckActivationOfBUTTON()
        {
            if (lbx_SelectedTableList.Items.Count > 0)
            {
                m_ReverseORACLEUI.ActivateBUTTON();
                return;
            }

            m_ReverseORACLEUI.DeactivateBUTTON();
        }

        private void AddTableInSelectedList(string text)
        {
            // With five names already listed and the flag unset, a sixth is refused and the note
            // label shows the limit text; the label is not cleared here when a later add succeeds.
            if (lbx_SelectedTableList.Items.Count >= 5)
            {
                if (!m_ReverseORACLEUI.m_ERDMgr.mainUI.m_bSwitchedFromTrial)
                {
                    lbl_Note.Text = AIPROPCLASS._("Str_LimitToSelect");
                    return;
                }
            }

            // Adding a name that is already listed does nothing, so repeated clicks never
            // duplicate entries.
            if (lbx_SelectedTableList.Items.Contains(text))
            {
                return;
            }


            int buf = lbx_SelectedTableList.Items.Add(text);
        }


        private void removeSelectedTableButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The selection is copied to a list first because removing items changes
                // SelectedItems during the loop. Any exception is swallowed and the button state
                // is still refreshed.
                foreach (string item in lbx_SelectedTableList.SelectedItems.Cast<string>().ToList())
                {
                    lbx_SelectedTableList.Items.Remove(item);
                }
            }
            catch { }

            CheckActivationOfBUTTON();
        }

        /// <summary>
        /// Returns a new list of the chosen names in display order; an empty list if none were
        /// chosen.
        /// </summary>
        internal List<string> GetItems()
        {
            List<string> results = new List<string>();

            foreach (string item in lbx_SelectedTableList.Items)
            {
                results.Add(item);
            }

            return results;
        }




        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 사용중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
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

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucReverseORACLE_STEP2));
            pnl_Title = new System.Windows.Forms.Panel();
            pnl_Bottom = new System.Windows.Forms.Panel();
            panel4 = new System.Windows.Forms.Panel();
            lbx_Database_tableList = new DevExpress.XtraEditors.ListBoxControl();
            lbl_tableListdesc = new DevExpress.XtraEditors.LabelControl();
            panel3 = new System.Windows.Forms.Panel();
            btn_addSelectedTable = new DevExpress.XtraEditors.SimpleButton();
            btn_removeSelectedTable = new DevExpress.XtraEditors.SimpleButton();
            panel2 = new System.Windows.Forms.Panel();
            lbx_SelectedTableList = new DevExpress.XtraEditors.ListBoxControl();
            lb_SelectedTableList_desc = new DevExpress.XtraEditors.LabelControl();
            lbl_Note = new DevExpress.XtraEditors.LabelControl();
            pnl_Bottom.SuspendLayout();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)lbx_Database_tableList).BeginInit();
            panel3.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)lbx_SelectedTableList).BeginInit();
            SuspendLayout();
            // 
            // pnl_Title
            // 
            pnl_Title.Dock = System.Windows.Forms.DockStyle.Top;
            pnl_Title.Location = new System.Drawing.Point(0, 0);
            pnl_Title.Name = "pnl_Title";
            pnl_Title.Size = new System.Drawing.Size(456, 39);
            pnl_Title.TabIndex = 0;
            // 
            // pnl_Bottom
            // 
            pnl_Bottom.Controls.Add(lbl_Note);
            pnl_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnl_Bottom.Location = new System.Drawing.Point(0, 355);
            pnl_Bottom.Name = "pnl_Bottom";
            pnl_Bottom.Size = new System.Drawing.Size(456, 39);
            pnl_Bottom.TabIndex = 1;
            // 
            // panel4
            // 
            panel4.Controls.Add(lbx_Database_tableList);
            panel4.Controls.Add(lbl_tableListdesc);
            panel4.Dock = System.Windows.Forms.DockStyle.Left;
            panel4.Location = new System.Drawing.Point(0, 39);
            panel4.Name = "panel4";
            panel4.Padding = new System.Windows.Forms.Padding(5);
            panel4.Size = new System.Drawing.Size(191, 316);
            panel4.TabIndex = 2;
            // 
            // lbx_Database_tableList
            // 
            lbx_Database_tableList.Dock = System.Windows.Forms.DockStyle.Fill;
            lbx_Database_tableList.Location = new System.Drawing.Point(5, 40);
            lbx_Database_tableList.Name = "lbx_Database_tableList";
            lbx_Database_tableList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            lbx_Database_tableList.Size = new System.Drawing.Size(181, 271);
            lbx_Database_tableList.TabIndex = 1;
            // 
            // lbl_tableListdesc
            // 
            lbl_tableListdesc.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            lbl_tableListdesc.Appearance.Options.UseForeColor = true;
            lbl_tableListdesc.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lbl_tableListdesc.Dock = System.Windows.Forms.DockStyle.Top;
            lbl_tableListdesc.Location = new System.Drawing.Point(5, 5);
            lbl_tableListdesc.Name = "lbl_tableListdesc";
            lbl_tableListdesc.Size = new System.Drawing.Size(181, 35);
            lbl_tableListdesc.TabIndex = 0;
            lbl_tableListdesc.Text = "Table List";
            // 
            // panel3
            // 
            panel3.Controls.Add(btn_addSelectedTable);
            panel3.Controls.Add(btn_removeSelectedTable);
            panel3.Dock = System.Windows.Forms.DockStyle.Left;
            panel3.Location = new System.Drawing.Point(191, 39);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(79, 316);
            panel3.TabIndex = 3;
            // 
            // btn_addSelectedTable
            // 
            btn_addSelectedTable.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btn_addSelectedTable.ImageOptions.Image");
            btn_addSelectedTable.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            btn_addSelectedTable.Location = new System.Drawing.Point(1, 153);
            btn_addSelectedTable.Name = "btn_addSelectedTable";
            btn_addSelectedTable.Size = new System.Drawing.Size(75, 54);
            btn_addSelectedTable.TabIndex = 1;
            btn_addSelectedTable.Click += addSelectedTableButton_Click;
            // 
            // btn_removeSelectedTable
            // 
            btn_removeSelectedTable.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btn_removeSelectedTable.ImageOptions.Image");
            btn_removeSelectedTable.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            btn_removeSelectedTable.Location = new System.Drawing.Point(1, 95);
            btn_removeSelectedTable.Name = "btn_removeSelectedTable";
            btn_removeSelectedTable.Size = new System.Drawing.Size(75, 47);
            btn_removeSelectedTable.TabIndex = 0;
            btn_removeSelectedTable.Click += removeSelectedTableButton_Click;
            // 
            // panel2
            // 
            panel2.Controls.Add(lbx_SelectedTableList);
            panel2.Controls.Add(lb_SelectedTableList_desc);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(270, 39);
            panel2.Name = "panel2";
            panel2.Padding = new System.Windows.Forms.Padding(5);
            panel2.Size = new System.Drawing.Size(186, 316);
            panel2.TabIndex = 4;
            // 
            // lbx_SelectedTableList
            // 
            lbx_SelectedTableList.Dock = System.Windows.Forms.DockStyle.Fill;
            lbx_SelectedTableList.Location = new System.Drawing.Point(5, 40);
            lbx_SelectedTableList.Name = "lbx_SelectedTableList";
            lbx_SelectedTableList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            lbx_SelectedTableList.Size = new System.Drawing.Size(176, 271);
            lbx_SelectedTableList.TabIndex = 2;
            // 
            // lb_SelectedTableList_desc
            // 
            lb_SelectedTableList_desc.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            lb_SelectedTableList_desc.Appearance.Options.UseForeColor = true;
            lb_SelectedTableList_desc.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lb_SelectedTableList_desc.Dock = System.Windows.Forms.DockStyle.Top;
            lb_SelectedTableList_desc.Location = new System.Drawing.Point(5, 5);
            lb_SelectedTableList_desc.Name = "lb_SelectedTableList_desc";
            lb_SelectedTableList_desc.Size = new System.Drawing.Size(176, 35);
            lb_SelectedTableList_desc.TabIndex = 1;
            lb_SelectedTableList_desc.Text = "Selected List";
            // 
            // lbl_Note
            // 
            lbl_Note.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 255, 192);
            lbl_Note.Appearance.Options.UseForeColor = true;
            lbl_Note.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lbl_Note.Dock = System.Windows.Forms.DockStyle.Top;
            lbl_Note.Location = new System.Drawing.Point(0, 0);
            lbl_Note.Name = "lbl_Note";
            lbl_Note.Size = new System.Drawing.Size(456, 21);
            lbl_Note.TabIndex = 1;
            // 
            // ucReverseORACLE_STEP2
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panel2);
            Controls.Add(panel3);
            Controls.Add(panel4);
            Controls.Add(pnl_Bottom);
            Controls.Add(pnl_Title);
            Name = "ucReverseORACLE_STEP2";
            Size = new System.Drawing.Size(456, 394);
            pnl_Bottom.ResumeLayout(false);
            panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)lbx_Database_tableList).EndInit();
            panel3.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)lbx_SelectedTableList).EndInit();
            ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl_Title;
        private System.Windows.Forms.Panel pnl_Bottom;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private LabelControl lbl_tableListdesc;
        private DevExpress.XtraEditors.LabelControl lb_SelectedTableList_desc;
        private DevExpress.XtraEditors.ListBoxControl lbx_Database_tableList;
        private DevExpress.XtraEditors.ListBoxControl lbx_SelectedTableList;
        private DevExpress.XtraEditors.SimpleButton btn_addSelectedTable;
        private DevExpress.XtraEditors.SimpleButton btn_removeSelectedTable;
        private DevExpress.XtraEditors.LabelControl lbl_Note;
        #endregion
    }
}
