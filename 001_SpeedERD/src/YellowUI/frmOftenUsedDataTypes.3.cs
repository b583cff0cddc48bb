/*
 * Delete and load handlers for a form that keeps a list of data types. Delete asks for a yes,
 * removes the first entry matching MatchesNumberEditLong, saves, rebinds the grid and resets the
 * form. Load builds the list, then loads saved inventory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using YellowLib;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace YellowUI
{
	public partial class frmOftenUsedDataTypes : DevExpress.XtraEditors.XtraForm
	{
		async void btnDelete_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(cultureName, "Need To Save The Change In Data Type Maintenance Before Close The Windows, You Want To Save Now?", MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}
			// First throws InvalidOperationException if no entry matches.
			usefulDataType selected = dataTypes.Where(MatchesNumberEditLong).First();
			bool removed = dataTypes.Remove(selected);
			DialogResult result = MessageBox.Show(themeName);
			SaveCommonInventory();
			await BindUsefulListGrid();
			ResetForm();
		}

		async void btnClose_Click(object sender, EventArgs e)
		{
		}

		async void frmOftenUsedDataTypes_Load(object sender, EventArgs e)
		{
			// The list is built before the inventory is loaded.
			InitDataTypeList();
			await LoadCommonInventory();
		}
	}
}
