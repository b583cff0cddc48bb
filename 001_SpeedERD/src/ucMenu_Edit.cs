/*
 * Builds a toolbar strip by creating labels, combo boxes, a color picker and image buttons,
 * placing them at fixed points, and wiring their clicks and selection changes to the class's
 * handlers.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Resources;
using Microsoft.Win32;
using YellowLib;
using System.Runtime.CompilerServices;

namespace SpeedERD
{
    public partial class ucMenu_Edit : UserControl
    {
        /// <summary>
        /// Editor properties and layout are suspended before setup and resumed only after every
        /// control is added, so the layout is computed once; some caption labels share handlers
        /// with the toolbar buttons.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucMenu_Edit));
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.dataTypeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lb_EtoR = new DevExpress.XtraEditors.LabelControl();
            this.lb_Title = new DevExpress.XtraEditors.LabelControl();
            this.scaleCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.SimpleButtonCut = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.SimpleButtonEttInsert = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButtonParentLine = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButtonEttChild = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButtonAddTextBlock = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButtonAddImage = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButtonStamp = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButtonAlignLeft = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.SimpleButtonAlignTop = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButtonAlignRight = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButtonAlignBottom = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButtonAlignWidthCenter = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButtonAlignHeightCenter = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.SimpleButtonEdit = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lb_Title2 = new DevExpress.XtraEditors.LabelControl();
            this.ButtonInfo = new DevExpress.XtraEditors.SimpleButton();
            this.button2 = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButtonOpenSQLDevIDE = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButtonCreateSQL = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButtonFit = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new System.Windows.Forms.Panel();
            this.simpleButton8 = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButtonColorSample2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnArrow3 = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButtonEttChildMulti2 = new DevExpress.XtraEditors.SimpleButton();
            this.LbFont = new DevExpress.XtraEditors.LabelControl();
            this.lb_FontColor = new DevExpress.XtraEditors.LabelControl();
            this.colorPicker = new DevExpress.XtraEditors.ColorPickEdit();
            this.LbFontSize = new DevExpress.XtraEditors.LabelControl();
            this.btnExpand = new DevExpress.XtraEditors.SimpleButton();
            this.btnCodeCopy = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButtonColor = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.editModeButton = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButtonEttChildMulti = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.SimpleButtonCavas = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataTypeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleCombo.Properties)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorPicker.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(205, 170);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 1;
            this.label12.Text = "Calibri light";
            this.label12.Click += new System.EventHandler(this.SimpleButtonEttInsert_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(415, 170);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(89, 12);
            this.label14.TabIndex = 2;
            this.label14.Text = "MDI_Regular 12";
            this.label14.Click += new System.EventHandler(this.SimpleButtonAddTextBlock_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(524, 170);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(115, 12);
            this.label15.TabIndex = 3;
            this.label15.Text = "rectangle_rounded_2";
            this.label15.Click += new System.EventHandler(this.SimpleButtonStamp_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(309, 170);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 12);
            this.label16.TabIndex = 4;
            this.label16.Text = "Calibri light";
            this.label16.Click += new System.EventHandler(this.SimpleButtonParentLine_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(835, 170);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(77, 12);
            this.label17.TabIndex = 5;
            this.label17.Text = "rectiangle_line";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(662, 170);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 12);
            this.label18.TabIndex = 6;
            this.label18.Text = "ET_N110_P2";
            this.label18.Click += new System.EventHandler(this.SimpleButtonAddImage_Click);
            // 
            // dataTypeCombo
            // 
            this.dataTypeCombo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataTypeCombo.Location = new System.Drawing.Point(899, 4);
            this.dataTypeCombo.Name = "dataTypeCombo";
            this.dataTypeCombo.Properties.AllowFocused = false;
            this.dataTypeCombo.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(74)))), ((int)(((byte)(84)))));
            this.dataTypeCombo.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dataTypeCombo.Properties.Appearance.Options.UseBackColor = true;
            this.dataTypeCombo.Properties.Appearance.Options.UseForeColor = true;
            this.dataTypeCombo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dataTypeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataTypeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.dataTypeCombo.Size = new System.Drawing.Size(174, 18);
            this.dataTypeCombo.TabIndex = 17;
            this.dataTypeCombo.SelectedIndexChanged += new System.EventHandler(this.SelectDataType);
            this.dataTypeCombo.Click += new System.EventHandler(this.IgnoreEventOne);
            // 
            // lb_EtoR
            // 
            this.lb_EtoR.Appearance.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_EtoR.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(205)))), ((int)(((byte)(0)))));
            this.lb_EtoR.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_EtoR.Appearance.Options.UseFont = true;
            this.lb_EtoR.Appearance.Options.UseForeColor = true;
            this.lb_EtoR.Appearance.Options.UseImageAlign = true;
            this.lb_EtoR.Appearance.Options.UseTextOptions = true;
            this.lb_EtoR.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lb_EtoR.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lb_EtoR.Location = new System.Drawing.Point(801, 2);
            this.lb_EtoR.Name = "lb_EtoR";
            this.lb_EtoR.Size = new System.Drawing.Size(91, 20);
            this.lb_EtoR.TabIndex = 18;
            this.lb_EtoR.Text = "ET에서 관계선";
            // 
            // lb_Title
            // 
            this.lb_Title.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lb_Title.Appearance.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_Title.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.lb_Title.Appearance.Options.UseBackColor = true;
            this.lb_Title.Appearance.Options.UseFont = true;
            this.lb_Title.Appearance.Options.UseForeColor = true;
            this.lb_Title.Appearance.Options.UseTextOptions = true;
            this.lb_Title.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lb_Title.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lb_Title.Dock = System.Windows.Forms.DockStyle.Left;
            this.lb_Title.Location = new System.Drawing.Point(0, 0);
            this.lb_Title.Name = "lb_Title";
            this.lb_Title.Size = new System.Drawing.Size(156, 77);
            this.lb_Title.TabIndex = 28;
            this.lb_Title.Text = "labelControl2";
            // 
            // scaleCombo
            // 
            this.scaleCombo.AllowDrop = true;
            this.scaleCombo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.scaleCombo.EditValue = "1";
            this.scaleCombo.Location = new System.Drawing.Point(191, 4);
            this.scaleCombo.Name = "scaleCombo";
            this.scaleCombo.Properties.AllowFocused = false;
            this.scaleCombo.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(74)))), ((int)(((byte)(84)))));
            this.scaleCombo.Properties.Appearance.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scaleCombo.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.scaleCombo.Properties.Appearance.Options.UseBackColor = true;
            this.scaleCombo.Properties.Appearance.Options.UseFont = true;
            this.scaleCombo.Properties.Appearance.Options.UseForeColor = true;
            this.scaleCombo.Properties.Appearance.Options.UseTextOptions = true;
            this.scaleCombo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.scaleCombo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.scaleCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.scaleCombo.Properties.Items.AddRange(new object[] {
            "0.1",
            "0.25",
            "0.5",
            "0.75",
            "1",
            "1.25",
            "1.5",
            "2"});
            this.scaleCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.scaleCombo.Size = new System.Drawing.Size(48, 18);
            this.scaleCombo.TabIndex = 30;
            this.scaleCombo.SelectedIndexChanged += new System.EventHandler(this.ApplyScale);
            this.scaleCombo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SuppressDeleteKey);
            // 
            // SimpleButtonCut
            // 
            this.SimpleButtonCut.AllowFocus = false;
            this.SimpleButtonCut.Appearance.Image = global::App.Images.ImageResources.sub_cut_btn_icon_normal;
            this.SimpleButtonCut.Appearance.Options.UseImage = true;
            this.SimpleButtonCut.AppearanceHovered.Image = global::App.Images.ImageResources.sub_cut_btn_icon_over;
            this.SimpleButtonCut.AppearanceHovered.Options.UseImage = true;
            this.SimpleButtonCut.AppearancePressed.Image = global::App.Images.ImageResources.sub_cut_btn_icon_select;
            this.SimpleButtonCut.AppearancePressed.Options.UseImage = true;
            this.SimpleButtonCut.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButtonCut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButtonCut.Location = new System.Drawing.Point(162, 44);
            this.SimpleButtonCut.Name = "SimpleButtonCut";
            this.SimpleButtonCut.Size = new System.Drawing.Size(26, 22);
            this.SimpleButtonCut.TabIndex = 13;
            this.SimpleButtonCut.ToolTip = "ctrl-shift-x";
            // 
            // SimpleButtonCopy
            // 
            this.SimpleButtonCopy.AllowFocus = false;
            this.SimpleButtonCopy.Appearance.Image = global::App.Images.ImageResources.sub_copy_btn_icon_normal;
            this.SimpleButtonCopy.Appearance.Options.UseImage = true;
            this.SimpleButtonCopy.AppearanceHovered.Image = global::App.Images.ImageResources.sub_copy_btn_icon_over;
            this.SimpleButtonCopy.AppearanceHovered.Options.UseImage = true;
            this.SimpleButtonCopy.AppearancePressed.Image = global::App.Images.ImageResources.sub_copy_btn_icon_select;
            this.SimpleButtonCopy.AppearancePressed.Options.UseImage = true;
            this.SimpleButtonCopy.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButtonCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButtonCopy.Location = new System.Drawing.Point(194, 44);
            this.SimpleButtonCopy.Name = "SimpleButtonCopy";
            this.SimpleButtonCopy.Size = new System.Drawing.Size(26, 22);
            this.SimpleButtonCopy.TabIndex = 14;
            this.SimpleButtonCopy.ToolTip = "ctrl-shift-c";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Image = global::App.Images.ImageResources.section_line_icon;
            this.labelControl2.Appearance.Options.UseImage = true;
            this.labelControl2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl2.Location = new System.Drawing.Point(245, 1);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(12, 26);
            this.labelControl2.TabIndex = 31;
            // 
            // SimpleButtonEttInsert
            // 
            this.SimpleButtonEttInsert.AllowFocus = false;
            this.SimpleButtonEttInsert.Appearance.Image = global::App.Images.ImageResources.sub_add_ett_btn_icon_normal;
            this.SimpleButtonEttInsert.Appearance.Options.UseImage = true;
            this.SimpleButtonEttInsert.AppearanceDisabled.Image = global::App.Images.ImageResources.sub_add_ett_btn_icon_over;
            this.SimpleButtonEttInsert.AppearanceDisabled.Options.UseImage = true;
            this.SimpleButtonEttInsert.AppearanceHovered.Image = global::App.Images.ImageResources.sub_add_ett_btn_icon_over;
            this.SimpleButtonEttInsert.AppearanceHovered.Options.UseImage = true;
            this.SimpleButtonEttInsert.AppearancePressed.Image = global::App.Images.ImageResources.sub_add_ett_btn_icon_select;
            this.SimpleButtonEttInsert.AppearancePressed.Options.UseImage = true;
            this.SimpleButtonEttInsert.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButtonEttInsert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButtonEttInsert.Location = new System.Drawing.Point(273, -1);
            this.SimpleButtonEttInsert.Name = "SimpleButtonEttInsert";
            this.SimpleButtonEttInsert.Size = new System.Drawing.Size(24, 22);
            this.SimpleButtonEttInsert.TabIndex = 7;
            this.SimpleButtonEttInsert.ToolTip = "shift-e";
            this.SimpleButtonEttInsert.Click += new System.EventHandler(this.SimpleButtonEttInsert_Click);
            // 
            // SimpleButtonParentLine
            // 
            this.SimpleButtonParentLine.AllowFocus = false;
            this.SimpleButtonParentLine.Appearance.Image = global::App.Images.ImageResources.sub_ett_parent_line_icon_normal;
            this.SimpleButtonParentLine.Appearance.Options.UseImage = true;
            this.SimpleButtonParentLine.AppearanceDisabled.Image = global::App.Images.ImageResources.sub_ett_parent_line_icon_over;
            this.SimpleButtonParentLine.AppearanceDisabled.Options.UseImage = true;
            this.SimpleButtonParentLine.AppearanceHovered.Image = global::App.Images.ImageResources.sub_ett_parent_line_icon_over;
            this.SimpleButtonParentLine.AppearanceHovered.Options.UseImage = true;
            this.SimpleButtonParentLine.AppearancePressed.Image = global::App.Images.ImageResources.sub_ett_parent_line_icon_select;
            this.SimpleButtonParentLine.AppearancePressed.Options.UseImage = true;
            this.SimpleButtonParentLine.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButtonParentLine.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButtonParentLine.Location = new System.Drawing.Point(300, -1);
            this.SimpleButtonParentLine.Name = "SimpleButtonParentLine";
            this.SimpleButtonParentLine.Size = new System.Drawing.Size(24, 22);
            this.SimpleButtonParentLine.TabIndex = 8;
            this.SimpleButtonParentLine.ToolTip = "shift-w";
            this.SimpleButtonParentLine.Click += new System.EventHandler(this.SimpleButtonParentLine_Click);
            // 
            // SimpleButtonEttChild
            // 
            this.SimpleButtonEttChild.AllowFocus = false;
            this.SimpleButtonEttChild.Appearance.Image = global::App.Images.ImageResources.sub_ett_child_line_icon_normal;
            this.SimpleButtonEttChild.Appearance.Options.UseImage = true;
            this.SimpleButtonEttChild.AppearanceDisabled.Image = global::App.Images.ImageResources.sub_ett_child_line_icon_over;
            this.SimpleButtonEttChild.AppearanceDisabled.Options.UseImage = true;
            this.SimpleButtonEttChild.AppearanceHovered.Image = global::App.Images.ImageResources.sub_ett_child_line_icon_over;
            this.SimpleButtonEttChild.AppearanceHovered.Options.UseImage = true;
            this.SimpleButtonEttChild.AppearancePressed.Image = global::App.Images.ImageResources.sub_ett_child_line_icon_select;
            this.SimpleButtonEttChild.AppearancePressed.Options.UseImage = true;
            this.SimpleButtonEttChild.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButtonEttChild.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButtonEttChild.Location = new System.Drawing.Point(324, -1);
            this.SimpleButtonEttChild.Name = "SimpleButtonEttChild";
            this.SimpleButtonEttChild.Size = new System.Drawing.Size(24, 22);
            this.SimpleButtonEttChild.TabIndex = 27;
            this.SimpleButtonEttChild.ToolTip = "shift-q";
            this.SimpleButtonEttChild.Click += new System.EventHandler(this.ResetDrawing);
            // 
            // SimpleButtonAddTextBlock
            // 
            this.SimpleButtonAddTextBlock.AllowFocus = false;
            this.SimpleButtonAddTextBlock.Appearance.Image = global::App.Images.ImageResources.sub_add_memo_icon_normal;
            this.SimpleButtonAddTextBlock.Appearance.Options.UseImage = true;
            this.SimpleButtonAddTextBlock.AppearanceDisabled.Image = global::App.Images.ImageResources.sub_add_image_icon_over;
            this.SimpleButtonAddTextBlock.AppearanceDisabled.Options.UseImage = true;
            this.SimpleButtonAddTextBlock.AppearanceHovered.Image = global::App.Images.ImageResources.sub_add_memo_icon_over;
            this.SimpleButtonAddTextBlock.AppearanceHovered.Options.UseImage = true;
            this.SimpleButtonAddTextBlock.AppearancePressed.Image = global::App.Images.ImageResources.sub_add_memo_icon_select;
            this.SimpleButtonAddTextBlock.AppearancePressed.Options.UseImage = true;
            this.SimpleButtonAddTextBlock.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButtonAddTextBlock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButtonAddTextBlock.Location = new System.Drawing.Point(348, -1);
            this.SimpleButtonAddTextBlock.Name = "SimpleButtonAddTextBlock";
            this.SimpleButtonAddTextBlock.Size = new System.Drawing.Size(24, 22);
            this.SimpleButtonAddTextBlock.TabIndex = 9;
            this.SimpleButtonAddTextBlock.ToolTip = "shift-m";
            this.SimpleButtonAddTextBlock.Click += new System.EventHandler(this.SimpleButtonAddTextBlock_Click);
            // 
            // SimpleButtonAddImage
            // 
            this.SimpleButtonAddImage.AllowFocus = false;
            this.SimpleButtonAddImage.Appearance.Image = global::App.Images.ImageResources.sub_add_image_icon_normal;
            this.SimpleButtonAddImage.Appearance.Options.UseImage = true;
            this.SimpleButtonAddImage.AppearanceDisabled.Image = global::App.Images.ImageResources.sub_add_image_icon_over;
            this.SimpleButtonAddImage.AppearanceDisabled.Options.UseImage = true;
            this.SimpleButtonAddImage.AppearanceHovered.Image = global::App.Images.ImageResources.sub_add_image_icon_over;
            this.SimpleButtonAddImage.AppearanceHovered.Options.UseImage = true;
            this.SimpleButtonAddImage.AppearancePressed.Image = global::App.Images.ImageResources.sub_add_image_icon_select;
            this.SimpleButtonAddImage.AppearancePressed.Options.UseImage = true;
            this.SimpleButtonAddImage.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButtonAddImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButtonAddImage.Location = new System.Drawing.Point(260, 45);
            this.SimpleButtonAddImage.Name = "SimpleButtonAddImage";
            this.SimpleButtonAddImage.Size = new System.Drawing.Size(24, 22);
            this.SimpleButtonAddImage.TabIndex = 11;
            this.SimpleButtonAddImage.ToolTip = "ctrl-shift-v";
            this.SimpleButtonAddImage.Visible = false;
            this.SimpleButtonAddImage.Click += new System.EventHandler(this.SimpleButtonAddImage_Click);
            // 
            // SimpleButtonStamp
            // 
            this.SimpleButtonStamp.AllowFocus = false;
            this.SimpleButtonStamp.Appearance.Image = global::App.Images.ImageResources.sub_stamp_normal;
            this.SimpleButtonStamp.Appearance.Options.UseImage = true;
            this.SimpleButtonStamp.AppearanceDisabled.Image = global::App.Images.ImageResources.sub_stamp_over;
            this.SimpleButtonStamp.AppearanceDisabled.Options.UseImage = true;
            this.SimpleButtonStamp.AppearanceHovered.Image = global::App.Images.ImageResources.sub_stamp_over;
            this.SimpleButtonStamp.AppearanceHovered.Options.UseImage = true;
            this.SimpleButtonStamp.AppearancePressed.Image = global::App.Images.ImageResources.sub_stamp_select;
            this.SimpleButtonStamp.AppearancePressed.Options.UseImage = true;
            this.SimpleButtonStamp.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButtonStamp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButtonStamp.Location = new System.Drawing.Point(425, -2);
            this.SimpleButtonStamp.Name = "SimpleButtonStamp";
            this.SimpleButtonStamp.Size = new System.Drawing.Size(26, 22);
            this.SimpleButtonStamp.TabIndex = 10;
            this.SimpleButtonStamp.ToolTip = "shift-k";
            this.SimpleButtonStamp.Click += new System.EventHandler(this.SimpleButtonStamp_Click);
            // 
            // SimpleButtonAlignLeft
            // 
            this.SimpleButtonAlignLeft.AllowFocus = false;
            this.SimpleButtonAlignLeft.Appearance.Image = global::App.Images.ImageResources.sub_align_left_normal;
            this.SimpleButtonAlignLeft.Appearance.Options.UseImage = true;
            this.SimpleButtonAlignLeft.AppearanceDisabled.Image = global::App.Images.ImageResources.sub_align_left_over;
            this.SimpleButtonAlignLeft.AppearanceDisabled.Options.UseImage = true;
            this.SimpleButtonAlignLeft.AppearanceHovered.Image = global::App.Images.ImageResources.sub_align_left_over;
            this.SimpleButtonAlignLeft.AppearanceHovered.Options.UseImage = true;
            this.SimpleButtonAlignLeft.AppearancePressed.Image = global::App.Images.ImageResources.sub_align_left_select;
            this.SimpleButtonAlignLeft.AppearancePressed.Options.UseImage = true;
            this.SimpleButtonAlignLeft.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButtonAlignLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButtonAlignLeft.Location = new System.Drawing.Point(458, -1);
            this.SimpleButtonAlignLeft.Name = "SimpleButtonAlignLeft";
            this.SimpleButtonAlignLeft.Size = new System.Drawing.Size(26, 22);
            this.SimpleButtonAlignLeft.TabIndex = 21;
            this.SimpleButtonAlignLeft.ToolTip = "ctrl-shift-w";
            this.SimpleButtonAlignLeft.Click += new System.EventHandler(this.AlignLeft);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Image = global::App.Images.ImageResources.section_line_icon;
            this.labelControl3.Appearance.Options.UseImage = true;
            this.labelControl3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl3.Location = new System.Drawing.Point(447, 1);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(12, 26);
            this.labelControl3.TabIndex = 32;
            // 
            // SimpleButtonAlignTop
            // 
            this.SimpleButtonAlignTop.AllowFocus = false;
            this.SimpleButtonAlignTop.Appearance.Image = global::App.Images.ImageResources.sub_align_top_normal;
            this.SimpleButtonAlignTop.Appearance.Options.UseImage = true;
            this.SimpleButtonAlignTop.AppearanceDisabled.Image = global::App.Images.ImageResources.sub_align_top_over;
            this.SimpleButtonAlignTop.AppearanceDisabled.Options.UseImage = true;
            this.SimpleButtonAlignTop.AppearanceHovered.Image = global::App.Images.ImageResources.sub_align_top_over;
            this.SimpleButtonAlignTop.AppearanceHovered.Options.UseImage = true;
            this.SimpleButtonAlignTop.AppearancePressed.Image = global::App.Images.ImageResources.sub_align_top_select;
            this.SimpleButtonAlignTop.AppearancePressed.Options.UseImage = true;
            this.SimpleButtonAlignTop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButtonAlignTop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButtonAlignTop.Location = new System.Drawing.Point(484, -1);
            this.SimpleButtonAlignTop.Name = "SimpleButtonAlignTop";
            this.SimpleButtonAlignTop.Size = new System.Drawing.Size(26, 22);
            this.SimpleButtonAlignTop.TabIndex = 22;
            this.SimpleButtonAlignTop.ToolTip = "shift-z";
            this.SimpleButtonAlignTop.Click += new System.EventHandler(this.AlignTop);
            // 
            // SimpleButtonAlignRight
            // 
            this.SimpleButtonAlignRight.AllowFocus = false;
            this.SimpleButtonAlignRight.Appearance.Image = global::App.Images.ImageResources.sub_align_right_normal;
            this.SimpleButtonAlignRight.Appearance.Options.UseImage = true;
            this.SimpleButtonAlignRight.AppearanceDisabled.Image = global::App.Images.ImageResources.sub_align_right_over;
            this.SimpleButtonAlignRight.AppearanceDisabled.Options.UseImage = true;
            this.SimpleButtonAlignRight.AppearanceHovered.Image = global::App.Images.ImageResources.sub_align_right_over;
            this.SimpleButtonAlignRight.AppearanceHovered.Options.UseImage = true;
            this.SimpleButtonAlignRight.AppearancePressed.Image = global::App.Images.ImageResources.sub_align_right_select;
            this.SimpleButtonAlignRight.AppearancePressed.Options.UseImage = true;
            this.SimpleButtonAlignRight.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButtonAlignRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButtonAlignRight.Location = new System.Drawing.Point(510, -1);
            this.SimpleButtonAlignRight.Name = "SimpleButtonAlignRight";
            this.SimpleButtonAlignRight.Size = new System.Drawing.Size(26, 22);
            this.SimpleButtonAlignRight.TabIndex = 23;
            this.SimpleButtonAlignRight.ToolTip = "ctrl-shift-a";
            this.SimpleButtonAlignRight.Click += new System.EventHandler(this.AlignRight);
            // 
            // SimpleButtonAlignBottom
            // 
            this.SimpleButtonAlignBottom.AllowFocus = false;
            this.SimpleButtonAlignBottom.Appearance.Image = global::App.Images.ImageResources.sub_align_bottom_normal;
            this.SimpleButtonAlignBottom.Appearance.Options.UseImage = true;
            this.SimpleButtonAlignBottom.AppearanceDisabled.Image = global::App.Images.ImageResources.sub_align_bottom_over;
            this.SimpleButtonAlignBottom.AppearanceDisabled.Options.UseImage = true;
            this.SimpleButtonAlignBottom.AppearanceHovered.Image = global::App.Images.ImageResources.sub_align_bottom_over;
            this.SimpleButtonAlignBottom.AppearanceHovered.Options.UseImage = true;
            this.SimpleButtonAlignBottom.AppearancePressed.Image = global::App.Images.ImageResources.sub_align_bottom_select;
            this.SimpleButtonAlignBottom.AppearancePressed.Options.UseImage = true;
            this.SimpleButtonAlignBottom.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButtonAlignBottom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButtonAlignBottom.Location = new System.Drawing.Point(536, -1);
            this.SimpleButtonAlignBottom.Name = "SimpleButtonAlignBottom";
            this.SimpleButtonAlignBottom.Size = new System.Drawing.Size(26, 22);
            this.SimpleButtonAlignBottom.TabIndex = 24;
            this.SimpleButtonAlignBottom.ToolTip = "ctrl-shift-z";
            this.SimpleButtonAlignBottom.Click += new System.EventHandler(this.AlignBottom);
            // 
            // SimpleButtonAlignWidthCenter
            // 
            this.SimpleButtonAlignWidthCenter.AllowFocus = false;
            this.SimpleButtonAlignWidthCenter.Appearance.Image = global::App.Images.ImageResources.sub_align_width_center_normal;
            this.SimpleButtonAlignWidthCenter.Appearance.Options.UseImage = true;
            this.SimpleButtonAlignWidthCenter.AppearanceDisabled.Image = global::App.Images.ImageResources.sub_align_width_center_over;
            this.SimpleButtonAlignWidthCenter.AppearanceDisabled.Options.UseImage = true;
            this.SimpleButtonAlignWidthCenter.AppearanceHovered.Image = global::App.Images.ImageResources.sub_align_width_center_over;
            this.SimpleButtonAlignWidthCenter.AppearanceHovered.Options.UseImage = true;
            this.SimpleButtonAlignWidthCenter.AppearancePressed.Image = global::App.Images.ImageResources.sub_align_width_center_select;
            this.SimpleButtonAlignWidthCenter.AppearancePressed.Options.UseImage = true;
            this.SimpleButtonAlignWidthCenter.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButtonAlignWidthCenter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButtonAlignWidthCenter.Location = new System.Drawing.Point(564, 0);
            this.SimpleButtonAlignWidthCenter.Name = "SimpleButtonAlignWidthCenter";
            this.SimpleButtonAlignWidthCenter.Size = new System.Drawing.Size(23, 20);
            this.SimpleButtonAlignWidthCenter.TabIndex = 25;
            this.SimpleButtonAlignWidthCenter.ToolTip = "ctrl-shift-h";
            this.SimpleButtonAlignWidthCenter.Click += new System.EventHandler(this.AlignCenterHorizontal);
            // 
            // SimpleButtonAlignHeightCenter
            // 
            this.SimpleButtonAlignHeightCenter.AllowFocus = false;
            this.SimpleButtonAlignHeightCenter.Appearance.Image = global::App.Images.ImageResources.sub_align_height_center_normal;
            this.SimpleButtonAlignHeightCenter.Appearance.Options.UseImage = true;
            this.SimpleButtonAlignHeightCenter.AppearanceDisabled.Image = global::App.Images.ImageResources.sub_align_height_center_over;
            this.SimpleButtonAlignHeightCenter.AppearanceDisabled.Options.UseImage = true;
            this.SimpleButtonAlignHeightCenter.AppearanceHovered.Image = global::App.Images.ImageResources.sub_align_height_center_over;
            this.SimpleButtonAlignHeightCenter.AppearanceHovered.Options.UseImage = true;
            this.SimpleButtonAlignHeightCenter.AppearancePressed.Image = global::App.Images.ImageResources.sub_align_height_center_select;
            this.SimpleButtonAlignHeightCenter.AppearancePressed.Options.UseImage = true;
            this.SimpleButtonAlignHeightCenter.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButtonAlignHeightCenter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButtonAlignHeightCenter.Location = new System.Drawing.Point(591, -1);
            this.SimpleButtonAlignHeightCenter.Name = "SimpleButtonAlignHeightCenter";
            this.SimpleButtonAlignHeightCenter.Size = new System.Drawing.Size(26, 22);
            this.SimpleButtonAlignHeightCenter.TabIndex = 26;
            this.SimpleButtonAlignHeightCenter.ToolTip = "ctrl-shift-j";
            this.SimpleButtonAlignHeightCenter.Click += new System.EventHandler(this.AlignCenterVertical);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Image = global::App.Images.ImageResources.section_line_icon;
            this.labelControl1.Appearance.Options.UseImage = true;
            this.labelControl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl1.Location = new System.Drawing.Point(654, -3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(12, 26);
            this.labelControl1.TabIndex = 33;
            // 
            // SimpleButtonEdit
            // 
            this.SimpleButtonEdit.AllowFocus = false;
            this.SimpleButtonEdit.Appearance.Image = global::App.Images.ImageResources.sub_edit_normal;
            this.SimpleButtonEdit.Appearance.Options.UseImage = true;
            this.SimpleButtonEdit.AppearanceDisabled.Image = global::App.Images.ImageResources.sub_edit_over;
            this.SimpleButtonEdit.AppearanceDisabled.Options.UseImage = true;
            this.SimpleButtonEdit.AppearanceHovered.Image = global::App.Images.ImageResources.sub_edit_over;
            this.SimpleButtonEdit.AppearanceHovered.Options.UseImage = true;
            this.SimpleButtonEdit.AppearancePressed.Image = global::App.Images.ImageResources.sub_edit_select;
            this.SimpleButtonEdit.AppearancePressed.Options.UseImage = true;
            this.SimpleButtonEdit.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButtonEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButtonEdit.Location = new System.Drawing.Point(1075, 0);
            this.SimpleButtonEdit.Name = "SimpleButtonEdit";
            this.SimpleButtonEdit.Size = new System.Drawing.Size(26, 22);
            this.SimpleButtonEdit.TabIndex = 19;
            this.SimpleButtonEdit.ToolTip = "Edit data types";
            this.SimpleButtonEdit.Click += new System.EventHandler(this.EditDataTypes);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Image = global::App.Images.ImageResources.sub_zoom_in_btn_icon_select;
            this.labelControl4.Appearance.Options.UseImage = true;
            this.labelControl4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl4.Location = new System.Drawing.Point(162, 0);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(26, 26);
            this.labelControl4.TabIndex = 34;
            this.labelControl4.Click += new System.EventHandler(this.ResetScaleCombo);
            // 
            // lb_Title2
            // 
            this.lb_Title2.Appearance.Image = global::App.Images.ImageResources.section_line_icon;
            this.lb_Title2.Appearance.Options.UseImage = true;
            this.lb_Title2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_Title2.Location = new System.Drawing.Point(1099, 1);
            this.lb_Title2.Name = "lb_Title2";
            this.lb_Title2.Size = new System.Drawing.Size(12, 26);
            this.lb_Title2.TabIndex = 35;
            // 
            // ButtonInfo
            // 
            this.ButtonInfo.AllowFocus = false;
            this.ButtonInfo.Appearance.Image = global::App.Images.ImageResources.sub_info_normal;
            this.ButtonInfo.Appearance.Options.UseImage = true;
            this.ButtonInfo.AppearanceHovered.Image = global::App.Images.ImageResources.sub_info_over;
            this.ButtonInfo.AppearanceHovered.Options.UseImage = true;
            this.ButtonInfo.AppearancePressed.Image = global::App.Images.ImageResources.sub_info_select;
            this.ButtonInfo.AppearancePressed.Options.UseImage = true;
            this.ButtonInfo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ButtonInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonInfo.Location = new System.Drawing.Point(1110, 0);
            this.ButtonInfo.Name = "ButtonInfo";
            this.ButtonInfo.Size = new System.Drawing.Size(26, 22);
            this.ButtonInfo.TabIndex = 12;
            this.ButtonInfo.ToolTip = "Alt-S (자동 정렬 위해서 필요)";
            this.ButtonInfo.Click += new System.EventHandler(this.EditProjectInfo);
            // 
            // button2
            // 
            this.button2.AllowFocus = false;
            this.button2.Appearance.Image = global::App.Images.ImageResources.sub_sql_play_normal;
            this.button2.Appearance.Options.UseImage = true;
            this.button2.AppearanceDisabled.Image = global::App.Images.ImageResources.sub_sql_play_over;
            this.button2.AppearanceDisabled.Options.UseImage = true;
            this.button2.AppearanceHovered.Image = global::App.Images.ImageResources.sub_sql_play_over;
            this.button2.AppearanceHovered.Options.UseImage = true;
            this.button2.AppearancePressed.Image = global::App.Images.ImageResources.sub_sql_play_select;
            this.button2.AppearancePressed.Options.UseImage = true;
            this.button2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.Location = new System.Drawing.Point(1136, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(26, 22);
            this.button2.TabIndex = 16;
            this.button2.ToolTip = "F10 : SQLDev IDE  라이브 테스트";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // SimpleButtonOpenSQLDevIDE
            // 
            this.SimpleButtonOpenSQLDevIDE.AllowFocus = false;
            this.SimpleButtonOpenSQLDevIDE.Appearance.Image = global::App.Images.ImageResources.sub_create_db_normal;
            this.SimpleButtonOpenSQLDevIDE.Appearance.Options.UseImage = true;
            this.SimpleButtonOpenSQLDevIDE.AppearanceDisabled.Image = global::App.Images.ImageResources.sub_create_db_over;
            this.SimpleButtonOpenSQLDevIDE.AppearanceDisabled.Options.UseImage = true;
            this.SimpleButtonOpenSQLDevIDE.AppearanceHovered.Image = global::App.Images.ImageResources.sub_create_db_over;
            this.SimpleButtonOpenSQLDevIDE.AppearanceHovered.Options.UseImage = true;
            this.SimpleButtonOpenSQLDevIDE.AppearancePressed.Image = global::App.Images.ImageResources.sub_create_db_select;
            this.SimpleButtonOpenSQLDevIDE.AppearancePressed.Options.UseImage = true;
            this.SimpleButtonOpenSQLDevIDE.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButtonOpenSQLDevIDE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButtonOpenSQLDevIDE.Location = new System.Drawing.Point(1162, 0);
            this.SimpleButtonOpenSQLDevIDE.Name = "SimpleButtonOpenSQLDevIDE";
            this.SimpleButtonOpenSQLDevIDE.Size = new System.Drawing.Size(26, 22);
            this.SimpleButtonOpenSQLDevIDE.TabIndex = 29;
            this.SimpleButtonOpenSQLDevIDE.ToolTip = "쿼리 작업으로 이동";
            this.SimpleButtonOpenSQLDevIDE.Click += new System.EventHandler(this.AddEntity);
            // 
            // SimpleButtonCreateSQL
            // 
            this.SimpleButtonCreateSQL.AllowFocus = false;
            this.SimpleButtonCreateSQL.Appearance.Image = global::App.Images.ImageResources.sub_screen_shot_normal;
            this.SimpleButtonCreateSQL.Appearance.Options.UseImage = true;
            this.SimpleButtonCreateSQL.AppearanceDisabled.Image = global::App.Images.ImageResources.sub_screen_shot_over;
            this.SimpleButtonCreateSQL.AppearanceDisabled.Options.UseImage = true;
            this.SimpleButtonCreateSQL.AppearanceHovered.Image = global::App.Images.ImageResources.sub_screen_shot_over;
            this.SimpleButtonCreateSQL.AppearanceHovered.Options.UseImage = true;
            this.SimpleButtonCreateSQL.AppearancePressed.Image = global::App.Images.ImageResources.sub_screen_shot_select;
            this.SimpleButtonCreateSQL.AppearancePressed.Options.UseImage = true;
            this.SimpleButtonCreateSQL.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButtonCreateSQL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButtonCreateSQL.Location = new System.Drawing.Point(1188, 0);
            this.SimpleButtonCreateSQL.Name = "SimpleButtonCreateSQL";
            this.SimpleButtonCreateSQL.Size = new System.Drawing.Size(26, 22);
            this.SimpleButtonCreateSQL.TabIndex = 20;
            this.SimpleButtonCreateSQL.ToolTip = "ctrl-shift-n";
            this.SimpleButtonCreateSQL.Click += new System.EventHandler(this.ExportProject);
            // 
            // SimpleButtonPaste
            // 
            this.SimpleButtonPaste.AllowFocus = false;
            this.SimpleButtonPaste.Appearance.Image = global::App.Images.ImageResources.sub_paste_btn_icon_normal;
            this.SimpleButtonPaste.Appearance.Options.UseImage = true;
            this.SimpleButtonPaste.AppearanceHovered.Image = global::App.Images.ImageResources.sub_paste_btn_icon_over;
            this.SimpleButtonPaste.AppearanceHovered.Options.UseImage = true;
            this.SimpleButtonPaste.AppearancePressed.Image = global::App.Images.ImageResources.sub_paste_btn_icon_select;
            this.SimpleButtonPaste.AppearancePressed.Options.UseImage = true;
            this.SimpleButtonPaste.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButtonPaste.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButtonPaste.Location = new System.Drawing.Point(226, 44);
            this.SimpleButtonPaste.Name = "SimpleButtonPaste";
            this.SimpleButtonPaste.Size = new System.Drawing.Size(26, 22);
            this.SimpleButtonPaste.TabIndex = 15;
            this.SimpleButtonPaste.ToolTip = "ctrl-shift-d";
            // 
            // SimpleButtonFit
            // 
            this.SimpleButtonFit.AllowFocus = false;
            this.SimpleButtonFit.Appearance.Image = global::App.Images.ImageResources.sub_fit_btn_icon_over;
            this.SimpleButtonFit.Appearance.Options.UseImage = true;
            this.SimpleButtonFit.AppearanceDisabled.Image = global::App.Images.ImageResources.sub_fit_btn_icon_normal;
            this.SimpleButtonFit.AppearanceDisabled.Options.UseImage = true;
            this.SimpleButtonFit.AppearanceHovered.Image = global::App.Images.ImageResources.sub_fit_btn_icon_normal;
            this.SimpleButtonFit.AppearanceHovered.Options.UseImage = true;
            this.SimpleButtonFit.AppearancePressed.Image = global::App.Images.ImageResources.sub_fit_btn_icon_select2;
            this.SimpleButtonFit.AppearancePressed.Options.UseImage = true;
            this.SimpleButtonFit.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButtonFit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButtonFit.Location = new System.Drawing.Point(620, -1);
            this.SimpleButtonFit.Name = "SimpleButtonFit";
            this.SimpleButtonFit.Size = new System.Drawing.Size(26, 22);
            this.SimpleButtonFit.TabIndex = 36;
            this.SimpleButtonFit.ToolTip = "ctrl-d";
            this.SimpleButtonFit.Click += new System.EventHandler(this.ResetView);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton8);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl1.Location = new System.Drawing.Point(1690, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(26, 77);
            this.panelControl1.TabIndex = 39;
            // 
            // simpleButton8
            // 
            this.simpleButton8.AllowFocus = false;
            this.simpleButton8.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.simpleButton8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.simpleButton8.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton8.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton8.ImageOptions.Image")));
            this.simpleButton8.Location = new System.Drawing.Point(0, 0);
            this.simpleButton8.Name = "simpleButton8";
            this.simpleButton8.Size = new System.Drawing.Size(26, 22);
            this.simpleButton8.TabIndex = 51;
            this.simpleButton8.ToolTip = "Rebuild drawing";
            this.simpleButton8.Click += new System.EventHandler(this.RebuildDrawing);
            // 
            // SimpleButtonColorSample2
            // 
            this.SimpleButtonColorSample2.AllowFocus = false;
            this.SimpleButtonColorSample2.Appearance.Image = global::App.Images.ImageResources.sub_color_sample_2_btn_icon_normal;
            this.SimpleButtonColorSample2.Appearance.Options.UseImage = true;
            this.SimpleButtonColorSample2.AppearanceDisabled.Image = global::App.Images.ImageResources.sub_stamp_over;
            this.SimpleButtonColorSample2.AppearanceDisabled.Options.UseImage = true;
            this.SimpleButtonColorSample2.AppearanceHovered.Image = global::App.Images.ImageResources.sub_color_sample_2_btn_icon_over;
            this.SimpleButtonColorSample2.AppearanceHovered.Options.UseImage = true;
            this.SimpleButtonColorSample2.AppearancePressed.Image = global::App.Images.ImageResources.sub_color_sample_2_btn_icon_select;
            this.SimpleButtonColorSample2.AppearancePressed.Options.UseImage = true;
            this.SimpleButtonColorSample2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButtonColorSample2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButtonColorSample2.Location = new System.Drawing.Point(375, -1);
            this.SimpleButtonColorSample2.Name = "SimpleButtonColorSample2";
            this.SimpleButtonColorSample2.Size = new System.Drawing.Size(24, 22);
            this.SimpleButtonColorSample2.TabIndex = 37;
            this.SimpleButtonColorSample2.ToolTip = "Add object";
            this.SimpleButtonColorSample2.Click += new System.EventHandler(this.RaiseObjectAdd);
            // 
            // btnArrow3
            // 
            this.btnArrow3.AllowFocus = false;
            this.btnArrow3.Appearance.Image = global::App.Images.ImageResources.arrow3_normal1;
            this.btnArrow3.Appearance.Options.UseImage = true;
            this.btnArrow3.AppearanceDisabled.Image = global::App.Images.ImageResources.arrow3_normal1;
            this.btnArrow3.AppearanceDisabled.Options.UseImage = true;
            this.btnArrow3.AppearanceHovered.Image = global::App.Images.ImageResources.arrow3_over;
            this.btnArrow3.AppearanceHovered.Options.UseImage = true;
            this.btnArrow3.AppearancePressed.Image = global::App.Images.ImageResources.arrow3_press;
            this.btnArrow3.AppearancePressed.Options.UseImage = true;
            this.btnArrow3.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnArrow3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnArrow3.Location = new System.Drawing.Point(402, -2);
            this.btnArrow3.Name = "btnArrow3";
            this.btnArrow3.Size = new System.Drawing.Size(25, 22);
            this.btnArrow3.TabIndex = 40;
            this.btnArrow3.ToolTip = "Reload project";
            this.btnArrow3.Click += new System.EventHandler(this.ReloadProject);
            // 
            // SimpleButtonEttChildMulti2
            // 
            this.SimpleButtonEttChildMulti2.AllowFocus = false;
            this.SimpleButtonEttChildMulti2.Appearance.Image = global::App.Images.ImageResources.sub_ett_child_line_icon_normal;
            this.SimpleButtonEttChildMulti2.Appearance.Options.UseImage = true;
            this.SimpleButtonEttChildMulti2.AppearanceDisabled.Image = global::App.Images.ImageResources.sub_ett_child_line_icon_over;
            this.SimpleButtonEttChildMulti2.AppearanceDisabled.Options.UseImage = true;
            this.SimpleButtonEttChildMulti2.AppearanceHovered.Image = global::App.Images.ImageResources.sub_ett_child_line_icon_over;
            this.SimpleButtonEttChildMulti2.AppearanceHovered.Options.UseImage = true;
            this.SimpleButtonEttChildMulti2.AppearancePressed.Image = global::App.Images.ImageResources.sub_ett_child_line_icon_select;
            this.SimpleButtonEttChildMulti2.AppearancePressed.Options.UseImage = true;
            this.SimpleButtonEttChildMulti2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButtonEttChildMulti2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButtonEttChildMulti2.Location = new System.Drawing.Point(372, 44);
            this.SimpleButtonEttChildMulti2.Name = "SimpleButtonEttChildMulti2";
            this.SimpleButtonEttChildMulti2.Size = new System.Drawing.Size(24, 22);
            this.SimpleButtonEttChildMulti2.TabIndex = 42;
            this.SimpleButtonEttChildMulti2.ToolTip = "Clear selection";
            this.SimpleButtonEttChildMulti2.Visible = false;
            this.SimpleButtonEttChildMulti2.Click += new System.EventHandler(this.ClearSelection);
            // 
            // LbFont
            // 
            this.LbFont.Appearance.Image = global::App.Images.ImageResources.section_line_icon;
            this.LbFont.Appearance.Options.UseImage = true;
            this.LbFont.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LbFont.Location = new System.Drawing.Point(788, 1);
            this.LbFont.Name = "LbFont";
            this.LbFont.Size = new System.Drawing.Size(12, 26);
            this.LbFont.TabIndex = 46;
            // 
            // lb_FontColor
            // 
            this.lb_FontColor.Appearance.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_FontColor.Appearance.Image = global::App.Images.ImageResources.sub_rgb_icon;
            this.lb_FontColor.Appearance.Options.UseFont = true;
            this.lb_FontColor.Appearance.Options.UseImage = true;
            this.lb_FontColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lb_FontColor.Location = new System.Drawing.Point(1264, 2);
            this.lb_FontColor.Name = "lb_FontColor";
            this.lb_FontColor.Size = new System.Drawing.Size(26, 22);
            this.lb_FontColor.TabIndex = 48;
            this.lb_FontColor.Visible = false;
            // 
            // colorPicker
            // 
            this.colorPicker.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorPicker.EditValue = System.Drawing.Color.Empty;
            this.colorPicker.Location = new System.Drawing.Point(1296, 3);
            this.colorPicker.Name = "colorPicker";
            this.colorPicker.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(74)))), ((int)(((byte)(84)))));
            this.colorPicker.Properties.Appearance.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colorPicker.Properties.Appearance.Options.UseBackColor = true;
            this.colorPicker.Properties.Appearance.Options.UseFont = true;
            this.colorPicker.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPicker.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.colorPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPicker.Size = new System.Drawing.Size(67, 20);
            this.colorPicker.TabIndex = 47;
            this.colorPicker.Visible = false;
            this.colorPicker.EditValueChanged += new System.EventHandler(this.ApplyPickedColor);
            // 
            // LbFontSize
            // 
            this.LbFontSize.Appearance.Image = global::App.Images.ImageResources.section_line_icon;
            this.LbFontSize.Appearance.Options.UseImage = true;
            this.LbFontSize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LbFontSize.Location = new System.Drawing.Point(1210, 1);
            this.LbFontSize.Name = "LbFontSize";
            this.LbFontSize.Size = new System.Drawing.Size(12, 26);
            this.LbFontSize.TabIndex = 49;
            this.LbFontSize.Visible = false;
            // 
            // btnExpand
            // 
            this.btnExpand.AllowFocus = false;
            this.btnExpand.Appearance.Image = global::App.Images.ImageResources.ai_icon32x16_normal;
            this.btnExpand.Appearance.Options.UseImage = true;
            this.btnExpand.AppearanceHovered.Image = global::App.Images.ImageResources.ai_icon32x16;
            this.btnExpand.AppearanceHovered.Options.UseImage = true;
            this.btnExpand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnExpand.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnExpand.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExpand.Location = new System.Drawing.Point(1225, 4);
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.Size = new System.Drawing.Size(32, 16);
            this.btnExpand.TabIndex = 50;
            this.btnExpand.ToolTip = "AI도구 호출";
            this.btnExpand.Click += new System.EventHandler(this.RefreshLayout);
            // 
            // btnCodeCopy
            // 
            this.btnCodeCopy.AllowFocus = false;
            this.btnCodeCopy.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCodeCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCodeCopy.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCodeCopy.ImageOptions.Image")));
            this.btnCodeCopy.Location = new System.Drawing.Point(769, 4);
            this.btnCodeCopy.Name = "btnCodeCopy";
            this.btnCodeCopy.Size = new System.Drawing.Size(16, 16);
            this.btnCodeCopy.TabIndex = 53;
            this.btnCodeCopy.ToolTip = "CodeCopy";
            this.btnCodeCopy.Click += new System.EventHandler(this.SetRefLineStyleOn);
            // 
            // SimpleButtonColor
            // 
            this.SimpleButtonColor.AllowFocus = false;
            this.SimpleButtonColor.AppearancePressed.Image = global::App.Images.ImageResources.sub_screen_shot_select;
            this.SimpleButtonColor.AppearancePressed.Options.UseImage = true;
            this.SimpleButtonColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButtonColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButtonColor.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButtonColor.ImageOptions.Image")));
            this.SimpleButtonColor.Location = new System.Drawing.Point(681, 4);
            this.SimpleButtonColor.Name = "SimpleButtonColor";
            this.SimpleButtonColor.Size = new System.Drawing.Size(16, 16);
            this.SimpleButtonColor.TabIndex = 52;
            this.SimpleButtonColor.ToolTip = "컬러테마적용";
            this.SimpleButtonColor.Click += new System.EventHandler(this.ResetDrawingState);
            // 
            // SimpleButton4
            // 
            this.SimpleButton4.AllowFocus = false;
            this.SimpleButton4.AppearancePressed.Image = global::App.Images.ImageResources.sub_screen_shot_select;
            this.SimpleButton4.AppearancePressed.Options.UseImage = true;
            this.SimpleButton4.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButton4.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButton4.ImageOptions.Image")));
            this.SimpleButton4.Location = new System.Drawing.Point(704, 5);
            this.SimpleButton4.Name = "SimpleButton4";
            this.SimpleButton4.Size = new System.Drawing.Size(16, 16);
            this.SimpleButton4.TabIndex = 51;
            this.SimpleButton4.ToolTip = "테이블코멘트 전체 속성 복사";
            this.SimpleButton4.Click += new System.EventHandler(this.LoadDataAsync);
            // 
            // SimpleButton3
            // 
            this.SimpleButton3.AllowFocus = false;
            this.SimpleButton3.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButton3.Cursor = System.Windows.Forms.Cursors.Default;
            this.SimpleButton3.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButton3.ImageOptions.Image")));
            this.SimpleButton3.Location = new System.Drawing.Point(1494, 45);
            this.SimpleButton3.Name = "SimpleButton3";
            this.SimpleButton3.Size = new System.Drawing.Size(26, 22);
            this.SimpleButton3.TabIndex = 38;
            this.SimpleButton3.ToolTip = "ctrl-shift-alt-u";
            this.SimpleButton3.Visible = false;
            this.SimpleButton3.Click += new System.EventHandler(this.ShowLanguageSelect);
            // 
            // SimpleButton2
            // 
            this.SimpleButton2.AllowFocus = false;
            this.SimpleButton2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButton2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButton2.ImageOptions.Image")));
            this.SimpleButton2.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.SimpleButton2.Location = new System.Drawing.Point(519, 45);
            this.SimpleButton2.Name = "SimpleButton2";
            this.SimpleButton2.Size = new System.Drawing.Size(26, 22);
            this.SimpleButton2.TabIndex = 45;
            this.SimpleButton2.ToolTip = "ctrl-shift-n";
            this.SimpleButton2.Visible = false;
            // 
            // editModeButton
            // 
            this.editModeButton.AllowFocus = false;
            this.editModeButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.editModeButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.editModeButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("editModeButton.ImageOptions.Image")));
            this.editModeButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.editModeButton.Location = new System.Drawing.Point(654, 4);
            this.editModeButton.Name = "editModeButton";
            this.editModeButton.Size = new System.Drawing.Size(16, 16);
            this.editModeButton.TabIndex = 44;
            this.editModeButton.ToolTip = "Ctrl-shift-S";
            this.editModeButton.Click += new System.EventHandler(this.ToggleAllTimeEditMode);
            // 
            // SimpleButtonEttChildMulti
            // 
            this.SimpleButtonEttChildMulti.AllowFocus = false;
            this.SimpleButtonEttChildMulti.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButtonEttChildMulti.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButtonEttChildMulti.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButtonEttChildMulti.ImageOptions.Image")));
            this.SimpleButtonEttChildMulti.Location = new System.Drawing.Point(748, 4);
            this.SimpleButtonEttChildMulti.Name = "SimpleButtonEttChildMulti";
            this.SimpleButtonEttChildMulti.Size = new System.Drawing.Size(16, 16);
            this.SimpleButtonEttChildMulti.TabIndex = 43;
            this.SimpleButtonEttChildMulti.ToolTip = "Ctrl-Shift-A : 관계 컬럼 타입까지 동시해서 라인 긋기";
            this.SimpleButtonEttChildMulti.Click += new System.EventHandler(this.SetRefLineStyleOff);
            // 
            // SimpleButton5
            // 
            this.SimpleButton5.AllowFocus = false;
            this.SimpleButton5.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButton5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButton5.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButton5.ImageOptions.Image")));
            this.SimpleButton5.Location = new System.Drawing.Point(245, 2);
            this.SimpleButton5.Name = "SimpleButton5";
            this.SimpleButton5.Size = new System.Drawing.Size(24, 22);
            this.SimpleButton5.TabIndex = 41;
            this.SimpleButton5.ToolTip = "관계선 가진 엔터티들";
            this.SimpleButton5.Click += new System.EventHandler(this.ToggleSpaceHold);
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Image = global::App.Images.ImageResources.section_line_icon;
            this.labelControl14.Appearance.Options.UseImage = true;
            this.labelControl14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl14.Location = new System.Drawing.Point(263, 1);
            this.labelControl14.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(12, 26);
            this.labelControl14.TabIndex = 54;
            // 
            // labelControl24
            // 
            this.labelControl24.Appearance.Image = global::App.Images.ImageResources.section_line_icon;
            this.labelControl24.Appearance.Options.UseImage = true;
            this.labelControl24.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl24.Location = new System.Drawing.Point(673, 1);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(12, 26);
            this.labelControl24.TabIndex = 55;
            // 
            // SimpleButtonCavas
            // 
            this.SimpleButtonCavas.AllowFocus = false;
            this.SimpleButtonCavas.AppearancePressed.Image = global::App.Images.ImageResources.sub_screen_shot_select;
            this.SimpleButtonCavas.AppearancePressed.Options.UseImage = true;
            this.SimpleButtonCavas.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.SimpleButtonCavas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SimpleButtonCavas.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButtonCavas.ImageOptions.Image")));
            this.SimpleButtonCavas.Location = new System.Drawing.Point(726, 5);
            this.SimpleButtonCavas.Name = "SimpleButtonCavas";
            this.SimpleButtonCavas.Size = new System.Drawing.Size(16, 16);
            this.SimpleButtonCavas.TabIndex = 56;
            this.SimpleButtonCavas.ToolTip = "배경이미지 없엠 .";
            this.SimpleButtonCavas.Click += new System.EventHandler(this.SaveAsync);
            // 
            // ucMenu_Edit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(48)))), ((int)(((byte)(55)))));
            this.Controls.Add(this.SimpleButtonCavas);
            this.Controls.Add(this.btnCodeCopy);
            this.Controls.Add(this.SimpleButtonColor);
            this.Controls.Add(this.SimpleButton4);
            this.Controls.Add(this.SimpleButton3);
            this.Controls.Add(this.btnExpand);
            this.Controls.Add(this.lb_FontColor);
            this.Controls.Add(this.colorPicker);
            this.Controls.Add(this.SimpleButton2);
            this.Controls.Add(this.editModeButton);
            this.Controls.Add(this.SimpleButtonEttChildMulti);
            this.Controls.Add(this.SimpleButtonEttChildMulti2);
            this.Controls.Add(this.SimpleButton5);
            this.Controls.Add(this.btnArrow3);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.SimpleButtonColorSample2);
            this.Controls.Add(this.SimpleButtonFit);
            this.Controls.Add(this.lb_Title2);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.scaleCombo);
            this.Controls.Add(this.SimpleButtonOpenSQLDevIDE);
            this.Controls.Add(this.lb_Title);
            this.Controls.Add(this.SimpleButtonEttChild);
            this.Controls.Add(this.SimpleButtonAlignHeightCenter);
            this.Controls.Add(this.SimpleButtonAlignWidthCenter);
            this.Controls.Add(this.SimpleButtonAlignBottom);
            this.Controls.Add(this.SimpleButtonAlignRight);
            this.Controls.Add(this.SimpleButtonAlignTop);
            this.Controls.Add(this.SimpleButtonAlignLeft);
            this.Controls.Add(this.SimpleButtonCreateSQL);
            this.Controls.Add(this.SimpleButtonEdit);
            this.Controls.Add(this.lb_EtoR);
            this.Controls.Add(this.dataTypeCombo);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.SimpleButtonPaste);
            this.Controls.Add(this.SimpleButtonCopy);
            this.Controls.Add(this.SimpleButtonCut);
            this.Controls.Add(this.ButtonInfo);
            this.Controls.Add(this.SimpleButtonAddImage);
            this.Controls.Add(this.SimpleButtonStamp);
            this.Controls.Add(this.SimpleButtonAddTextBlock);
            this.Controls.Add(this.SimpleButtonParentLine);
            this.Controls.Add(this.SimpleButtonEttInsert);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.LbFont);
            this.Controls.Add(this.LbFontSize);
            this.Controls.Add(this.labelControl24);
            this.DoubleBuffered = true;
            this.Name = "ucMenu_Edit";
            this.Size = new System.Drawing.Size(1716, 77);
            ((System.ComponentModel.ISupportInitialize)(this.dataTypeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleCombo.Properties)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorPicker.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
