/*
 * Reverse-engineers selected MySQL tables into a diagram project, and logs what it reads to a list
 * box. The connection info must be set first. GenerateDiagram then queries INFORMATION_SCHEMA over
 * one connection, building an entity with columns, comments, identity flags and primary keys for
 * each table, and laying the entities out on a grid. A second pass over the same tables turns
 * foreign keys into reference lines between those entities. GetProject returns the result.
 * PopulateTableDetails only writes column and foreign-key rows to the list box and leaves the
 * project alone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MySql.Data.MySqlClient;
using YellowLib;
namespace SpeedERD
{
	public class ucReverseMySQL_STEP3 : XtraUserControl
	{
		/// <summary>
		/// Set by SetConnectionInfo. Both query methods read it when they build the connection,
		/// before their try blocks. If it is still null, the NullReferenceException is not caught
		/// by their handlers.
		/// </summary>
		private MySQLConnectionInfo _mysqlConnectionInfo;
		private IContainer components = null;
		private Panel panel1;
		private Panel panel2;
		private ListBoxControl listBoxControl1;
		/// <summary>
		/// Replaced at the start of each GenerateDiagram call and returned by GetProject. If a run
		/// fails partway, it keeps whatever entities and lines were added before the exception.
		/// </summary>
		private Project retSpeedERDProject = new Project();
		private List<SpeedObjSaveData> _objSaveList = new List<SpeedObjSaveData>();
		private List<RefLine> _refLines = new List<RefLine>();
		public ucReverseMySQL_STEP3()
		{
			this.InitializeComponent();
		}
		/// <summary>
		/// MySqlHelper.EscapeString escapes quote and backslash characters so that a name can sit
		/// inside the single-quoted literals of the formatted queries below. Null passes through
		/// unchanged.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? null : MySqlHelper.EscapeString(value);
		}
		/// <summary>
		/// Builds entities in a first pass and reference lines in a second pass. The second pass
		/// looks tables up by name among the entities from the first pass, so every referenced
		/// table must be in _tableList.
		/// </summary>
		internal void GenerateDiagram(List<string> _tableList)
		{
			this.retSpeedERDProject = new Project();
			this._objSaveList = new List<SpeedObjSaveData>();
			this._refLines = new List<RefLine>();
			mysqldbconn mysqldbconn = new mysqldbconn(this._mysqlConnectionInfo.URL, this._mysqlConnectionInfo.PORT, this._mysqlConnectionInfo.DATABASE, this._mysqlConnectionInfo.ID, this._mysqlConnectionInfo.PW);
			string text = string.Empty;
			string text2 = "";
			// The current tick count seeds the shared counter that numbers entity ThumbIds and
			// RefLine Ids. Each object increments it, so ids are unique within one run.
			long num = DateTime.Now.Ticks;
			try
			{
				MySqlDataReader reader = null;
				mysqldbconn.open();
				string database = EscapeSql(this._mysqlConnectionInfo.DATABASE);
				double num2 = 0.0;
				double num3 = 0.0;
				int num4 = 5;
				int num5 = 0;
				// This separate counter numbers column IDs. KeyPair and ParentColumnID later refer
				// to these IDs.
				long num6 = DateTime.Now.Ticks;
				using (List<string>.Enumerator enumerator = _tableList.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						string name = enumerator.Current;
						string tableName = EscapeSql(name);
						num += 1L;
						SpeedObjSaveData speedObjSaveData = new SpeedObjSaveData();
						speedObjSaveData.objType = SpeedObjType.Entity;
						speedObjSaveData.ThumbId = "Entity" + num;
						num5++;
						// num5 is incremented before this check, so the first row holds four
						// entities and later rows hold five. For example, tables 1 to 4 go to x =
						// 0, 410, 820, 1230 at y = 0, table 5 goes to (0, 210) and table 6 to
						// (410, 210). Each box is 400 by 200, so the gaps are 10 pixels.
						if (num5 >= num4)
						{
							num3 += 210.0;
							num5 = 0;
							num2 = 0.0;
						}
						speedObjSaveData.Location = new System.Windows.Point(num2, num3);
						num2 += 410.0;
						speedObjSaveData.Size = new System.Windows.Size(400.0, 200.0);
						Entity entity = new Entity();
						speedObjSaveData.Entity = entity;
						entity.Name = name;
						text = string.Format("   SELECT table_comment \r\n FROM  INFORMATION_SCHEMA.TABLES \r\n WHERE  TABLE_SCHEMA = '{0}' \r\n AND  TABLE_NAME = '{1}' \r\n ;", database, tableName);
						// Each reader is closed before the next ExecuteReader, because a MySQL
						// connection allows only one open data reader at a time.
						reader = mysqldbconn.ExecuteReader(text);
						if (reader.Read())
						{
							entity.Description = reader["table_comment"].ToString();
						}
						reader.Close();
						// Column comments are loaded up front into this list. They are matched to
						// columns by name while the ordered column query below is read.
						List<ucReverseMySQL_STEP3.ColumnComment> list = new List<ucReverseMySQL_STEP3.ColumnComment>();
						text = string.Format("   SELECT  column_name, column_comment \r\n FROM  INFORMATION_SCHEMA.COLUMNS \r\n WHERE  TABLE_SCHEMA = '{0}' \r\n AND  TABLE_NAME = '{1}' \r\n ;", database, tableName);
						reader = mysqldbconn.ExecuteReader(text);
						while (reader.Read())
						{
							ucReverseMySQL_STEP3.ColumnComment item = default(ucReverseMySQL_STEP3.ColumnComment);
							item.columnName = reader["column_name"].ToString();
							item.description = reader["column_comment"].ToString();
							list.Add(item);
						}
						reader.Close();
						text = string.Format("SELECT table_name, column_name, data_type, is_nullable, column_default, character_maximum_length, extra, numeric_precision, numeric_scale \r\n FROM information_schema.columns \r\n WHERE table_schema = '{0}' \r\n AND table_name = '{1}'  \r\n ORDER BY ordinal_position ;", database, tableName);
						reader = mysqldbconn.ExecuteReader(text);
						this.listBoxControl1.Items.Add("######  테이블명 : " + name + " 입니다.");
						while (reader.Read())
						{
							// When no comment row matches, FirstOrDefault returns a default
							// ColumnComment whose description is null. That null prints as empty
							// text.
							text2 = string.Format("column_name:[{0}], data_type:[{1}], character_maximum_length:[{2}], column_default:[{3}], is_nullable:[{4}], extra:[{5}], column_comment:[{6}]", new object[]
							{
								reader["column_name"].ToString(),
								reader["data_type"].ToString(),
								(reader["character_maximum_length"] != DBNull.Value) ? reader["character_maximum_length"].ToString() : "",
								(reader["column_default"] != DBNull.Value) ? reader["column_default"].ToString() : "",
								reader["is_nullable"].ToString(),
								reader["extra"].ToString(),
								list.FirstOrDefault(c => c.columnName == reader["column_name"].ToString()).description
							});
							this.listBoxControl1.Items.Add(text2);
							EntityColumn column = new EntityColumn();
							num6 += 1L;
							column.ID = "Column" + num6;
							// is_nullable holds "YES" or "NO". Any value other than "YES",
							// compared case-insensitively, makes the column not nullable.
							column.TypeInfo.AllowNull = reader["is_nullable"].ToString().Equals("YES", StringComparison.OrdinalIgnoreCase);
							string text3 = reader["data_type"].ToString().ToLower();
							column.TypeInfo.TypeName = new DataType(text3);
							column.TypeInfo.finalString = text3;
							// For character and binary types, the size comes from
							// character_maximum_length. The suffix depends on which values are
							// present. A length of 50 with no scale gives finalString as the type
							// name followed by "(50)". A length with a scale gives
							// "(length,scale)". Neither gives the bare type name.
							if (text3 == "char" || text3 == "varchar" ||
								text3 == "binary" || text3 == "varbinary" || text3 == "tinytext" ||
								text3 == "text" || text3 == "mediumtext" || text3 == "longtext")
							{
								int num7 = (reader["character_maximum_length"] != DBNull.Value) ? Convert.ToInt32(reader["character_maximum_length"]) : -1;
								int num8 = (reader["numeric_scale"] != DBNull.Value) ? Convert.ToInt32(reader["numeric_scale"]) : -1;
								bool flag = num7 >= 0;
								bool flag2 = num8 >= 0;
								if (flag)
								{
									column.TypeInfo.Size = num7;
									column.TypeInfo.useSize = true;
									column.TypeInfo.DefaultSize = num7;
								}
								if (flag2)
								{
									column.TypeInfo.TypeName.UseDigit = true;
									column.TypeInfo.DecimalSize = num8;
								}
								if (flag && flag2)
								{
									column.TypeInfo.finalString = string.Format("{0}({1},{2})", column.TypeInfo.TypeName, column.TypeInfo.DefaultSize, column.TypeInfo.DecimalSize);
								}
								else if (flag && !flag2)
								{
									column.TypeInfo.finalString = string.Format("{0}({1})", column.TypeInfo.TypeName, column.TypeInfo.DefaultSize);
								}
								else
								{
									column.TypeInfo.finalString = column.TypeInfo.TypeName.Name;
								}
							}
							else if (reader["numeric_precision"] != DBNull.Value)
							{
								column.TypeInfo.Size = Convert.ToInt32(reader["numeric_precision"]);
							}
							column.DataTypeString = column.TypeInfo.ToString();
							column.TypeInfo.Default = ((reader["column_default"] != DBNull.Value) ? reader["column_default"].ToString() : "");
							column.Name = reader["column_name"].ToString();
							// Any column whose extra text contains auto_increment is marked as an
							// identity with seed 1 and increment 1. IdentityString is built in the
							// IDENTITY(seed,increment) form, e.g. " IDENTITY(1,1)".
							if (reader["extra"].ToString().IndexOf("auto_increment", StringComparison.OrdinalIgnoreCase) >= 0)
							{
								column.TypeInfo.IdentityProperty = true;
								column.TypeInfo.Seed = 1;
								column.TypeInfo.Increment = 1;
								column.IdentityString = string.Format(" IDENTITY({0},{1})", column.TypeInfo.Seed, column.TypeInfo.Increment);
							}
							// ColumnComment is a struct, so when nothing matches this yields a
							// default value with a null description. The existing Description is
							// then kept.
							ucReverseMySQL_STEP3.ColumnComment cmt = list.Where((ucReverseMySQL_STEP3.ColumnComment e) => e.columnName == column.Name).FirstOrDefault<ucReverseMySQL_STEP3.ColumnComment>();
							if (cmt.description != null)
							{
								column.Description = cmt.description;
							}
							entity.ColumnList.Add(column);
						}
						reader.Close();
						// Returns the primary-key columns of the current table. A column name that
						// is not in ColumnList is skipped rather than raising an error.
						text = string.Format("SELECT ku.TABLE_NAME AS TableName, ku.COLUMN_NAME AS ColumnName\r\n FROM information_schema.TABLE_CONSTRAINTS tc\r\n INNER JOIN information_schema.KEY_COLUMN_USAGE ku\r\n ON tc.CONSTRAINT_NAME = ku.CONSTRAINT_NAME\r\n WHERE tc.TABLE_SCHEMA = '{0}'\r\n AND tc.CONSTRAINT_TYPE = 'PRIMARY KEY'\r\n AND ku.TABLE_NAME = '{1}' ;", database, tableName);
						reader = mysqldbconn.ExecuteReader(text);
						while (reader.Read())
						{
							string columnName = reader["ColumnName"].ToString();
							EntityColumn entityColumn = entity.ColumnList.Where((EntityColumn e) => e.Name == columnName).FirstOrDefault<EntityColumn>();
							if (entityColumn != null)
							{
								entityColumn.TypeInfo.PrimaryKey = true;
								int num9 = this.listBoxControl1.Items.Add("  ### PrimaryKey 컬럼명 : " + columnName + "\u3000 PrimaryKey입니다. ");
							}
						}
						reader.Close();
						int num10 = this.listBoxControl1.Items.Add("");
						// The entity is added only after all four queries for its table succeed.
						// An exception partway through drops the table that was in progress.
						this.retSpeedERDProject.SpeedObjSaveDataList.Add(speedObjSaveData);
					}
				}
				int num11 = this.listBoxControl1.Items.Add("##################### 제약조건 출력 #####################");
				using (List<string>.Enumerator enumerator = _tableList.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						string childTableName = enumerator.Current;
						// Each result row pairs a parent column from the referenced unique
						// constraint with the child column of the foreign key that refers to it.
						text = string.Format("   SELECT \r\n n.constraint_name AS ConstraintName,\r\n kcu1.table_name AS ParentTableName,\r\n kcu1.column_name AS ParentColumnName,\r\n kcu2.table_name AS ChildTableName,\r\n kcu2.column_name AS ChildColumnName\r\n FROM \r\n information_schema.referential_constraints n \r\n INNER JOIN \r\n information_schema.key_column_usage kcu1 \r\n ON \r\n n.unique_constraint_name = kcu1.constraint_name \r\n INNER JOIN \r\n information_schema.key_column_usage kcu2 \r\n ON \r\n n.constraint_name = kcu2.constraint_name \r\n WHERE \r\n kcu1.table_schema = kcu2.referenced_table_schema \r\n AND kcu1.table_name = kcu2.referenced_table_name \r\n AND kcu1.column_name = kcu2.referenced_column_name \r\n AND n.constraint_schema = kcu2.table_schema\r\n AND kcu2.table_schema = '{0}' \r\n AND kcu2.TABLE_NAME = '{1}' ;", database, EscapeSql(childTableName));
						reader = mysqldbconn.ExecuteReader(text);
						RefLine refLine = null;
						List<KeyPair> list2 = new List<KeyPair>();
						string text4 = string.Empty;
						// A new RefLine starts on the first row and whenever ConstraintName
						// changes. The line that was open is then stored with the key pairs
						// gathered so far.
						bool flag3 = true;
						while (reader.Read())
						{
							if (flag3)
							{
								flag3 = false;
								refLine = new RefLine();
								refLine.refLineType = RefLineType.Entity;
								num += 1L;
								refLine.Id = "RefLine" + num;
								refLine.RefLineName = reader["ConstraintName"].ToString();
								// First throws when the parent or child table is not among the
								// entities built above. The catch block then shows the message,
								// and the remaining constraints and tables are skipped.
								SpeedObjSaveData speedObjSaveData2 = this.retSpeedERDProject.SpeedObjSaveDataList.Where((SpeedObjSaveData e) => e.Entity.Name == reader["ParentTableName"].ToString()).First<SpeedObjSaveData>();
								SpeedObjSaveData speedObjSaveData3 = this.retSpeedERDProject.SpeedObjSaveDataList.Where((SpeedObjSaveData e) => e.Entity.Name == reader["ChildTableName"].ToString()).First<SpeedObjSaveData>();
								refLine.ParentThumbID = speedObjSaveData2.ThumbId;
								refLine.SlaveThumbID = speedObjSaveData3.ThumbId;
								// Both anchor points are fixed at (200, 100), which is the centre
								// of a 400 by 200 entity box.
								refLine.ParentPoint = new System.Windows.Point(200.0, 100.0);
								refLine.SlavePoint = new System.Windows.Point(200.0, 100.0);
								text4 = reader["ConstraintName"].ToString();
							}
							else if (text4 != reader["ConstraintName"].ToString())
							{
								refLine.KeyPairList = list2;
								this.retSpeedERDProject.LineList.Add(refLine);
								text4 = reader["ConstraintName"].ToString();
								list2 = new List<KeyPair>();
								refLine = new RefLine();
								refLine.RefLineName = reader["ConstraintName"].ToString();
								refLine.refLineType = RefLineType.Entity;
								num += 1L;
								refLine.Id = "RefLine" + num;
								SpeedObjSaveData speedObjSaveData4 = this.retSpeedERDProject.SpeedObjSaveDataList.Where((SpeedObjSaveData e) => e.Entity.Name == reader["ParentTableName"].ToString()).First<SpeedObjSaveData>();
								SpeedObjSaveData speedObjSaveData5 = this.retSpeedERDProject.SpeedObjSaveDataList.Where((SpeedObjSaveData e) => e.Entity.Name == reader["ChildTableName"].ToString()).First<SpeedObjSaveData>();
								refLine.ParentThumbID = speedObjSaveData4.ThumbId;
								refLine.SlaveThumbID = speedObjSaveData5.ThumbId;
								refLine.ParentPoint = new System.Windows.Point(200.0, 100.0);
								refLine.SlavePoint = new System.Windows.Point(200.0, 100.0);
							}
							// This runs for every row, including the row that opened a new line.
							// So every row adds exactly one key pair to the line that is currently
							// open.
							SpeedObjSaveData speedObjSaveData6 = this.retSpeedERDProject.SpeedObjSaveDataList.Where((SpeedObjSaveData e) => e.Entity.Name == reader["ParentTableName"].ToString()).First<SpeedObjSaveData>();
							SpeedObjSaveData speedObjSaveData7 = this.retSpeedERDProject.SpeedObjSaveDataList.Where((SpeedObjSaveData e) => e.Entity.Name == reader["ChildTableName"].ToString()).First<SpeedObjSaveData>();
							EntityColumn entityColumn2 = speedObjSaveData6.Entity.ColumnList.Where((EntityColumn e) => e.Name == reader["ParentColumnName"].ToString()).First<EntityColumn>();
							EntityColumn entityColumn3 = speedObjSaveData7.Entity.ColumnList.Where((EntityColumn e) => e.Name == reader["ChildColumnName"].ToString()).First<EntityColumn>();
							// Links the child column to its parent column by the generated column
							// ID, not by name.
							entityColumn3.ParentColumnID = entityColumn2.ID;
							KeyPair item2 = new KeyPair(entityColumn2.ID, reader["ParentColumnName"].ToString(), entityColumn3.ID, reader["ChildColumnName"].ToString());
							list2.Add(item2);
						}
						reader.Close();
						// The loop stores a line only when the next constraint begins, so the last
						// open line is stored here. A table with no foreign keys leaves refLine
						// null and adds nothing.
						if (list2.Count > 0 && refLine != null)
						{
							refLine.KeyPairList = list2;
							this.retSpeedERDProject.LineList.Add(refLine);
						}
					}
				}
				// Runs after both passes, so it logs every stored line together with its key pairs
				// and the ThumbIds of both ends.
				foreach (RefLine refLine2 in this.retSpeedERDProject.LineList)
				{
					num11 = this.listBoxControl1.Items.Add("########## RefLine Tag Name : " + refLine2.RefLineName);
					foreach (KeyPair keyPair in refLine2.KeyPairList)
					{
						num11 = this.listBoxControl1.Items.Add(string.Format(" ## ChildObj[  parentColID : {0}, parentColName : {1},  childColID : {2}, childColName : {3},  ParentID : {4}, ChildID : {5} ", new object[]
						{
							keyPair.ParentColumnID,
							keyPair.ParentColumnName,
							keyPair.childKeyID,
							keyPair.childKeyName,
							refLine2.ParentThumbID,
							refLine2.SlaveThumbID
						}));
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("getMsSqlDBData_EX ::" + ex.Message);
			}
			finally
			{
				// Runs on success and on failure, so the connection is closed even when a query
				// throws.
				mysqldbconn.Close();
			}
		}
		/// <summary>
		/// Reads the same tables as GenerateDiagram but only writes text to the list box. It never
		/// changes the project returned by GetProject.
		/// </summary>
		internal void PopulateTableDetails(List<string> _tableList)
		{
			mysqldbconn mysqldbconn = new mysqldbconn(this._mysqlConnectionInfo.URL, this._mysqlConnectionInfo.PORT, this._mysqlConnectionInfo.DATABASE, this._mysqlConnectionInfo.ID, this._mysqlConnectionInfo.PW);
			string text = string.Empty;
			string text2 = "";
			try
			{
				MySqlDataReader reader = null;
				mysqldbconn.open();
				string database = EscapeSql(this._mysqlConnectionInfo.DATABASE);
				using (List<string>.Enumerator enumerator = _tableList.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						string _tableName = enumerator.Current;
						// SELECT * returns every INFORMATION_SCHEMA.COLUMNS field, and each one is
						// then read by name.
						text = string.Format("   SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = '{0}' AND TABLE_NAME = '{1}' ORDER BY ORDINAL_POSITION ASC ;", database, EscapeSql(_tableName));
						reader = mysqldbconn.ExecuteReader(text);
						int num = this.listBoxControl1.Items.Add("######  테이블명 : " + _tableName + " 입니다.");
						while (reader.Read())
						{
							text2 = string.Format("column_name:[{0}], data_type:[{1}], character_maximum_length:[{2}], column_default:[{3}], is_nullable:[{4}], extra:[{5}], column_comment:[{6}]", new object[]
							{
								reader["column_name"].ToString(),
								reader["data_type"].ToString(),
								reader["character_maximum_length"].ToString(),
								reader["column_default"].ToString(),
								reader["is_nullable"].ToString(),
								reader["column_key"].ToString(),
								reader["extra"].ToString(),
								reader["column_comment"].ToString()
							});
							int num2 = this.listBoxControl1.Items.Add(text2);
						}
						reader.Close();
						int num3 = this.listBoxControl1.Items.Add("");
					}
				}
				int num4 = this.listBoxControl1.Items.Add("##################### 제약조건 출력 #####################");
				using (List<string>.Enumerator enumerator = _tableList.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						string text3 = enumerator.Current;
						// Lists only the key-usage rows of this table that reference another
						// table, meaning its foreign-key columns.
						text = string.Format("   SELECT kcu.referenced_table_name AS ParentTableName, kcu.column_name, kcu.table_name AS ChildTableName \r\n FROM information_schema.key_column_usage kcu \r\n WHERE kcu.table_schema = '{0}' \r\n AND kcu.table_name = '{1}' \r\n AND kcu.referenced_table_name IS NOT NULL ;", database, EscapeSql(text3));
						reader = mysqldbconn.ExecuteReader(text);
						while (reader.Read())
						{
							// A row is written only when its referenced table is also in
							// _tableList. Foreign keys to tables outside the selection are left
							// out.
							if (_tableList.Count((string e) => e == reader["ParentTableName"].ToString()) > 0)
							{
								text2 = string.Format(" -- parentObj[childTableName : {0},  parentColName : {1}, parentColID : {2}] , ", text3, reader["column_name"].ToString(), reader["ChildTableName"].ToString());
								num4 = this.listBoxControl1.Items.Add(text2);
							}
						}
						reader.Close();
					}
				}
			}
			catch (Exception ex)
			{
				// The query text that was running is appended to the message, so the failing
				// statement is shown together with the error.
				MessageBox.Show(ex.Message + text);
			}
			finally
			{
				mysqldbconn.Close();
			}
		}
		/// <summary>
		/// Must be called before either query method, because both read this value to build their
		/// connection.
		/// </summary>
		internal void SetConnectionInfo(MySQLConnectionInfo connectionInfo)
		{
			this._mysqlConnectionInfo = connectionInfo;
		}
		/// <summary>
		/// Returns the project from the latest GenerateDiagram call. Before any call, it is the
		/// empty project created by the field initializer.
		/// </summary>
		internal Project GetProject()
		{
			return this.retSpeedERDProject;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// panel1 is a 33-pixel strip docked at the top. panel2 fills the rest with 10 pixels of
		/// padding and holds the list box that all log lines go to. panel2 is added before panel1
		/// so that docking gives the top strip its space first.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new Panel();
			this.panel2 = new Panel();
			this.listBoxControl1 = new ListBoxControl();
			this.panel2.SuspendLayout();
			((ISupportInitialize)this.listBoxControl1).BeginInit();
			base.SuspendLayout();
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(498, 33);
			this.panel1.TabIndex = 0;
			this.panel2.Controls.Add(this.listBoxControl1);
			this.panel2.Dock = DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 33);
			this.panel2.Name = "panel2";
			this.panel2.Padding = new Padding(10);
			this.panel2.Size = new System.Drawing.Size(498, 383);
			this.panel2.TabIndex = 1;
			this.listBoxControl1.Dock = DockStyle.Fill;
			this.listBoxControl1.Location = new System.Drawing.Point(10, 10);
			this.listBoxControl1.Name = "listBoxControl1";
			this.listBoxControl1.Size = new System.Drawing.Size(478, 363);
			this.listBoxControl1.TabIndex = 0;
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.panel1);
			base.Name = "ucReverseMySQL_STEP3";
			base.Size = new System.Drawing.Size(498, 416);
			this.panel2.ResumeLayout(false);
			((ISupportInitialize)this.listBoxControl1).EndInit();
			base.ResumeLayout(false);
		}
		/// <summary>
		/// A value type, so a lookup that finds no match yields null fields instead of a null
		/// reference.
		/// </summary>
		public struct ColumnComment
		{
			public string columnName;
			public string description;
		}
	}
}
