/*
 * Edits one entity: its name and description, an ordered list of column rows (ucColumnRow_PK
 * controls in pPL2_ColumnInfo), and a list of parent-entity key columns shown in pPL3_PK. Two
 * collections describe the same rows: tableColumns runs top to bottom, while the panel's Controls
 * run bottom-first, because WinForms stacks DockStyle.Top children in reverse index order.
 * chkDoIHaveToMakeNewRow keeps one blank row at child index 0 as the entry row for the next
 * column. SetEntityName must run before LoadFromCanvas, and _databaseType must be set before Load
 * fills the type combo. btnOK_Click writes the rows back into _entity and hides the form, after
 * which getEntityInfo returns the result.
 */
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using YellowLib;
using YellowUI;
using App.Images;

namespace SpeedERD
{
	public partial class frmEntityInfo : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Uninstalled only in frmEntityInfo_FormClosing, so hiding the form through OK or Cancel
		/// leaves it in place.
		/// </summary>
		YellowLib.KeyboardHook keyboardHook = new YellowLib.KeyboardHook();

		/// <summary>
		/// Column rows in display order, top first; blank-named rows are dropped from it by
		/// clearEmptyRow while they stay in the panel.
		/// </summary>
		List<Control> tableColumns = new List<Control>();

		bool _LShiftDown = false;
		bool _mouseDownOnColumns = false;
		SpeedCanvas _ParentSheet;
		/// <summary>
		/// Last lock widths passed to setColumnPostion; every newly created row gets them through
		/// SetColumnWidths(0, 0, 0, 0, ...) so it lines up with the existing rows.
		/// </summary>
		int _sLockWidth = 0;
		int _sLockColumnName = 0;
		int _sLockDescription = 0;
		int _sLockType = 0;

		Entity _entity = new Entity();
		/// <summary>
		/// setEntityInfo points both fields at the same entity passed in;
		/// btnCloseWithOutUpdate_Click assigns this one back to _entity.
		/// </summary>
		Entity selectedEntity = new Entity();

		// 부모가될 Entity의 정보
		string _parentEntityName = string.Empty;
		/// <summary>
		/// Selects the type list in setTypeCombobox and the presets in btnOftenDataType_Click.
		/// </summary>
		public DatabaseType _databaseType = DatabaseType.SQLServer;
		public List<DataType> _dataTypes = new List<DataType>();
		// 부모 Entity의 컬럼 목록
		ObservableCollection<Entity> _parentEntityList = new ObservableCollection<Entity> ();
		List<EntityColumn> _parentEntityParentColumnList = new List<EntityColumn> ();


		/// <summary>
		/// Keyed by type name text; cbCType_SelectedIndexChanged looks up the combo text here to
		/// decide which size fields to enable.
		/// </summary>
		Hashtable _dataTypeList = bobsConvert.getDataTypeList ();
		List<YellowLib.usefulDataType> usefulDataTypeList = new List<YellowLib.usefulDataType>();
		public frmEntityInfo()
		{
			InitializeComponent();
		}

		// Shift 키가 눌려졌는지 확인
		public bool isLShiftKeyDown => _LShiftDown;
		/// <summary>
		/// Replaced by a new row that is not in any panel whenever columnEditClear runs, so
		/// btnEdit_Click only updates a visible row after Row_rowSelected has set this.
		/// </summary>
		ucColumnRow_PK selectedRow = new ucColumnRow_PK ();

		internal void SetEntityName(string e)
		{
			_parentEntityName = e;
		}

		/// <summary>
		/// Reads _parentEntityName, so SetEntityName has to be called first. Parent rows are
		/// display only: no selection or key events are wired to them.
		/// </summary>
		internal void LoadFromCanvas(ref SpeedCanvas parent)
		{
			this._ParentSheet = parent;
			_parentEntityList = parent.getParentEntityList(this._parentEntityName);
			_parentEntityParentColumnList.Clear();
			pPL3_PK.Controls.Clear();

			// 모 Entity의 PK리스트를 가져온다.
			foreach (var p in _parentEntityList)
			{
				// Key columns of all parents go into one list, in the order the parents are
				// returned.
				_parentEntityParentColumnList.AddRange(p.getPKList(RefLineType.toPK));
			}

			// 뒤집는 이유는 맨 앞의 컬럼부터 만들어서 더해나가야 최종 컨트롤이 정순으로 쌓이기 때문이다.
			_parentEntityParentColumnList.Reverse();
			// 모 Entity의 PK리스트를 보여준다.
			foreach (var p in _parentEntityParentColumnList)
			{
				ucColumnRow_PK pK = new ucColumnRow_PK();
				this.pPL3_PK.Controls.Add(pK);
				pK.Dock = DockStyle.Top;
				pK.Height = 23;
				pK.SetEntityForm(this);
				pK.LoadColumn(p);
				pK.SetColumnWidths(0, 0, 0, 0, _sLockWidth, _sLockColumnName, _sLockDescription, _sLockType);
			}
			// Restores parent-first order; the height then fits every row, for example 3 key
			// columns give 3 * 23 = 69 pixels.
			_parentEntityParentColumnList.Reverse();
			this.pPL3_PK.Height = this.pPL3_PK.Controls.Count * 23;
		}

		private void keyboardHook_KeyUp(YellowLib.KeyboardHook.VKeys key)
		{
			// Any key release clears the flag, not only the left Shift key.
			_LShiftDown = false;
		}

		private void keyboardHook_KeyDown(YellowLib.KeyboardHook.VKeys key)
		{
			// Compares the enum name in lower case, so only the left Shift key sets the flag.
			if (key.ToString().ToLower() == "lshiftkey")
			{
				_LShiftDown = true;
			}
		}

		public Entity getEntityInfo()
		{
			return _entity;
		}

		/// <summary>
		/// 데이터베이스 타입에 맞는 데이터 타입을 설정한다. Type 콤보박스에 데이터타입을 설정한다.
		/// </summary>
		private void setTypeCombobox()
		{
			// A database type outside these four cases leaves _dataTypes as it was, which starts
			// as an empty list.
			switch (this._databaseType)
			{
				case DatabaseType.Oracle8:
					this._dataTypes = DataTypeList.Oracle8DataTypes();
					break;
				case DatabaseType.Oracle9i10g11g:
					this._dataTypes = DataTypeList.Oracle9i10g11gDataTypes();
					break;
				case DatabaseType.SQLServer:
					this._dataTypes = DataTypeList.GetMSSQLDataTypes();
					break;
				case DatabaseType.MySQL:
					this._dataTypes = DataTypeList.GetMySQLDataTypes();
					break;
			}

			cbCType.Properties.Items.Clear();
			// Index 0 is the manual-entry placeholder, so the real types sit at indexes 1 to n;
			// clearAddColumn resets to this index.
			cbCType.Properties.Items.Add("<직접입력>");

			foreach (DataType item in (List<DataType>)this._dataTypes)
			{
				cbCType.Properties.Items.Add(item.Name);
			}

			cbCType.SelectedIndex = 0;
		}

		/// <summary>
		/// Rebuilds the whole column panel from entity.ColumnList, wiring each row's selection,
		/// Enter and key events, then adds the trailing blank row.
		/// </summary>
		public void setEntityInfo(Entity entity)
		{
			tableColumns.Clear ();
			this._entity = entity;
			selectedEntity = entity;
			txtName.Text = this._entity.Name;
			txtDescription.Text = this._entity.Description;

			pPL2_ColumnInfo.Controls.Clear();

			foreach (EntityColumn column in this._entity.ColumnList)
			{
				ucColumnRow_PK newRow = new ucColumnRow_PK ();
				// Names come from clock ticks only to tell rows apart; columns are matched by
				// ColumnName, not by this Name.
				newRow.Name = "uc" + DateTime.Now.Ticks.ToString ();
				newRow.SetEntityForm (this);
				newRow.LoadColumn (column);
				newRow.rowSelected += Row_rowSelected;
				newRow.EnterCreated += Row_ColoumnNameEnterCreated;
				newRow.KeyPressed += NewRow_KeyPressed;
				newRow.Dock = DockStyle.Top;

				tableColumns.Add (newRow);
				// Reversing before AddRange hands the rows to the panel last-first, so the newest
				// column gets the lowest index and shows at the bottom. The second Reverse puts
				// tableColumns back in top-to-bottom order.
				tableColumns.Reverse ();
				pPL2_ColumnInfo.Controls.AddRange (tableColumns.ToArray ());
				tableColumns.Reverse ();
			}

			chkDoIHaveToMakeNewRow();
		}

		/// <summary>
		/// Moves name editing to the row shown below the one where Enter was pressed.
		/// columnEditClear runs first, so a blank entry row exists at index 0 for Enter on the last
		/// named row to land on.
		/// </summary>
		private void Row_ColoumnNameEnterCreated(object sender, KeyPressEventArgs e)
		{
			columnEditClear ();
			string ColumnName = ((ucColumnRow_PK)sender).ColumnName;
			int i = -1;
			ucColumnRow_PK senderControl = new ucColumnRow_PK ();
			foreach (ucColumnRow_PK item in pPL2_ColumnInfo.Controls)
			{
				i++;
				if (item.ColumnName == ColumnName)
				{
					// The row below has index i - 1. For the bottom row, i is 0, the index -1
					// throws, and the catch falls back to Controls[0], which is that same row.
					try
					{
						((ucColumnRow_PK)pPL2_ColumnInfo.Controls[i - 1]).BeginNameEdit();
						senderControl = (ucColumnRow_PK)pPL2_ColumnInfo.Controls[i - 1];
						break;
					}
					catch
					{
						senderControl = (ucColumnRow_PK)pPL2_ColumnInfo.Controls[0];
						break;
					}
				}
			}

			// Every other row is reset so only the target row stays in edit mode.
			foreach (ucColumnRow_PK item in pPL2_ColumnInfo.Controls)
			{
				if (item.ColumnName != senderControl.ColumnName)
				{
					item.RefreshAfterMouseLeave();
				}
			}

			senderControl.BeginNameEdit();
		}

		/// <summary>
		/// Keeps exactly one blank entry row at the bottom. If the panel is empty it creates one.
		/// If the bottom row (index 0) has a name, it appends a new blank row below it. If the
		/// bottom row is already blank, nothing is added. In every path the header permissions are
		/// then reapplied.
		/// </summary>
		public void chkDoIHaveToMakeNewRow()
		{
			// The blank rows must leave tableColumns first, so the checks below see only named
			// rows.
			clearEmptyRow();
			// 테이블 레이아웃에 열을 가지고 있지 않으면 비어있는 열을 만듬
			if (pPL2_ColumnInfo.Controls.Count == 0)
			{
				ucColumnRow_PK newRow = new ucColumnRow_PK();
				newRow.Name = "uc" + DateTime.Now.Ticks.ToString();
				newRow.SetEntityForm(this);
				newRow.rowSelected += Row_rowSelected;
				newRow.EnterCreated += Row_ColoumnNameEnterCreated;
				newRow.KeyPressed += NewRow_KeyPressed;
				newRow.Dock = DockStyle.Top;
				tableColumns.Reverse();
				tableColumns.Add(newRow);
				this.pPL2_ColumnInfo.Controls.Add (newRow);
				this.pPL2_ColumnInfo.Controls.SetChildIndex (newRow, 0);
				newRow.SetColumnWidths(0, 0, 0, 0, _sLockWidth, _sLockColumnName, _sLockDescription, _sLockType);
				addMsg ("테이블 레이아웃에 열 없음");
				prepareHeaderAndColumn ();
				return;
			}

			try
			{
				// Index 0 is the bottom row on screen, because Top docking stacks children in
				// reverse index order.
				ucColumnRow_PK lastRow = (ucColumnRow_PK)pPL2_ColumnInfo.Controls[0];
				if (this.Visible == true)
				{
					addMsg("lastRow : " + lastRow.ColumnName);
				}
				if (lastRow.ColumnName != "")
				{
					// Remove and then Add leave the newly named row in the list exactly once, at
					// the end, whether or not an earlier clearEmptyRow had dropped it while it was
					// blank.
					bool isOK = tableColumns.Remove(lastRow);
					tableColumns.Add(lastRow);


					addMsg("lastRow : " + lastRow.ColumnName + " 리로드");
					// 비어있는 열 만듬
					ucColumnRow_PK newRow = new ucColumnRow_PK();
					newRow.Name = "uc" + DateTime.Now.Ticks.ToString();
					newRow.SetEntityForm(this);
					newRow.rowSelected += Row_rowSelected;
					newRow.EnterCreated += Row_ColoumnNameEnterCreated;
					newRow.KeyPressed += NewRow_KeyPressed;
					newRow.Dock = DockStyle.Top;
					tableColumns.Add(newRow);
					this.pPL2_ColumnInfo.Controls.Add(newRow);
					// SetChildIndex 0 puts the new blank row below every existing row.
					this.pPL2_ColumnInfo.Controls.SetChildIndex(newRow, 0);
					countToLabel();

					addMsg("lastRow : " + lastRow.ColumnName + " 리로드 완료");
					newRow.SetColumnWidths(0, 0, 0, 0, _sLockWidth, _sLockColumnName, _sLockDescription, _sLockType);
				}
			}
			catch (Exception ex)
			{
				addMsg(ex.Message);
			}

			prepareHeaderAndColumn();

		}

		/// <summary>
		/// Only the Up key is handled: editing moves to the row with the next higher child index,
		/// which is the one shown above. On the top row, no later item exists and nothing happens.
		/// </summary>
		private void NewRow_KeyPressed(object sender, PreviewKeyDownEventArgs e)
		{
			columnEditClear ();
			ucColumnRow_PK row = sender as ucColumnRow_PK;
			if (e.KeyCode == Keys.Up)
			{
				bool ok = false;
				foreach (ucColumnRow_PK item in this.pPL2_ColumnInfo.Controls)
				{
					if (ok == true)
					{
						item.BeginNameEdit();
						break;
					}

					if (item.ColumnName == row.ColumnName)
					{
						ok = true;
					}
				}
			}
		}

		/// <summary>
		/// Pushes the four header checkbox states into every row; the four CheckedChanged handlers
		/// and chkDoIHaveToMakeNewRow call it.
		/// </summary>
		private void prepareHeaderAndColumn()
		{
			foreach (ucColumnRow_PK item in this.pPL2_ColumnInfo.Controls)
			{
				item.SetEditPermissions(chkNullAble.Checked, chkHeaderPK.Checked, chkFK.Checked, chkUK.Checked);
			}
		}

		/// <summary>
		/// The two counts differ while the panel holds rows that clearEmptyRow has dropped from
		/// tableColumns.
		/// </summary>
		private void countToLabel()
		{
			this.lblCount.Text = "전체개수 : " + this.pPL2_ColumnInfo.Controls.Count.ToString() + " EntityColumns 개수 :" + tableColumns.Count.ToString();
		}

		/// <summary>
		/// The body is empty, so every addMsg call in this form has no effect.
		/// </summary>
		public void addMsg(string s)
		{
		}

		/// <summary>
		/// Besides moving the header checkboxes, it stores the lock widths for rows created later.
		/// The empty catches skip any child that is not a ucColumnRow_PK.
		/// </summary>
		private void setColumnPostion(int Width, int ColumnName, int Description, int Type, int lockWidth, int lockColumnName, int lockDescription, int lockType)
		{
			// 라벨의 포지션
			// 폭
			this.chkNullAble.Left = Width;
			// 폭 + 칼럼명
			this.chkHeaderPK.Left = ColumnName;
			// 폭 + 칼럼명 
			this.chkFK.Left = Description;
			// 폭 + 칼럼명 + 설명명
			this.chkUK.Left = Type;

			_sLockWidth = lockWidth;
			_sLockColumnName = lockColumnName;
			_sLockDescription = lockDescription;
			_sLockType = lockType;

			// 하위컨트롤에도 길이를 변경한다.
			foreach (Control item in pPL2_ColumnInfo.Controls)
			{
				try
				{
					((ucColumnRow_PK)item).SetColumnWidths(Width, ColumnName, Description, Type, lockWidth, lockColumnName, lockDescription, lockType); //속도저하 유발요소1
				}
				catch { }
			}

			// 하위컨트롤에도 길이를 변경한다.
			foreach (Control item in pPL3_PK.Controls)
			{
				try
				{
					((ucColumnRow_PK)item).SetColumnWidths(Width, ColumnName, Description, Type, lockWidth, lockColumnName, lockDescription, lockType); //속도저하 유발요소1
				}
				catch { }
			}

			this.Refresh();
		}

		/// <summary>
		/// Copies the clicked row's column into the bottom editor and also into the hidden
		/// txtEditColumnName, which btnDeleteRow_Click uses to find the row.
		/// </summary>
		private void Row_rowSelected(object e, EventArgs v)
		{
			selectedRow = e as ucColumnRow_PK;
			var t = selectedRow.BuildColumn ();
			this.txtEditColumnName.Text = t.Name;
			this.txtNewColumnName.Text = t.Name;
			this.txtNewDescription.Text = t.Description;

			cbCType.Text = t.TypeInfo.TypeName.ToString ();
			txtSize.Text = t.TypeInfo.Size.ToString ();
			txtDecimalSize.Text = t.TypeInfo.DecimalSize.ToString ();

			if (t.TypeInfo.PrimaryKey)
			{
				chkPK.Checked = true;
				rdoNullableAble.Enabled = false;
				// Assigned after chkPK.Checked, because changing Checked can run
				// chkPK_CheckedChanged, which selects index 0 (Null). Index 1 is Not Null.
				rdoNullableAble.SelectedIndex = 1;
			} else
			{
				chkPK.Checked = false;
				rdoNullableAble.Enabled = true;
				if (t.TypeInfo.AllowNull)
				{
					rdoNullableAble.SelectedIndex = 0;
				} else
				{
					rdoNullableAble.SelectedIndex = 1;
				}
			}

			if (t.TypeInfo.IdentityProperty)
			{
				chkSeed.Checked = true;
				lblSeed.Enabled = true;
				txtSeed.Enabled = true;
				lblIncrement.Enabled = true;
				txtIncrement.Enabled = true;

				txtSeed.Text = t.TypeInfo.Seed.ToString ();
				txtIncrement.Text = t.TypeInfo.Increment.ToString ();
			} else
			{
				chkSeed.Checked = false;
				lblSeed.Enabled = false;
				txtSeed.Enabled = false;
				lblIncrement.Enabled = false;
				txtIncrement.Enabled = false;

				txtSeed.Text =string.Empty;
				txtIncrement.Text = string.Empty;
			}
		}

		private void txtName_Click(object sender, MouseEventArgs e)
		{
			this._mouseDownOnColumns = true;
			this.addMsg("마우스 다운 컬럼명");
			columnEditClear();
		}

		/// <summary>
		/// 선택되어있는 row를 폴더블 state = none으로 만든다.
		/// </summary>
		public void columnEditClear()
		{
			// Ends any selection and name editing before navigation, then makes sure the blank
			// entry row exists. Row_ColoumnNameEnterCreated and NewRow_KeyPressed both start with
			// this call.
			addMsg("컬럼명 목록을 뿌립니다. 컨트롤목록");
			foreach (ucColumnRow_PK item in tableColumns)
			{
				addMsg(item.ColumnName);
			}
			addMsg("컬럼명 목록을 뿌립니다. 컨트롤목록 끝");
			string columnName = selectedRow.Name;
			selectedRow = new ucColumnRow_PK();
			selectedRow.Name = string.Empty;
			// The empty catch skips children that are not ucColumnRow_PK, along with any failure
			// inside ExitNameEditIfCursorOutside.
			foreach (Control item in pPL2_ColumnInfo.Controls)
			{
				try
				{
					((ucColumnRow_PK)item).ExitNameEditIfCursorOutside();
				}
				catch
				{
				}
			}
			chkDoIHaveToMakeNewRow();
		}

		private void txtName_MouseUp(object sender, MouseEventArgs e)
		{
			this._mouseDownOnColumns = false;
			this.addMsg("마우스 업");
		}

		/// <summary>
		/// _databaseType has to be set before this point, because the type list is built only here.
		/// </summary>
		private void frmEntityInfo_Load(object sender, EventArgs e)
		{
			setTypeCombobox();
		}

		/// <summary>
		/// OK button Click Event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Rewrites the name, description and full column list of _entity from the panel. Rows
			// with an empty ColumnName, such as the entry row, are left out.
			this._entity.Name = txtName.Text;
			this._entity.Description = txtDescription.Text;

			this._entity.ColumnList.Clear ();
			// Children are visited from index 0, the bottom row, upward.
			foreach (Control item in this.pPL2_ColumnInfo.Controls)
			{
				ucColumnRow_PK column = (ucColumnRow_PK)item;
				if (column.ColumnName != "")
				{
					this._entity.ColumnList.Add (column.BuildColumn ());
				}
			}
			// Hides instead of closing, so the instance and its keyboard hook stay alive for the
			// caller to read getEntityInfo.
			this.Hide();
		}

		/// <summary>
		/// Counts rows in tableColumns with exactly this name; true only from two matches. For
		/// names ID, NAME, ID, the name ID gives true and NAME gives false.
		/// </summary>
		internal bool HasDuplicateName(string columnName)
		{
			int findCnt = 0;
			foreach (Control item in this.tableColumns)
			{
				if (((ucColumnRow_PK)item).ColumnName == columnName)
				{
					findCnt++;
				}
			}
			if (findCnt > 1)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same scan as HasDuplicateName, but one match is enough, so it suits a name that is not
		/// in any row yet.
		/// </summary>
		internal bool ColumnNameExists(string columnName)
		{
			int findCnt = 0;
			foreach (Control item in this.tableColumns)
			{
				if (((ucColumnRow_PK)item).ColumnName == columnName)
				{
					findCnt++;
				}
			}
			if (findCnt > 0)
			{
				return true;
			}
			return false;
		}
		private void btnCloseWithOutUpdate_Click(object sender, EventArgs e)
		{
			this._entity = selectedEntity;
			this.Hide();
		}

		/// <summary>
		/// 이름에 해당하는 데이터 타입 정보를 찾는다.
		/// </summary>
		/// <param name="typeName"></param>
		/// <returns></returns>
		private DataType getDataTypeInfo(string typeName)
		{
			// Exact, case-sensitive match on Name. An unknown name, including the placeholder at
			// index 0, yields a DataType built with an empty name.
			foreach (DataType item in this._dataTypes)
			{
				if (item.Name == typeName)
				{
					return item;
				}
			}
			return new DataType(string.Empty);
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			string newColumnName = this.txtNewColumnName.Text;
			// Keeping the selected row's own name is allowed; only a rename to a name used
			// elsewhere is refused.
			if (newColumnName != selectedRow.ColumnName && this.ColumnNameExists(newColumnName))
			{
				DialogResult UserChoice;
				UserChoice = MessageBox.Show("동일한 이름의 컬럼이 존재합니다.");
				this.txtNewColumnName.Focus();
				this.txtNewColumnName.SelectAll();
				return;
			}

			EntityColumn vs = new EntityColumn();
			vs.Name = this.txtNewColumnName.Text;
			vs.Description = this.txtNewDescription.Text;
			vs.TypeInfo.TypeName = this.getDataTypeInfo(this.cbCType.Text);
			vs.TypeInfo.Size = bobsConvert.longParse(this.txtSize.Text);
			vs.TypeInfo.DecimalSize = bobsConvert.longParse(this.txtDecimalSize.Text);
			vs.TypeInfo.PrimaryKey = this.chkPK.Checked;
			if (this.chkSeed.Checked)
			{
				vs.TypeInfo.IdentityProperty = true;
				// int.Parse throws FormatException on empty or non-numeric seed or increment text
				// when Identity is checked. The column building here mirrors btnAdd_Click, so
				// change both together.
				vs.TypeInfo.Seed = int.Parse(this.txtSeed.Text);
				vs.TypeInfo.Increment = int.Parse(this.txtIncrement.Text);
			} else
			{
				vs.TypeInfo.IdentityProperty = false;
				vs.TypeInfo.Seed = 0;
				vs.TypeInfo.Increment = 0;
			}

			if (this.rdoNullableAble.SelectedIndex == 0)
			{
				vs.TypeInfo.AllowNull = true;
			} else
			{
				vs.TypeInfo.AllowNull = false;
			}

			// Writes into the row chosen by Row_rowSelected and then resets the editor.
			selectedRow.LoadColumn(vs);
			clearAddColumn();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			string newColumnName = this.txtNewColumnName.Text;
			// Unlike btnEdit_Click, any existing match blocks the add.
			if (this.ColumnNameExists(newColumnName))
			{
				DialogResult UserChoice;
				UserChoice = MessageBox.Show("동일한 이름의 컬럼이 존재합니다.");
				this.txtNewColumnName.Focus();
				this.txtNewColumnName.SelectAll();
				return;
			}
			EntityColumn vs = new EntityColumn();
			vs.Name = this.txtNewColumnName.Text;
			vs.Description = this.txtNewDescription.Text;
			vs.TypeInfo.TypeName = this.getDataTypeInfo(this.cbCType.Text);
			vs.TypeInfo.Size = bobsConvert.longParse(this.txtSize.Text);
			vs.TypeInfo.DecimalSize = bobsConvert.longParse(this.txtDecimalSize.Text);
			vs.TypeInfo.PrimaryKey = this.chkPK.Checked;
			if (this.chkSeed.Checked)
			{
				vs.TypeInfo.IdentityProperty = true;
				vs.TypeInfo.Seed = int.Parse(this.txtSeed.Text);
				vs.TypeInfo.Increment = int.Parse(this.txtIncrement.Text);
			} else
			{
				vs.TypeInfo.IdentityProperty = false;
				vs.TypeInfo.Seed = 0;
				vs.TypeInfo.Increment = 0;
			}

			if (this.rdoNullableAble.SelectedIndex == 0)
			{
				vs.TypeInfo.AllowNull = true;
			} else
			{
				vs.TypeInfo.AllowNull = false;
			}

			ucColumnRow_PK newRow = new ucColumnRow_PK();
			newRow.Name = "uc" + DateTime.Now.Ticks.ToString();
			newRow.SetEntityForm(this);

			newRow.rowSelected += Row_rowSelected;
			newRow.EnterCreated += Row_ColoumnNameEnterCreated;
			newRow.KeyPressed += NewRow_KeyPressed ;
			newRow.Dock = DockStyle.Top;
			newRow.LoadColumn(vs);
			// The blank rows leave tableColumns, so the Clear and AddRange below rebuild the panel
			// from named rows only, new column last. chkDoIHaveToMakeNewRow then puts a fresh
			// blank row under it.
			clearEmptyRow();
			tableColumns.Add(newRow);
			tableColumns.Reverse();
			this.pPL2_ColumnInfo.Controls.Clear();
			this.pPL2_ColumnInfo.Controls.AddRange(tableColumns.ToArray());
			newRow.SetColumnWidths(0, 0, 0, 0, _sLockWidth, _sLockColumnName, _sLockDescription, _sLockType);
			tableColumns.Reverse();
			chkDoIHaveToMakeNewRow();
			clearAddColumn ();
		}

		/// <summary>
		/// Setting chkPK and chkSeed to false can also run their CheckedChanged handlers, which
		/// re-enable the nullability radio and disable the seed fields.
		/// </summary>
		private void clearAddColumn()
		{
			this.txtNewColumnName.Text = string.Empty;
			this.txtNewDescription.Text = string.Empty;
			this.cbCType.SelectedIndex = 0;
			this.txtSize.Enabled = false;
			this.txtSize.Text = string.Empty;
			this.txtDecimalSize.Enabled = false;
			this.txtDecimalSize.Text = string.Empty;
			this.chkPK.Checked = false;
			this.rdoNullableAble.SelectedIndex = 0;
			this.chkSeed.Checked = false;
			this.txtSeed.Text = string.Empty;
			this.txtSeed.Enabled = false;
			this.txtIncrement.Text = string.Empty;
			this.txtIncrement.Enabled = false;
		}

		/// <summary>
		/// Touches only tableColumns; the blank rows remain children of the panel.
		/// </summary>
		private void clearEmptyRow()
		{
			List<ucColumnRow_PK> buf = new List<ucColumnRow_PK>();
			foreach (ucColumnRow_PK item in this.tableColumns)
			{
				if (item.ColumnName == "")
				{
					buf.Add(item);
				}
			}

			// Removal runs in a second pass because removing items from a List while a foreach
			// walks it throws InvalidOperationException.
			foreach (ucColumnRow_PK item in buf)
			{
				tableColumns.Remove(item);
			}
		}

		private void txtCopy_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		private void chkNullAble_CheckedChanged(object sender, EventArgs e)
		{
			prepareHeaderAndColumn();
		}

		private void chkHeaderPK_CheckedChanged(object sender, EventArgs e)
		{
			prepareHeaderAndColumn();
		}

		private void chkFK_CheckedChanged(object sender, EventArgs e)
		{
			prepareHeaderAndColumn();
		}

		private void chkUK_CheckedChanged(object sender, EventArgs e)
		{
			prepareHeaderAndColumn();
		}

		/// <summary>
		/// Checking Primary Key selects index 0 (Null) and locks the radio; unchecking only unlocks
		/// it and keeps the selection.
		/// </summary>
		private void chkPK_CheckedChanged(object sender, EventArgs e)
		{
			if (chkPK.Checked)
			{
				rdoNullableAble.SelectedIndex = 0;
				rdoNullableAble.Enabled = false;
			} else
			{
				rdoNullableAble.Enabled = true;
			}
		}

		private void chkSeed_CheckedChanged(object sender, EventArgs e)
		{
			if (chkSeed.Checked)
			{
				lblSeed.Enabled = true;
				txtSeed.Enabled = true;
				lblIncrement.Enabled = true;
				txtIncrement.Enabled = true;
			} else
			{
				lblSeed.Enabled = false;
				txtSeed.Enabled = false;
				lblIncrement.Enabled = false;
				txtIncrement.Enabled = false;
			}
		}

		private void cbCType_SelectedIndexChanged(object sender, EventArgs e)
		{
			YellowLib.SpeedDataType selectedItemData = new YellowLib.SpeedDataType();
			try
			{
				// Hashtable returns null for a missing key, so the placeholder or typed text falls
				// back to a default SpeedDataType. A value of another type throws
				// InvalidCastException, which is shown in a message box.
				selectedItemData = (YellowLib.SpeedDataType)_dataTypeList[cbCType.Text];
				if (selectedItemData == null)
				{
					selectedItemData = new YellowLib.SpeedDataType();
				}
			} catch (Exception ex)
			{
				DialogResult UserChoice;
				UserChoice = MessageBox.Show(ex.Message);
			}
			// Size and decimal fields follow the flags of the looked-up type; the default object
			// decides the case where nothing is found.
			if (selectedItemData.UseWidth)
			{
				this.txtSize.Enabled = true;
			} else
			{
				this.txtSize.Enabled = false;
			}

			if (selectedItemData.USeDecimalPoint)
			{
				this.txtDecimalSize.Enabled = true;
			} else
			{
				this.txtDecimalSize.Enabled = false;
			}
		}

		// 컬럼 삭제를 진행한다.
		private void btnDeleteRow_Click(object sender, EventArgs e)
		{
			// Finds the row by the hidden txtEditColumnName. If no row matches, reomveRow is a new
			// row outside the panel, and neither Remove call takes anything out.
			if (MessageBox.Show("Do you want to delete?", "Are you sure?", MessageBoxButtons.YesNo) != DialogResult.Yes) return;

			ucColumnRow_PK reomveRow = new ucColumnRow_PK();
			foreach (ucColumnRow_PK item in this.pPL2_ColumnInfo.Controls)
			{
				if (item.ColumnName == this.txtEditColumnName.Text)
				{
					reomveRow = item;
					break;
				}
			}
			this.pPL2_ColumnInfo.Controls.Remove(reomveRow);
			this.tableColumns.Remove (reomveRow);
		}

		/// <summary>
		/// Moves the row one place up on screen by raising its child index. For example, children
		/// blank, C3, C2, C1 with Up on C3: i goes 1 to 2, giving blank, C2, C3, C1, which displays
		/// C1, C3, C2 from the top. Rows whose name is empty after removing " * " are ignored.
		/// </summary>
		public void selectedElementUp(ucColumnRow_PK sender)
		{
			if (sender.ColumnName.Replace (" * ", "") == "")
			{
				return;
			}
			int i = -1;
			foreach (ucColumnRow_PK item in pPL2_ColumnInfo.Controls)
			{
				i++;
				if (item.ColumnName == sender.ColumnName)
				{
					break;
				}
			}
			i++;
			this.pPL2_ColumnInfo.Controls.SetChildIndex (sender, i);

			this.pPL2_ColumnInfo.Invalidate();

			this.tableColumns.Remove (sender);
			this.tableColumns.Insert (i, sender);
		}

		public void selectedElementDown(ucColumnRow_PK sender)
		{
			if (((ucColumnRow_PK)sender).ColumnName.Replace(" * ", "") == "")
			{
				return;
			}

			int i = -1;
			foreach (ucColumnRow_PK item in pPL2_ColumnInfo.Controls)
			{
				i++;
				if (item.ColumnName == sender.ColumnName)
				{
					break;
				}
			}

			i--;
			// Stops before index 0, so no row can move below the blank entry row. For example, C3
			// at index 1 gives i = 0 and stays put, while C2 at index 2 moves to 1.
			if (i <= 0)
			{
				return;
			}
			this.pPL2_ColumnInfo.Controls.SetChildIndex(sender, i);

			this.pPL2_ColumnInfo.Invalidate();

			bool isOk = this.tableColumns.Remove(sender);
			this.tableColumns.Insert (i, sender);
		}

		private void txtCopy_KeyDown(object sender, PreviewKeyDownEventArgs e)
		{

		}

		/// <summary>
		/// Win32 LockWindowUpdate suspends drawing of the given window; passing IntPtr.Zero
		/// releases it.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern bool LockWindowUpdate(IntPtr hWndLock);
		/// <summary>
		/// On each key release, applies the current prefix text to every row's name through
		/// ReplaceNamePrefix, including the blank entry row.
		/// </summary>
		private void txtCopy_KeyUp(object sender, KeyEventArgs e)
		{
			this.addMsg(DateTime.Now.Ticks.ToString ());
			foreach (ucColumnRow_PK item in pPL2_ColumnInfo.Controls)
			{
				item.ReplaceNamePrefix(txtCopy.Text);
				item.Invalidate();
			}
		}

		private void btnOftenDataType_Click(object sender, EventArgs e)
		{
			// The presets of this database, as ucMenu_Edit.EditDataTypes takes them, fill the other-type combo.
			using (var dataTypesForm = new YellowUI.frmOftenUsedDataTypes())
			{
				dataTypesForm.SetDbType(_databaseType);
				dataTypesForm.ShowDialog(this);
				// Read before the using block disposes the dialog; set then rebuilds the preset
				// combo from this list.
				usefulDataTypeList = dataTypesForm.usefulList;
			}
			set();
		}

		private void set()
		{
			this.cbSelectOtherDataType.Properties.Items.Clear();
			this.cbSelectOtherDataType.Properties.Items.Add("<직접선택>");
			foreach (YellowLib.usefulDataType item in usefulDataTypeList)
			{
				int i = this.cbSelectOtherDataType.Properties.Items.Add(item.Text);

			}

			// Index 0 is the manual-choice placeholder. If this changes the selection, the handler
			// runs with the placeholder text, finds no preset of that name, and ends in its empty
			// catch.
			this.cbSelectOtherDataType.SelectedIndex = 0;
		}

		private void cbSelectOtherDataType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// First throws InvalidOperationException when no preset has this text, and the
				// empty catch swallows it. With duplicate texts the first preset wins, and it is
				// applied to every row in the panel.
				var item = this.usefulDataTypeList.Where (it => it.Text == this.cbSelectOtherDataType.Text).First ();
				foreach (ucColumnRow_PK vs in this.pPL2_ColumnInfo.Controls)
				{
					vs.ApplyUsefulDataType(item);
				}
			} catch
			{

			}
		}

		/// <summary>
		/// Runs only on a real close, not on the Hide calls from OK or Cancel.
		/// </summary>
		private void frmEntityInfo_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.keyboardHook.Uninstall();
		}
	}
}
