/*
 * A user control that connects to a MySQL server, lists the server's schemas, and runs a list of
 * SQL statements against the schema the user picks. The host supplies the statements through
 * SetSqlStatements, which also shows them in the script box. The Test Connection handler validates
 * the fields, fills the schema combo and enables Convert. It then saves host, port and user ID to
 * an encrypted conn.dat file, which the constructor reads back on the next start. Convert runs the
 * statements in list order, and on failure highlights the failing statement's lines in yellow.
 * Captions and message texts come from Config/Language.xml when that file exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using System.IO;
using System.Drawing;
using System.Xml;
using YellowLib;

namespace SpeedERD
{
    public class ucMySQL : UserControl
    {
        #region Properties
        private ucProject _parent;
        /// <summary>
        /// Statements supplied by SetSqlStatements, kept by reference and null until then. Convert
        /// runs them in list order and uses a statement's index to find the one that failed.
        /// </summary>
        private List<string> _sqls;
        private IContainer components;
        private LabelControl _labelControl1;
        private Panel _pnlConnection;
        private Label _lblConnection;
        private LabelControl _lblServer;
        private ComboBoxEdit _cboDatabaseName;
        private TextEdit _txtServerName;
        private LabelControl _lblServerName;
        private LabelControl _lblUserID;
        private TextEdit _txtPortNumber;
        private LabelControl _lblPortnumber;
        private SimpleButton _btnTestConnection;
        private TextEdit _txtUserID;
        private TextEdit _txtPassword;
        private LabelControl _lblPassword;
        private Panel _pnlControls;
        private SimpleButton _btnConvert;
        private Panel _pnlScriptContainer;
        private RichTextBox _txtResultScript;
        private PictureEdit pictureEdit2;
        private LabelControl _lblVersion;

        /// <summary>
        /// Folder under the startup directory that holds conn.dat. It is created only after a
        /// connection test succeeds.
        /// </summary>
        private string _savePath = Application.StartupPath + Path.DirectorySeparatorChar + "DBAccounts" + Path.DirectorySeparatorChar;
        private XmlDocument _xmldoc = new XmlDocument();
        private string _languagepath = Application.StartupPath + Path.DirectorySeparatorChar + "Config" + Path.DirectorySeparatorChar + "Language.xml";
        /// <summary>
        /// These message texts stay empty unless Language.xml exists, in which case the validation
        /// and result boxes show its texts.
        /// </summary>
        private string _strConnectSuccess = string.Empty;
        private string _strErrDrop = string.Empty;
        private string _strErrServer = string.Empty;
        private string _strErrPort = string.Empty;
        private string _strErrUserID = string.Empty;
        private string _strErrPassword = string.Empty;
        #endregion Properties

        #region Constructor
        public ucMySQL()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it retitles controls that
            // InitializeComponent creates.
            this.XlanguageLoad();

            if (Directory.Exists(_savePath))
            {
                if (File.Exists(_savePath + "conn.dat"))
                {
                    // Any failure to read, decrypt or parse conn.dat is swallowed, leaving the
                    // designer defaults in the fields. The password is never restored because it
                    // is not saved.
                    try
                    {
                        DBConnectionInfo connInfo = JsonConvert.DeserializeObject<DBConnectionInfo>(CAES.decryptFromBase64ToString(File.ReadAllText(_savePath + "conn.dat"), "<ENCRYPTION_KEY>"));
                        _txtServerName.Text = connInfo.Host;
                        _txtPortNumber.Text = connInfo.Port;
                        _txtUserID.Text = connInfo.UserID;
                    }
                    catch { }
                }
            }
        }

        // language
        private void XlanguageLoad()
        {
            if (File.Exists(_languagepath))
            {
                _xmldoc.Load(_languagepath);
                XmlNode node = _xmldoc.SelectSingleNode("/xml/instruction/popup");

                LanguageSupporter.changeText(_labelControl1, node, "Database_DB");
                LanguageSupporter.changeText(_lblConnection, node, "MySql_Connection");

                LanguageSupporter.changeText(_lblServerName, node, "MySql_Server");
                LanguageSupporter.changeText(_lblPortnumber, node, "MySql_Portnumber");
                LanguageSupporter.changeText(_lblUserID, node, "MySql_UserID");
                LanguageSupporter.changeText(_lblPassword, node, "MySql_Password");

                LanguageSupporter.changeText(_btnTestConnection, node, "MySql_TestConnection");
                LanguageSupporter.changeText(_lblServer, node, "MySql_ScriptResults");
                LanguageSupporter.changeText(_btnConvert, node, "MySql_Convert");

                // Each named attribute must exist on the popup node; a missing one yields null,
                // and reading its Value throws out of the constructor.
                _strConnectSuccess = node.Attributes["MySql_ConnectSuccess"].Value.ToString();
                _strErrDrop = node.Attributes["MySql_ErrDbType"].Value.ToString();
                _strErrServer = node.Attributes[Lookup.StringResources.GetString(42082)].Value.ToString();
                _strErrPort = node.Attributes["MySql_ErrPortnumber"].Value.ToString();
                _strErrUserID = node.Attributes["MySql_ErrUserID"].Value.ToString();
                _strErrPassword = node.Attributes["MySql_ErrPassword"].Value.ToString();
            }

        }

        #endregion Constructor

        #region Set parent or text

        /// <summary>
        /// parent
        /// </summary>
        /// <param name="parentOrignal"></param>
        internal void SetProject(ucProject parentOrignal)
        {
            _parent = parentOrignal;
        }

        /// <summary>
        /// Shows the statements separated by a blank line. This must be called before Convert,
        /// which iterates _sqls.
        /// </summary>
        internal void SetSqlStatements(List<string> sqls)
        {
            this._sqls = sqls;
            this._txtResultScript.Text = String.Join(Environment.NewLine + Environment.NewLine, sqls);
        }

        #endregion Set parent or text

        #region Events

        private void _btnTestConnection_Click(object sender, EventArgs e)
        {
            // Convert is switched off first, so a failed or abandoned test leaves it disabled
            // until a test lists the schemas.
            _btnConvert.Enabled = false;
        
            // Fields are checked in order: server, port, user, then password. The first empty one
            // shows its message, gets focus, and stops the test.
            if (_txtServerName.Text == "")
            {
                DialogResult result = MessageBox.Show(_strErrServer);
                _txtServerName.Focus();
                return;
            }
            if (_txtPortNumber.Text == "")
            {
                MessageBox.Show(_strErrPort);
                _txtPortNumber.Focus();
                return;
            }
            if (_txtUserID.Text == "")
            {
                DialogResult result = MessageBox.Show(_strErrUserID);
                _txtUserID.Focus();
                return;
            }
            if (_txtPassword.Text == "")
            {
                DialogResult result = MessageBox.Show(_strErrPassword);
                _txtPassword.Focus();
                return;
            }

            // Connects to the built-in "mysql" database because no schema has been chosen yet. The
            // query returns every schema name on the server.
            mysqldbconn mysql1 = new mysqldbconn(_txtServerName.Text, _txtPortNumber.Text, "mysql", _txtUserID.Text, _txtPassword.Text);
            try
            {
                mysql1.open();
                MySql.Data.MySqlClient.MySqlDataReader dr = mysql1.ExecuteReader("select schema_name from information_schema.schemata;");
                _cboDatabaseName.Properties.Items.Clear();

                while (dr.Read())
                {
                    _cboDatabaseName.Properties.Items.Add(dr["schema_name"].ToString());
                }
             
                // Convert is enabled before the save steps. If writing conn.dat throws, the catch
                // shows the error but Convert stays enabled.
                _btnConvert.Enabled = true;
                mysql1.Close();

                DialogResult msg = MessageBox.Show(_strConnectSuccess);

                //save
                string conninfo = JsonConvert.SerializeObject(new DBConnectionInfo() { Host = _txtServerName.Text, Port = _txtPortNumber.Text, UserID = _txtUserID.Text });
                // The saved record holds host, port and user ID only, which is what the
                // constructor fills back in.
                string content = CAES.encryptFromStringToBse64(conninfo, "<ENCRYPTION_KEY>");
                Directory.CreateDirectory(_savePath);
                File.WriteAllText(_savePath + "conn.dat", content);
            }
            catch (Exception ex) 
            {
                mysql1.Close();
                DialogResult msg = MessageBox.Show( ex.Message);
            }
        }
        private void _btnConvert_Click(object sender, EventArgs e)
        {
            // The combo text must equal a listed schema exactly, using case-sensitive string
            // equality. An empty list, from no successful test, always fails this check.
            bool bFound = false;
            foreach(string item in _cboDatabaseName.Properties.Items)
            {
                if (item == _cboDatabaseName.Text)
                {
                    bFound = true;
                    break;
                }
            }

            if (!bFound)
            {
                DialogResult result = MessageBox.Show(_strErrDrop);
                _cboDatabaseName.Focus();
                return;
            }

            // Redisplays the statements one per line. Replacing the text drops highlighting left
            // by an earlier failed run.
            _txtResultScript.Text = String.Join(Environment.NewLine, _sqls);

            // Counts statements started, from -1. If open fails, it stays -1 and nothing is
            // highlighted. If the third statement fails, it is 2 and _sqls[2] is highlighted.
            int line = -1;
            mysqldbconn mysql1 = new mysqldbconn(_txtServerName.Text, _txtPortNumber.Text, _cboDatabaseName.Text, _txtUserID.Text, _txtPassword.Text);

            // Statements run one by one on a single connection. This method does not undo
            // statements that ran before a failure.
            try
            {
                mysql1.open();
                foreach (string s in _sqls)
                {
                    line++;
                    mysql1.ExecuteSQL(s);
                }
                mysql1.Close();
        

                DialogResult msg = MessageBox.Show(Lookup.StringResources.GetString(42324));
                // Disabled after success, so another connection test is needed before running the
                // statements again.
                _btnConvert.Enabled = false;
            }
            catch (Exception ex) 
            {
                mysql1.Close();
                if (line >= 0)
                    HighlightText(_sqls[line], "\r\n" + ex.Message);
                DialogResult msg = MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// For each word, searches from s_start, colors the match, and moves s_start past it so the
        /// next match is found. For example, "id" in "id,id" is marked at 0, then at 3, and the
        /// search then ends.
        /// </summary>
        private void Highlight(string[] words)
        {
            foreach (string word in words)
            {
                int s_start = 0;
                while (s_start < _txtResultScript.TextLength)
                {
                    int wordStartIndex = _txtResultScript.Find(word, s_start, RichTextBoxFinds.None);
                    if (wordStartIndex == -1) break;
                    _txtResultScript.SelectionStart = wordStartIndex;
                    _txtResultScript.SelectionLength = word.Length;
                    _txtResultScript.SelectionBackColor = Color.Yellow;
                    s_start = wordStartIndex + word.Length;

                }
            }
        }

        private void HighlightText(string s, string msg)
        {
            try
            {
                // Splits the failing statement at line breaks so each line is searched on its own.
                // Matching text anywhere in the box is highlighted, not only inside that
                // statement.
                Highlight(System.Text.RegularExpressions.Regex.Split(s, Environment.NewLine));
            }
            catch (Exception ex) 
            {
                DialogResult msg1 = MessageBox.Show(ex.Message + s);
            }
        }
        /// <summary>
        /// Enter in the password box runs the same handler as the Test Connection button. It passes
        /// null event args, which that handler never reads.
        /// </summary>
        private void _txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
               _btnTestConnection_Click(_btnTestConnection, null);
        }
        #endregion Events

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer component container before the base control cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires the button and key events. Convert starts
        /// disabled, and the password editor masks input with '*'.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucMySQL));
            this._labelControl1 = new LabelControl();
            this._pnlConnection = new Panel();
            this._lblConnection = new Label();
            this._lblServerName = new LabelControl();
            this._cboDatabaseName = new ComboBoxEdit();
            this._txtServerName = new TextEdit();
            this._lblServer = new LabelControl();
            this._lblPortnumber = new LabelControl();
            this._txtPortNumber = new TextEdit();
            this._lblUserID = new LabelControl();
            this._btnTestConnection = new SimpleButton();
            this._txtUserID = new TextEdit();
            this._txtPassword = new TextEdit();
            this._lblPassword = new LabelControl();
            this._pnlControls = new Panel();
            this.pictureEdit2 = new PictureEdit();
            this._lblVersion = new LabelControl();
            this._btnConvert = new SimpleButton();
            this._pnlScriptContainer = new Panel();
            this._txtResultScript = new RichTextBox();
            this._pnlConnection.SuspendLayout();
            ((ISupportInitialize)(this._cboDatabaseName.Properties)).BeginInit();
            ((ISupportInitialize)(this._txtServerName.Properties)).BeginInit();
            ((ISupportInitialize)(this._txtPortNumber.Properties)).BeginInit();
            ((ISupportInitialize)(this._txtUserID.Properties)).BeginInit();
            ((ISupportInitialize)(this._txtPassword.Properties)).BeginInit();
            this._pnlControls.SuspendLayout();
            ((ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
            this._pnlScriptContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _labelControl1
            // 
            this._labelControl1.Appearance.Font = new Font(Lookup.StringResources.GetString(1085), 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this._labelControl1.Appearance.Options.UseFont = true;
            this._labelControl1.AutoSizeMode = LabelAutoSizeMode.None;
            this._labelControl1.Dock = DockStyle.Top;
            this._labelControl1.Location = new Point(0, 0);
            this._labelControl1.Name = Lookup.StringResources.GetString(1102);
            this._labelControl1.Padding = new Padding(15, 0, 0, 0);
            this._labelControl1.Size = new Size(1009, 45);
            this._labelControl1.TabIndex = 29;
            this._labelControl1.Text = Lookup.StringResources.GetString(5216);
            // 
            // _pnlConnection
            // 
            this._pnlConnection.Controls.Add(this._lblConnection);
            this._pnlConnection.Controls.Add(this._lblServerName);
            this._pnlConnection.Controls.Add(this._cboDatabaseName);
            this._pnlConnection.Controls.Add(this._txtServerName);
            this._pnlConnection.Controls.Add(this._lblServer);
            this._pnlConnection.Controls.Add(this._lblPortnumber);
            this._pnlConnection.Controls.Add(this._txtPortNumber);
            this._pnlConnection.Controls.Add(this._lblUserID);
            this._pnlConnection.Controls.Add(this._btnTestConnection);
            this._pnlConnection.Controls.Add(this._txtUserID);
            this._pnlConnection.Controls.Add(this._txtPassword);
            this._pnlConnection.Controls.Add(this._lblPassword);
            this._pnlConnection.Dock = DockStyle.Left;
            this._pnlConnection.Location = new Point(0, 45);
            this._pnlConnection.Name = Lookup.StringResources.GetString(1818);
            this._pnlConnection.Size = new Size(294, 328);
            this._pnlConnection.TabIndex = 45;
            // 
            // _lblConnection
            // 
            this._lblConnection.AutoSize = true;
            this._lblConnection.Font = new Font(Lookup.StringResources.GetString(1597), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this._lblConnection.Location = new Point(15, 10);
            this._lblConnection.Name = Lookup.StringResources.GetString(42890);
            this._lblConnection.Size = new Size(209, 19);
            this._lblConnection.TabIndex = 44;
            this._lblConnection.Text = Lookup.StringResources.GetString(42909);
            // 
            // _lblServerName
            // 
            this._lblServerName.Appearance.Font = new Font(Lookup.StringResources.GetString(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._lblServerName.Appearance.Options.UseFont = true;
            this._lblServerName.Appearance.Options.UseTextOptions = true;
            this._lblServerName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this._lblServerName.AutoSizeMode = LabelAutoSizeMode.None;
            this._lblServerName.Location = new Point(19, 44);
            this._lblServerName.Name = Lookup.StringResources.GetString(42822);
            this._lblServerName.Size = new Size(100, 15);
            this._lblServerName.TabIndex = 29;
            this._lblServerName.Text = Lookup.StringResources.GetString(42837);
            // 
            // _cboDatabaseName
            // 
            this._cboDatabaseName.Location = new Point(126, 164);
            this._cboDatabaseName.Name = Lookup.StringResources.GetString(42869);
            this._cboDatabaseName.Properties.Appearance.Font = new Font(Lookup.StringResources.GetString(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._cboDatabaseName.Properties.Appearance.Options.UseFont = true;
            this._cboDatabaseName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._cboDatabaseName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this._cboDatabaseName.Size = new Size(150, 22);
            this._cboDatabaseName.TabIndex = 43;
            // 
            // _txtServerName
            // 
            this._txtServerName.EditValue = Lookup.StringResources.GetString(42788);
            this._txtServerName.Location = new Point(125, 43);
            this._txtServerName.Name = Lookup.StringResources.GetString(42807);
            this._txtServerName.Properties.Appearance.Font = new Font(Lookup.StringResources.GetString(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._txtServerName.Properties.Appearance.Options.UseFont = true;
            this._txtServerName.Size = new Size(151, 22);
            this._txtServerName.TabIndex = 30;
            // 
            // _lblServer
            // 
            this._lblServer.Appearance.Font = new Font(Lookup.StringResources.GetString(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._lblServer.Appearance.Options.UseFont = true;
            this._lblServer.Appearance.Options.UseTextOptions = true;
            this._lblServer.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this._lblServer.AutoSizeMode = LabelAutoSizeMode.None;
            this._lblServer.Location = new Point(19, 165);
            this._lblServer.Name = Lookup.StringResources.GetString(42850);
            this._lblServer.Size = new Size(100, 15);
            this._lblServer.TabIndex = 42;
            this._lblServer.Text = Lookup.StringResources.GetString(11221);
            // 
            // _lblPortnumber
            // 
            this._lblPortnumber.Appearance.Font = new Font(Lookup.StringResources.GetString(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._lblPortnumber.Appearance.Options.UseFont = true;
            this._lblPortnumber.Appearance.Options.UseTextOptions = true;
            this._lblPortnumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this._lblPortnumber.AutoSizeMode = LabelAutoSizeMode.None;
            this._lblPortnumber.Location = new Point(19, 66);
            this._lblPortnumber.Name = Lookup.StringResources.GetString(42760);
            this._lblPortnumber.Size = new Size(100, 15);
            this._lblPortnumber.TabIndex = 31;
            this._lblPortnumber.Text = Lookup.StringResources.GetString(42775);
            // 
            // _txtPortNumber
            // 
            this._txtPortNumber.EditValue = Lookup.StringResources.GetString(43109);
            this._txtPortNumber.Location = new Point(125, 65);
            this._txtPortNumber.Name = Lookup.StringResources.GetString(42745);
            this._txtPortNumber.Properties.Appearance.Font = new Font(Lookup.StringResources.GetString(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._txtPortNumber.Properties.Appearance.Options.UseFont = true;
            this._txtPortNumber.Size = new Size(151, 22);
            this._txtPortNumber.TabIndex = 32;
            // 
            // _lblUserID
            // 
            this._lblUserID.Appearance.Font = new Font(Lookup.StringResources.GetString(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._lblUserID.Appearance.Options.UseFont = true;
            this._lblUserID.Appearance.Options.UseTextOptions = true;
            this._lblUserID.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this._lblUserID.AutoSizeMode = LabelAutoSizeMode.None;
            this._lblUserID.Location = new Point(19, 88);
            this._lblUserID.Name = Lookup.StringResources.GetString(42698);
            this._lblUserID.Size = new Size(100, 15);
            this._lblUserID.TabIndex = 35;
            this._lblUserID.Text = Lookup.StringResources.GetString(42717);
            // 
            // _btnTestConnection
            // 
            this._btnTestConnection.Appearance.Font = new Font(Lookup.StringResources.GetString(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._btnTestConnection.Appearance.Options.UseFont = true;
            this._btnTestConnection.ImageOptions.Image = ((Image)(resources.GetObject(Lookup.StringResources.GetString(42466))));
            this._btnTestConnection.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this._btnTestConnection.Location = new Point(125, 132);
            this._btnTestConnection.Name = Lookup.StringResources.GetString(42539);
            this._btnTestConnection.Size = new Size(151, 20);
            this._btnTestConnection.TabIndex = 39;
            this._btnTestConnection.Text = Lookup.StringResources.GetString(42574);
            this._btnTestConnection.Click += new EventHandler(this._btnTestConnection_Click);
            // 
            // _txtUserID
            // 
            this._txtUserID.EditValue = Lookup.StringResources.GetString(43118);
            this._txtUserID.Location = new Point(125, 87);
            this._txtUserID.Name = Lookup.StringResources.GetString(42679);
            this._txtUserID.Properties.Appearance.Font = new Font(Lookup.StringResources.GetString(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._txtUserID.Properties.Appearance.Options.UseFont = true;
            this._txtUserID.Size = new Size(151, 22);
            this._txtUserID.TabIndex = 36;
            // 
            // _txtPassword
            // 
            this._txtPassword.EditValue = "";
            this._txtPassword.Location = new Point(125, 110);
            this._txtPassword.Name = Lookup.StringResources.GetString(42605);
            this._txtPassword.Properties.Appearance.Font = new Font(Lookup.StringResources.GetString(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._txtPassword.Properties.Appearance.Options.UseFont = true;
            this._txtPassword.Properties.PasswordChar = '*';
            this._txtPassword.Size = new Size(151, 22);
            this._txtPassword.TabIndex = 38;
            this._txtPassword.KeyDown += new KeyEventHandler(this._txtPassword_KeyDown);
            // 
            // _lblPassword
            // 
            this._lblPassword.Appearance.Font = new Font(Lookup.StringResources.GetString(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._lblPassword.Appearance.Options.UseFont = true;
            this._lblPassword.Appearance.Options.UseTextOptions = true;
            this._lblPassword.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this._lblPassword.AutoSizeMode = LabelAutoSizeMode.None;
            this._lblPassword.Location = new Point(19, 111);
            this._lblPassword.Name = Lookup.StringResources.GetString(42628);
            this._lblPassword.Size = new Size(100, 15);
            this._lblPassword.TabIndex = 37;
            this._lblPassword.Text = Lookup.StringResources.GetString(42651);
            // 
            // _pnlControls
            // 
            this._pnlControls.Controls.Add(this.pictureEdit2);
            this._pnlControls.Controls.Add(this._lblVersion);
            this._pnlControls.Controls.Add(this._btnConvert);
            this._pnlControls.Dock = DockStyle.Top;
            this._pnlControls.Location = new Point(294, 45);
            this._pnlControls.Name = Lookup.StringResources.GetString(1880);
            this._pnlControls.Size = new Size(715, 103);
            this._pnlControls.TabIndex = 46;
            // 
            // pictureEdit2
            // 
            this.pictureEdit2.EditValue = resources.GetObject(Lookup.StringResources.GetString(1972));
            this.pictureEdit2.Location = new Point(177, 6);
            this.pictureEdit2.Name = Lookup.StringResources.GetString(2017);
            this.pictureEdit2.Properties.Appearance.BackColor = Color.Transparent;
            this.pictureEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit2.Size = new Size(23, 30);
            this.pictureEdit2.TabIndex = 101;
            // 
            // _lblVersion
            // 
            this._lblVersion.Appearance.Font = new Font(Lookup.StringResources.GetString(1085), 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this._lblVersion.Appearance.ForeColor = Color.Silver;
            this._lblVersion.Appearance.Options.UseFont = true;
            this._lblVersion.Appearance.Options.UseForeColor = true;
            this._lblVersion.Location = new Point(203, 14);
            this._lblVersion.Name = Lookup.StringResources.GetString(1910);
            this._lblVersion.Size = new Size(540, 75);
            this._lblVersion.TabIndex = 100;
            this._lblVersion.Text = resources.GetString(Lookup.StringResources.GetString(17072));
            // 
            // _btnConvert
            // 
            this._btnConvert.Appearance.Font = new Font(Lookup.StringResources.GetString(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._btnConvert.Appearance.Options.UseFont = true;
            this._btnConvert.Enabled = false;
            this._btnConvert.ImageOptions.Image = ((Image)(resources.GetObject(Lookup.StringResources.GetString(42359))));
            this._btnConvert.ImageOptions.ImageToTextAlignment = ImageAlignToText.RightCenter;
            this._btnConvert.Location = new Point(17, 14);
            this._btnConvert.Name = Lookup.StringResources.GetString(42416);
            this._btnConvert.Size = new Size(151, 34);
            this._btnConvert.TabIndex = 40;
            this._btnConvert.Text = Lookup.StringResources.GetString(42435);
            this._btnConvert.Click += new EventHandler(this._btnConvert_Click);
            // 
            // _pnlScriptContainer
            // 
            this._pnlScriptContainer.Controls.Add(this._txtResultScript);
            this._pnlScriptContainer.Dock = DockStyle.Fill;
            this._pnlScriptContainer.Location = new Point(294, 148);
            this._pnlScriptContainer.Name = Lookup.StringResources.GetString(1792);
            this._pnlScriptContainer.Padding = new Padding(20, 0, 20, 17);
            this._pnlScriptContainer.Size = new Size(715, 225);
            this._pnlScriptContainer.TabIndex = 47;
            // 
            // _txtResultScript
            // 
            this._txtResultScript.Dock = DockStyle.Fill;
            this._txtResultScript.Font = new Font(Lookup.StringResources.GetString(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._txtResultScript.Location = new Point(20, 0);
            this._txtResultScript.Name = Lookup.StringResources.GetString(42958);
            this._txtResultScript.Size = new Size(675, 208);
            this._txtResultScript.TabIndex = 0;
            this._txtResultScript.Text = "";
            // 
            // ucMySQL
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._pnlScriptContainer);
            this.Controls.Add(this._pnlControls);
            this.Controls.Add(this._pnlConnection);
            this.Controls.Add(this._labelControl1);
            this.Name = Lookup.StringResources.GetString(43127);
            this.Size = new Size(1009, 373);
            this._pnlConnection.ResumeLayout(false);
            this._pnlConnection.PerformLayout();
            ((ISupportInitialize)(this._cboDatabaseName.Properties)).EndInit();
            ((ISupportInitialize)(this._txtServerName.Properties)).EndInit();
            ((ISupportInitialize)(this._txtPortNumber.Properties)).EndInit();
            ((ISupportInitialize)(this._txtUserID.Properties)).EndInit();
            ((ISupportInitialize)(this._txtPassword.Properties)).EndInit();
            this._pnlControls.ResumeLayout(false);
            this._pnlControls.PerformLayout();
            ((ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
            this._pnlScriptContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
