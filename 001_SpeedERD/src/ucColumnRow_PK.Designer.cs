namespace SpeedERD
{
    partial class ucColumnRow_PK
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelPK = new System.Windows.Forms.Panel();
            this.pictureBoxPK = new System.Windows.Forms.PictureBox();
            this.panelName = new System.Windows.Forms.Panel();
            this.lblColumnName = new System.Windows.Forms.Label();
            this.txtColumnName = new System.Windows.Forms.TextBox();
            this.contextMenuPK = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CreateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeletetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelDataTypeColumn = new System.Windows.Forms.Panel();
            this.lblDataType = new System.Windows.Forms.Label();
            this.panelDataType = new System.Windows.Forms.Panel();
            this.txtDecimals = new System.Windows.Forms.TextBox();
            this.lblDecimals = new System.Windows.Forms.Label();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.lblWidth = new System.Windows.Forms.Label();
            this.cbDataTypes = new System.Windows.Forms.ComboBox();
            this.panelNull = new System.Windows.Forms.Panel();
            this.txtNull_NotNull = new System.Windows.Forms.TextBox();
            this.lblNull_NotNull = new System.Windows.Forms.Label();
            this.panelIdentity = new System.Windows.Forms.Panel();
            this.lblIdentProperties = new System.Windows.Forms.Label();
            this.panelIdentProperties = new System.Windows.Forms.Panel();
            this.txtIdentityIncrement = new System.Windows.Forms.TextBox();
            this.lblIncrement = new System.Windows.Forms.Label();
            this.txtIdentitySeed = new System.Windows.Forms.TextBox();
            this.lblSeed = new System.Windows.Forms.Label();
            this.txtIdentPropertie = new System.Windows.Forms.TextBox();
            this.panelFill = new System.Windows.Forms.Panel();
            this.pictureBoxSplitter4 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSplitter3 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSplitter2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSplitter1 = new System.Windows.Forms.PictureBox();
            this.pictureBoxCheck = new System.Windows.Forms.PictureBox();
            this.panelPK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPK)).BeginInit();
            this.panelName.SuspendLayout();
            this.contextMenuPK.SuspendLayout();
            this.panelDataTypeColumn.SuspendLayout();
            this.panelDataType.SuspendLayout();
            this.panelNull.SuspendLayout();
            this.panelIdentity.SuspendLayout();
            this.panelIdentProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSplitter4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSplitter3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSplitter2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSplitter1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheck)).BeginInit();
            this.SuspendLayout();
            // 
            // panelPK
            // 
            this.panelPK.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panelPK.Controls.Add(this.pictureBoxPK);
            this.panelPK.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelPK.Location = new System.Drawing.Point(24, 0);
            this.panelPK.Name = "panelPK";
            this.panelPK.Size = new System.Drawing.Size(28, 22);
            this.panelPK.TabIndex = 1;
            this.panelPK.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPK_Paint);
            // 
            // pictureBoxPK
            // 
            this.pictureBoxPK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPK.Image = Lookup.ImageResources.key;
            this.pictureBoxPK.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPK.Name = "pictureBoxPK";
            this.pictureBoxPK.Size = new System.Drawing.Size(28, 22);
            this.pictureBoxPK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPK.TabIndex = 1;
            this.pictureBoxPK.TabStop = false;
            this.pictureBoxPK.Visible = false;
            // 
            // panelName
            // 
            this.panelName.Controls.Add(this.lblColumnName);
            this.panelName.Controls.Add(this.txtColumnName);
            this.panelName.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelName.Location = new System.Drawing.Point(52, 0);
            this.panelName.Name = "panelName";
            this.panelName.Size = new System.Drawing.Size(159, 22);
            this.panelName.TabIndex = 2;
            // 
            // lblColumnName
            // 
            this.lblColumnName.BackColor = System.Drawing.Color.Transparent;
            this.lblColumnName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblColumnName.Location = new System.Drawing.Point(6, 70);
            this.lblColumnName.Name = "lblColumnName";
            this.lblColumnName.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblColumnName.Size = new System.Drawing.Size(159, 19);
            this.lblColumnName.TabIndex = 1;
            this.lblColumnName.Text = "Column";
            this.lblColumnName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblColumnName.Click += new System.EventHandler(this.lblColumnName_Click);
            // 
            // txtColumnName
            // 
            this.txtColumnName.BackColor = System.Drawing.Color.White;
            this.txtColumnName.ContextMenuStrip = this.contextMenuPK;
            this.txtColumnName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtColumnName.Location = new System.Drawing.Point(0, 0);
            this.txtColumnName.Name = "txtColumnName";
            this.txtColumnName.Size = new System.Drawing.Size(159, 21);
            this.txtColumnName.TabIndex = 0;
            this.txtColumnName.Text = "txtColumnName";
            this.txtColumnName.TextChanged += new System.EventHandler(this.txtColumnName_TextChanged);
            this.txtColumnName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtColumnName_KeyPress);
            this.txtColumnName.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtColumnName_PreviewKeyDown);
            // 
            // contextMenuPK
            // 
            this.contextMenuPK.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CreateMenuItem,
            this.DeletetMenuItem});
            this.contextMenuPK.Name = "contextMenuPK";
            this.contextMenuPK.Size = new System.Drawing.Size(182, 48);
            this.contextMenuPK.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuPK_Opening);
            this.contextMenuPK.Click += new System.EventHandler(this.contextMenuPK_Click);
            // 
            // CreateMenuItem
            // 
            this.CreateMenuItem.Name = "CreateMenuItem";
            this.CreateMenuItem.Size = new System.Drawing.Size(181, 22);
            this.CreateMenuItem.Text = "Set Primary Key";
            this.CreateMenuItem.Click += new System.EventHandler(this.CreateMenuItem_Click);
            // 
            // DeletetMenuItem
            // 
            this.DeletetMenuItem.Name = "DeletetMenuItem";
            this.DeletetMenuItem.Size = new System.Drawing.Size(181, 22);
            this.DeletetMenuItem.Text = "Remove Primary Key";
            this.DeletetMenuItem.Click += new System.EventHandler(this.DeletetMenuItem_Click);
            // 
            // panelDataTypeColumn
            // 
            this.panelDataTypeColumn.Controls.Add(this.lblDataType);
            this.panelDataTypeColumn.Controls.Add(this.panelDataType);
            this.panelDataTypeColumn.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelDataTypeColumn.Location = new System.Drawing.Point(216, 0);
            this.panelDataTypeColumn.Name = "panelDataTypeColumn";
            this.panelDataTypeColumn.Size = new System.Drawing.Size(259, 22);
            this.panelDataTypeColumn.TabIndex = 16;
            // 
            // lblDataType
            // 
            this.lblDataType.BackColor = System.Drawing.Color.Transparent;
            this.lblDataType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblDataType.Location = new System.Drawing.Point(14, 52);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblDataType.Size = new System.Drawing.Size(202, 19);
            this.lblDataType.TabIndex = 10;
            this.lblDataType.Text = "DataType";
            this.lblDataType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDataType.Click += new System.EventHandler(this.lblDataType_Click);
            // 
            // panelDataType
            // 
            this.panelDataType.Controls.Add(this.txtDecimals);
            this.panelDataType.Controls.Add(this.lblDecimals);
            this.panelDataType.Controls.Add(this.txtWidth);
            this.panelDataType.Controls.Add(this.lblWidth);
            this.panelDataType.Controls.Add(this.cbDataTypes);
            this.panelDataType.Location = new System.Drawing.Point(3, 3);
            this.panelDataType.Name = "panelDataType";
            this.panelDataType.Size = new System.Drawing.Size(250, 27);
            this.panelDataType.TabIndex = 9;
            // 
            // txtDecimals
            // 
            this.txtDecimals.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtDecimals.Location = new System.Drawing.Point(219, 0);
            this.txtDecimals.Name = "txtDecimals";
            this.txtDecimals.Size = new System.Drawing.Size(30, 21);
            this.txtDecimals.TabIndex = 2;
            this.txtDecimals.TextChanged += new System.EventHandler(this.txtDecimals_TextChanged);
            this.txtDecimals.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDecimals_KeyDown);
            this.txtDecimals.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtDecimals_PreviewKeyDown);
            // 
            // lblDecimals
            // 
            this.lblDecimals.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDecimals.Location = new System.Drawing.Point(176, 0);
            this.lblDecimals.Name = "lblDecimals";
            this.lblDecimals.Size = new System.Drawing.Size(43, 27);
            this.lblDecimals.TabIndex = 11;
            this.lblDecimals.Text = "Dec.";
            // 
            // txtWidth
            // 
            this.txtWidth.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtWidth.Location = new System.Drawing.Point(138, 0);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(38, 21);
            this.txtWidth.TabIndex = 1;
            this.txtWidth.TextChanged += new System.EventHandler(this.txtWidth_TextChanged);
            this.txtWidth.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtWidth_PreviewKeyDown);
            // 
            // lblWidth
            // 
            this.lblWidth.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblWidth.Location = new System.Drawing.Point(95, 0);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(43, 27);
            this.lblWidth.TabIndex = 9;
            this.lblWidth.Text = "Width";
            // 
            // cbDataTypes
            // 
            this.cbDataTypes.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbDataTypes.FormattingEnabled = true;
            this.cbDataTypes.Location = new System.Drawing.Point(0, 0);
            this.cbDataTypes.Name = "cbDataTypes";
            this.cbDataTypes.Size = new System.Drawing.Size(95, 20);
            this.cbDataTypes.TabIndex = 0;
            this.cbDataTypes.Text = "DataType";
            this.cbDataTypes.SelectedIndexChanged += new System.EventHandler(this.cbDataTypes_SelectedIndexChanged);
            this.cbDataTypes.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cbDataTypes_PreviewKeyDown);
            // 
            // panelNull
            // 
            this.panelNull.Controls.Add(this.txtNull_NotNull);
            this.panelNull.Controls.Add(this.lblNull_NotNull);
            this.panelNull.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelNull.Location = new System.Drawing.Point(480, 0);
            this.panelNull.Name = "panelNull";
            this.panelNull.Size = new System.Drawing.Size(200, 22);
            this.panelNull.TabIndex = 18;
            // 
            // txtNull_NotNull
            // 
            this.txtNull_NotNull.Location = new System.Drawing.Point(8, 19);
            this.txtNull_NotNull.Name = "txtNull_NotNull";
            this.txtNull_NotNull.ReadOnly = true;
            this.txtNull_NotNull.Size = new System.Drawing.Size(100, 21);
            this.txtNull_NotNull.TabIndex = 0;
            this.txtNull_NotNull.Text = YellowLib.Strings.Null;
            this.txtNull_NotNull.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNull_NotNull.TextChanged += new System.EventHandler(this.txtNull_NotNull_TextChanged);
            this.txtNull_NotNull.DoubleClick += new System.EventHandler(this.txtNull_NotNull_DoubleClick);
            this.txtNull_NotNull.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtNull_NotNull_PreviewKeyDown);
            // 
            // lblNull_NotNull
            // 
            this.lblNull_NotNull.BackColor = System.Drawing.Color.Transparent;
            this.lblNull_NotNull.Location = new System.Drawing.Point(6, 70);
            this.lblNull_NotNull.Name = "lblNull_NotNull";
            this.lblNull_NotNull.Size = new System.Drawing.Size(200, 32);
            this.lblNull_NotNull.TabIndex = 1;
            this.lblNull_NotNull.Text = YellowLib.Strings.Null;
            this.lblNull_NotNull.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNull_NotNull.Click += new System.EventHandler(this.lblNull_NotNull_Click);
            // 
            // panelIdentity
            // 
            this.panelIdentity.Controls.Add(this.lblIdentProperties);
            this.panelIdentity.Controls.Add(this.panelIdentProperties);
            this.panelIdentity.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelIdentity.Location = new System.Drawing.Point(685, 0);
            this.panelIdentity.Name = "panelIdentity";
            this.panelIdentity.Size = new System.Drawing.Size(245, 22);
            this.panelIdentity.TabIndex = 20;
            // 
            // lblIdentProperties
            // 
            this.lblIdentProperties.BackColor = System.Drawing.Color.Transparent;
            this.lblIdentProperties.Location = new System.Drawing.Point(42, 89);
            this.lblIdentProperties.Name = "lblIdentProperties";
            this.lblIdentProperties.Size = new System.Drawing.Size(100, 23);
            this.lblIdentProperties.TabIndex = 13;
            this.lblIdentProperties.Text = "lblIdentProperties";
            this.lblIdentProperties.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblIdentProperties.Click += new System.EventHandler(this.lblIdentProperties_Click);
            // 
            // panelIdentProperties
            // 
            this.panelIdentProperties.Controls.Add(this.txtIdentityIncrement);
            this.panelIdentProperties.Controls.Add(this.lblIncrement);
            this.panelIdentProperties.Controls.Add(this.txtIdentitySeed);
            this.panelIdentProperties.Controls.Add(this.lblSeed);
            this.panelIdentProperties.Controls.Add(this.txtIdentPropertie);
            this.panelIdentProperties.Location = new System.Drawing.Point(29, 19);
            this.panelIdentProperties.Name = "panelIdentProperties";
            this.panelIdentProperties.Size = new System.Drawing.Size(200, 41);
            this.panelIdentProperties.TabIndex = 12;
            // 
            // txtIdentityIncrement
            // 
            this.txtIdentityIncrement.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtIdentityIncrement.Enabled = false;
            this.txtIdentityIncrement.Location = new System.Drawing.Point(174, 0);
            this.txtIdentityIncrement.Name = "txtIdentityIncrement";
            this.txtIdentityIncrement.Size = new System.Drawing.Size(30, 21);
            this.txtIdentityIncrement.TabIndex = 2;
            this.txtIdentityIncrement.Text = "1";
            this.txtIdentityIncrement.TextChanged += new System.EventHandler(this.txtIdentityIncrement_TextChanged);
            this.txtIdentityIncrement.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtIdentityIncrement_PreviewKeyDown);
            // 
            // lblIncrement
            // 
            this.lblIncrement.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblIncrement.Location = new System.Drawing.Point(137, 0);
            this.lblIncrement.Name = "lblIncrement";
            this.lblIncrement.Size = new System.Drawing.Size(37, 41);
            this.lblIncrement.TabIndex = 15;
            this.lblIncrement.Text = "Incr.";
            // 
            // txtIdentitySeed
            // 
            this.txtIdentitySeed.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtIdentitySeed.Enabled = false;
            this.txtIdentitySeed.Location = new System.Drawing.Point(105, 0);
            this.txtIdentitySeed.Name = "txtIdentitySeed";
            this.txtIdentitySeed.Size = new System.Drawing.Size(32, 21);
            this.txtIdentitySeed.TabIndex = 1;
            this.txtIdentitySeed.Text = "1";
            this.txtIdentitySeed.TextChanged += new System.EventHandler(this.txtIdentitySeed_TextChanged);
            this.txtIdentitySeed.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtIdentitySeed_PreviewKeyDown);
            // 
            // lblSeed
            // 
            this.lblSeed.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSeed.Location = new System.Drawing.Point(68, 0);
            this.lblSeed.Name = "lblSeed";
            this.lblSeed.Size = new System.Drawing.Size(37, 41);
            this.lblSeed.TabIndex = 13;
            this.lblSeed.Text = "Seed";
            // 
            // txtIdentPropertie
            // 
            this.txtIdentPropertie.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtIdentPropertie.Location = new System.Drawing.Point(0, 0);
            this.txtIdentPropertie.Name = "txtIdentPropertie";
            this.txtIdentPropertie.ReadOnly = true;
            this.txtIdentPropertie.Size = new System.Drawing.Size(68, 21);
            this.txtIdentPropertie.TabIndex = 0;
            this.txtIdentPropertie.Text = YellowLib.Strings.Identity;
            this.txtIdentPropertie.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIdentPropertie.TextChanged += new System.EventHandler(this.txtIdentPropertie_TextChanged);
            this.txtIdentPropertie.DoubleClick += new System.EventHandler(this.txtIdentPropertie_DoubleClick);
            this.txtIdentPropertie.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtIdentPropertie_PreviewKeyDown);
            // 
            // panelFill
            // 
            this.panelFill.BackColor = System.Drawing.Color.Transparent;
            this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFill.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.panelFill.Location = new System.Drawing.Point(935, 0);
            this.panelFill.Name = "panelFill";
            this.panelFill.Size = new System.Drawing.Size(232, 22);
            this.panelFill.TabIndex = 22;
            // 
            // pictureBoxSplitter4
            // 
            this.pictureBoxSplitter4.BackgroundImage = Lookup.ImageResources.splitter;
            this.pictureBoxSplitter4.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.pictureBoxSplitter4.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxSplitter4.Location = new System.Drawing.Point(930, 0);
            this.pictureBoxSplitter4.Name = "pictureBoxSplitter4";
            this.pictureBoxSplitter4.Size = new System.Drawing.Size(5, 22);
            this.pictureBoxSplitter4.TabIndex = 21;
            this.pictureBoxSplitter4.TabStop = false;
            // 
            // pictureBoxSplitter3
            // 
            this.pictureBoxSplitter3.BackgroundImage = Lookup.ImageResources.splitter;
            this.pictureBoxSplitter3.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.pictureBoxSplitter3.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxSplitter3.Location = new System.Drawing.Point(680, 0);
            this.pictureBoxSplitter3.Name = "pictureBoxSplitter3";
            this.pictureBoxSplitter3.Size = new System.Drawing.Size(5, 22);
            this.pictureBoxSplitter3.TabIndex = 19;
            this.pictureBoxSplitter3.TabStop = false;
            // 
            // pictureBoxSplitter2
            // 
            this.pictureBoxSplitter2.BackgroundImage = Lookup.ImageResources.splitter;
            this.pictureBoxSplitter2.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.pictureBoxSplitter2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxSplitter2.Location = new System.Drawing.Point(475, 0);
            this.pictureBoxSplitter2.Name = "pictureBoxSplitter2";
            this.pictureBoxSplitter2.Size = new System.Drawing.Size(5, 22);
            this.pictureBoxSplitter2.TabIndex = 17;
            this.pictureBoxSplitter2.TabStop = false;
            // 
            // pictureBoxSplitter1
            // 
            this.pictureBoxSplitter1.BackgroundImage = Lookup.ImageResources.splitter;
            this.pictureBoxSplitter1.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.pictureBoxSplitter1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxSplitter1.Location = new System.Drawing.Point(211, 0);
            this.pictureBoxSplitter1.Name = "pictureBoxSplitter1";
            this.pictureBoxSplitter1.Size = new System.Drawing.Size(5, 22);
            this.pictureBoxSplitter1.TabIndex = 15;
            this.pictureBoxSplitter1.TabStop = false;
            // 
            // pictureBoxCheck
            // 
            this.pictureBoxCheck.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxCheck.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxCheck.Name = "pictureBoxCheck";
            this.pictureBoxCheck.Size = new System.Drawing.Size(24, 22);
            this.pictureBoxCheck.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxCheck.TabIndex = 0;
            this.pictureBoxCheck.TabStop = false;
            this.pictureBoxCheck.Click += new System.EventHandler(this.pictureBoxCheck_Click);
            this.pictureBoxCheck.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureBoxCheck_DragEnter);
            this.pictureBoxCheck.DragOver += new System.Windows.Forms.DragEventHandler(this.pictureBoxCheck_DragOver);
            this.pictureBoxCheck.MouseEnter += new System.EventHandler(this.pictureBoxCheck_MouseEnter);
            this.pictureBoxCheck.MouseHover += new System.EventHandler(this.pictureBoxCheck_MouseHover);
            this.pictureBoxCheck.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxCheck_MouseUp);
            // 
            // ucColumnRow_PK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.panelFill);
            this.Controls.Add(this.pictureBoxSplitter4);
            this.Controls.Add(this.panelIdentity);
            this.Controls.Add(this.pictureBoxSplitter3);
            this.Controls.Add(this.panelNull);
            this.Controls.Add(this.pictureBoxSplitter2);
            this.Controls.Add(this.panelDataTypeColumn);
            this.Controls.Add(this.pictureBoxSplitter1);
            this.Controls.Add(this.panelName);
            this.Controls.Add(this.panelPK);
            this.Controls.Add(this.pictureBoxCheck);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucColumnRow_PK";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.Size = new System.Drawing.Size(1167, 23);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucColumnRow_PK_Paint);
            this.panelPK.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPK)).EndInit();
            this.panelName.ResumeLayout(false);
            this.panelName.PerformLayout();
            this.contextMenuPK.ResumeLayout(false);
            this.panelDataTypeColumn.ResumeLayout(false);
            this.panelDataType.ResumeLayout(false);
            this.panelDataType.PerformLayout();
            this.panelNull.ResumeLayout(false);
            this.panelNull.PerformLayout();
            this.panelIdentity.ResumeLayout(false);
            this.panelIdentProperties.ResumeLayout(false);
            this.panelIdentProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSplitter4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSplitter3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSplitter2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSplitter1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheck)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxCheck;
        private System.Windows.Forms.Panel panelPK;
        private System.Windows.Forms.Panel panelName;
        private System.Windows.Forms.TextBox txtColumnName;
        private System.Windows.Forms.Label lblColumnName;
        private System.Windows.Forms.PictureBox pictureBoxSplitter1;
        private System.Windows.Forms.Panel panelDataTypeColumn;
        private System.Windows.Forms.PictureBox pictureBoxSplitter2;
        private System.Windows.Forms.Panel panelNull;
        private System.Windows.Forms.PictureBox pictureBoxSplitter3;
        private System.Windows.Forms.Panel panelIdentity;
        private System.Windows.Forms.PictureBox pictureBoxSplitter4;
        private System.Windows.Forms.Panel panelFill;
        private System.Windows.Forms.Label lblNull_NotNull;
        private System.Windows.Forms.Label lblDataType;
        private System.Windows.Forms.Panel panelDataType;
        private System.Windows.Forms.TextBox txtDecimals;
        private System.Windows.Forms.Label lblDecimals;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.ComboBox cbDataTypes;
        private System.Windows.Forms.Panel panelIdentProperties;
        private System.Windows.Forms.TextBox txtIdentityIncrement;
        private System.Windows.Forms.Label lblIncrement;
        private System.Windows.Forms.TextBox txtIdentitySeed;
        private System.Windows.Forms.Label lblSeed;
        private System.Windows.Forms.TextBox txtIdentPropertie;
        private System.Windows.Forms.TextBox txtNull_NotNull;
        private System.Windows.Forms.Label lblIdentProperties;
        private System.Windows.Forms.ContextMenuStrip contextMenuPK;
        private System.Windows.Forms.ToolStripMenuItem CreateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeletetMenuItem;
        private System.Windows.Forms.PictureBox pictureBoxPK;
    }
}
