/*
 * Turns the entities and reference lines on the project canvas into a list of SQL statements and
 * shows that list in a modal dialog. The flag passed in picks the dialog: frmCreateDirect when
 * true, frmCreateQuery2 when false. Both generators build CleanResults in the same order: a header
 * comment, one block per entity, then one or more statements per reference line.
 * GenerateCreateScript writes IF OBJECT_ID style drops and plain ALTER TABLE foreign keys.
 * GenerateCreateScriptWithLog writes backtick-quoted MySQL-style text, logs each column, picks
 * constraints, indexes or link tables by reference-line type, and skips names it has already
 * emitted. Both read Canvas, Project, MainForm and ColumnPadding and store the dialog they open in
 * the createDirectForm or createQueryForm field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Reflection;
using MySql.Data.MySqlClient;
using System.Windows.Forms.Integration;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using YellowUI;
using YellowLib;

namespace SpeedERD
{
    public partial class ucProject : UserControl
    {
        /// <summary>
        /// Builds the script from the canvas and opens the dialog. Entity blocks are added to the
        /// list first, then foreign keys, so each table's statement comes before any constraint
        /// that names it.
        /// </summary>
        private void GenerateCreateScript(bool bIsDirect)
        {
            // CleanResults is the list handed to the dialog. RefLineCounter counts entities and is
            // printed at the start of each primary key line.
            List<string> CleanResults = new List<string>(); int RefLineCounter = 0;

            List<string> outList = new List<string>();
            List<string> outList2 = new List<string>();

            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            version = version.Substring(0, version.Length - 2);

            // The format array is ProjectName, CreatedBy, date, NewLine, so {1} fills Owner with
            // CreatedBy and {2} fills Created with today's date as yyyy-MM-dd. The version is
            // concatenated into the format text, not passed as an argument.
            string createComment = string.Format
                                    (
                                        "/* EA Syncher : Imported and modified by EA Syncher v" + version + Environment.NewLine +
                                        "   Owner : {1}" + Environment.NewLine +
                                        "   Created : {2}" + Environment.NewLine +
                                        "*/" + Environment.NewLine,
                                        new object[]
                                        {
                                            Project.ProjectName
                                            ,Project.CreatedBy
                                            ,DateTime.Now.ToString("yyyy-MM-dd")
                                            ,Environment.NewLine
                                        }
                                    );
            outList.Add(createComment);
            // The header is always the first item the dialog receives.
            CleanResults.Add(createComment);

            foreach (Entity eTemp in this.Canvas.GetEntityList())
            {
                List<string> eachcreateOut = new List<string>();
                string UpperTableName = string.Format("/* {0} : {1} */", eTemp.Name, eTemp.Description);
                // Each table's block starts with a conditional drop, so rerunning the script
                // replaces tables that already exist.
                string existColumn = string.Format("If Object_ID ( Table_Name = N'{0}' )" + Environment.NewLine + " DROP TABLE {0};" + Environment.NewLine,
                                       eTemp.Name);

                outList.Add(UpperTableName);
                outList.Add(existColumn);
                eachcreateOut.Add(UpperTableName);
                eachcreateOut.Add(existColumn);

                List<string> PKList = new List<string>();
                List<string> PKFKList = new List<string>();
                List<string> forOut = new List<string>();

                // tabString is four spaces, then the number, then a literal "A". For example, a
                // longest name length of 10 plus a ColumnPadding of 4 gives "    14A". This text
                // is put in front of every column line.
                int nMaxLength = eTemp.GetColumnNameMaxLength() + ColumnPadding;
                string tabString = "    " + nMaxLength.ToString() + @"A";

                foreach (EntityColumn ecTemp in eTemp.ColumnList)
                {
                    List<string> eachColumn = new List<string>();

                    // A key column that is not inherited goes into PKList. An inherited key goes
                    // into PKList only when isIdentityFK is set, and into PKFKList otherwise.
                    if (ecTemp.TypeInfo.PrimaryKey == true)
                    {
                        if (ecTemp.isParentKey == true)
                        {   // PK = Parent's PK             
                            if (ecTemp.isIdentityFK == true)
                                PKList.Add(ecTemp.Name);
                            else
                                PKFKList.Add(ecTemp.Name);
                        }
                        else  // Real PK - It's not FK, so add into Key List NK pair
                            PKList.Add(ecTemp.Name);

                    }

                    // Process for Column Name + Data Type
                    string forOutDataType = string.Empty;

                    // The type text depends on the two flags, e.g. "PRICE DECIMAL(10, 2)" with
                    // size and digits, "NAME VARCHAR(50)" with size only, "ID INT" with neither.
                    if (ecTemp.TypeInfo.TypeName.UseSize == true && ecTemp.TypeInfo.TypeName.UseDigit == true)
                    {
                        forOutDataType = tabString + string.Format("{0} {1}({2}, {3})", new object[]
                                                                     {
                               ecTemp.Name ?? ""
                               ,ecTemp.TypeInfo.TypeName.Name.ToUpper().ToString()
                               ,ecTemp.TypeInfo.DefaultSize
                               ,ecTemp.TypeInfo.DecimalSize
                                                                     });
                    }

                    if (ecTemp.TypeInfo.TypeName.UseSize == true && ecTemp.TypeInfo.TypeName.UseDigit == false)
                    {
                        forOutDataType
                             = tabString + string.Format("{0} {1}({2})"
                               , ecTemp.Name ?? ""
                               , ecTemp.TypeInfo.TypeName.Name.ToUpper().ToString()
                               , ecTemp.TypeInfo.DefaultSize);
                    }
                    // When UseDigit is set without UseSize, none of the three branches matches and
                    // forOutDataType stays empty, so the line holds only the null clause.
                    if (ecTemp.TypeInfo.TypeName.UseSize == false && ecTemp.TypeInfo.TypeName.UseDigit == false)
                        forOutDataType
                            = tabString + string.Format("{0} {1}"
                              , ecTemp.Name ?? ""
                              , ecTemp.TypeInfo.TypeName.Name.ToUpper().ToString());

                    eachColumn.Add(forOutDataType);   // Line for Column Type Array

                    // Process for Allowing Null
                    if (ecTemp.TypeInfo.AllowNull == true)
                        eachColumn.Add("NULL");
                    else
                        eachColumn.Add("NOT NULL");

                    // Joins the column text and its null clause with four spaces, e.g. "    14AID
                    // INT    NOT NULL".
                    string res_cc = string.Join("    ", eachColumn);
                    forOut.Add(res_cc);
                }

                // The key line takes the entity counter as its prefix, so the first entity's line
                // begins "0    PRIMARY KEY ( ... ),". It is left out when no column qualified.
                if (PKList.Count > 0)
                {
                    string PKstring = string.Format("{0}    PRIMARY KEY ( {1} ),", RefLineCounter, string.Join(", ", PKList));
                    forOut.Add(PKstring);
                }
                // The counter advances for every entity, including ones without a key line.
                RefLineCounter++;

                // Column and key lines are joined with a comma and newline, wrapped in parentheses
                // and followed by GO.
                outList.Add("(" + Environment.NewLine);
                outList.Add(string.Join("," + Environment.NewLine, forOut));
                outList.Add(")" + Environment.NewLine + "GO" + Environment.NewLine);

                eachcreateOut.Add("(" + Environment.NewLine);
                eachcreateOut.Add(string.Join("," + Environment.NewLine, forOut));
                eachcreateOut.Add(")" + Environment.NewLine + "GO" + Environment.NewLine);

                // Each entity becomes one CleanResults entry whose pieces are separated by
                // newlines.
                CleanResults.Add(string.Join(Environment.NewLine, eachcreateOut));
            }

            outList.Add(string.Join(Environment.NewLine, outList2));

            foreach (string t1 in outList2)
            {
                CleanResults.Add(t1);
            }

            int resRefIdx = 0;
            // Runs after every entity block, so the foreign-key statements land at the end of the
            // list.
            foreach (RefLine refTemp in this.Canvas.GetRefLineSaveList())
            {
                RefLine refTemp2 = refTemp;
                resRefIdx++;

                List<string> cList = new List<string>();
                List<string> fList = new List<string>();

                // Process by RefLine
                foreach (KeyPair keyPairTemp in refTemp2.KeyPairList)
                {
                    // Both names are uppercased and added in the same pass, so position i in fList
                    // pairs with position i in cList.
                    cList.Add(keyPairTemp.ParentColumnName.ToUpper());
                    fList.Add(keyPairTemp.childKeyName.ToUpper());
                }

                // Get Parent Entity from RefLine
                string parEntityName = this.Canvas.getEntityNameByThumbId(refTemp2.ParentThumbID);
                // Thumb ids on the line are resolved to entity names. The slave side gets the
                // constraint and the parent side is the referenced table.
                string forEntityName = this.Canvas.getEntityNameByThumbId(refTemp2.SlaveThumbID);

                // Make Alet Qeury
                string resAlter =
                        string.Format("alter table {0} add constraint {1} foreign key ( {2} )\r\nreferences {3} ( {4}\r\n )\r\n go;", new object[]
                        {
                            forEntityName.ToUpper()
                            ,refTemp2.RefLineName
                            ,string.Join(", ", fList)
                            ,parEntityName.ToUpper()
                            ,string.Join(", ", cList)
                        });

                // Each relationship becomes one entry holding the whole alter statement, including
                // its trailing go.
                CleanResults.Add(resAlter);
            }
                        // ShowDialog blocks until the dialog closes, so the script list is passed
                        // in before it is shown. The returned result is not acted on.
                        if (bIsDirect == true)
                        {
                             createDirectForm = new frmCreateDirect();
                            createDirectForm.cfSetParentForm(this);
                            createDirectForm.Owner = this.MainForm;
                            createDirectForm.cfSetIni(CleanResults);
                            DialogResult dr = createDirectForm.ShowDialog();
                        }
                        else
                        {
                            createQueryForm = new frmCreateQuery2();
                            createQueryForm.cfSetIni(CleanResults);
			    createQueryForm.Owner = this.MainForm;
                            DialogResult dr = createQueryForm.ShowDialog();
                        }
        }




        /// <summary>
        /// Takes the same flag as the two generators but has an empty body, so calling it builds no
        /// script and opens no dialog.
        /// </summary>
        private void NoOpScriptHandler(bool bIsDirect)
        {
        }

        /// <summary>
        /// Builds a MySQL-style script, writes a trace line for each entity and column, and opens
        /// the same dialogs as GenerateCreateScript.
        /// </summary>
        private void GenerateCreateScriptWithLog(bool bIsDirect)
        {
            List<string> CleanResults = new List<string>();

            List<string> outList = new List<string>();
            // Holds every foreign-key name, index name and link-table name already added, so
            // reference lines that share a name add their statements once.
            HashSet<string> generatedReferenceNames = new HashSet<string>();

            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            version = version.Substring(0, version.Length - 2);

            // The format array is version, ProjectName, CreatedBy, date, NewLine. The text uses
            // {0}, {2}, {3} and {4}, so Owner shows the trimmed CreatedBy.
            string createComment = string.Format
                                    (
                                        "/* EA Syncher : Imported and modified by EA Syncher v{0}{4}" +
                                        "   Owner : {2}{4}" +
                                        "   Created : {3}{4}" +
                                        "*/{4}",
                                        new object[]
                                        {
                                            version
                                            ,Project.ProjectName.Trim()
                                            ,Project.CreatedBy.Trim()
                                            ,DateTime.Now.ToString("yyyy-MM-dd")
                                            ,Environment.NewLine
                                        }
                                    );
            outList.Add(createComment);
            CleanResults.Add(createComment);

            foreach (Entity eTemp in this.Canvas.GetEntityList())
            {
                List<string> eachcreateOut = new List<string>();
                string UpperTableName = string.Format("/* {0} : {1} */", eTemp.Name, eTemp.Description);
                // Uses the MySQL form, e.g. "drop table if exists ORDERS;".
                string existColumn = string.Format("drop table if exists {0};" + Environment.NewLine,
                                       eTemp.Name);

                outList.Add(UpperTableName);
                outList.Add(existColumn);
                eachcreateOut.Add(UpperTableName);
                eachcreateOut.Add(existColumn);

                List<string> PKList = new List<string>();


                int nMaxLength = eTemp.GetColumnNameMaxLength() + ColumnPadding;
                string tabString = "    " + nMaxLength.ToString() + "A";
                List<string> forOut = new List<string>();

                // Writes the entity name and, for each column, its name, parent-key flag and
                // parent column id through YellowLib.SpeedCsl.WriteLine.
                YellowLib.SpeedCsl.WriteLine("Entity:" + eTemp.Name);
                foreach (EntityColumn ecTemp in eTemp.ColumnList)
                {
                    YellowLib.SpeedCsl.WriteLine(string.Format("******* {0} / {1} : {2}", ecTemp.Name, ecTemp.isParentKey, ecTemp.ParentColumnID));
                    List<string> eachColumn = new List<string>();

                    // Process for Column Name + Data Type
                    string addTypeText = "`" + ecTemp.Name + "`" + " " + ecTemp.DataTypeString;
                    // The column type comes from DataTypeString as it stands, and the name is
                    // quoted with backticks.
                    eachColumn.Add(addTypeText);   // Line for Column Type Array
						
                                		
					// Process for Allowing Null
					if(ecTemp.TypeInfo.AllowNull == true)
						eachColumn.Add("NULL");
					else
						eachColumn.Add("NOT NULL");

                    // Process for Identity
                    if (ecTemp.TypeInfo.IdentityProperty == true)
                    {
                        // An identity column is auto-incremented only when it has no
                        // ParentColumnID, which means it is not copied from a parent table.
                        if (string.IsNullOrEmpty(ecTemp.ParentColumnID))
                        {
                            // The format text has no placeholders, so the result is always the
                            // literal AUTO_INCREMENT. Seed and increment do not appear in the
                            // output.
                            string AI = string.Format("AUTO_INCREMENT", ecTemp.TypeInfo.Seed, ecTemp.TypeInfo.Increment);
                            eachColumn.Add(AI);
                        }
                    }

                    // Parts are joined with single spaces, e.g. "`ID` INT NOT NULL
                    // AUTO_INCREMENT".
                    string res_cc = string.Join(" ", eachColumn);
                    forOut.Add(res_cc);
                    if (ecTemp.TypeInfo.PrimaryKey == true)
                    {
                        // This test matches only an empty string. A column whose ParentColumnID is
                        // null can still get AUTO_INCREMENT above but is kept out of the key list.
                        if (ecTemp.ParentColumnID == "")
                            PKList.Add("`" + ecTemp.Name + "`");
                    }
                }

                if (PKList.Count > 0)
                {
                    // The prefix is the entity name with underscores removed, e.g. ORDER_ITEM
                    // gives "ORDERITEM    PRIMARY KEY ( `ID` ),".
                    string PKstring = string.Format("{0}    PRIMARY KEY ( {1} ),", eTemp.Name.Replace("_", ""), string.Join(", ", PKList));
                    forOut.Add(PKstring);
                }

                outList.Add("(");
                outList.Add(string.Join("," + Environment.NewLine, forOut));
                outList.Add(");" + Environment.NewLine);

                eachcreateOut.Add("(");
                eachcreateOut.Add(string.Join("," + Environment.NewLine, forOut));
                eachcreateOut.Add(");" + Environment.NewLine);

                // The block is stored as one entry. The parentheses and the closing ");" sit on
                // their own lines around the column lines.
                CleanResults.Add(string.Join(Environment.NewLine, eachcreateOut));
            }

            int resRefIdx = 0;
            // Runs after every entity block is in CleanResults, so relationship statements follow
            // the tables they reference.
            foreach (RefLine refTemp in this.Canvas.GetRefLineSaveList())
            {
                resRefIdx++;

                List<string> cList = new List<string>();
                List<string> fList = new List<string>();

                // Process by RefLine
                foreach (KeyPair keyPairTemp in refTemp.KeyPairList)
                {
                    // Column names keep their case here and are quoted with backticks.
                    cList.Add("`" + keyPairTemp.ParentColumnName + "`");
                    fList.Add("`" + keyPairTemp.childKeyName + "`");
                }

                // Get Parent Entity from RefLine
                string parEntityName = this.Canvas.getEntityNameByThumbId(refTemp.ParentThumbID);
                Entity parent = this.Canvas.GetEntityByThumbId(refTemp.ParentThumbID);
                string forEntityName = this.Canvas.getEntityNameByThumbId(refTemp.SlaveThumbID);
                string refLineName = refTemp.RefLineName;
                // Only these three line types produce output. A reference line of any other type
                // adds nothing.
                switch (refTemp.refLineType)
                {
                    case RefLineType._StandardRefLine:
                        string ConstraintName;

                        // The foreign key is added only the first time its name appears.
                        if (!generatedReferenceNames.Contains(refLineName))
                        {
                            string alterQuery = string.Format("ALTER TABLE {0} ADD CONSTRAINT {1} FOREIGN KEY ( {2} ) ON DELETE RESTRICT REFERENCES {3} ( {4} );",
                                new object[]
                                {
                                forEntityName,
                                refLineName,
                                string.Join(", ", fList),
                                parEntityName
                                , string.Join(", ", cList),
                                });

                            CleanResults.Add(alterQuery);

                            generatedReferenceNames.Add(refLineName);
                        }

                        // The index name is the line name with "IDX_" in front, over the child
                        // columns, and it is deduplicated separately from the constraint.
                        ConstraintName = "IDX_" + refLineName;

                        if (!generatedReferenceNames.Contains(ConstraintName))
                        {
                            string addIndexQuery = string.Format("ALTER TABLE {0} ADD INDEX {1} ({2});"
                               , forEntityName, ConstraintName, string.Join(", ", fList));
                            CleanResults.Add(addIndexQuery);

                            generatedReferenceNames.Add(ConstraintName);
                        }

                        break;

                    // Identifying lines get a foreign key only, with no separate index.
                    case RefLineType._IdentifyingRefLine:

                        if (!generatedReferenceNames.Contains(refLineName))
                        {
                            string alterQuery = string.Format("ALTER TABLE {0} ADD CONSTRAINT {1} FOREIGN KEY ( {2} ) ON DELETE RESTRICT REFERENCES {3} ( {4} );",
                                new object[]
                                {
                                forEntityName,
                                refLineName,
                                string.Join(", ", fList),
                                parEntityName
                                , string.Join(", ", cList),
                                });

                            CleanResults.Add(alterQuery);
                            generatedReferenceNames.Add(refLineName);

                        }
                        break;

                    case RefLineType._NonIdentifyingRefLine:
                        {
                            // A link table named `PARENT_CHILD` is built in place of a constraint
                            // on either table.
                            string linkTableName = string.Format("`{0}_{1}`", parEntityName, forEntityName);
                            StringBuilder linkTable = new StringBuilder();
                            linkTable.AppendFormat("CREATE TABLE {0} (\r\n", linkTableName);

                            // Link columns are the key names joined with underscores and stripped
                            // of backticks. For example, parent keys `ID` and child keys `USER_ID`
                            // give columns ID and USER_ID, both written as INT NOT NULL.
                            string parentColumns = string.Join("_", cList).Replace("`", "").Replace("`", "");
                            string childColumns = string.Join("_", fList).Replace("`", "").Replace("`", "");
                            string plainLinkTableName = linkTableName.Replace("`", "").Replace("`", "");

                            linkTable.AppendFormat("    {0} INT NOT NULL,\r\n", parentColumns);
                            linkTable.AppendFormat("    {0} INT NOT NULL,\r\n", childColumns);
                            // The primary key covers both link columns, and the constraint uses
                            // the link-table name without backticks.
                            linkTable.AppendFormat("    CONSTRAINT PK_{0} PRIMARY KEY ( {1}, {2} ),\r\n", plainLinkTableName, parentColumns, childColumns);
                            // The first foreign key ties the parent-side link column to the
                            // parent's key columns.
                            linkTable.AppendFormat("    CONSTRAINT FK_{0}_{1} FOREIGN KEY ( {1} ) REFERENCES {2} ( {3} ),\r\n", new object[]
                                {
                                plainLinkTableName,
                                parentColumns,
                                parEntityName,
                                string.Join(", ", cList)
                                });
                            // The second foreign key ties the child-side column to the child
                            // entity, using the child key names.
                            linkTable.AppendFormat("    CONSTRAINT FK_{0}_{1} FOREIGN KEY ( {1} ) REFERENCES {2} ( {3} )\r\n", new object[]
                                {
                                plainLinkTableName,
                                childColumns,
                                forEntityName,
                                string.Join(", ", fList)
                                });
                            linkTable.Append(");");

                            string linkTableQuery = linkTable.ToString();
                            // The statement is always built, but it is added only when the
                            // backtick-quoted link-table name is new, so a second line between the
                            // same two entities adds nothing.
                            if (!generatedReferenceNames.Contains(linkTableName))
                            {
                                CleanResults.Add(linkTableQuery);
                                generatedReferenceNames.Add(linkTableName);
                            }
                            break;
                        }
                }
            }


            // Shows the finished list in the chosen modal dialog. cfSetIni is called before
            // ShowDialog because ShowDialog does not return until the dialog closes.
            if (bIsDirect == true)
            {
                createDirectForm = new frmCreateDirect();
                createDirectForm.cfSetParentForm(this);
                createDirectForm.Owner = this.MainForm;
                createDirectForm.cfSetIni(CleanResults);
                DialogResult dr = createDirectForm.ShowDialog();
            }
            else
            {
                createQueryForm = new frmCreateQuery2();
                createQueryForm.cfSetIni(CleanResults);
                createQueryForm.Owner = this.MainForm;
                DialogResult dr = createQueryForm.ShowDialog();
            }

            }
        }
    }
