/*
 * Generates a SQL script for the whole diagram and shows it in a modal dialog. ShowSqlScript first
 * emits a header line, then one CREATE TABLE block per entity on the canvas, and then walks the
 * saved relationship lines. Each relationship line adds foreign-key or primary-key ALTER
 * statements, a link table, or a warning. The collected strings in execScript are handed to one of
 * two forms, chosen by the caller's flag. The method reads Canvas, Project and MainForm, and it
 * replaces the createDirectForm or createQueryForm field each time it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using YellowLib;
using YellowLib.Define;

namespace SpeedERD
{
    public partial class ucProject : UserControl
    {

        #region << Function >>

        /// <summary>
        /// Builds the script in order (header, tables, relationships) and shows it;
        /// _removeCreateTable true opens frmCreateDirect, false opens frmCreateQuery2.
        /// </summary>
        private void ShowSqlScript(bool _removeCreateTable)
        {
            List<string> execScript = new List<string>();
            // Running table index, passed to each primary-key constraint format, so the first
            // entity gets 0, the second 1, and so on; it rises for every entity, with or without a
            // key.
            int resultRows = 0;
            List<string> relpList = new List<string>();

            string ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            string versionInfo = ver.Substring(0, ver.Length - 2);

            // The resource text is appended to the format string, so its placeholders can use the
            // five arguments, including the delete-on resource passed last.
            string headerInfo = string.Format(("SpeedERD[Ver: {0}] - CreatedProject: {1}, Created_User: {2}, Created_At: {3}\r\n\r\n" + Properties.Resources.CREATED_PREFIX_txt), versionInfo, Project.ProjectName.Trim(),
                Project.CreatedBy.Trim(), DateTime.Now.ToString(RDefine.STRING_FORMAT_DATE21), Properties.Resources.CREATE_TABLE_DELETE_ON_txt);
            relpList.Add(headerInfo);
            execScript.Add(headerInfo);
            foreach(Entity e in Canvas.GetEntityList())
            {
                List<string> relpListTable = new List<string>();
                string comment = string.Format(Properties.Resources.relpList_cmt_TAB_COMMENT_txt, e.Name, e.Description);
                string tableNameCreateStr = string.Format(Properties.Resources.relpList_create_TABLE_txt, e.Name);

                relpList.Add(comment);
                relpList.Add(tableNameCreateStr);

                relpListTable.Add(Environment.NewLine);
                relpListTable.Add(comment);
                relpListTable.Add(Environment.NewLine);
                relpListTable.Add(tableNameCreateStr);
                relpListTable.Add(Environment.NewLine);

                List<string> execScriptItem = new List<string>();
                // Column names are padded to a shared width: the longest name in this entity plus
                // ColumnPadding, so every type starts in the same column.
                int columnMaxLength = e.GetColumnNameMaxLength() + ColumnPadding;
                
                // With a width of 14, this gives "\t{0, -14}\t", which left-aligns each bracketed
                // name in 14 characters.
                string startStrFormat = "\t{0, -" + columnMaxLength.ToString() + "}\t";
              
                List<string> execScriptColumn = new List<string>();
                foreach (EntityColumn c in e.ColumnList)
                {
                    List<string> addFragment = new List<string>();
                    string addFormatString = string.Empty;

                    // Chooses the type text by flag: size and digit give size and decimal places,
                    // size alone gives size only, and any other mix (including digit without size)
                    // gives the bare type name.
                    if (c.TypeInfo.TypeName.UseSize && c.TypeInfo.TypeName.UseDigit)
                    {
                        addFormatString = string.Format(startStrFormat + Properties.Resources.addFormatString_AZURE_WITH_DIGIT_txt, "[" + c.Name + "]", c.TypeInfo.TypeName.Name.ToString(), c.TypeInfo.DefaultSize, c.TypeInfo.DecimalSize);
                    }
                    else if (c.TypeInfo.TypeName.UseSize && !c.TypeInfo.TypeName.UseDigit)
                    {
                       
                        addFormatString = string.Format(startStrFormat + Properties.Resources.addFormatString_TypeInfo_WITHOUT_DIGIT_txt, "[" + c.Name + "]", c.TypeInfo.TypeName.Name.ToString(), c.TypeInfo.DefaultSize);
                    }
                    else
                    {
                      
                        addFormatString = string.Format(startStrFormat + Properties.Resources.addFormatString_TypeInfo_NO_SIZE_txt, "[" + c.Name + "]", c.TypeInfo.TypeName.Name.ToString());
                    }

                    addFragment.Add(addFormatString);
                    addFragment.Add(c.TypeInfo.AllowNull ? "NULL" : Properties.Resources.NOT_NULL_txt);
                   
                    if (c.TypeInfo.IdentityProperty)
                    {

                        // An identity clause is written only for columns with no ParentColumnID;
                        // an identity column that carries a parent column ID gets no seed or
                        // increment.
                        if (string.IsNullOrEmpty(c.ParentColumnID))
                        {
                            string addIdentity = string.Format(Properties.Resources.addIdentity_SEED_INCREMENT_txt, c.TypeInfo.Seed , c.TypeInfo.Increment);
                            addFragment.Add(addIdentity);

                        }
                        
                    }

                    // The name and type, the null clause and the optional identity clause are
                    // joined into one column line.
                    string addString = string.Join(Properties.Resources.join_Fragment_txt, addFragment);
                    
                    execScriptColumn.Add(addString);

                    // Key columns are gathered in column order so a composite key lists them as
                    // they appear in the table.
                    if (c.TypeInfo.PrimaryKey)
                    {
                        string pk = "[" + c.Name + "]";
                        execScriptItem.Add(pk);
                       
                    }
              
                }

                // The key constraint is added only when at least one column is marked primary key;
                // it becomes the last item inside the CREATE TABLE body.
                if(execScriptItem.Count > 0)
                {
                    string primaryKeyAdd = String.Format(Properties.Resources.execScript_Add_CONSTRAINT_CLUSTERED_txt, resultRows, string.Join(Properties.Resources.join_Comma_txt, execScriptItem));
                    execScriptColumn.Add(primaryKeyAdd);

                }


                resultRows++;

                relpList.Add(Properties.Resources.addStart_CREATE_TABLE_CLOSE__txt + Environment.NewLine);
                relpList.Add(string.Join(Properties.Resources.join_Comma_txt + Environment.NewLine, execScriptColumn));
                relpList.Add(Properties.Resources.addEnd_SEMI_COLON_CLOSE__txt + Environment.NewLine);

                //rel list create
                relpListTable.Add(Properties.Resources.addStart_CREATE_TABLE_CLOSE__txt + Environment.NewLine);
                // Column lines are joined with a comma and newline, so the last column or key line
                // has no trailing comma.
                relpListTable.Add(string.Join(Properties.Resources.join_Comma_txt + Environment.NewLine, execScriptColumn));
                relpListTable.Add(Properties.Resources.addEnd_SEMI_COLON_CLOSE__txt + Environment.NewLine);

                // Each entity contributes one string to execScript, with its comment, create line
                // and body joined by newlines.
                execScript.Add(string.Join(Environment.NewLine, relpListTable));
            }


            foreach(var f in Canvas.GetRefLineSaveList())
            {
                List<string> childNames = new List<string>();
                List<string> parentNames = new List<string>();


                // childNames takes each pair's ParentColumnName and parentNames takes its
                // childKeyName; later steps may replace both lists.
                foreach (KeyPair kp in f.KeyPairList)
                {
                    childNames.Add("[" + kp.ParentColumnName + "]");
                    parentNames.Add("[" + kp.childKeyName + "]");
                }

                // The List constructor copies childNames, so this list is separate from the one it
                // was built from.
                List<string> newparentNames = new List<string>(childNames);
                Entity parentEntity = Canvas.GetEntityByThumbId(f.ParentThumbID);

                if (parentEntity != null)
                {
                    List<string> parentNamesOrigin = parentEntity.ColumnList.Where(x => x.TypeInfo.PrimaryKey == true).Select(x => "[" + x.Name + "]").ToList();
                    // When the pairs cover fewer columns than the parent's primary key, the parent
                    // gets a constraint over the paired columns. That constraint is named from a
                    // prefix, the parent name and the bare column names, e.g. "Order" with [Id]
                    // gives prefix + "Order_Id".
                    if (newparentNames.Count < parentNamesOrigin.Count)
                    {
                        string parentPkName = Properties.Resources.parentPkName_PREFIX_txt + Canvas.getEntityNameByThumbId(f.ParentThumbID) + "_" + string.Join("_", newparentNames).Replace("[", "").Replace("]", "");
                        string addFormatString = string.Format(Properties.Resources.Format_addAlert_TABLE_ADD_CONSTRAINT, Canvas.getEntityNameByThumbId(f.ParentThumbID), parentPkName, string.Join(Properties.Resources.join_Comma_txt, newparentNames));
                        execScript.Add(addFormatString);
                        childNames = newparentNames;
                    }
                    else
                    {
                        // Otherwise the full parent key is used. If the child entity cannot be
                        // found, the names taken from the key pairs stay in effect.
                        Entity childEntity = Canvas.GetEntityByThumbId(f.SlaveThumbID);
                        if(childEntity != null)
                        {
                            List<string> childEntityCol = new List<string>();
                            foreach (string chc in parentNamesOrigin)
                            {
                                {
                                    string tmpCount = chc.Replace("[", "").Replace("]", "") ;
                                    // Brackets are stripped to compare with plain column names;
                                    // matches are kept in the parent key's order.
                                    if (childEntity.ColumnList.Any(x => x.Name == tmpCount))
                                    {
                                        childEntityCol.Add("["+chc.Replace("[", "").Replace("]", "")+"]");
                                    }
                                }
                            }

                            // Every parent key column must exist by name in the child. If one is
                            // missing, a warning naming the relationship is written and this
                            // relationship produces no statements.
                            if (childEntityCol.Count == parentNamesOrigin.Count)
                            {
                                parentNames = childEntityCol;
                            }
                            else
                            {
                                execScript.Add(Properties.Resources.execScript_alert_CORRESPONDING_COLUMNS_txt + f.RefLineName + Properties.Resources.addscript_NOT_MATCH_PK__txt);
                                continue;
                            }

                            // From here, childNames holds the parent's key columns and parentNames
                            // holds the matching child columns.
                            childNames = parentNamesOrigin;
                        }
                       
                    } 
                  
                }

                string ctEntityName = Canvas.getEntityNameByThumbId(f.ParentThumbID);
                string sltEntityName = Canvas.getEntityNameByThumbId(f.SlaveThumbID);

                // The line type decides the output; any type other than the three below adds
                // nothing to the script.
                switch (f.refLineType)
                {
                    case RefLineType.IdentifyingRelationshipWithFK:
                        {
                            // Identifying relationship: a foreign key from the child (slave) table
                            // to the parent, then a primary key on the child over the same
                            // columns.
                            string addFormat = string.Format(Properties.Resources.relpList_addAlert_ALTER_TABLE_ADD_CONSTRAINT_FK_txt, sltEntityName, f.RefLineName, string.Join(Properties.Resources.join_Comma_txt, parentNames), ctEntityName, string.Join(Properties.Resources.join_Comma_txt, childNames));
                            execScript.Add(addFormat);
                            string addPrimaryKey = string.Format(Properties.Resources.relpList_addAlert_primary_ALTER_TABLE__ADD_CONSTRAINT_PK_txt, sltEntityName, f.RefLineName, string.Join(Properties.Resources.join_Comma_txt, parentNames));
                            execScript.Add(addPrimaryKey);
                        }
                        break;
                    case RefLineType.NonIdentifyingRelationshipWithFK:
                        {
                            string addFormat = string.Format(Properties.Resources.relpList_addAlert_ALTER_TABLE_ADD_CONSTRAINT_FK_txt, sltEntityName, f.RefLineName, string.Join(Properties.Resources.join_Comma_txt, parentNames), ctEntityName, string.Join(Properties.Resources.join_Comma_txt, childNames));
                            execScript.Add(addFormat);
                        }
                        break;
                    case RefLineType.Line:
                        {
                            // Plain line: builds a separate relation table. It has one column per
                            // side, named by joining the bare column names, so [A],[B] gives
                            // "A_B". Its primary key spans both columns, and a foreign key points
                            // to each entity.
                            string relationName = string.Format(Properties.Resources.relationTable_NAME_txt, ctEntityName, sltEntityName);
                            StringBuilder sbRelation = new StringBuilder();
                            sbRelation.AppendFormat(Properties.Resources.relationTable_CREATE_TABLE_txt, relationName);
                            string childJoin = string.Join("_", childNames).Replace("[", "").Replace("]", "");
                            string parentJoin = string.Join("_", parentNames).Replace("[", "").Replace("]", "");
                            sbRelation.AppendFormat(Properties.Resources.relationTable_COLUMN_txt, childJoin);
                            sbRelation.AppendFormat(Properties.Resources.relationTable_COLUMN_txt, parentJoin);
                            string plainRelationName = relationName.Replace("[", "").Replace("]", "");
                            sbRelation.AppendFormat(Properties.Resources.relationTable_PRIMARY_KEY_txt, plainRelationName, childJoin, parentJoin);
                            sbRelation.AppendFormat(Properties.Resources.relationTable_FK_PARENT_txt, plainRelationName, childJoin, ctEntityName, string.Join(Properties.Resources.join_Comma_txt, childNames));
                            sbRelation.AppendFormat(Properties.Resources.relationTable_FK_SLAVE_txt, plainRelationName, parentJoin, sltEntityName, string.Join(Properties.Resources.join_Comma_txt, parentNames));
                            sbRelation.Append(Properties.Resources.addEnd_SEMI_COLON_CLOSE__txt);
                            execScript.Add(sbRelation.ToString());
                        }
                        break;
                    default:
                        break;

                }

            }

            // Both dialogs receive the same script list and open modally with MainForm as owner;
            // the direct form is also linked back to this control through Viewer.
            if (_removeCreateTable)
            {
                createDirectForm = new frmCreateDirect();
                createDirectForm.Viewer(this);
                createDirectForm.Owner = MainForm;
                createDirectForm.DisplayString(execScript);
                DialogResult dr = createDirectForm.ShowDialog();

            }
            else
            {
                createQueryForm = new frmCreateQuery2();
                createQueryForm.DisplayString(execScript);
                createQueryForm.Owner= MainForm;
                DialogResult dr = createQueryForm.ShowDialog();

            }

        }
        #endregion
    }
}
