/*
 * Shows the script editor that fits the project's database type, in place of the Oracle 8 editor
 * the designer puts between the title and the bottom panel. SetProject must be called before
 * LoadDatabaseEditor, which reads the database type from that project and gives the project and
 * table list to the new editor.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using YellowLib;
using DevExpress.XtraEditors;

namespace SpeedERD
{
    public partial class frmDirectCreateDatabase : XtraForm
    {
        private ucProject _parent;
        private List<string> _selectedTables = new List<string>();

        public frmDirectCreateDatabase()
        {
            InitializeComponent();
        }

        internal void SetProject(ucProject ucproject)
        {
            _parent = ucproject;
        }

        internal void LoadDatabaseEditor(List<string> tableList)
        {
            _selectedTables = tableList;

            // A database type with no case here adds no editor, so the designer's editor stays on
            // screen.
            switch(_parent._databaseType)
            {
                case DatabaseType.MS_SQL :
                    ucMSSQL MSSQL = new ucMSSQL();
                    MSSQL.SetProject(_parent);
                    MSSQL.SetScripts(tableList);
                    ShowEditor(MSSQL);
                    break;
                case DatabaseType.MYSQL :
                    ucMySQL MySQL = new ucMySQL();
                    MySQL.SetProject(_parent);
                    MySQL.SetSqlStatements(tableList);
                    ShowEditor(MySQL);
                    break;
                case DatabaseType.ORACLE_8i :
                    ucORACLE_8 ORACLE8i = new ucORACLE_8();
                    ORACLE8i.SetProject(_parent);
                    ORACLE8i.SetScripts(tableList);
                    ShowEditor(ORACLE8i);
                    break;
                case DatabaseType.ORACLE_9i :
                    ucORACLE_9_12 ORACLE9i = new ucORACLE_9_12();
                    ORACLE9i.SetProject(_parent);
                    ORACLE9i.ShowScripts(tableList);
                    ShowEditor(ORACLE9i);
                    break;
            }
        }

        /// <summary>The chosen editor takes the place of the designer's one.</summary>
        private void ShowEditor(Control editor)
        {
            Controls.Remove(ucOracle8Editor);
            editor.Dock = DockStyle.Fill;
            Controls.Add(editor);
            // Controls.Add puts the editor at the back of the z-order, where a Fill control is
            // docked first and covers the whole form. Bringing it to the front docks it last, so
            // it fills only the space left by the title and the bottom panel.
            editor.BringToFront();
        }
    }
}
