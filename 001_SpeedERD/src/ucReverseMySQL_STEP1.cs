/*
 * Runs the first step of reverse engineering a MySQL database. The user enters host, port, user ID
 * and password, tests the connection, and then picks one database from the list the server
 * returns. The constructor translates the labels from the language XML and pre-fills host, port
 * and user ID from an encrypted JSON file that the last successful test wrote. A successful test
 * sets bConnTested, fills cb_dbname, enables the parent form's start button and rewrites that
 * file. The parent then calls IsDatabaseSelected and GetConnectionInfo, and it must call
 * SetParentForm before any test can finish its success path.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using YellowLib;
using YellowUI;
using Newtonsoft.Json;

namespace SpeedERD
{
    public partial class ucReverseMySQL_STEP1 : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set to true only by a successful test. Nothing resets it, so later edits to the fields
        /// leave it true.
        /// </summary>
        bool bConnTested = false;
        frm_reverseMySQL m_revmyfrm = null;

        //언어 메뉴 적용
        XmlDocument xlanguage_doc = new XmlDocument();
        String slangFilePath = Application.StartupPath + YellowObject.COM_CONST.LANGUAGE_FILE;
        /// <summary>
        /// These message texts are filled by SetLanguage. If the language file is absent they stay
        /// empty, and the message boxes show no text.
        /// </summary>
        String swarningNoSelect = string.Empty;
        String sconnectionSucceed = string.Empty;
        String sconnError = string.Empty;
        String sidReq = string.Empty;
        String spwReq = string.Empty;
        String sportReq = string.Empty;
        String shostReq = string.Empty;

        /// <summary>
        /// Folder that holds DBconnInfo.txt. It is created on the first successful test if it does
        /// not exist.
        /// </summary>
        String DBInfoPath = Application.StartupPath + YellowObject.COM_CONST.CUSTOMFOLDER_PATH;

        public ucReverseMySQL_STEP1()
        {
            InitializeComponent();

            SetLanguage(); // 현재 언어 상태값으로 건다.

            // A missing file leaves the fields blank. So does any decrypt or JSON error, which the
            // empty catch swallows. The password is never read from the file, so tb_Pw always
            // starts empty.
            if (System.IO.Directory.Exists(DBInfoPath))
            {
                if (System.IO.File.Exists(DBInfoPath + "\\DBconnInfo.txt"))
                {
                    try
                    {
                        String sSource = CAES.decryptFromBase64ToString(System.IO.File.ReadAllText(DBInfoPath + "\\DBconnInfo.txt"), "CONNINFO_KEY_PLACEHOLDER");
                        var sDBConnectionInfo = JsonConvert.DeserializeObject<DBConnectionInfo>(sSource);
                        tb_URL.Text = sDBConnectionInfo.Host;
                        tb_Port.Text = sDBConnectionInfo.Port;
                        tb_ID.Text = sDBConnectionInfo.UserID;

                    }
                    catch
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Reads the live field values on every call. DATABASE is whatever text cb_dbname shows,
        /// which may be empty when nothing is selected.
        /// </summary>
        internal MySQLConnectionInfo GetConnectionInfo()
        {
            MySQLConnectionInfo o_Conn_info;
            o_Conn_info.URL = tb_URL.Text;
            o_Conn_info.PORT = tb_Port.Text;
            o_Conn_info.ID = tb_ID.Text;
            o_Conn_info.PW = tb_Pw.Text;
            o_Conn_info.DATABASE = cb_dbname.Text;
            return o_Conn_info;
        }

        private void SetLanguage()
        {
            // load language

            if (System.IO.File.Exists(slangFilePath))
            {
                xlanguage_doc.Load(slangFilePath);
                XmlNode mainMenu = xlanguage_doc.SelectSingleNode(YellowObject.COM_CONST.XML_LANGUAGE);

                LanguageSupporter.changeText(lb_revDBinfo, mainMenu, YellowObject.COM_CONST.L_T22);
                LanguageSupporter.changeText(lb_host, mainMenu, YellowObject.COM_CONST.L_T23);
                LanguageSupporter.changeText(lb_Port, mainMenu, YellowObject.COM_CONST.L_T24);
                LanguageSupporter.changeText(lb_ID, mainMenu, YellowObject.COM_CONST.L_T25);
                LanguageSupporter.changeText(lb_Pw, mainMenu, YellowObject.COM_CONST.L_T27);
                LanguageSupporter.changeText(btn_ConnTest, mainMenu, YellowObject.COM_CONST.L_T26);
                LanguageSupporter.changeText(lb_dbname, mainMenu, YellowObject.COM_CONST.L_T36);

                // Each of these attributes must exist on the language node, because the indexer's
                // result is dereferenced directly.
                sconnectionSucceed = mainMenu.Attributes[YellowObject.COM_CONST.L_T30].Value.ToString();
                sconnError = mainMenu.Attributes[YellowObject.COM_CONST.L_T31].Value.ToString();
                shostReq = mainMenu.Attributes[YellowObject.COM_CONST.L_T35].Value.ToString();
                sportReq = mainMenu.Attributes[YellowObject.COM_CONST.L_T33].Value.ToString();
                sidReq = mainMenu.Attributes[YellowObject.COM_CONST.L_T32].Value.ToString();
                spwReq = mainMenu.Attributes[YellowObject.COM_CONST.L_T34].Value.ToString();
            }
        }

        /// <summary>
        /// Checks the fields in order: host, port, ID, then password. The first empty one shows its
        /// message, takes focus and stops the test.
        /// </summary>
        private void btn_ConnTest_Click(object sender, EventArgs e)
        {
            if(tb_URL.Text == "")
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(shostReq);
                tb_URL.Focus();
                return;
            }
            if(tb_Port.Text == "")
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(sportReq);
                tb_Port.Focus();
                return;
            }
            if(tb_ID.Text == "")
            {
                System.Windows.Forms.MessageBox.Show(sidReq);
                tb_ID.Focus();
                return;
            }
            if(tb_Pw.Text == "")
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(spwReq);
                tb_Pw.Focus();
                return;
            }
            
            
            // The database argument is empty, so the connection has no default schema and "show
            // databases" can list every database this user can see.
            mysqldbconn m_mysql = new mysqldbconn(tb_URL.Text, tb_Port.Text, String.Empty, tb_ID.Text, tb_Pw.Text);
            try
            {
                m_mysql.open();

                MySql.Data.MySqlClient.MySqlDataReader _reader = m_mysql.ExecuteReader("show databases");

                // Clearing the list first keeps repeated tests from adding duplicate entries.
                cb_dbname.Properties.Items.Clear();
                while (_reader.Read())
                {
                    cb_dbname.Properties.Items.Add(_reader["Database"].ToString());
                }
                m_mysql.Close();
                this.bConnTested = true;
                System.Windows.Forms.DialogResult resulta = System.Windows.Forms.MessageBox.Show(sconnectionSucceed);
                cb_dbname.Focus();

                // This needs m_revmyfrm to have been set through SetParentForm.
                m_revmyfrm.SetBtnStart_Enable();

                //접속 정보 저장
                if (!System.IO.Directory.Exists(DBInfoPath))
                {
                    System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(DBInfoPath);
                }


                // Only host, port and user ID are saved. They are encrypted with the same key the
                // constructor uses to decrypt.
                var sDBConnectionInfo = new DBConnectionInfo() { Host = tb_URL.Text, Port = tb_Port.Text, UserID = tb_ID.Text };
                String absserialized = JsonConvert.SerializeObject(sDBConnectionInfo);
                String saveString = CAES.encryptFromStringToBse64(absserialized, "CONNINFO_KEY_PLACEHOLDER");
                System.IO.File.WriteAllText(DBInfoPath + "\\DBconnInfo.txt", saveString);
            }
            catch (Exception error)
            {
                // Catches a failure in open, the query or the file write. If the write fails, the
                // success flag, the filled list and the enabled button from the earlier steps all
                // stay in place.
                m_mysql.Close();
                System.Windows.Forms.MessageBox.Show(error.Message);
            }
        }


        internal void SetParentForm(frm_reverseMySQL parent)
        {
            m_revmyfrm = parent;
        }

        /// <summary>
        /// Returns true only after a successful test and once the user has picked an entry;
        /// SelectedIndex is -1 when nothing is picked.
        /// </summary>
        internal bool IsDatabaseSelected()
        {
            if(bConnTested)
            {
                if(cb_dbname.SelectedIndex >= 0)
                {
                    return true;
                }
            }
            return false;
        }

        private void tb_Pw_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Enter)
            {
                // Pressing Enter in the password box runs the same handler as the button. The null
                // EventArgs is never read there.
                btn_ConnTest_Click(btn_ConnTest, null);
            }
        }
    }
}
