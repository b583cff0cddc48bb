/*
 * Builds text from the project's diagram and shows it in a dialog, and passes a few calls through
 * to the canvas. ShowScriptDialog and ShowScriptSummaryDialog follow the same path. Each builds a
 * header from the assembly version and project fields, one text block per entity in the canvas
 * entity list and one per saved reference line, then hands the list to a modal frmCreateDirect or
 * frmCreateQuery2, chosen by the bool flag. The two differ in which column flags add the optional
 * tokens, how primary key columns are chosen, whether names are wrapped, and how reference lines
 * are shaped. All literal text comes from numbered StringTable lookups.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using YellowUI;
using YellowLib;
using System.Linq;
using System.Text;
using System.Reflection;
using App.Images;

namespace SpeedERD
{
    public partial class ucProject : UserControl
    {
        /// <summary>
        /// Fills scripts in a fixed order: the header first, then one joined string per entity in
        /// canvas order, then one string per saved reference line. The dialog receives this order
        /// unchanged. When e is true the result goes to frmCreateDirect; otherwise it goes to
        /// frmCreateQuery2.
        /// </summary>
        private void ShowScriptDialog(bool e)
        {
            string fullVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string version = fullVersion.Substring(0, fullVersion.Length - 2);
            List<string> scripts = new List<string>();
            List<string> fullScript = new List<string>();
            // Trim is called on ProjectName and CreatedBy, so both must be non-null. The timestamp
            // is local time, formatted with a pattern taken from the string table.
            string header = string.Format(StringTable.Get(45757), version, Project.ProjectName.Trim(), Project.CreatedBy.Trim(), DateTime.Now.ToString(StringTable.Get(24604)), StringTable.Get(5216));
            fullScript.Add(header);
            scripts.Add(header);
            int entityCount = 0;
            foreach (Entity entity in Canvas.GetEntityList())
            {
                // Writes each entity name to SpeedCsl as it is processed. This output is separate
                // from the text that goes to the dialog.
                SpeedCsl.WriteLine(StringTable.Get(46023) + entity.Name + StringTable.Get(46040));
                entityCount++;
                List<string> entityScript = new List<string>();
                // The comment and create lines use the same entity name. They are placed after two
                // blank line entries so each entity block starts apart from the previous one.
                string comment = string.Format(StringTable.Get(44678), entity.Name, entity.Description);
                string create = string.Format(StringTable.Get(44727), entity.Name);
                entityScript.Add(Environment.NewLine);
                entityScript.Add(Environment.NewLine);
                entityScript.Add(comment);
                entityScript.Add(create);
                if (entityCount > 1)
                {
                    fullScript.Add(Environment.NewLine);
                    fullScript.Add(Environment.NewLine);
                    fullScript.Add(Environment.NewLine);
                }
                fullScript.Add(comment);
                fullScript.Add(create);
                List<string> columnLines = new List<string>();
                // Sizes the name column from the longest column name plus ColumnPadding. For
                // example, a longest name of 8 and a padding of 4 give a width of 12.
                int width = entity.GetColumnNameMaxLength() + ColumnPadding;
                // The width number is placed between two table strings. The result is a shared
                // prefix that each column's type-specific tail is appended to, before
                // string.Format fills in the arguments.
                string columnFormat = StringTable.Get(44764) + width.ToString() + StringTable.Get(37444);
                foreach (EntityColumn column in entity.ColumnList)
                {
                    // Logs each column's name, description, key flags, type, default, null and
                    // identity settings to SpeedCsl before its line is built.
                    SpeedCsl.WriteLine(StringTable.Get(46095) + column.Name + StringTable.Get(46110) + column.Description);
                    SpeedCsl.WriteLine(string.Format(StringTable.Get(46115), column.isParentKey, column.TypeInfo.PrimaryKey));
                    SpeedCsl.WriteLine(StringTable.Get(46150) + column.DataTypeString);
                    SpeedCsl.WriteLine(StringTable.Get(46169) + column.TypeInfo.Default);
                    SpeedCsl.WriteLine(string.Format(StringTable.Get(46186), column.IsNull, column.TypeInfo.AllowNull));
                    SpeedCsl.WriteLine(string.Format(StringTable.Get(46215), column.IdentityString, column.TypeInfo.IdentityProperty));
                    List<string> parts = new List<string>();
                    string definition = string.Empty;
                    // The number of format arguments follows the type's flags. Size with digits
                    // passes four values: the wrapped name, the type name, DefaultSize and
                    // DecimalSize. Size alone passes three. Any other combination passes only the
                    // name and the type name.
                    if (column.TypeInfo.TypeName.UseSize && column.TypeInfo.TypeName.UseDigit)
                        definition = string.Format(columnFormat + StringTable.Get(46258), new object[4]
                        {
                            StringTable.Get(44777) + column.Name + StringTable.Get(44777),
                            column.TypeInfo.TypeName.Name.ToString(),
                            column.TypeInfo.DefaultSize,
                            column.TypeInfo.DecimalSize
                        });
                    else if (column.TypeInfo.TypeName.UseSize && !column.TypeInfo.TypeName.UseDigit)
                        definition = string.Format(columnFormat + StringTable.Get(46283), StringTable.Get(44777) + column.Name + StringTable.Get(44777), column.TypeInfo.TypeName.Name.ToString(), column.TypeInfo.DefaultSize);
                    else
                        definition = string.Format(columnFormat + StringTable.Get(46300), StringTable.Get(44777) + column.Name + StringTable.Get(44777), column.TypeInfo.TypeName.Name.ToString());
                    parts.Add(definition);
                    // Here the optional tokens depend on the column's IsNull and on
                    // TypeInfo.IdentityProperty. The summary method checks different flags.
                    if (!column.IsNull)
                        parts.Add(StringTable.Get(2522));
                    if (column.TypeInfo.IdentityProperty)
                        parts.Add(StringTable.Get(44785));
                    // The definition comes first and the optional tokens follow in a fixed order,
                    // all joined with one separator.
                    string columnLine = string.Join(StringTable.Get(8181), parts);
                    columnLines.Add(columnLine);
                }
                List<string> identityKeys = new List<string>();
                List<string> otherKeys = new List<string>();
                // A second pass over the columns collects the primary key names. This happens
                // after all column lines are built, so the key line always comes last in the
                // entity block.
                foreach (EntityColumn keyColumn in entity.ColumnList)
                {
                    if (keyColumn.TypeInfo.PrimaryKey)
                    {
                        // A primary key column counts as an identity key only if it has the
                        // identity property and its ParentColumnID is null or empty. Every other
                        // primary key column goes to otherKeys.
                        if (keyColumn.TypeInfo.IdentityProperty && string.IsNullOrEmpty(keyColumn.ParentColumnID))
                        {
                            identityKeys.Add(StringTable.Get(44777) + keyColumn.Name + StringTable.Get(44777));
                            continue;
                        }
                        otherKeys.Add(StringTable.Get(44777) + keyColumn.Name + StringTable.Get(44777));
                    }
                }
                // Identity keys take precedence. For example, if Id is an identity key with no
                // parent and OrderId is a primary key with a parent, only Id is listed. otherKeys
                // is used only when there are no identity keys.
                List<string> keys = identityKeys.Count > 0 ? identityKeys : otherKeys;
                // An entity with no primary key columns gets no key line.
                if (keys.Count > 0)
                {
                    string primaryKey = string.Format(StringTable.Get(46307), string.Join(StringTable.Get(1027), keys));
                    columnLines.Add(primaryKey);
                }
                fullScript.Add(StringTable.Get(1021) + Environment.NewLine);
                fullScript.Add(string.Join(StringTable.Get(1027) + Environment.NewLine, columnLines));
                fullScript.Add(StringTable.Get(44885));
                // The entity block opens with a line from the table, then the column lines and the
                // key line joined with a separator plus a newline, then a closing string.
                entityScript.Add(StringTable.Get(1021) + Environment.NewLine);
                entityScript.Add(string.Join(StringTable.Get(1027) + Environment.NewLine, columnLines));
                entityScript.Add(StringTable.Get(44885));
                // The pieces of each entity are joined with newlines into one string, so scripts
                // holds exactly one entry per entity.
                scripts.Add(string.Join(Environment.NewLine, entityScript));
            }
            foreach (RefLine refLine in Canvas.GetRefLineSaveList())
            {
                List<string> parentColumns = new List<string>();
                List<string> childColumns = new List<string>();
                // Parent and child names are added in KeyPairList order, so the two lists match
                // position by position. Each name is wrapped with the same table string on both
                // sides.
                foreach (KeyPair keyPair in refLine.KeyPairList)
                {
                    parentColumns.Add(StringTable.Get(44777) + keyPair.ParentColumnName + StringTable.Get(44777));
                    childColumns.Add(StringTable.Get(44777) + keyPair.childKeyName + StringTable.Get(44777));
                }
                // Both entity names are looked up on the canvas by thumb ID: the parent by
                // ParentThumbID and the child by SlaveThumbID.
                string parentName = Canvas.getEntityNameByThumbId(refLine.ParentThumbID);
                string childName = Canvas.getEntityNameByThumbId(refLine.SlaveThumbID);
                string text = string.Empty;
                // A reference line whose type is not Left1, Right1 or One1 leaves text empty, and
                // that empty string is still added to scripts.
                switch (refLine.refLineType)
                {
                    // Left1 uses the same first statement as Right1 and then adds a second line
                    // built from the child name and the child columns.
                    case RefLineType.Left1:
                        {
                            text = string.Format(StringTable.Get(46342), childName, refLine.RefLineName, string.Join(StringTable.Get(1027), childColumns), parentName, string.Join(StringTable.Get(1027), parentColumns));
                            text = text + Environment.NewLine + string.Format(StringTable.Get(46538), childName, string.Join(StringTable.Get(1027), childColumns));
                            break;
                        }
                    case RefLineType.Right1:
                        text = string.Format(StringTable.Get(46342), childName, refLine.RefLineName, string.Join(StringTable.Get(1027), childColumns), parentName, string.Join(StringTable.Get(1027), parentColumns));
                        break;
                    // One1 builds a relation name from the parent and child names. It then fills
                    // several templates with the joined key lists and both sets of columns.
                    case RefLineType.One1:
                        {
                            string relationName = string.Format(StringTable.Get(45190), parentName, childName);
                            StringBuilder stringBuilder = new StringBuilder();
                            stringBuilder.AppendFormat(StringTable.Get(45227), relationName);
                            // Joins the names with a different separator, then removes the wrapper
                            // text that was put around each name. This gives bare names for the
                            // templates that follow.
                            string parentKeys = string.Join(StringTable.Get(35508), parentColumns).Replace(StringTable.Get(44777), "");
                            string childKeys = string.Join(StringTable.Get(35508), childColumns).Replace(StringTable.Get(44777), "");
                            stringBuilder.AppendFormat(StringTable.Get(45266), parentKeys);
                            stringBuilder.AppendFormat(StringTable.Get(45266), childKeys);
                            stringBuilder.AppendFormat(StringTable.Get(46609), parentKeys, childKeys);
                            stringBuilder.AppendFormat(StringTable.Get(46670), parentKeys, parentName, string.Join(StringTable.Get(1027), parentColumns));
                            stringBuilder.AppendFormat(StringTable.Get(46797), childKeys, childName, string.Join(StringTable.Get(1027), childColumns));
                            stringBuilder.Append(StringTable.Get(44885));
                            text = stringBuilder.ToString();
                            break;
                        }
                }
                // Each reference line adds exactly one entry, after all entity entries.
                scripts.Add(text);
            }
            // Both branches create a new form, store it in a field, set MainForm as its owner and
            // load scripts before showing it. ShowDialog blocks until the user closes the form.
            if (e)
            {
                createDirectForm = new frmCreateDirect();
                // Only the direct form is given this control, through SetProjectControl.
                createDirectForm.SetProjectControl(this);
                createDirectForm.Owner = MainForm;
                createDirectForm.LoadScripts(scripts);
                createDirectForm.ShowDialog();
                return;
            }
            createQueryForm = new frmCreateQuery2();
            createQueryForm.Owner = MainForm;
            createQueryForm.LoadScripts(scripts);
            createQueryForm.ShowDialog();
        }

        /// <summary>
        /// Delegates to the canvas so its small view window is brought to the front.
        /// </summary>
        internal void BringSmallViewToFront()
        {
            Canvas.SetSmallViewWindowToFront();
        }
        /// <summary>
        /// Builds the same kind of list as ShowScriptDialog: header, entities, then reference
        /// lines. Column names in the key line and in reference lines are not wrapped here, every
        /// reference line uses one template whatever its type, and no SpeedCsl output is written.
        /// </summary>
        private void ShowScriptSummaryDialog(bool e)
        {
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, Assembly.GetExecutingAssembly().GetName().Version.ToString().Length - 2);
            List<string> scripts = new List<string>();
            List<string> fullScript = new List<string>();
            // The version is concatenated straight into the format text rather than passed as an
            // argument. This leaves the placeholders for the project name, creator, time and the
            // final table string.
            string headerFormat = StringTable.Get(46922) + Environment.NewLine + StringTable.Get(46931) + version + StringTable.Get(8181) + Environment.NewLine + StringTable.Get(47002) + Environment.NewLine + StringTable.Get(47043) + Environment.NewLine + StringTable.Get(47072) + Environment.NewLine + StringTable.Get(47111) + Environment.NewLine + StringTable.Get(47146) + Environment.NewLine + StringTable.Get(47149) + Environment.NewLine;
            string header = string.Format(headerFormat, Project.ProjectName.Trim(), Project.CreatedBy.Trim(), DateTime.Now.ToString(StringTable.Get(24604)), StringTable.Get(5216));
            fullScript.Add(header);
            scripts.Add(header);
            int entityCount = 0;
            foreach (Entity entity in Canvas.GetEntityList())
            {
                entityCount++;
                List<string> identityKeys = new List<string>();
                List<string> otherKeys = new List<string>();
                List<string> entityScript = new List<string>();
                string comment = string.Format(StringTable.Get(44678), entity.Name, entity.Description);
                string create = string.Format(StringTable.Get(44727), entity.Name);
                entityScript.Add(Environment.NewLine);
                entityScript.Add(Environment.NewLine);
                entityScript.Add(comment);
                entityScript.Add(create);
                if (entityCount > 1)
                {
                    fullScript.Add(Environment.NewLine);
                    fullScript.Add(Environment.NewLine);
                    fullScript.Add(Environment.NewLine);
                }
                fullScript.Add(comment);
                fullScript.Add(create);
                List<string> columnLines = new List<string>();
                int width = entity.GetColumnNameMaxLength() + ColumnPadding;
                string columnFormat = StringTable.Get(44764) + width.ToString() + StringTable.Get(37444);
                // Key columns are sorted while the column lines are built. The names are added
                // unwrapped.
                foreach (EntityColumn column in entity.ColumnList)
                {
                    List<string> parts = new List<string>();
                    // A primary key column that is not a parent key always goes to identityKeys. A
                    // parent key column goes there only if isIdentityFK is set; otherwise it goes
                    // to otherKeys.
                    if (column.TypeInfo.PrimaryKey)
                    {
                        if (column.isParentKey)
                        {
                            if (column.isIdentityFK)
                                identityKeys.Add(column.Name);
                            else
                                otherKeys.Add(column.Name);
                        }
                        else
                            identityKeys.Add(column.Name);
                    }
                    string identity = string.Empty;
                    string definition = string.Empty;
                    // Size with digits and size alone use their own tails here. Three separate if
                    // statements choose the format instead of an else chain.
                    if (column.TypeInfo.TypeName.UseSize && column.TypeInfo.TypeName.UseDigit)
                        definition = string.Format(columnFormat + StringTable.Get(47154), new object[4]
                        {
                            StringTable.Get(44777) + column.Name + StringTable.Get(44777),
                            column.TypeInfo.TypeName.Name.ToString(),
                            column.TypeInfo.DefaultSize,
                            column.TypeInfo.DecimalSize
                        });
                    if (column.TypeInfo.TypeName.UseSize && !column.TypeInfo.TypeName.UseDigit)
                        definition = string.Format(columnFormat + StringTable.Get(47181), StringTable.Get(44777) + column.Name + StringTable.Get(44777), column.TypeInfo.TypeName.Name.ToString(), column.TypeInfo.DefaultSize);
                    if (!column.TypeInfo.TypeName.UseSize && !column.TypeInfo.TypeName.UseDigit)
                        definition = string.Format(columnFormat + StringTable.Get(46300), StringTable.Get(44777) + column.Name + StringTable.Get(44777), column.TypeInfo.TypeName.Name.ToString());
                    parts.Add(definition);
                    // This method tests TypeInfo.AllowNull instead of the column's IsNull.
                    if (!column.TypeInfo.AllowNull)
                        parts.Add(StringTable.Get(47200));
                    // The identity token is added only when ParentColumnID equals the empty
                    // string. A null ParentColumnID does not match this check.
                    if (column.TypeInfo.IdentityProperty && column.ParentColumnID == "")
                    {
                        identity = string.Format(StringTable.Get(47221));
                        parts.Add(identity);
                    }
                    string columnLine = string.Join(StringTable.Get(47252), parts);
                    columnLines.Add(columnLine);
                }
                // Only identityKeys feeds the key line. An entity whose primary key columns are
                // all parent keys without isIdentityFK gets no key line.
                if (identityKeys.Count > 0)
                {
                    string primaryKey = string.Format(StringTable.Get(46307), string.Join(StringTable.Get(1027), identityKeys));
                    columnLines.Add(primaryKey);
                }
                fullScript.Add(StringTable.Get(1021) + Environment.NewLine);
                fullScript.Add(string.Join(StringTable.Get(1027) + Environment.NewLine, columnLines));
                fullScript.Add(StringTable.Get(47300));
                entityScript.Add(StringTable.Get(1021) + Environment.NewLine);
                entityScript.Add(string.Join(StringTable.Get(1027) + Environment.NewLine, columnLines));
                // The entity block here is closed with a different table string from the one used
                // in ShowScriptDialog.
                entityScript.Add(StringTable.Get(47335));
                scripts.Add(string.Join(Environment.NewLine, entityScript));
            }
            foreach (RefLine refLine in Canvas.GetRefLineSaveList())
            {
                List<string> parentColumns = new List<string>();
                List<string> childColumns = new List<string>();
                foreach (KeyPair keyPair in refLine.KeyPairList)
                {
                    // Parent and child names are taken as stored, without the wrapper text.
                    parentColumns.Add(keyPair.ParentColumnName);
                    childColumns.Add(keyPair.childKeyName);
                }
                string parentName = Canvas.getEntityNameByThumbId(refLine.ParentThumbID);
                string childName = Canvas.getEntityNameByThumbId(refLine.SlaveThumbID);
                string refScript = string.Format(StringTable.Get(47372), childName, refLine.RefLineName, string.Join(StringTable.Get(1027), childColumns), parentName, string.Join(StringTable.Get(1027), parentColumns));
                scripts.Add(refScript);
            }
            // Opens the same two dialogs in the same way as ShowScriptDialog, based on e.
            if (e)
            {
                createDirectForm = new frmCreateDirect();
                createDirectForm.SetProjectControl(this);
                createDirectForm.Owner = MainForm;
                createDirectForm.LoadScripts(scripts);
                createDirectForm.ShowDialog();
                return;
            }
            createQueryForm = new frmCreateQuery2();
            createQueryForm.Owner = MainForm;
            createQueryForm.LoadScripts(scripts);
            createQueryForm.ShowDialog();
        }

        /// <summary>
        /// Tells the canvas it was deactivated and discards any exception that call throws, so a
        /// failure there never reaches the caller.
        /// </summary>
        internal void NotifyCanvasDeactivated()
        {
            try
            {
                Canvas.Deactivated();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears every object from the canvas first, then closes its windows.
        /// </summary>
        internal void ResetCanvas()
        {
            Canvas.ClearAllObjects();
            Canvas.CloseAllWindows();
        }
    }
}
