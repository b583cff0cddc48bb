/*
 * Reverse-engineers an ERD project from SQL Server by reading each named table's schema and
 * turning it into diagram entities and reference lines, while logging what it finds into a list
 * box. SetConnectionInfo must be called first, then BuildProjectFromTables, and GetProject returns
 * the result. The build opens one connection and first reads, per table, the table description,
 * the column descriptions, the column definitions and its primary-key columns into an Entity
 * placed on a grid. A second pass over the same names reads each table's primary-key constraint
 * columns from the system catalog and groups them into RefLine objects. Every query runs one after
 * another on the same connection, so each reader is closed before the next one is opened.
 */
using System;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using YellowLib;

namespace SpeedERD
{
    /// <summary>
    /// Third step of the SQL Server reverse-engineering flow: it holds the connection details and
    /// the Project built from them, and shows a text trace of every table, column and reference
    /// line in cbColumnInfo.
    /// </summary>
    public class ucReverseMSSQL_STEP3 : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set by SetConnectionInfo; BuildProjectFromTables reads it outside its try block, so
        /// calling the build first throws a NullReferenceException to the caller instead of showing
        /// the error dialog.
        /// </summary>
        MSSQLConnectionInfo connectionInfo;
        /// <summary>
        /// Starts as an empty Project, so GetProject never returns null, even before a build; each
        /// build replaces it with a new instance.
        /// </summary>
        Project project = new Project();

        List<SpeedObjSaveData> speedObjSaveDataList = new List<SpeedObjSaveData>();
        List<RefLine> refLines = new List<RefLine>();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelMain;
        private DevExpress.XtraEditors.ListBoxControl cbColumnInfo;

        /// <summary>
        /// One row of the column-description query: a column name paired with its extended-property
        /// text, which is empty when the column has none.
        /// </summary>
        public struct ColumnComment
        {
            public string columnName;
            public string description;
        }

        public ucReverseMSSQL_STEP3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so a table name can sit inside a quoted T-SQL literal: a'b
        /// becomes a''b. Null comes back as null, which string.Format then writes as an empty
        /// string.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds the project from scratch for the given table names, in order, so a second call
        /// discards the previous result. Any exception inside the try shows a message box and stops
        /// the build, leaving project holding whatever entities and lines were added before the
        /// failure. The connection is closed in every case.
        /// </summary>
        internal void BuildProjectFromTables(List<string> tnames)
        {
            project = new Project();
            speedObjSaveDataList = new List<SpeedObjSaveData>();
            refLines = new List<RefLine>();

            SqlConnectionWrapper conn = new SqlConnectionWrapper(connectionInfo.URL, connectionInfo.PORT, connectionInfo.DATABASE, connectionInfo.ID, connectionInfo.PW);

            string sql = string.Empty;
            string txt = string.Empty;
            // Seeds the ThumbId and RefLine id counter from the clock; it is incremented before
            // each use, so ids stay distinct within one call.
            long totalTicks = DateTime.Now.Ticks;

            try
            {
                SqlDataReader reader;

                conn.open();

                double X = 0, Y = 0;

                // Grid layout: ccount is incremented before the check, so the first row holds four
                // entities (X = 0, 410, 820, 1230) and the fifth wraps to Y = 210, X = 0. After
                // that, each row holds five entities, placed 410 apart horizontally and 210 apart
                // vertically around the 400x200 boxes.
                int maxColumn = 5;
                int ccount = 0;

                // Separate counter for column IDs, also clock-seeded and pre-incremented, so each
                // column gets "k_" followed by a new number.
                long beginTicks = DateTime.Now.Ticks;

                foreach (var tname in tnames)
                {
                    totalTicks++;

                    SpeedObjSaveData objdata = new SpeedObjSaveData();

                    objdata.objType = SpeedObjType.Entity;
                    objdata.ThumbId = "Entity_" + totalTicks.ToString();

                    ccount++;
                    if (ccount >= maxColumn)
                    {
                        Y += 210;
                        ccount = 0;
                        X = 0;
                    }

                    objdata.Location = new System.Windows.Point(X, Y);
                    X += 410;

                    objdata.Size = new System.Windows.Size(400, 200);

                    Entity entity = new Entity();
                    objdata.Entity = entity;

                    entity.Name = tname;

                    // minor_id = 0 selects the table-level extended property; only the first row
                    // is used, and a table without one keeps its default Description.
                    sql = string.Format("SELECT value FROM sys.extended_properties WHERE major_id=object_id('{0}') and minor_id = 0", EscapeSqlLiteral(tname));
                    reader = conn.ExecuteReader(sql);
                    if (reader.Read())
                    {
                        entity.Description = reader["value"].ToString();
                    }
                    reader.Close();

                    List<ColumnComment> dics = new List<ColumnComment>();
                    // A LEFT JOIN keeps every column, with ISNULL turning a missing description
                    // into an empty string; a column with several extended properties yields
                    // several rows.
                    sql = string.Format("SELECT a.name AS columnName, ISNULL(b.value, '') AS columnDescription FROM  sys.columns AS a LEFT JOIN sys.extended_properties AS b ON a.object_id = b.major_id AND a.column_id = b.minor_id WHERE a.object_id = OBJECT_ID('{0}');", EscapeSqlLiteral(tname));

                    reader = conn.ExecuteReader(sql);

                    while (reader.Read())
                    {
                        ColumnComment cmt;
                        cmt.columnName = reader["columnName"].ToString();
                        cmt.description = reader["columnDescription"].ToString();
                        dics.Add(cmt);
                    }

                    reader.Close();

                    // One row per column in column_id order, with identity seed and increment and
                    // the default-constraint text pulled in by correlated subqueries; these come
                    // back as DBNull when the column is not an identity or has no default.
                    sql = string.Format(
                        @"SELECT 
                            c.name AS columnName,
                            c.max_length AS maxLength,
                            c.precision AS precision,
                            c.scale AS scale,
                            c.is_nullable AS isNullable,
                            c.is_identity AS isIdentity,
                            c.column_id AS colOrder,
                            t.name AS dataType,
                            (SELECT CAST(idc.seed_value AS INT)
                             FROM sys.identity_columns idc
                             WHERE idc.object_id = c.object_id AND idc.column_id = c.column_id) AS seedValue,
                            (SELECT CAST(idc.increment_value AS INT)
                             FROM sys.identity_columns idc
                             WHERE idc.object_id = c.object_id AND idc.column_id = c.column_id) AS incrementValue,
                            (SELECT definition FROM sys.default_constraints dc WHERE dc.parent_object_id = c.object_id AND dc.parent_column_id = c.column_id) AS defaultValue
                        FROM sys.columns c
                        JOIN sys.types t ON c.user_type_id = t.user_type_id
                        WHERE c.object_id = OBJECT_ID('{0}')
                        ORDER BY c.column_id", EscapeSqlLiteral(tname));

                    reader = conn.ExecuteReader(sql);
                    // Writes a header line for the table, and each column's line follows it in the
                    // list box.
                    int tableIdx = cbColumnInfo.Items.Add("Table [" + tname + "]");

                    while (reader.Read())
                    {
                        // Trace line shaped as name - type : max_length : default : nullable.
                        txt = $"{reader["columnName"].ToString()} - {reader["dataType"].ToString()} : {reader["maxLength"].ToString()} : {reader["defaultValue"].ToString()} : {reader["isNullable"].ToString()}";
                        int idx = cbColumnInfo.Items.Add(txt);

                        EntityColumn entityColumn = new EntityColumn();
                        beginTicks++;
                        entityColumn.ID = "k_" + beginTicks.ToString();

                        if (reader["isNullable"].ToString() == "1")
                        {
                            entityColumn.TypeInfo.AllowNull = true;
                        }
                        else
                        {
                            entityColumn.TypeInfo.AllowNull = false;
                        }

                        entityColumn.TypeInfo.TypeName = new DataType(reader["dataType"].ToString());
                        entityColumn.TypeInfo.finalString = reader["dataType"].ToString();

                        // For these types the size and precision are copied from the catalog and
                        // baked into finalString. In SQL Server, max_length is in bytes and is -1
                        // for (max) types, so a value of -1 skips the size.
                        var t1 = reader["dataType"].ToString().ToLower();
                        if (t1 == "char" || t1 == "nchar" || t1 == "varchar" || t1 == "varchar" || t1 == "nvarchar" || t1 == "bigint" || t1 == "numeric" || t1 == "decimal" || t1 == "money")
                        {
                            int dataSize = reader["maxLength"] != DBNull.Value ? Convert.ToInt32(reader["maxLength"]) : -1;
                            int dataPrecision = reader["precision"] != DBNull.Value ? Convert.ToInt32(reader["precision"]) : -1;
                            bool isOkAsIs = false;
                            bool isOkAsDecimal = false;

                            // Example: max_length 50 with precision 0 makes both flags true, so
                            // finalString becomes TypeName(50,0); only a DBNull precision leads to
                            // the single-number form.
                            if (dataSize >= 0)
                            {
                                isOkAsIs = true;
                                entityColumn.TypeInfo.Size = dataSize;
                                entityColumn.TypeInfo.useSize = true;
                                entityColumn.TypeInfo.DefaultSize = dataSize;
                            }

                            if (dataPrecision >= 0)
                            {
                                isOkAsDecimal = true;
                                entityColumn.TypeInfo.TypeName.UseDigit = true;
                                entityColumn.TypeInfo.DecimalSize = dataPrecision;
                            }


                            if (isOkAsIs && isOkAsDecimal)
                            {
                                entityColumn.TypeInfo.finalString = string.Format("{0}({1},{2})", entityColumn.TypeInfo.TypeName, entityColumn.TypeInfo.DefaultSize, entityColumn.TypeInfo.DecimalSize);
                            }
                            else if (isOkAsIs && !isOkAsDecimal)
                            {
                                entityColumn.TypeInfo.finalString = string.Format("{0}({1})", entityColumn.TypeInfo.TypeName, entityColumn.TypeInfo.DefaultSize);
                            }
                            else
                            {
                                entityColumn.TypeInfo.finalString = entityColumn.TypeInfo.TypeName.Name;
                            }
                        }
                        else
                        {
                            // Other types record the byte length as Size but do not set useSize,
                            // and finalString stays the bare type name from above.
                            if (reader["maxLength"] != DBNull.Value)
                            {
                                entityColumn.TypeInfo.Size = Convert.ToInt32(reader["maxLength"]);
                            }
                        }



                        entityColumn.DataTypeString = entityColumn.TypeInfo.ToString();
                        entityColumn.TypeInfo.Default = reader["defaultValue"].ToString();
                        entityColumn.Name = reader["columnName"].ToString();

                        if (reader["isIdentity"].ToString() == "1")
                        {
                            entityColumn.TypeInfo.IdentityProperty = true;
                            // A DBNull from the identity subqueries falls back to a seed of 0 and
                            // an increment of 1, giving " IDENTITY(0,1)".
                            entityColumn.TypeInfo.Seed = reader["seedValue"] != DBNull.Value ? Convert.ToInt32(reader["seedValue"]) : 0;
                            entityColumn.TypeInfo.Increment = reader["incrementValue"] != DBNull.Value ? Convert.ToInt32(reader["incrementValue"]) : 1;
                            entityColumn.IdentityString = $" IDENTITY({entityColumn.TypeInfo.Seed},{entityColumn.TypeInfo.Increment})";
                        }

                        // Takes the first matching description row; a column with no matching row
                        // keeps its default Description.
                        if (dics.Where(e => e.columnName == entityColumn.Name).Count() > 0)
                        {
                            entityColumn.Description = dics.Where(e => e.columnName == entityColumn.Name).First().description;
                        }

                        entity.ColumnList.Add(entityColumn);
                    }

                    reader.Close();

                    // Only constraints named exactly table name + "_pkey" match here. First()
                    // throws if a reported column is not in ColumnList, and the outer catch then
                    // ends the whole build.
                    sql = string.Format("SELECT column_name, constraint_name FROM information_schema.key_column_usage WHERE table_name = '{0}' AND constraint_name = concat(table_name, '_pkey')", EscapeSqlLiteral(tname));
                    reader = conn.ExecuteReader(sql);
                    while (reader.Read())
                    {
                        RefLine refLine = new RefLine();

                        txt = string.Format("Primary Key of [{0}] : {1}", reader["column_name"].ToString(), reader["constraint_name"].ToString());
                        entity.ColumnList.Where(e => e.Name == reader["column_name"].ToString()).First().TypeInfo.PrimaryKey = true;
                        cbColumnInfo.Items.Add(txt);
                    }
                    reader.Close();

                    // Empty line separating this table's block from the next in the list box.
                    int sepIdx = cbColumnInfo.Items.Add("");
                    project.SpeedObjSaveDataList.Add(objdata);
                }

                int eIdx = cbColumnInfo.Items.Add("-----RefLines------>");
                long beginTicksRefLine = DateTime.Now.Ticks;

                foreach (var tname in tnames)
                {
                    string pCheck = string.Empty;

                    // The WHERE clause filters to one table's PK constraint, so parent_table_name
                    // is the same on every row, and the rows are sorted so one constraint's
                    // columns arrive together. The SQL is also echoed to the SpeedCsl console.
                    sql = string.Format(
                        "SELECT " +
                        "kc.name AS constraint_name, " +
                        "OBJECT_NAME(kc.parent_object_id) AS parent_table_name, " +
                        "c.name AS column_name " +
                        "FROM sys.key_constraints AS kc " +
                        "JOIN sys.index_columns AS ic ON kc.parent_object_id = ic.object_id AND kc.unique_index_id = ic.index_id " +
                        "JOIN sys.columns AS c ON ic.object_id = c.object_id AND ic.column_id = c.column_id " +
                        "WHERE kc.type = 'PK' AND kc.parent_object_id = OBJECT_ID('{0}') " +
                        "ORDER BY constraint_name, parent_table_name, column_name", EscapeSqlLiteral(tname));
                    YellowLib.SpeedCsl.WriteLine("[Primary key check SQL]");
                    YellowLib.SpeedCsl.WriteLine(sql);

                    reader = conn.ExecuteReader(sql);
                    RefLine refline = new RefLine();
                    List<KeyPair> keypairs = new List<KeyPair>();

                    pCheck = String.Empty;

                    bool isFirst = true;
                    YellowLib.SpeedCsl.WriteLine("----primary key for refinfo----");
                    while (reader.Read())
                    {
                        // The first row opens a dashed RefLine whose parent and slave both point
                        // at the same table's ThumbId, with fixed anchor points at (200, 100).
                        // First() throws if the table is not among the entities built above.
                        if (isFirst)
                        {
                            YellowLib.SpeedCsl.WriteLine("--------isFirst--");
                            isFirst = false;
                            refline = new RefLine();

                            refline.refLineType = RefLineType.Dashed;
                            totalTicks++;
                            refline.Id = "ref" + totalTicks.ToString();
                            refline.RefLineName = reader["parent_table_name"].ToString();
                            refline.ParentThumbID = project.SpeedObjSaveDataList.Where(e => e.Entity.Name == reader["parent_table_name"].ToString()).First().ThumbId;

                            refline.SlaveThumbID = project.SpeedObjSaveDataList.Where(e => e.Entity.Name == reader["parent_table_name"].ToString()).First().ThumbId;

                            refline.ParentPoint = new System.Windows.Point(200, 100);
                            refline.SlavePoint = new System.Windows.Point(200, 100);
                            pCheck = reader["parent_table_name"].ToString();
                        }

                        if (!isFirst)
                        {
                            // When the table name changes, the pending line takes the collected
                            // key pairs and is stored, and a new line is started. pCheck is
                            // updated first, so SlaveThumbID here refers to the new table.
                            if (pCheck != reader["parent_table_name"].ToString())
                            {
                                refline.KeyPairList = keypairs;

                                pCheck = reader["parent_table_name"].ToString();
                                keypairs = new List<KeyPair>();

                                project.LineList.Add(refline);

                                YellowLib.SpeedCsl.WriteLine($"[Add RefLine]");
                                refline = new RefLine();
                                refline.RefLineName = reader["parent_table_name"].ToString();


                                refline.refLineType = RefLineType.Dashed;
                                totalTicks++;
                                refline.Id = "ref" + totalTicks.ToString();
                                refline.ParentThumbID = project.SpeedObjSaveDataList.Where(e => e.Entity.Name == reader["parent_table_name"].ToString()).First().ThumbId;

                                refline.SlaveThumbID = project.SpeedObjSaveDataList.Where(e => e.Entity.Name == pCheck).First().ThumbId;

                                refline.ParentPoint = new System.Windows.Point(200, 100);
                                refline.SlavePoint = new System.Windows.Point(200, 100);

                            }
                        }

                        // Both lookups use the same table and column name, so ParentColumnID is
                        // set to the column's own ID and the key pair carries the same ID and name
                        // on both sides.
                        EntityColumn entityColumn = project.SpeedObjSaveDataList.Where(e => e.Entity.Name == reader["parent_table_name"].ToString()).First().Entity.ColumnList.Where(e => e.Name == reader["column_name"].ToString()).First();
                        EntityColumn entityColumn2 = project.SpeedObjSaveDataList.Where(e => e.Entity.Name == reader["parent_table_name"].ToString()).First().Entity.ColumnList.Where(e => e.Name == reader["column_name"].ToString()).First();

                        entityColumn2.ParentColumnID = entityColumn.ID;
                        string k1 = entityColumn.ID;
                        string k2 = entityColumn2.ID;

                        KeyPair keypair = new KeyPair(k1, reader["column_name"].ToString(), k2, reader["column_name"].ToString());
                        keypairs.Add(keypair);
                        YellowLib.SpeedCsl.WriteLine($"{keypair.ParentColumnID} : {keypair.ParentColumnName},   {keypair.childKeyID} : {keypair.childKeyName}-{reader["parent_table_name"].ToString()}-{reader["parent_table_name"].ToString()}");


                    }
                    reader.Close();

                    // The last pending line is stored only if at least one key row was read, so a
                    // table without a primary key adds no line.
                    if (keypairs.Count > 0)
                    {
                        refline.KeyPairList = keypairs;

                        project.LineList.Add(refline);
                    }
                }


                // Lists every stored line and its key pairs after the header written above, using
                // the form parentID : parentName - childID : childName - parentThumb - slaveThumb.
                foreach (var line in project.LineList)
                {
                    int refDispIdx = cbColumnInfo.Items.Add("[RefLine] " + line.RefLineName);
                    foreach (var keypair in line.KeyPairList)
                    {
                        int idx = cbColumnInfo.Items.Add($"{keypair.ParentColumnID} : {keypair.ParentColumnName} - {keypair.childKeyID} : {keypair.childKeyName} - {line.ParentThumbID} - {line.SlaveThumbID}");
                    }
                }
            }
            catch (Exception e)
            {
                // Shows the exception text after the "#D_err" prefix; the dialog result is not
                // used.
                DialogResult result = MessageBox.Show($"#D_err\n{e.Message}");
            }
            finally
            {
                conn.Close();
            }
        }


        /// <summary>
        /// Must be called before BuildProjectFromTables, which builds its connection from these
        /// values.
        /// </summary>
        internal void SetConnectionInfo(MSSQLConnectionInfo conn)
        {
            this.connectionInfo = conn;
        }

        /// <summary>
        /// Returns the project from the most recent build, which may be partial if that build
        /// failed.
        /// </summary>
        internal Project GetProject()
        {
            return project;
        }

        /// <summary>
        /// Standard designer disposal: components is disposed only on an explicit Dispose, and the
        /// base class releases the rest.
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
        /// Designer layout: a 33-pixel top panel, with the trace list box filling the main panel
        /// inside 10 pixels of padding.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.cbColumnInfo = new DevExpress.XtraEditors.ListBoxControl();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbColumnInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(498, 33);
            this.panelTop.TabIndex = 0;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.cbColumnInfo);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 33);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new System.Windows.Forms.Padding(10);
            this.panelMain.Size = new System.Drawing.Size(498, 383);
            this.panelMain.TabIndex = 1;
            // 
            // cbColumnInfo
            // 
            this.cbColumnInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbColumnInfo.Location = new System.Drawing.Point(10, 10);
            this.cbColumnInfo.Name = "cbColumnInfo";
            this.cbColumnInfo.Size = new System.Drawing.Size(478, 363);
            this.cbColumnInfo.TabIndex = 0;
            // 
            // ucReverseMSSQL_STEP3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelTop);
            this.Name = "ucReverseMSSQL_STEP3";
            this.Size = new System.Drawing.Size(498, 416);
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbColumnInfo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
