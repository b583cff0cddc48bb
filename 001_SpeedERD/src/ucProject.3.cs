/*
 * Builds a schema-creation script from the entities and reference lines on the canvas and shows it
 * in a modal dialog, alongside a generic deep-copy helper. ShowCreateScript and
 * ShowUpperCaseScript follow the same path: a header entry, then one text block per entity from
 * Canvas.GetEntityList, then entries for each reference line from Canvas.GetRefLineSaveList chosen
 * by its RefLineType. Each method collects its text as a list of strings and hands it to
 * frmCreateDirect when _direct is true, otherwise to frmCreateQuery2, storing the form in the
 * createDirectForm or createQueryForm field. ShowCreateScript also adds sequence and trigger
 * entries for identity columns, skips reference entries whose name was already emitted, and
 * rewrites whitespace at the end. ShowUpperCaseScript upper-cases most names and builds sized
 * column types, but has none of those extra steps.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using YellowLib;
using YellowUI;
using System.Text;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;



namespace SpeedERD
{
    public partial class ucProject : UserControl
    {
        /// <summary>
        /// Copies by serializing into memory with BinaryFormatter and reading it back, so the
        /// result is a separate object graph. T and every object it references must be
        /// serializable, or Serialize throws.
        /// </summary>
        public static T DeepCopy<T>(T other)
        {
            using (var ms = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(ms, other);
                // The stream must be rewound after writing, or Deserialize would start reading at
                // the end of the data.
                ms.Position = 0;
                return (T)formatter.Deserialize(ms);
            }
        }

        private void ShowCreateScript(bool _direct)
        {
            List<string> lstResultSQL = new List<string>();
            int indexTable = 0;
            List<string> lstTable = new List<string>();
            HashSet<string> refNameSet = new HashSet<string>();

            string app_ver = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string app_ver_revisonless = app_ver.Substring(0, app_ver.Length - 2);

            // The header is filled from the shortened version, the trimmed project name and
            // creator, and the current local time in _DATE_TIME_FORMAT_. It is added first, so it
            // leads the script.
            string asmInfo = string.Format(cSTR._DDL_COMMENT_INFO_
                , app_ver_revisonless
                , Project.ProjectName.Trim()
                , Project.CreatedBy.Trim()
                , DateTime.Now.ToString(cSTR._DATE_TIME_FORMAT_)
                );


            lstTable.Add(asmInfo);
            lstResultSQL.Add(asmInfo);

            // Each entity yields one entry in lstResultSQL: the comment lines, then the
            // parenthesized column list, all joined by newlines at the end of the loop body.
            foreach (Entity entity in Canvas.GetEntityList())
            {
                List<string> lstList = new List<string>();

                string commentInfo = String.Format(cSTR._PSQL_DDL_COMMENT_INFO_TABLE_
                    , entity.Name
                    , entity.Description
                );


                string comment_on_table = String.Format(cSTR._PSQL_DDL_COMMENT_ON_TABLE_
                    , entity.Name
                );

                lstTable.Add(commentInfo);
                lstTable.Add(comment_on_table);

                lstList.Add(System.Environment.NewLine);
                lstList.Add(commentInfo);
                lstList.Add(System.Environment.NewLine);
                lstList.Add(comment_on_table);
                lstList.Add(System.Environment.NewLine);


                List<string> lstColumn = new List<string>();

                int SpaceLength = entity.GetColumnNameMaxLength() + ColumnPadding;

                string psql_injuniSpace = cSTR._FILL_SPACE_50_ + SpaceLength + cSTR._FILL_SPACE_FORMAT_;


                List<string> lstColumnName = new List<string>();

                foreach (EntityColumn column in entity.ColumnList)
                {
                    List<string> lstRec = new List<string>();
                    string columnInfoLine = string.Empty;

                    // A column line is its name, a space and DataTypeString. The null or not-null
                    // marker is joined on with _SPACE_.
                    columnInfoLine = column.Name + cSTR._SPACE_ + column.DataTypeString;

                    lstRec.Add(columnInfoLine);

                    string nullValue = column.TypeInfo.AllowNull == false ? cSTR._NOT_NULL_ : cSTR._NULL_;

                    lstRec.Add(nullValue);

                    lstColumn.Add(string.Join(cSTR._SPACE_, lstRec));

                    // Only primary-key columns whose ParentColumnID equals the empty string join
                    // the primary-key clause. A null ParentColumnID fails this test, while the
                    // identity check below uses IsNullOrEmpty and accepts it.
                    if (column.TypeInfo.PrimaryKey && column.ParentColumnID == "")
                        lstColumnName.Add(column.Name);
                }

                // A table with no qualifying key column gets no constraint clause. The constraint
                // name is the entity name with every _COMMA_ removed, and the key columns keep
                // their order in ColumnList.
                if (lstColumnName.Count > 0)
                {
                    //主キーが指定されているとき指定
                    string psqlConstraint = string.Format( cSTR._PSQL_DDL_CONSTRAINT_PRIMARYKEY_
                        , entity.Name.Replace(cSTR._COMMA_, String.Empty)
                        , string.Join(cSTR._PSQL_COMMA_, lstColumnName)
                    );

                    lstColumn.Add(psqlConstraint);
                }


                indexTable++;

                // Column entries are joined with _PSQL_COMMA_ plus a newline, so only separators
                // appear between entries and none after the last. The primary-key clause, when
                // present, is the last entry.
                lstTable.Add(cSTR._PSQL_PARENTHESIS_START_ + System.Environment.NewLine);
                lstTable.Add(string.Join(cSTR._PSQL_COMMA_ + System.Environment.NewLine, lstColumn));
                lstTable.Add(cSTR._PSQL_PARENTHESIS_END_ + System.Environment.NewLine);

                lstList.Add(cSTR._PSQL_PARENTHESIS_START_ + System.Environment.NewLine);
                lstList.Add(string.Join(cSTR._PSQL_COMMA_ + System.Environment.NewLine, lstColumn));
                lstList.Add(cSTR._PSQL_PARENTHESIS_END_ + System.Environment.NewLine);

                // The pieces are joined into a single string, so each table reaches the dialog as
                // one element of the list.
                lstResultSQL.Add(string.Join(System.Environment.NewLine, lstList));

                // A second pass runs after the table entry is added, so any sequence and trigger
                // entries follow their table in the output order.
                foreach (EntityColumn column in entity.ColumnList)
                {
                    if (column.TypeInfo.IdentityProperty)
                    {
                        // An identity column without a parent column id gets a sequence and a
                        // trigger. Both names are derived from the entity and column names, and
                        // the trigger text also receives the sequence name.
                        if (String.IsNullOrEmpty(column.ParentColumnID))
                        {
                            //親キーがNULLの場合、主キーである
                            string strSeqName = String.Format(cSTR._PSQL_DDL_SEQUENCE_NAME_, entity.Name, column.Name);
                            string strTrgName = String.Format(cSTR._PSQL_DDL_TRIGGER_NAME_, entity.Name, column.Name);
                            string createSeqSql = String.Format(cSTR._PSQL_DDL_CREATE_SEQUENCE_, strSeqName);
                            string createTrgSql = String.Format(cSTR._PSQL_DDL_CREATE_TRIGGER_
                                , strTrgName, entity.Name, column.Name, strSeqName);

                            lstResultSQL.Add(createSeqSql);
                            lstResultSQL.Add(createTrgSql);
                        }
                    }
                }
            };
            int indexFolder = 0;
            // Reference lines are handled after every entity, so their entries come after all
            // table blocks. refNameSet is shared by every case and every line, which keeps each
            // name emitted at most once.
            foreach (RefLine _refLine in Canvas.GetRefLineSaveList())
            {
                indexFolder++;

                List<string> lstParentColumn = new List<string>();
                List<string> lstSlaveColumn = new List<string>();

                // Parent and child names are appended in the same KeyPairList order, so position i
                // of one list pairs with position i of the other when both are joined.
                foreach (KeyPair KeyPairData in _refLine.KeyPairList)
                {
                    lstParentColumn.Add(KeyPairData.ParentColumnName);
                    lstSlaveColumn.Add(KeyPairData.childKeyName);
                };

                List<string> lstParentColname = new List<string>(lstParentColumn);

                string strParentName = Canvas.getEntityNameByThumbId(_refLine.ParentThumbID);
                Entity entity_p = Canvas.GetEntityByThumbId(_refLine.ParentThumbID);

                string strSlaveName = Canvas.getEntityNameByThumbId(_refLine.SlaveThumbID);

                string strRefLine = _refLine.RefLineName;



                // TableSlave yields a constraint entry and a relation-list entry, Table yields
                // only the constraint, and Custom yields a foreign-key block. Any other value adds
                // nothing.
                switch (_refLine.refLineType)
                {
                    case RefLineType.TableSlave:
                        // Only the first reference line with a given RefLineName emits a
                        // constraint; for example, two lines both named fk_a produce one entry,
                        // even if they join different tables.
                        if (refNameSet.Contains(strRefLine) == false)
                        {
                            string C2PindexSql = String.Format(cSTR._PSQL_DDL_CONSTRAINT_FORMAT_
                                , strSlaveName
                                , strRefLine
                                , string.Join(cSTR._PSQL_COMMA_, lstSlaveColumn)
                                , strParentName
                                , string.Join(cSTR._PSQL_COMMA_, lstParentColname)
                            );
                            lstResultSQL.Add(C2PindexSql);
                            refNameSet.Add(strRefLine);
                        }
                        {
                            // This block runs whether or not the constraint above was emitted. The
                            // prefixed name is tracked in the same set, so it never collides with
                            // the bare RefLineName.
                            string strRelationName = cSTR._DDL_RELATION_NAME_FRONT_ + strRefLine;
                            if (refNameSet.Contains(strRelationName) == false)
                            {
                                string P2CindexSql = String.Format(cSTR._PSQL_DDL_CREATE_RELATIONLIST_
                                    , strSlaveName
                                    , strRelationName
                                    , string.Join(cSTR._PSQL_COMMA_, lstSlaveColumn)
                                    );
                                lstResultSQL.Add(P2CindexSql);
                                refNameSet.Add(strRelationName);
                            }
                        }
                        break;

                    case RefLineType.Table:
                        if (refNameSet.Contains(strRefLine) == false)
                        {
                            string C2PindexSql = String.Format(cSTR._PSQL_DDL_CONSTRAINT_FORMAT_
                                    , strSlaveName, strRefLine, string.Join(cSTR._PSQL_COMMA_, lstSlaveColumn), strParentName, string.Join(cSTR._PSQL_COMMA_, lstParentColname)
                                );
                            lstResultSQL.Add(C2PindexSql);
                            refNameSet.Add(strRefLine);
                        }

                        break;

                    case RefLineType.Custom:
                        // The custom name is parent name, hyphen and slave name; for example, Dept
                        // and Emp give Dept-Emp. Two custom lines between the same pair therefore
                        // produce one block.
                        string strConstraintName = $"{strParentName}-{strSlaveName}";
                        StringBuilder custConstraint = new StringBuilder();
                        custConstraint.AppendFormat(cSTR._PSQL_DDL_FOREIGNKEY_, strConstraintName);
                        // The column lists here are joined with _COMMA_, while the last argument
                        // of each relation clause joins the same names with _PSQL_COMMA_.
                        string strParentCol = string.Join(cSTR._COMMA_, lstParentColname);
                        string strSlaveCol = string.Join(cSTR._COMMA_, lstSlaveColumn);
                        custConstraint
                            .AppendFormat(cSTR._PSQL_DDL_FOREIGNKEY_COLUMN_, strParentCol)
                            .AppendFormat(cSTR._PSQL_DDL_FOREIGNKEY_COLUMN_, strSlaveCol)
                            .AppendFormat(cSTR._DDL_FOREIGNKEY_KEYS_
                                , strConstraintName, strParentCol, strSlaveCol)
                            .AppendFormat(cSTR._PSQL_DDL_FOREIGNKEY_RELATION_
                                , strConstraintName, strParentCol, strParentName, string.Join(cSTR._PSQL_COMMA_, lstParentColname))
                            .AppendFormat(cSTR._PSQL_DDL_FOREIGNKEY_RELATION_SUB_
                                , strConstraintName, strSlaveCol, strSlaveName, string.Join(cSTR._PSQL_COMMA_, lstSlaveColumn))
                            .Append(cSTR._PSQL_PARENTHESIS_END_);
                        // The block text is built before this check, so a duplicate name only
                        // skips adding it to the list.
                        if (refNameSet.Contains(strConstraintName) == false)
                        {
                            lstResultSQL.Add(custConstraint.ToString());
                            refNameSet.Add(strConstraintName);
                        }

                        break;
                }
            };
            // Every entry, the header included, goes through Regex.Replace with the
            // _RESIZE_SPACE_OR_LF_ pattern, and each match becomes Environment.NewLine.
            for (int index = 0; index < lstResultSQL.Count; index++)
            {
                lstResultSQL[index] = Regex.Replace(lstResultSQL[index], cSTR._RESIZE_SPACE_OR_LF_, System.Environment.NewLine);
            };


            // frmCreateDirect also receives this control through SetMyUcProject. ShowDialog blocks
            // until the form closes, and its result is not examined.
            if (_direct)
            {
                createDirectForm = new frmCreateDirect();
                createDirectForm.SetMyUcProject(this);
                createDirectForm.Owner = MainForm;
                createDirectForm.SetCreateQuery(lstResultSQL);
                DialogResult dialogResult = createDirectForm.ShowDialog();
            }
            else {
                createQueryForm = new frmCreateQuery2();
                createQueryForm.Owner = MainForm;
                createQueryForm.SetCreateQuery(lstResultSQL);
                createQueryForm.ShowDialog();

            }

        }   // ShowCreateScript

        /// <summary>
        /// Differs from ShowCreateScript: the header uses _MYSQL_DDL_COMMENT_INFO_ with untrimmed
        /// names, and there is no identity step. Reference entries are not deduplicated, and there
        /// is no final regex pass.
        /// </summary>
        private void ShowUpperCaseScript(bool _direct)
        {
            List<string> lstResultSQL = new List<string>();
            int indexTable = 0;
            List<string> lstTable = new List<string>();
            List<string> lstFolderName = new List<string>();

            string app_ver = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string app_ver_revisonless = app_ver.Substring(0, app_ver.Length - 2);

            string asmInfo = string.Format(cSTR._MYSQL_DDL_COMMENT_INFO_
                , app_ver_revisonless
                , this.Project.ProjectName
                , this.Project.CreatedBy
                , DateTime.Now.ToString(cSTR._DATE_TIME_FORMAT_)
                );

            lstTable.Add(asmInfo);
            lstResultSQL.Add(asmInfo);

            foreach (Entity entity in Canvas.GetEntityList())
            {
                List<string> lstList = new List<string>();

                string commentInfo = string.Format(cSTR._PSQL_DDL_COMMENT_INFO_TABLE_
                    , entity.Name
                    , entity.Description
                );

                string comment_on_table = string.Format(cSTR._MYSQL_DDL_COMMENT_ON_TABLE_
                    , entity.Name.ToUpper()
                );

                lstList.Add(commentInfo);
                lstList.Add(comment_on_table);

                List<string> lstColumn = new List<string>();

                // The width is the longest column name plus ColumnPadding; with a longest name of
                // 8 and padding of 2 it is 10. The number is spliced between two cSTR fragments to
                // form a format prefix for the column formats below.
                int SpaceLength = entity.GetColumnNameMaxLength() + ColumnPadding;

                string mysql_injuniSpace = cSTR._FILL_SPACE_50_ + SpaceLength + cSTR._FILL_SPACE_FORMAT_;

                List<string> lstPrimaryKey = new List<string>();

                foreach (EntityColumn column in entity.ColumnList)
                {
                    List<string> lstRec = new List<string>();
                    string columnInfoLine = String.Empty;

                    // UseDigit is read only when UseSize is set. Sized types with digits get
                    // DefaultSize and DecimalSize, sized types without digits get DefaultSize
                    // alone, and the remaining types get the bare upper-cased type name.
                    if (column.TypeInfo.TypeName.UseSize)
                    {
                        if (column.TypeInfo.TypeName.UseDigit)
                        {
                            columnInfoLine = string.Format(mysql_injuniSpace + cSTR._MYSQL_DDL_FLOAT_SIZE_FORMAT_
                                , column.Name
                                , column.TypeInfo.TypeName.Name.ToUpper()
                                , column.TypeInfo.DefaultSize
                                , column.TypeInfo.DecimalSize);
                        }
                        else
                        {
                            columnInfoLine = string.Format(mysql_injuniSpace + cSTR._MYSQL_DDL_NORMAL_SIZE_FORMAT_
                                , column.Name
                                , column.TypeInfo.TypeName.Name.ToUpper()
                                , column.TypeInfo.DefaultSize);
                        }
                    }
                    else
                    {
                        columnInfoLine = string.Format(mysql_injuniSpace + cSTR._MYSQL_DDL_NO_SIZE_FORMAT_
                            , column.Name
                            , column.TypeInfo.TypeName.Name.ToUpper());
                    }

                    lstRec.Add(columnInfoLine);

                    if (column.TypeInfo.AllowNull)
                    {
                        lstRec.Add(cSTR._NULL_);
                    }
                    else
                    {
                        lstRec.Add(cSTR._NOT_NULL_);
                    }

                    lstColumn.Add(string.Join(cSTR._SPACE_, lstRec));

                    // Here every primary-key column counts, whatever its ParentColumnID, and its
                    // name is upper-cased for the constraint.
                    if (column.TypeInfo.PrimaryKey)
                    {
                        lstPrimaryKey.Add(column.Name.ToUpper());
                    }
                }

                if (lstPrimaryKey.Count > 0)
                {
                    // The first argument is indexTable, the zero-based position of the entity in
                    // the list, so the third entity gets 2. It is incremented only after this use.
                    string psqlConstraint = string.Format(cSTR._PSQL_DDL_CONSTRAINT_PRIMARYKEY_
                        , indexTable
                        , string.Join(cSTR._PSQL_COMMA_, lstPrimaryKey)
                        );

                    lstColumn.Add(psqlConstraint);
                }


                indexTable++;

                // Unlike ShowCreateScript, no newline follows the opening parenthesis. The join at
                // the end of the loop body still puts the column list on its own line.
                lstTable.Add(cSTR._PSQL_PARENTHESIS_START_);
                lstTable.Add(string.Join(cSTR._PSQL_COMMA_ + System.Environment.NewLine, lstColumn));
                lstTable.Add(cSTR._PSQL_PARENTHESIS_END_ + System.Environment.NewLine);

                lstList.Add(cSTR._PSQL_PARENTHESIS_START_);
                lstList.Add(string.Join(cSTR._PSQL_COMMA_ + System.Environment.NewLine, lstColumn));
                lstList.Add(cSTR._PSQL_PARENTHESIS_END_ + System.Environment.NewLine);


                lstResultSQL.Add(string.Join(System.Environment.NewLine, lstList));
            };

            int indexFolder = 0;
            foreach (RefLine _refLine in Canvas.GetRefLineSaveList())
            {
                indexFolder++;
                List<string> lstParentColumn = new List<string>();
                List<string> lstSlaveColumn = new List<string>();

                foreach (KeyPair KeyPairData in _refLine.KeyPairList)
                {
                    // Key column names are upper-cased to match the upper-cased entity names,
                    // while RefLineName below is used as stored.
                    lstParentColumn.Add(KeyPairData.ParentColumnName.ToUpper());
                    lstSlaveColumn.Add(KeyPairData.childKeyName.ToUpper());
                };

                string strParentName = Canvas.getEntityNameByThumbId(_refLine.ParentThumbID).ToUpper();
                string strSlaveName = Canvas.getEntityNameByThumbId(_refLine.SlaveThumbID).ToUpper();

                string strRefLine = _refLine.RefLineName;

                switch (_refLine.refLineType)
                {
                    // Both statements use the same RefLineName and each gets _DDL_STATEMENT_END_
                    // appended. Repeated names produce repeated entries, because no set is
                    // consulted here.
                    case RefLineType.TableSlave:
                        {
                            string C2PindexSql = String.Format(cSTR._MYSQL_DDL_CONSTRAINT_FORMAT_
                                , strSlaveName, strRefLine, string.Join(cSTR._PSQL_COMMA_, lstSlaveColumn)
                                , strParentName, string.Join(cSTR._PSQL_COMMA_, lstParentColumn)
                            );
                            lstResultSQL.Add(C2PindexSql + cSTR._DDL_STATEMENT_END_);
                            string P2CindexSql = String.Format(cSTR._MYSQL_DDL_RELATION_INDEX_FORMAT_
                                , strSlaveName
                                , strRefLine
                                , string.Join(cSTR._PSQL_COMMA_, lstSlaveColumn)
                            );
                            lstResultSQL.Add(P2CindexSql + cSTR._DDL_STATEMENT_END_);
                            break;
                        }

                    case RefLineType.Table:
                        {
                            string C2PindexSql = String.Format(cSTR._MYSQL_DDL_CONSTRAINT_FORMAT_
                                , strSlaveName, strRefLine, string.Join(cSTR._PSQL_COMMA_, lstSlaveColumn)
                                , strParentName, string.Join(cSTR._PSQL_COMMA_, lstParentColumn)
                            );
                            lstResultSQL.Add(C2PindexSql + cSTR._DDL_STATEMENT_END_);
                            break;
                        }

                    case RefLineType.Custom:
                        {
                            // The custom name comes from _MYSQL_DDL_FOREIGNKEY_NAME_ with the
                            // upper-cased parent and slave names. The finished block is added
                            // without _DDL_STATEMENT_END_.
                            string strConstraintName = String.Format(cSTR._MYSQL_DDL_FOREIGNKEY_NAME_, strParentName, strSlaveName);
                            StringBuilder custConstraint = new StringBuilder();
                            custConstraint.AppendFormat(cSTR._PSQL_DDL_FOREIGNKEY_, strConstraintName);
                            string strParentCol = string.Join(cSTR._COMMA_, lstParentColumn);
                            string strSlaveCol = string.Join(cSTR._COMMA_, lstSlaveColumn);
                            custConstraint
                                .AppendFormat(cSTR._MYSQL_DDL_FOREIGNKEY_COLUMN_, strParentCol)
                                .AppendFormat(cSTR._MYSQL_DDL_FOREIGNKEY_COLUMN_, strSlaveCol)
                                .AppendFormat(cSTR._DDL_FOREIGNKEY_KEYS_
                                    , strConstraintName, strParentCol, strSlaveCol)
                                .AppendFormat(cSTR._MYSQL_DDL_FOREIGNKEY_RELATION_
                                    , strConstraintName, strParentCol, strParentName, string.Join(cSTR._PSQL_COMMA_, lstParentColumn))
                                .AppendFormat(cSTR._MYSQL_DDL_FOREIGNKEY_RELATION_SUB_
                                    , strConstraintName, strSlaveCol, strSlaveName, string.Join(cSTR._PSQL_COMMA_, lstSlaveColumn))
                                .Append(cSTR._PSQL_PARENTHESIS_END_);
                            lstResultSQL.Add(custConstraint.ToString());
                            break;
                        }
                }
            };


            // The dialog is chosen the same way as in ShowCreateScript, and the list is passed
            // without further processing.
            if (_direct)
            {
                createDirectForm = new frmCreateDirect();
                createDirectForm.SetMyUcProject(this);
                createDirectForm.Owner = MainForm;
                createDirectForm.SetCreateQuery(lstResultSQL);
                DialogResult dialogResult = createDirectForm.ShowDialog();
            }
            else {
                createQueryForm = new frmCreateQuery2();
                createQueryForm.Owner = MainForm;
                createQueryForm.SetCreateQuery(lstResultSQL);
                createQueryForm.ShowDialog();
            }
        }   // ShowUpperCaseScript

    }   // ucProject
}
