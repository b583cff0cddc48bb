/*
 * Provides an Oracle connection panel that checks user-entered connection details and then runs a
 * list of DDL scripts against that database. The constructor applies localized captions and
 * messages from an XML file, then refills host, port, service name and user ID from an encrypted
 * JSON file written by an earlier successful check. ShowScripts must supply the script list before
 * the create button is clicked. The validate handler enables the create button only after a
 * connection opens. The create handler then strips block comments, splits the text into
 * statements, executes them one by one and highlights the statement in the editor when the run
 * fails.
 */
using App.Images;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using YellowLib;

namespace SpeedERD
{
    public class ucORACLE_9_12 : UserControl
    {

        ucProject uUcproject;
        /// <summary>
        /// Directory for the saved connection file; the file name from StringTable.Get(6257) is
        /// appended wherever the file is read or written.
        /// </summary>
        string userInfoFilePath = System.Windows.Forms.Application.StartupPath
                       + StringTable.Get(42986);

        XmlDocument xmlDoc = new XmlDocument();
        string unit_xmlFilePath = Application.StartupPath + StringTable.Get(43858);

        /// <summary>
        /// Message texts read from XML attributes in LoadXML; they stay empty when the language
        /// file does not exist.
        /// </summary>
        private string unit_messageValidDB = string.Empty;
        private string unit_succes_create_table = string.Empty;
        private string unit_errorValidDB_1 = string.Empty;
        private string unit_errorValidDB_5 = string.Empty;
        private string unit_errorValidDB_7 = string.Empty;
        private string unit_errorValidDB_8 = string.Empty;
        private string unit_errorValidDB_9 = string.Empty;



        /// <summary>
        /// Set by ShowScripts and read by btn_CreateTable_Click, so ShowScripts has to run before
        /// the create button is used.
        /// </summary>
        List<string> ddlScript;

        private IContainer components = null;
        private LabelControl unit_label1;
        private Panel pnlConnection;
        private Label unit_label2;
        private LabelControl unit_label3;
        private TextEdit iput_Host;
        private LabelControl unit_label4;
        private TextEdit iput_Port;
        private LabelControl unit_label5;
        private SimpleButton btn_validDB;
        private TextEdit input_UID;
        private TextEdit iput_Password;
        private LabelControl unit_label6;
        private Panel pnlToolbar;
        private SimpleButton btn_createTable;
        private Panel pnlScript;
        private LabelControl lb_tableInfo;
        private TextEdit input_ServiceName;
        private RichTextBox rtbSql;
        private PictureEdit picHint;
        private LabelControl lblHint;

        public ucORACLE_9_12()
        {
            InitializeComponent();

            LoadXML();
            if (Directory.Exists(userInfoFilePath))
            {
                if (File.Exists(userInfoFilePath + StringTable.Get(6257)))
                {
                    try
                    {
                        // The JSON holds host, port, service name and user ID but no password, so
                        // the password box always starts empty; the same key is used for
                        // encryption at save time, and any read, decrypt or parse failure is
                        // swallowed, leaving the designer defaults.
                        DBConnectionInfo accDb_Ive = JsonConvert.DeserializeObject<DBConnectionInfo>(CAES
                            .decryptFromBase64ToString(System.IO.File.ReadAllText(userInfoFilePath + StringTable.Get(6257))
                            , StringTable.Get(42308)
                            ));

                        iput_Host.Text = accDb_Ive.Host;
                        iput_Port.Text = accDb_Ive.Port;
                        input_ServiceName.Text = accDb_Ive.ServiceName;
                        input_UID.Text = accDb_Ive.UserID;
                    }
                    catch
                    {
                    }
                }

            }
        }
        private void LoadXML()
        {
            //讀取xml
            if (File.Exists(unit_xmlFilePath))
            {
                xmlDoc.Load(unit_xmlFilePath);
                // Every caption and message below is looked up as a named attribute of this one
                // node.
                XmlNode xmlNode = xmlDoc.SelectSingleNode(StringTable.Get(420));
                //取畫面label的名稱
                LanguageSupporter.changeText(unit_label1, xmlNode, StringTable.Get(10974));
                LanguageSupporter.changeText(unit_label2, xmlNode, StringTable.Get(41903));
                LanguageSupporter.changeText(unit_label3, xmlNode, StringTable.Get(41916));
                LanguageSupporter.changeText(unit_label4, xmlNode, StringTable.Get(41925));
                LanguageSupporter.changeText(unit_label5, xmlNode, StringTable.Get(41934));
                LanguageSupporter.changeText(unit_label6, xmlNode, StringTable.Get(41947));
                LanguageSupporter.changeText(btn_validDB, xmlNode, StringTable.Get(41964));
                LanguageSupporter.changeText(lb_tableInfo, xmlNode, StringTable.Get(43345));
                LanguageSupporter.changeText(btn_createTable, xmlNode, StringTable.Get(41993));

                //errMsg

                unit_messageValidDB = xmlNode.Attributes[StringTable.Get(42022)].Value.ToString();
                // Indexing Attributes yields null for an absent attribute, so reading Value then
                // throws, and nothing here catches it, so the exception leaves the constructor.
                unit_succes_create_table = xmlNode.Attributes[StringTable.Get(42047)].Value.ToString();
                unit_errorValidDB_1 = xmlNode.Attributes[StringTable.Get(42082)].Value.ToString();
                unit_errorValidDB_5 = xmlNode.Attributes[StringTable.Get(42101)].Value.ToString();
                unit_errorValidDB_7 = xmlNode.Attributes[StringTable.Get(42120)].Value.ToString();
                unit_errorValidDB_8 = xmlNode.Attributes[StringTable.Get(42135)].Value.ToString();
            }
        }




        # region 聯動資料

        /// <summary>
        /// 拷貝 ucProject 相關資源
        /// </summary>
        /// <param name="prjc"></param>
        internal void SetProject(ucProject prjc)
        {
            this.uUcproject = prjc;
        }

        /// <summary>
        /// 顯示 UcCreateTable 相關sql指令
        /// </summary>
        /// <param name="scripts"></param>
        internal void ShowScripts(List<string> scripts)
        {
            this.ddlScript = scripts;

            // Statements are shown separated by a blank line, while the list itself is kept
            // unchanged for execution.
            rtbSql.Text = string.Join(Environment.NewLine + Environment.NewLine, scripts);
        }
        #endregion
        #region 事件
        // 點擊驗證結構
        private void btn_validDB_Click(object sender, EventArgs e)
        {
            //1.驗證使用者輸入
            btn_createTable.Enabled = false;
            //驗證 如果沒有輸入 ip 顯示訊息告知必須輸入ip
            if (iput_Host.Text == "")
            {
                // Checks run in the order host, port, user ID, password, and the first empty field
                // stops the handler; service name is not checked, and text consisting only of
                // spaces passes. The create button was disabled just before, so any failed check
                // leaves it disabled.
                DialogResult resultE = MessageBox.Show(unit_errorValidDB_1);
                bool bc = iput_Host.Focus();
                return;
            }

            if (iput_Port.Text == "")
            {
                DialogResult resultE = MessageBox.Show(unit_errorValidDB_5);
                bool bc = iput_Port.Focus();
                return;
            }
            if (input_UID.Text == "")
            {
                DialogResult resultE = MessageBox.Show(unit_errorValidDB_7);
                bool bc = input_UID.Focus();
                return;
            }

            if (iput_Password.Text == "")
            {
                DialogResult resultE = MessageBox.Show(unit_errorValidDB_8);
                bool bc = iput_Password.Focus();
                return;
            }

            // The same five field values are read again by the create handler, so editing them
            // after a successful check changes where the scripts run.
            oradbconn myconn = new oradbconn(iput_Host.Text, iput_Port.Text, input_ServiceName.Text, input_UID.Text, iput_Password.Text);

            //2.如果驗證通過 也就是如果查看資料庫一切正常則允許可以新增或儲存,儲存時將資料夾名基本名稱記錄保存下來
            //如果驗證沒通過添跳錯誤訊息
            try
            {
                // If open throws, execution jumps to the catch and the create button stays
                // disabled; it is enabled only once the connection has opened.
                myconn.open();
                btn_createTable.Enabled = true;
                myconn.Close();
                DialogResult result = MessageBox.Show(unit_messageValidDB);

                // The password is left out, so the saved file never contains it.
                var logInfo = new DBConnectionInfo
                {
                    Host = iput_Host.Text,
                    Port = iput_Port.Text,
                    ServiceName = input_ServiceName.Text,
                    UserID = input_UID.Text,
                };

                string jsonString = JsonConvert.SerializeObject(logInfo);

                string encryptLogInfo = CAES.encryptFromStringToBse64(jsonString, StringTable.Get(42308));

                // Overwrites the previous saved connection on every successful check.
                File.WriteAllText(userInfoFilePath + StringTable.Get(6257), encryptLogInfo);
            }
            catch (Exception ex)
            {
                myconn.Close();
                DialogResult resultA = MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// 替換掉四種換行符成特定一種
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private static string ReplaceNewLine(string input)
        {

            string pattern = StringTable.Get(43368);

            // 設定替換的目標
            string replacement = StringTable.Get(43524);

            // 進行替換
            string result = Regex.Replace(input, pattern, replacement);

            return result;

        }

        /// <summary>
        /// 將`;`結尾依行分離
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        private List<string> SplitStatements(string sql)
        {
            // The text is cut with the regex pattern, and each trimmed, non-empty piece is sorted
            // by the marker it ends or starts with. Example: pieces A (ends with the first
            // marker), B, C (no marker) and D (starts with the third marker) give two statements,
            // A alone and then B, C, D joined with line breaks, because B and C are buffered until
            // D flushes them.
            List<string> statements = new List<string>();
            string pattern = StringTable.Get(43529); // **匹配以 ; 結尾的後面可能有換行或空白
            string[] parts = Regex.Split(sql, pattern, RegexOptions.IgnoreCase);
            System.Text.StringBuilder currentStatement = new System.Text.StringBuilder();

            foreach (var part in parts)
            {
                string trimmedPart = part.Trim();

                if (!string.IsNullOrEmpty(trimmedPart))
                {
                    // A piece ending in this marker is returned as its own statement and does not
                    // touch the buffer.
                    if (trimmedPart.EndsWith(StringTable.Get(43687))) // 重新分割過飞main / sub 的 ; 不加入函數的 ;
                    {
                        // 意外           吃掉了第一個完整的存儲過程 所以分割給與附加判斷 如果本次包含`;`結尾 作為一個獨立個體存在為立
                        statements.Add(trimmedPart);

                    }
                    else
                    {

                        #region 被誤傷 無條件判斷以`;`結尾應該要區別 main 跟 sub function 所導致的 並將誤開的case 從這裡切開
                        if (trimmedPart.EndsWith(StringTable.Get(24414)))// 依main 切割 如果 `LANGUAGE SQL;`尾句生成的誤判點 作為後續處理依據
                        {

                            statements.Add(trimmedPart);


                        }
                        else
                        {
                            currentStatement.AppendLine(trimmedPart);

                            // 新增存儲過程/ main func放主隊列中
                            // 意外            分割可能導致判斷式重複生成一份 `CREATE OR REPLACE PROCEDURE` 必須依函數開以作區隔
                            if (trimmedPart.StartsWith(StringTable.Get(43690), StringComparison.OrdinalIgnoreCase))
                            {
                                statements.Add(currentStatement.ToString().Trim());
                                System.Text.StringBuilder clear = currentStatement.Clear();
                            }
                        }
                        #endregion

                    }
                }
            }
            return statements;
        }

        /// <summary>
        /// 移除多行註解
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private string RemoveMultiLineComments(string input)
        {
            // 正則表達式匹配多行註解的模式
            string pattern = StringTable.Get(43697);

            // 使用正則表達式和空字符串替換匹配的內容
            string result = Regex.Replace(input, pattern, "", RegexOptions.Singleline);

            return result;
        }
        // 點擊建立資料表
        private void btn_CreateTable_Click(object sender, EventArgs e)
        {
            //3.驗證完帳號密碼後,產生LIST<String> ddl = [createSql ,....n],
            //4.建立連線 check table 是否存在 ,如果table存在就直接停止動作顯示訊息
            //5.如果table不存在,就可以創建table,且建立完畢後顯示訊息
            //透過利用方法 BtnValidDB 驗證輸入資訊是否合法 將 根據專案內訊息 createTableSql + comment + login =  執行建立成功 後移到物件id 
            //建置資訊
            string ddlScripts = string.Join(System.Environment.NewLine, ddlScript);
            // Comments are removed before splitting, so separators inside them cannot cut a
            // statement.
            ddlScripts = RemoveMultiLineComments(ddlScripts);
            List<string> statements = SplitStatements(ddlScripts);
            oradbconn conn = new oradbconn(iput_Host.Text, iput_Port.Text, input_ServiceName.Text, input_UID.Text, iput_Password.Text);
            // 確認執行失敗時 使用搜尋定位錯誤位置
            int err_indesx = -1;
            try
            {
                conn.open();
                foreach (string item in statements)// 分批執行
                {
                    err_indesx += 1;
                    // TrimEnd removes every trailing semicolon, so "x;;" becomes "x".
                    string sql = item.Trim().TrimEnd(';').ToString();
                    // 確保有 SQL 語句可執行
                    if (!string.IsNullOrEmpty(sql))
                    {
                        try
                        {
                            // A failing statement is reported with its text, and the loop goes on
                            // to the next one; the completion message at the end appears even when
                            // some statements failed.
                            conn.ExecuteSQL(sql);
                        }
                        catch (Exception ex)
                        {
                            DialogResult rA = MessageBox.Show(StringTable.Get(43716) + ex.Message + StringTable.Get(43731) + sql);

                        }

                    }

                }

                MessageBox.Show(StringTable.Get(43748));
                // Disabling the button after a run means the scripts cannot be run again until the
                // connection is validated again.
                btn_createTable.Enabled = false;
                conn.Close();
            }
            catch (Exception ex)
            {
                conn.Close();

                // With index -1 no statement is shown or highlighted, and only the exception
                // message appears.
                string failedStatement = err_indesx >= 0 ? statements[err_indesx] : string.Empty;
                if (err_indesx >= 0)
                {
                    HighlightText(failedStatement, Environment.NewLine + ex.Message);
                }
                DialogResult twin = MessageBox.Show(ex.Message + Environment.NewLine + failedStatement);
            }
        }
        /// <summary>
        /// 建立表格專用的高亮
        /// </summary>
        /// <param name="words"></param>
        private void HighlightTextV(string[] words)
        {
            foreach (string word in words)
            {
                int s_start = 0;
                // Each match moves the search start past itself, so every occurrence is painted
                // once, and the loop ends when Find returns -1 or the start reaches the end of the
                // text. Earlier highlights are not cleared.
                while (s_start < rtbSql.TextLength)
                {
                    int wordStartIndex = rtbSql.Find(word, s_start, RichTextBoxFinds.None);
                    if (wordStartIndex == -1) break;

                    rtbSql.SelectionStart = wordStartIndex;
                    rtbSql.SelectionLength = word.Length;
                    rtbSql.SelectionBackColor = Color.Yellow;
                    s_start = wordStartIndex + word.Length;
                }
            }
        }
        // 區分結果的高亮處理
        private void HighlightText(string text, string errMsg)
        {
            try
            {
                // The failed statement is split with the pattern and each piece is searched across
                // the whole editor, so the same text in other statements is highlighted too.
                HighlightTextV(Regex.Split(text, StringTable.Get(42154)));

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + text);
            }
        }

        /// <summary>
        /// 當在TextBox輸入完Password後，按下Enter觸發登入按鈕的Click事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void OnPasswordKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Runs the same validation as a button click; the handler never reads its event
                // argument, so passing null is harmless.
                btn_validDB_Click(btn_validDB, null);
            }
        }
        #endregion

        /// <summary>
        /// Releases designer components only on explicit disposal, then lets the base control free
        /// its own resources.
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
        /// Builds the layout; WinForms docks controls in reverse order of addition, so the top
        /// title is placed first, then the left connection panel, then the top toolbar, and the
        /// script panel fills what remains. The create button starts disabled, and the password box
        /// masks its input.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucORACLE_9_12));
            this.unit_label1 = new LabelControl();
            this.pnlConnection = new Panel();
            this.lb_tableInfo = new LabelControl();
            this.input_ServiceName = new TextEdit();
            this.unit_label2 = new Label();
            this.unit_label3 = new LabelControl();
            this.iput_Host = new TextEdit();
            this.unit_label4 = new LabelControl();
            this.iput_Port = new TextEdit();
            this.unit_label5 = new LabelControl();
            this.btn_validDB = new SimpleButton();
            this.input_UID = new TextEdit();
            this.iput_Password = new TextEdit();
            this.unit_label6 = new LabelControl();
            this.pnlToolbar = new Panel();
            this.picHint = new PictureEdit();
            this.lblHint = new LabelControl();
            this.btn_createTable = new SimpleButton();
            this.pnlScript = new Panel();
            this.rtbSql = new RichTextBox();
            this.pnlConnection.SuspendLayout();
            ((ISupportInitialize)(this.input_ServiceName.Properties)).BeginInit();
            ((ISupportInitialize)(this.iput_Host.Properties)).BeginInit();
            ((ISupportInitialize)(this.iput_Port.Properties)).BeginInit();
            ((ISupportInitialize)(this.input_UID.Properties)).BeginInit();
            ((ISupportInitialize)(this.iput_Password.Properties)).BeginInit();
            this.pnlToolbar.SuspendLayout();
            ((ISupportInitialize)(this.picHint.Properties)).BeginInit();
            this.pnlScript.SuspendLayout();
            this.SuspendLayout();
            // 
            // unit_label1
            // 
            this.unit_label1.Appearance.Font = new Font(StringTable.Get(1085), 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.unit_label1.Appearance.Options.UseFont = true;
            this.unit_label1.AutoSizeMode = LabelAutoSizeMode.None;
            this.unit_label1.Dock = DockStyle.Top;
            this.unit_label1.Location = new Point(0, 0);
            this.unit_label1.Name = StringTable.Get(1102);
            this.unit_label1.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.unit_label1.Size = new Size(1108, 45);
            this.unit_label1.TabIndex = 30;
            this.unit_label1.Text = StringTable.Get(6257);
            // 
            // pnlConnection
            // 
            this.pnlConnection.Controls.Add(this.lb_tableInfo);
            this.pnlConnection.Controls.Add(this.input_ServiceName);
            this.pnlConnection.Controls.Add(this.unit_label2);
            this.pnlConnection.Controls.Add(this.unit_label3);
            this.pnlConnection.Controls.Add(this.iput_Host);
            this.pnlConnection.Controls.Add(this.unit_label4);
            this.pnlConnection.Controls.Add(this.iput_Port);
            this.pnlConnection.Controls.Add(this.unit_label5);
            this.pnlConnection.Controls.Add(this.btn_validDB);
            this.pnlConnection.Controls.Add(this.input_UID);
            this.pnlConnection.Controls.Add(this.iput_Password);
            this.pnlConnection.Controls.Add(this.unit_label6);
            this.pnlConnection.Dock = DockStyle.Left;
            this.pnlConnection.Location = new Point(0, 45);
            this.pnlConnection.Name = StringTable.Get(1818);
            this.pnlConnection.Size = new Size(294, 699);
            this.pnlConnection.TabIndex = 46;
            // 
            // lb_tableInfo
            // 
            this.lb_tableInfo.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lb_tableInfo.Appearance.Options.UseFont = true;
            this.lb_tableInfo.Appearance.Options.UseTextOptions = true;
            this.lb_tableInfo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lb_tableInfo.AutoSizeMode = LabelAutoSizeMode.None;
            this.lb_tableInfo.Location = new Point(19, 88);
            this.lb_tableInfo.Name = StringTable.Get(43235);
            this.lb_tableInfo.Size = new Size(100, 15);
            this.lb_tableInfo.TabIndex = 45;
            this.lb_tableInfo.Text = StringTable.Get(43264);
            // 
            // input_ServiceName
            // 
            this.input_ServiceName.EditValue = StringTable.Get(43813);
            this.input_ServiceName.Location = new Point(125, 87);
            this.input_ServiceName.Name = StringTable.Get(43206);
            this.input_ServiceName.Properties.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.input_ServiceName.Properties.Appearance.Options.UseFont = true;
            this.input_ServiceName.Size = new Size(151, 22);
            this.input_ServiceName.TabIndex = 3;
            // 
            // unit_label2
            // 
            this.unit_label2.AutoSize = true;
            this.unit_label2.Font = new Font(StringTable.Get(1597), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.unit_label2.Location = new Point(15, 10);
            this.unit_label2.Name = StringTable.Get(42890);
            this.unit_label2.Size = new Size(209, 19);
            this.unit_label2.TabIndex = 44;
            this.unit_label2.Text = StringTable.Get(42909);
            // 
            // unit_label3
            // 
            this.unit_label3.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.unit_label3.Appearance.Options.UseFont = true;
            this.unit_label3.Appearance.Options.UseTextOptions = true;
            this.unit_label3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.unit_label3.AutoSizeMode = LabelAutoSizeMode.None;
            this.unit_label3.Location = new Point(19, 44);
            this.unit_label3.Name = StringTable.Get(42822);
            this.unit_label3.Size = new Size(100, 15);
            this.unit_label3.TabIndex = 29;
            this.unit_label3.Text = StringTable.Get(42837);
            // 
            // iput_Host
            // 
            this.iput_Host.EditValue = StringTable.Get(42788);
            this.iput_Host.Location = new Point(125, 43);
            this.iput_Host.Name = StringTable.Get(42807);
            this.iput_Host.Properties.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.iput_Host.Properties.Appearance.Options.UseFont = true;
            this.iput_Host.Size = new Size(151, 22);
            this.iput_Host.TabIndex = 1;
            // 
            // unit_label4
            // 
            this.unit_label4.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.unit_label4.Appearance.Options.UseFont = true;
            this.unit_label4.Appearance.Options.UseTextOptions = true;
            this.unit_label4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.unit_label4.AutoSizeMode = LabelAutoSizeMode.None;
            this.unit_label4.Location = new Point(19, 66);
            this.unit_label4.Name = StringTable.Get(42760);
            this.unit_label4.Size = new Size(100, 15);
            this.unit_label4.TabIndex = 31;
            this.unit_label4.Text = StringTable.Get(42775);
            // 
            // iput_Port
            // 
            this.iput_Port.EditValue = StringTable.Get(43822);
            this.iput_Port.Location = new Point(125, 65);
            this.iput_Port.Name = StringTable.Get(42745);
            this.iput_Port.Properties.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.iput_Port.Properties.Appearance.Options.UseFont = true;
            this.iput_Port.Size = new Size(151, 22);
            this.iput_Port.TabIndex = 2;
            // 
            // unit_label5
            // 
            this.unit_label5.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.unit_label5.Appearance.Options.UseFont = true;
            this.unit_label5.Appearance.Options.UseTextOptions = true;
            this.unit_label5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.unit_label5.AutoSizeMode = LabelAutoSizeMode.None;
            this.unit_label5.Location = new Point(19, 110);
            this.unit_label5.Name = StringTable.Get(42698);
            this.unit_label5.Size = new Size(100, 15);
            this.unit_label5.TabIndex = 35;
            this.unit_label5.Text = StringTable.Get(42717);
            // 
            // btn_validDB
            // 
            this.btn_validDB.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_validDB.Appearance.Options.UseFont = true;
            this.btn_validDB.ImageOptions.Image = ((Image)(resources.GetObject(StringTable.Get(42466))));
            this.btn_validDB.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.btn_validDB.Location = new Point(125, 154);
            this.btn_validDB.Name = StringTable.Get(42539);
            this.btn_validDB.Size = new Size(151, 20);
            this.btn_validDB.TabIndex = 6;
            this.btn_validDB.Text = StringTable.Get(42574);
            this.btn_validDB.Click += new EventHandler(this.btn_validDB_Click);
            // 
            // input_UID
            // 
            this.input_UID.EditValue = "";
            this.input_UID.Location = new Point(125, 109);
            this.input_UID.Name = StringTable.Get(42679);
            this.input_UID.Properties.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.input_UID.Properties.Appearance.Options.UseFont = true;
            this.input_UID.Size = new Size(151, 22);
            this.input_UID.TabIndex = 4;
            // 
            // iput_Password
            // 
            this.iput_Password.EditValue = "";
            this.iput_Password.Location = new Point(125, 132);
            this.iput_Password.Name = StringTable.Get(42605);
            this.iput_Password.Properties.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.iput_Password.Properties.Appearance.Options.UseFont = true;
            this.iput_Password.Properties.PasswordChar = '*';
            this.iput_Password.Size = new Size(151, 22);
            this.iput_Password.TabIndex = 5;
            this.iput_Password.KeyDown += new KeyEventHandler(this.OnPasswordKeyDown);
            // 
            // unit_label6
            // 
            this.unit_label6.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.unit_label6.Appearance.Options.UseFont = true;
            this.unit_label6.Appearance.Options.UseTextOptions = true;
            this.unit_label6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.unit_label6.AutoSizeMode = LabelAutoSizeMode.None;
            this.unit_label6.Location = new Point(19, 133);
            this.unit_label6.Name = StringTable.Get(42628);
            this.unit_label6.Size = new Size(100, 15);
            this.unit_label6.TabIndex = 37;
            this.unit_label6.Text = StringTable.Get(42651);
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Controls.Add(this.picHint);
            this.pnlToolbar.Controls.Add(this.lblHint);
            this.pnlToolbar.Controls.Add(this.btn_createTable);
            this.pnlToolbar.Dock = DockStyle.Top;
            this.pnlToolbar.Location = new Point(294, 45);
            this.pnlToolbar.Name = StringTable.Get(1880);
            this.pnlToolbar.Size = new Size(814, 103);
            this.pnlToolbar.TabIndex = 47;
            // 
            // picHint
            // 
            this.picHint.EditValue = resources.GetObject(StringTable.Get(1972));
            this.picHint.Location = new Point(169, 4);
            this.picHint.Name = StringTable.Get(2017);
            this.picHint.Properties.Appearance.BackColor = Color.Transparent;
            this.picHint.Properties.Appearance.Options.UseBackColor = true;
            this.picHint.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picHint.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picHint.Size = new Size(23, 30);
            this.picHint.TabIndex = 101;
            // 
            // lblHint
            // 
            this.lblHint.Appearance.Font = new Font(StringTable.Get(1085), 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.lblHint.Appearance.ForeColor = Color.Silver;
            this.lblHint.Appearance.Options.UseFont = true;
            this.lblHint.Appearance.Options.UseForeColor = true;
            this.lblHint.Location = new Point(195, 12);
            this.lblHint.Name = StringTable.Get(1910);
            this.lblHint.Size = new Size(540, 75);
            this.lblHint.TabIndex = 100;
            this.lblHint.Text = resources.GetString(StringTable.Get(17072));
            // 
            // btn_createTable
            // 
            this.btn_createTable.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_createTable.Appearance.Options.UseFont = true;
            this.btn_createTable.Enabled = false;
            this.btn_createTable.ImageOptions.Image = ((Image)(resources.GetObject(StringTable.Get(42359))));
            this.btn_createTable.ImageOptions.ImageToTextAlignment = ImageAlignToText.RightCenter;
            this.btn_createTable.Location = new Point(12, 9);
            this.btn_createTable.Name = StringTable.Get(42416);
            this.btn_createTable.Size = new Size(151, 35);
            this.btn_createTable.TabIndex = 7;
            this.btn_createTable.Text = StringTable.Get(42435);
            this.btn_createTable.Click += new EventHandler(this.btn_CreateTable_Click);
            // 
            // pnlScript
            // 
            this.pnlScript.Controls.Add(this.rtbSql);
            this.pnlScript.Dock = DockStyle.Fill;
            this.pnlScript.Location = new Point(294, 148);
            this.pnlScript.Name = StringTable.Get(1792);
            this.pnlScript.Padding = new System.Windows.Forms.Padding(20, 0, 20, 17);
            this.pnlScript.Size = new Size(814, 596);
            this.pnlScript.TabIndex = 48;
            // 
            // rtbSql
            // 
            this.rtbSql.Dock = DockStyle.Fill;
            this.rtbSql.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rtbSql.Location = new Point(20, 0);
            this.rtbSql.Name = StringTable.Get(42958);
            this.rtbSql.Size = new Size(774, 579);
            this.rtbSql.TabIndex = 0;
            this.rtbSql.Text = "";
            // 
            // ucORACLE_9_12
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlScript);
            this.Controls.Add(this.pnlToolbar);
            this.Controls.Add(this.pnlConnection);
            this.Controls.Add(this.unit_label1);
            this.Name = StringTable.Get(43831);
            this.Size = new Size(1108, 744);
            this.pnlConnection.ResumeLayout(false);
            this.pnlConnection.PerformLayout();
            ((ISupportInitialize)(this.input_ServiceName.Properties)).EndInit();
            ((ISupportInitialize)(this.iput_Host.Properties)).EndInit();
            ((ISupportInitialize)(this.iput_Port.Properties)).EndInit();
            ((ISupportInitialize)(this.input_UID.Properties)).EndInit();
            ((ISupportInitialize)(this.iput_Password.Properties)).EndInit();
            this.pnlToolbar.ResumeLayout(false);
            this.pnlToolbar.PerformLayout();
            ((ISupportInitialize)(this.picHint.Properties)).EndInit();
            this.pnlScript.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
