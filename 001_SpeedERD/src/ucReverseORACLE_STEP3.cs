/*
 * Reverse-engineers selected Oracle tables into an ERD Project. For each table name it queries the
 * Oracle data dictionary for the table comment, column comments, identity columns, columns and
 * primary-key columns. It builds an Entity on a grid-placed SQLEntity object and logs what it
 * reads into the list box. A second pass over the same names reads referential-constraint rows and
 * groups them into RefLine objects holding KeyPair lists. SetConnectionInfo must be called before
 * BuildProjectFromTables, and GetProject reads the result afterwards. All queries share one
 * connection, opened at the start of the build and closed in its finally block.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using YellowLib;

namespace SpeedERD
{
    public partial class ucReverseORACLE_STEP3 : XtraUserControl
    {
        /// <summary>
        /// Set by SetConnectionInfo. BuildProjectFromTables dereferences it before its try block,
        /// so building without it throws to the caller instead of showing the error dialog.
        /// </summary>
        ORACLEConnectionInfo oraInfo = null;

        /// <summary>
        /// Holds the result of the most recent build and is replaced at the start of each build, so
        /// GetProject called before any build returns an empty Project.
        /// </summary>
        Project projectO = new Project();
        /// <summary>
        /// Reset together with projectO at the start of each build, but entities and lines are
        /// added to projectO's own lists rather than to these fields.
        /// </summary>
        List<SpeedObjSaveData> SpeedObjSaveDataList = new List<SpeedObjSaveData>();
        List<RefLine> LineList = new List<RefLine>();
        public ucReverseORACLE_STEP3()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Pairs a column name with its comment from USER_COL_COMMENTS; it is matched to a built
        /// column by name, ignoring case.
        /// </summary>
        public struct CommentInfo
        {
            public string columnName;
            public string description;
        }
        /// <summary>
        /// Records one primary-key column row; the table name is stored upper-cased.
        /// </summary>
        public struct PKInfo
        {
            public string PKName;
            public string TableName;
            public string ColumnName;
        }
        /// <summary>
        /// Builds a fresh project in two passes, entities first and relations second, because
        /// relation lookups search the entities already added to projectO. The result is true
        /// whether or not an exception was caught. Failures appear only as a message box, and
        /// projectO then holds whatever was built before the failure.
        /// </summary>
        internal bool BuildProjectFromTables(List<string> sList)
        {
            projectO = new Project();
            SpeedObjSaveDataList = new List<SpeedObjSaveData>();
            LineList = new List<RefLine>();

            var dbConn = new oradbconn(oraInfo.URL, oraInfo.PORT, oraInfo.DATABASE, oraInfo.ID, oraInfo.PW);

            string strSQL = string.Empty;
            string strSQL1 = string.Empty;

            // Column IDs come from a separate counter that starts at the current tick count and is
            // incremented before each use, so the columns of one build get distinct "col" IDs.
            long ID10 = DateTime.Now.Ticks;

            try
            {
                OracleDataReader Reader = null;
                // Opening inside the try lets a connection failure reach the catch and the message
                // box.
                dbConn.open();

                double x = 0;
                double y = 0;

                // With n1 incremented before the check, the first row holds 4 boxes and later rows
                // hold 5. Tables 1–4 land at x = 0, 410, 820, 1230 with y = 0, and table 5 wraps
                // to (0, 210).
                int nCountPerLine = 5;
                int n1 = 0;

                // Shared by the "th" thumb IDs and the "rl" relation-line IDs. It is incremented
                // before each use, and the prefixes keep those IDs apart from the "col" IDs even
                // where the numbers overlap.
                long ID = DateTime.Now.Ticks;

                List<PKInfo> PKList = new List<PKInfo>();

                foreach (string tablename in sList)
                {
                    // Doubles single quotes so the name fits inside the SQL string literals below,
                    // e.g. O'X becomes O''X. A null name becomes empty here, while entity.Name
                    // keeps the original value.
                    string tableKey = (tablename ?? string.Empty).Replace("'", "''");

                    ID++;

                    SpeedObjSaveData speedObjData = new SpeedObjSaveData();
                    speedObjData.objType = SpeedObjType.SQLEntity;
                    speedObjData.ThumbId = "th"+ID.ToString();
                    

                    n1++;
                    if (n1 >= nCountPerLine)
                    {
                        y = y + 210;
                        n1 = 0;
                        x = 0;
                    }
                    speedObjData.Location = new Point(x, y);
                    x = x + 410;
                    // Boxes are 400 by 200, so the 410 and 210 steps leave 10-unit gaps between
                    // them.
                    speedObjData.Size = new System.Windows.Size(400, 200);

                    Entity entity = new Entity();
                    speedObjData.Entity = entity;
                    entity.Name = tablename;

                    // Table Comment

                    strSQL = $"select comments from user_tab_comments where table_name = '{tableKey}'";
                    Reader = dbConn.ExecuteReader(strSQL);

                    // Only the first row is used; a table with no comment row leaves Description
                    // unset.
                    if (Reader.Read())
                    {
                        entity.Description = Reader["comments"].ToString();
                    }

                    Reader.Close();

                    // Column Comments

                    List<CommentInfo> CMTList = new List<CommentInfo>();

                    strSQL = $"select column_name, comments from USER_COL_COMMENTS where table_name = '{tableKey}'";
                    Reader = dbConn.ExecuteReader(strSQL);
                    while (Reader.Read())
                    {
                        CommentInfo temp;
                        temp.columnName = Reader["column_name"].ToString();
                        temp.description = Reader["comments"].ToString();

                        CMTList.Add(temp);
                    }
                    Reader.Close();

                    // IDENTITY

                    Dictionary<string, bool> AIDic = new Dictionary<string, bool>();

                    // Identity columns are collected as a name set; the ContainsKey check stops a
                    // repeated name from throwing on Add.
                    strSQL = $"select column_name from USER_TAB_IDENTITY_COLS where table_name = '{tableKey}'";
                    Reader = dbConn.ExecuteReader(strSQL);
                    while(Reader.Read())
                    {
                        string AIName = Reader["column_name"].ToString();
                        if (!AIDic.ContainsKey(AIName))
                        {
                            AIDic.Add(AIName, true);
                        }
                    }
                    Reader.Close();

                    // Returns one row per column in declared order. Each row is logged as a
                    // comma-separated line and also becomes an EntityColumn.
                    strSQL = $"SELECT DISTINCT COLUMN_NAME,DATA_TYPE,DATA_LENGTH,DATA_DEFAULT,DATA_PRECISION,NULLABLE FROM ALL_TAB_COLUMNS WHERE TABLE_NAME='{tableKey}' ORDER BY COLUMN_ID";
                    Reader = dbConn.ExecuteReader(strSQL);

					int nItemIndex1 = this.listBoxControl1.Items.Add("<<<<<<<<<" + tablename + ">>>>>>>>");
                    while (Reader.Read())
                    {
                        // A null DATA_DEFAULT is logged as an empty field; DATA_PRECISION is not
                        // logged.
                        string ss = $"{Reader["COLUMN_NAME"].ToString()},{Reader["DATA_TYPE"].ToString()},{Reader["DATA_LENGTH"].ToString()},{(Reader["DATA_DEFAULT"] != DBNull.Value ? Reader["DATA_DEFAULT"].ToString() :"")},{Reader["NULLABLE"].ToString()}";
                        int n2 = listBoxControl1.Items.Add(ss);
                     
						EntityColumn column = new EntityColumn();

						ID10++;
						{
							column.ID = "col" + ID10.ToString();
						}

                        // Anything other than 'Y', compared ignoring case, marks the column as not
                        // nullable.
                        column.TypeInfo.AllowNull = Reader["NULLABLE"].ToString().Equals("Y", StringComparison.OrdinalIgnoreCase);
                        
                        // The lower-cased dictionary type name is the display string for every
                        // type not handled by the sized branch below.
                        string orignTypeName = Reader["DATA_TYPE"].ToString().ToLower();


                        column.TypeInfo.TypeName = new DataType(orignTypeName);
                        column.TypeInfo.finalString = orignTypeName;
                        {
                            // Character and raw types take their size from DATA_LENGTH. For
                            // example, a VARCHAR2 with length 50 and null precision takes the
                            // size-only branch, giving "{TypeName}(50)". A non-null precision as
                            // well produces the two-number form.
                            if (orignTypeName.Contains("char") || orignTypeName.Contains("raw") || orignTypeName.Contains("varchar2"))
                            {
                                // Missing values become -1. Because validS needs a value above 0,
                                // a length of 0 is treated as no size, while a precision of 0
                                // still counts as valid.
                                int size = Reader["DATA_LENGTH"] != DBNull.Value ? Convert.ToInt32(Reader["DATA_LENGTH"]) : -1;
                                int decimalSize = Reader["DATA_PRECISION"] != DBNull.Value ? Convert.ToInt32(Reader["DATA_PRECISION"]) : -1;

                                bool validS = size > 0;
                                bool validDS = decimalSize >= 0;

                                if (validS)
                                {
                                    column.TypeInfo.Size = size;
                                    column.TypeInfo.useSize = true;
                                    column.TypeInfo.DefaultSize = size;
                                }
                                if (validDS)
                                {
                                    column.TypeInfo.TypeName.UseDigit = true;
                                    column.TypeInfo.DecimalSize = decimalSize;
                                }

                                if (validS && validDS)
                                {
                                    column.TypeInfo.finalString = $"{column.TypeInfo.TypeName}({column.TypeInfo.DefaultSize}, {column.TypeInfo.DecimalSize})";
                                }
                                else if (validS)
                                {
                                    column.TypeInfo.finalString = $"{column.TypeInfo.TypeName}({column.TypeInfo.DefaultSize})";
                                }
                                else
                                {
                                    column.TypeInfo.finalString = column.TypeInfo.TypeName.Name;
                                }
                            }
                            else if (Reader["DATA_LENGTH"] != DBNull.Value)
                            {
                                column.TypeInfo.Size = Convert.ToInt32(Reader["DATA_LENGTH"]);
                            }
                        }
					
						// Taken after the size handling so the string reflects the size and digit
						// settings just applied.
						column.DataTypeString = column.TypeInfo.ToString();
						column.TypeInfo.Default = Reader["DATA_DEFAULT"] != DBNull.Value ? Reader["DATA_DEFAULT"].ToString() : "";

                        column.Name = Reader["COLUMN_NAME"].ToString();

                        // IDENTITY

                        if(AIDic.ContainsKey(column.Name))
                        {
                            column.TypeInfo.IdentityProperty = true;
                            column.TypeInfo.Seed = 1;
                            column.TypeInfo.Increment = 1;
                            column.IdentityString = $"({column.TypeInfo.Seed}, {column.TypeInfo.Increment})";
                        }

                        // FirstOrDefault on this struct list yields a default struct with a null
                        // description when nothing matches, and the null check detects that. A
                        // matching row whose comment is DBNull gives an empty string through
                        // ToString and is still assigned.
                        CommentInfo temp = CMTList.FirstOrDefault(e => e.columnName.Equals(column.Name, StringComparison.OrdinalIgnoreCase));
                        if (temp.description != null)
                        {
                            column.Description = temp.description;
                        }

                        entity.ColumnList.Add(column);
                    }
                    Reader.Close();

                    //
                    // PK
                    //

                    strSQL = $"select column_name from USER_CONSTRAINED_COLUMNS a, USER_CONSTRAINTS b where a.constraint_name = b.constraint_name and b.table_name = '{tableKey}' and b.constraint_type = 'P'";

                    // For each primary-key row, the matching built column is flagged PrimaryKey
                    // and logged, and the row is also recorded in PKList.
                    Reader = dbConn.ExecuteReader(strSQL);
                    while (Reader.Read())
                    {
                        string PKColName = Reader["column_name"].ToString();
                        EntityColumn ecPK = entity.ColumnList.FirstOrDefault(e => e.Name.Equals(PKColName, StringComparison.OrdinalIgnoreCase));
                        if (ecPK != null)
                        {
                            ecPK.TypeInfo.PrimaryKey = true;
                            this.listBoxControl1.Items.Add("  K======>" + PKColName + "is PK. CONSTRAINT NAME = " + Reader["constraint_name"].ToString() + ">>>>>>>>");
                        }

                        PKInfo temp;
                        temp.PKName = Reader["constraint_name"].ToString();
                        temp.ColumnName = PKColName;
                        temp.TableName = tablename.ToUpper();

                        PKList.Add(temp);
                    }
                    Reader.Close();

					// A blank list-box line separates one table's log from the next.
					int n3 = this.listBoxControl1.Items.Add("");

                    // The entity is added only after all of its queries finish, so an exception
                    // partway through a table leaves that table out of the project.
                    projectO.SpeedObjSaveDataList.Add(speedObjData);
                }

                {
                    // Runs after every entity exists, because the lookups below find entities by
                    // their table name.
                    int n4 = this.listBoxControl1.Items.Add("##Relation Info##");
                    foreach (string tablename in sList)
                    {
                        string tableKey = (tablename ?? string.Empty).Replace("'", "''");

                        // Reads one row per referential-constraint entry of this table; rows are
                        // grouped by constraint_name into one RefLine each.
                        strSQL = $"SELECT b.table_name, b.constraint_name FROM USER_CONSTRAINT_REFS a, USER_CONSTRAINTS b WHERE   a.constraint_name = b.constraint_name AND a.table_name = '{tableKey}'";

                        Reader = dbConn.ExecuteReader(strSQL);
                        RefLine refline = null;

                        List<KeyPair> keys = new List<KeyPair>();

                        string lastRefKeyName = string.Empty;

                        // isFrist marks the first row, which starts the first RefLine without
                        // committing anything.
                        bool isFrist = true;

                        while (Reader.Read())
                        {
                            string RefKeyName = Reader["constraint_name"].ToString();

                            // When the constraint name changes, the pairs gathered so far are
                            // attached to the current line and committed if there are any. A new
                            // line then starts for the new name. For rows FK_A, FK_A, FK_B, the
                            // FK_A line is committed here and FK_B after the loop. Grouping relies
                            // on rows of one constraint arriving next to each other.
                            if (isFrist == false)
                            {
                                if (RefKeyName.Equals(lastRefKeyName))
                                {
                                }
                                else // 이전키가 다르다면 이전 키 리스트로 new refline 처리 다음 진행
                                {
                                    if (keys.Count > 0 && refline != null)
                                    {
                                        refline.KeyPairList = keys;
                                        projectO.LineList.Add(refline);
                                    }

                                    keys = new List<KeyPair>();

                                    refline = new RefLine();

                                    ID++;
                                    refline.Id = "rl" + ID.ToString();
                                    
                                    refline.RefLineName = RefKeyName;

                                    SpeedObjSaveData ECPP = projectO.SpeedObjSaveDataList.FirstOrDefault(e => e.Entity.Name.Equals(Reader["table_name"].ToString(), StringComparison.OrdinalIgnoreCase));
                                    SpeedObjSaveData ECCC = projectO.SpeedObjSaveDataList.FirstOrDefault(e => e.Entity.Name.Equals(Reader["table_name"].ToString(), StringComparison.OrdinalIgnoreCase));

                                    // Thumb IDs are set only when an entity with the row's table
                                    // name was built; otherwise the line keeps its defaults.
                                    if (ECPP != null && ECCC != null)
                                    {
                                        refline.ParentThumbID = ECPP.ThumbId;
                                        refline.SlaveThumbID = ECCC.ThumbId;
                                    }
                                    // (200, 100) is the centre of the 400 by 200 entity box.
                                    refline.ParentPoint = new Point(200, 100);
                                    refline.SlavePoint = new Point(200, 100);
                                }
                            }
                            if (isFrist == true)
                            {
                                isFrist = false;

                                refline = new RefLine();

                                ID++;
                                refline.Id = "rl" + ID.ToString();

                                refline.RefLineName = RefKeyName;

                                SpeedObjSaveData ECPP = projectO.SpeedObjSaveDataList.FirstOrDefault(e => e.Entity.Name.Equals(Reader["table_name"].ToString(), StringComparison.OrdinalIgnoreCase));
                                SpeedObjSaveData ECCC = projectO.SpeedObjSaveDataList.FirstOrDefault(e => e.Entity.Name.Equals(Reader["table_name"].ToString(), StringComparison.OrdinalIgnoreCase));

                                if (ECPP != null && ECCC != null)
                                {
                                    refline.ParentThumbID = ECPP.ThumbId;
                                    refline.SlaveThumbID = ECCC.ThumbId;
                                }
                                refline.ParentPoint = new Point(200, 100); // 기본값 입력
                                refline.SlavePoint = new Point(200, 100);
                            }

                            // Kept so the next row can tell whether it continues the same
                            // constraint.
                            lastRefKeyName = RefKeyName;

                            // A key pair is added only when both objects and both columns resolve.
                            // In that case the child column also records the parent column's ID in
                            // ParentColumnID.
                            SpeedObjSaveData pObj = projectO.SpeedObjSaveDataList.FirstOrDefault(e => e.Entity.Name.Equals(Reader["table_name"].ToString(), StringComparison.OrdinalIgnoreCase));
                            SpeedObjSaveData cObj = projectO.SpeedObjSaveDataList.FirstOrDefault(e => e.Entity.Name.Equals(Reader["table_name"].ToString(), StringComparison.OrdinalIgnoreCase));
                            if (pObj != null && cObj != null)
                            {
                                EntityColumn pCol = pObj.Entity.ColumnList.FirstOrDefault(e => e.Name.Equals(Reader["constraint_name"].ToString(), StringComparison.OrdinalIgnoreCase));
                                EntityColumn cCol = cObj.Entity.ColumnList.FirstOrDefault(e => e.Name.Equals(Reader["column_name"].ToString(), StringComparison.OrdinalIgnoreCase));

                                if (pCol != null && cCol != null)
                                {
                                    cCol.ParentColumnID = pCol.ID;

                                    KeyPair ck = new KeyPair(pCol.ID, Reader["constraint_name"].ToString(), cCol.ID, Reader["column_name"].ToString());
                                    keys.Add(ck);
                                }
                            }
                        }
                        Reader.Close();

                        // Commits the last group, which the name-change check never reaches; a
                        // line with no resolved pairs is dropped.
                        if (keys.Count > 0 && refline != null)
                        {
                            refline.KeyPairList = keys;
                            projectO.LineList.Add(refline);
                        }
                    }
                }

            // Logs each committed line and its key pairs so the list box shows the relations that
            // were built.
            foreach (RefLine refInfo in this.projectO.LineList)
                {
                    this.listBoxControl1.Items.Add("Table = " + refInfo.RefLineName);
                    foreach (KeyPair ckInfo in refInfo.KeyPairList)
                    {
                        int n2 = this.listBoxControl1.Items.Add(string.Format(@"PKTableID = {0}, PKTableName = {1}, FKID = {2}, FKName = {3}, (PK){4},(FK){5}", ckInfo.ParentColumnID, ckInfo.ParentColumnName, ckInfo.childKeyID, ckInfo.childKeyName, refInfo.ParentThumbID, refInfo.SlaveThumbID));
                    }
                }
                }
                catch (Exception ex)
                {
                    // Shows the exception text only; the project keeps what was added before the
                    // failure.
                    DialogResult result = System.Windows.Forms.MessageBox.Show("Please check table and column list. [Error] = " + ex.Message);
                }
                finally
                {
                    // Runs on both success and failure, so the connection opened above is closed
                    // either way.
                    dbConn.Close();
                }

                 			return true;
               
        }

        /// <summary>
        /// Must be called before BuildProjectFromTables, which reads every connection field from
        /// this object.
        /// </summary>
        internal void SetConnectionInfo(ORACLEConnectionInfo ORAINFO)
        {
            oraInfo = ORAINFO;
        }

        /// <summary>
        /// Returns the Project instance currently held. A later build assigns a new object to the
        /// field and does not change an instance already returned.
        /// </summary>
        internal Project GetProject()
        {
            return projectO;
        }
    }
}
