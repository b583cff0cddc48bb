/*
 * Builds a list of script text blocks from the diagram on the canvas and shows them in a dialog.
 * The list is filled in a fixed order: one header block, then one block per entity, then one or
 * more blocks per reference line. Column names are wrapped in the same two string-table entries
 * throughout, and those wrappers are stripped again wherever bare names are needed. The finished
 * list goes to one of two dialog forms, chosen by the caller's flag, and each form is shown
 * modally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using App.Images;
using YellowLib;
using YellowUI;

namespace SpeedERD
{
  public partial class ucProject : UserControl
  {
    private void BuildReport(bool direct)
    {
      List<string> scripts = new List<string>();
      // Counts entities as they are written and is passed into each primary-key block, so every
      // table gets a distinct number.
      int tableIndex = 0;
      string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
      string shortVersion = version.Substring(0, version.Length - 2);
      string header = string.Format(StringTable.Get(45757), shortVersion, Project.ProjectName.Trim(), Project.CreatedBy.Trim(), DateTime.Now.ToString(StringTable.Get(24604)), StringTable.Get(4247));
      scripts.Add(header);
      foreach (Entity entity in Canvas.GetEntityList())
      {
        List<string> tableLines = new List<string>();
        string commentLine = string.Format(StringTable.Get(44678), entity.Name, entity.Description);
        string createLine = string.Format(StringTable.Get(50362), entity.Name);
        tableLines.Add(Environment.NewLine);
        tableLines.Add(commentLine);
        tableLines.Add(Environment.NewLine);
        tableLines.Add(createLine);
        tableLines.Add(Environment.NewLine);
        List<string> columnDefs = new List<string>();
        // Makes every column name in one table take the same width, so the type parts of the
        // column definitions line up.
        int nameWidth = entity.GetColumnNameMaxLength() + ColumnPadding;
        string columnFormat = StringTable.Get(44764) + nameWidth.ToString() + StringTable.Get(37444);
        List<string> keyColumns = new List<string>();
        foreach (EntityColumn column in entity.ColumnList)
        {
          List<string> parts = new List<string>();
          string definition;
          // Picks the format from the type's size and digit flags; a type with the digit flag set
          // but no size flag falls through to the last branch, which writes neither size.
          if (column.TypeInfo.TypeName.UseSize && column.TypeInfo.TypeName.UseDigit)
          {
            definition = string.Format(columnFormat + StringTable.Get(46258), StringTable.Get(24801) + column.Name + StringTable.Get(22930), column.TypeInfo.TypeName.Name.ToString(), column.TypeInfo.DefaultSize, column.TypeInfo.DecimalSize);
          }
          else if (column.TypeInfo.TypeName.UseSize)
          {
            definition = string.Format(columnFormat + StringTable.Get(46283), StringTable.Get(24801) + column.Name + StringTable.Get(22930), column.TypeInfo.TypeName.Name.ToString(), column.TypeInfo.DefaultSize);
          }
          else
          {
            definition = string.Format(columnFormat + StringTable.Get(46300), StringTable.Get(24801) + column.Name + StringTable.Get(22930), column.TypeInfo.TypeName.Name.ToString());
          }
          parts.Add(definition);
          parts.Add(column.TypeInfo.AllowNull ? StringTable.Get(2513) : StringTable.Get(2522));
          if (column.TypeInfo.IdentityProperty)
          {
            // The seed and increment clause is added only to identity columns that have no parent
            // column ID.
            if (string.IsNullOrEmpty(column.ParentColumnID))
            {
              string identity = string.Format(StringTable.Get(1050), column.TypeInfo.Seed, column.TypeInfo.Increment);
              parts.Add(identity);
            }
          }
          // Joins the definition, the nullability text and any identity clause into one column
          // entry.
          string columnDef = string.Join(StringTable.Get(8181), parts);
          columnDefs.Add(columnDef);
          if (column.TypeInfo.PrimaryKey)
            keyColumns.Add(StringTable.Get(24801) + column.Name + StringTable.Get(22930));
        }
        // A table with no key columns gets no primary-key entry, but tableIndex is still advanced
        // below.
        if (keyColumns.Count > 0)
        {
          string primaryKey = string.Format(StringTable.Get(51274), tableIndex, string.Join(StringTable.Get(1027), keyColumns));
          columnDefs.Add(primaryKey);
        }
        ++tableIndex;
        tableLines.Add(StringTable.Get(1021) + Environment.NewLine);
        // Column entries and the optional primary-key entry are joined with a separator followed
        // by a newline, so the last entry has no trailing separator.
        tableLines.Add(string.Join(StringTable.Get(1027) + Environment.NewLine, columnDefs));
        tableLines.Add(StringTable.Get(47879) + Environment.NewLine);
        scripts.Add(string.Join(Environment.NewLine, tableLines));
      }
      foreach (RefLine refLine in Canvas.GetRefLineSaveList())
      {
        // Parent and child columns start out paired in key-pair order, one entry each per KeyPair.
        List<string> parentColumns = new List<string>();
        List<string> childColumns = new List<string>();
        foreach (KeyPair pair in refLine.KeyPairList)
        {
          parentColumns.Add(StringTable.Get(24801) + pair.ParentColumnName + StringTable.Get(22930));
          childColumns.Add(StringTable.Get(24801) + pair.childKeyName + StringTable.Get(22930));
        }
        Entity parentEntity = Canvas.GetEntityByThumbId(refLine.ParentThumbID);
        if (parentEntity != null)
        {
          List<string> parentKeyNames = parentEntity.ColumnList.Where(x => x.TypeInfo.PrimaryKey).Select(x => StringTable.Get(24801) + x.Name + StringTable.Get(22930)).ToList();
          // If the parent's primary key has more columns than the line's key pairs, the parent's
          // full key is used instead, and the child must then hold a column with each of those
          // names. For example, a parent key of 3 columns with only 1 key pair and a child holding
          // just 2 of the names makes the counts differ (2 against 3), so only a message block is
          // added for this line.
          if (parentKeyNames.Count > parentColumns.Count)
          {
            parentColumns = parentKeyNames;
            Entity childEntity = Canvas.GetEntityByThumbId(refLine.SlaveThumbID);
            if (childEntity != null)
            {
              List<string> matchedColumns = new List<string>();
              foreach (string quotedName in parentKeyNames)
              {
                // Removes the wrappers to get the bare name, which is what the child's ColumnList
                // is compared against.
                string columnName = quotedName.Replace(StringTable.Get(24801), "").Replace(StringTable.Get(22930), "");
                if (childEntity.ColumnList.Any(x => x.Name == columnName))
                  matchedColumns.Add(StringTable.Get(24801) + columnName + StringTable.Get(22930));
              }
              if (matchedColumns.Count == parentKeyNames.Count)
              {
                childColumns = matchedColumns;
              }
              else
              {
                scripts.Add(StringTable.Get(51371) + refLine.RefLineName + StringTable.Get(51422));
                // Skips the rest of this reference line, so no relation block is written for it.
                continue;
              }
            }
          }
        }
        string parentName = Canvas.getEntityNameByThumbId(refLine.ParentThumbID);
        string childName = Canvas.getEntityNameByThumbId(refLine.SlaveThumbID);
        // Only the three listed line types produce blocks; any other type adds nothing for this
        // line.
        switch (refLine.refLineType)
        {
          // Writes the same relation block as MainToOne, plus a second block built from the child
          // columns alone.
          case RefLineType.OneToMain:
            string foreignKey = string.Format(StringTable.Get(50500), childName, refLine.RefLineName, string.Join(StringTable.Get(1027), childColumns), parentName, string.Join(StringTable.Get(1027), parentColumns));
            scripts.Add(foreignKey);
            string uniqueKey = string.Format(StringTable.Get(51523), childName, refLine.RefLineName, string.Join(StringTable.Get(1027), childColumns));
            scripts.Add(uniqueKey);
            break;
          case RefLineType.MainToOne:
            string manyForeignKey = string.Format(StringTable.Get(50500), childName, refLine.RefLineName, string.Join(StringTable.Get(1027), childColumns), parentName, string.Join(StringTable.Get(1027), parentColumns));
            scripts.Add(manyForeignKey);
            break;
          // Builds one block for a link table whose name is derived from the parent and child
          // names.
          case RefLineType.Many2Many:
            string linkTable = string.Format(StringTable.Get(50765), parentName, childName);
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat(StringTable.Get(45227), linkTable);
            // The key lists are joined and unwrapped, so a multi-column key becomes a single
            // combined name used as one link-table column.
            string parentKeyList = string.Join(StringTable.Get(35508), parentColumns).Replace(StringTable.Get(24801), "").Replace(StringTable.Get(22930), "");
            string childKeyList = string.Join(StringTable.Get(35508), childColumns).Replace(StringTable.Get(24801), "").Replace(StringTable.Get(22930), "");
            builder.AppendFormat(StringTable.Get(50802), parentKeyList);
            builder.AppendFormat(StringTable.Get(50802), childKeyList);
            // Wraps each combined key name once as a whole, not column by column.
            builder.AppendFormat(StringTable.Get(48712), linkTable, StringTable.Get(24801) + parentKeyList + StringTable.Get(22930), StringTable.Get(24801) + childKeyList + StringTable.Get(22930));
            builder.AppendFormat(StringTable.Get(50944), linkTable, parentKeyList, parentName, string.Join(StringTable.Get(1027), parentColumns));
            builder.AppendFormat(StringTable.Get(51108), linkTable, childKeyList, childName, string.Join(StringTable.Get(1027), childColumns));
            builder.Append(StringTable.Get(47879));
            scripts.Add(builder.ToString());
            break;
        }
      }
      // Both forms receive the same list; only the direct form is also given this control.
      if (direct)
      {
        createDirectForm = new frmCreateDirect();
        createDirectForm.SetProjectControl(this);
        createDirectForm.Owner = MainForm;
        createDirectForm.SetScripts(scripts);
        createDirectForm.ShowDialog();
      }
      else
      {
        createQueryForm = new frmCreateQuery2();
        createQueryForm.SetScripts(scripts);
        createQueryForm.Owner = MainForm;
        createQueryForm.ShowDialog();
      }
    }
  }
}
