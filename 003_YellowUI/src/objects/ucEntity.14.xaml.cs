/*
 * Picks the list of data types offered for entity columns from the chosen database type, and
 * copies one edited column type definition onto the entity's columns before asking the parent
 * canvas to refresh the entity. SetDatabaseType stores the type in Dbtype before LoadDataTypeList
 * reads it, so the two must run in that order. SaveEntityColumnChanged passes over the columns
 * named ORDER and NEW, writes the same settings to each remaining column, builds its display
 * strings, then calls UpdateEntity with the control's name minus "GridBigPanel".
 */
namespace YellowUI.objects
{
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using YellowLib;

    /// <summary>
    /// Interaction logic for ucEntity.xaml
    /// </summary>
    public partial class ucEntity : UserControl
    {
        /// <summary>
        /// Actions the add entity.
        /// </summary>
        private async Task ActionAddEntity()
        {
        }

        /// <summary>
        /// Sets the database type and reloads the data type list.
        /// </summary>
        /// <param name="databaseType">Type of the database.</param>
        private async Task SetDatabaseType(DatabaseType databaseType)
        {
            // Dbtype has to be set first, because LoadDataTypeList takes no parameter and chooses
            // its list only from Dbtype.
            Dbtype = databaseType;
            await LoadDataTypeList();
        }

        /// <summary>
        /// Loads the data type list for the current database type.
        /// </summary>
        private async Task LoadDataTypeList()
        {
            switch (Dbtype)
            {
                case DatabaseType.ORACLE8:
                    DataTypeList = YellowLib.DataTypeList.Oracle8DataTypes();
                    break;
                case DatabaseType.ORACLE9i_10g_11g:
                    DataTypeList = YellowLib.DataTypeList.Oracle9i10g11gDataTypes();
                    break;
                case DatabaseType.MSSSQLSERVER:                    
                    DataTypeList = YellowLib.DataTypeList.GetMSSQLDataTypes();
                    break;
                case DatabaseType.MYSQL:
                    DataTypeList = YellowLib.DataTypeList.GetMySQLDataTypes();
                    break;
                // Any other database type leaves DataTypeList as it was, so the previous list
                // stays in use.
                default:
                    break;
            }
        }

        /// <summary>
        /// Saves the entity column changed.
        /// </summary>
        /// <param name="usefulDataType">Type of the useful data.</param>
        private async void SaveEntityColumnChanged(usefulDataType usefulDataType)
        {
            // string.Equals here is ordinal and case-sensitive, so a column named "order" is not
            // excluded; the filter runs lazily as the loop below enumerates it.
            var searchColumn = this._EntityInfo.ColumnList.Where(p => !string.Equals(p.Name, "ORDER") && !string.Equals(p.Name, "NEW"));

            foreach (EntityColumn entityColumn in searchColumn)
            {
                // UseSize and UseDigit are set on the object this lookup returns, so the two lines
                // that set them must come after it.
                entityColumn.TypeInfo.TypeName = GetGlobalTypeFromTypeName(usefulDataType.TypeName);
                entityColumn.isParentKey = usefulDataType.isPrimary;
                entityColumn.TypeInfo.PrimaryKey = usefulDataType.isPrimary;
                entityColumn.TypeInfo.TypeName.UseSize = usefulDataType.UseSize;
                entityColumn.TypeInfo.TypeName.UseDigit = usefulDataType.UseDigit;
                entityColumn.TypeInfo.Size= usefulDataType.width;
                entityColumn.TypeInfo.DefaultSize = usefulDataType.width;
                entityColumn.TypeInfo.DecimalSize= usefulDataType.scale;
                entityColumn.TypeInfo.DecimalSize = usefulDataType.scale;
                entityColumn.TypeInfo.useMAX = usefulDataType.isMAX;
                entityColumn.TypeInfo.finalString = usefulDataType.finalText;
                entityColumn.TypeInfo.Default = usefulDataType.Default;
                entityColumn.TypeInfo.AllowNull = usefulDataType.isNull;
                entityColumn.IsNull = usefulDataType.isNull;
                entityColumn.TypeInfo.IdentityProperty = usefulDataType.isIdentity;
                entityColumn.TypeInfo.Seed = usefulDataType.seed;
                entityColumn.TypeInfo.Increment = usefulDataType.increment;
                
                // The column's type text comes from TypeInfo.ToString() once every copied field
                // above is in place.
                entityColumn.DataTypeString = entityColumn.TypeInfo.ToString();

                // An identity column is made non-nullable; with seed 1 and increment 1 the text
                // becomes "IDENTITY(1,1)".
                if (entityColumn.TypeInfo.IdentityProperty)
                {
                    entityColumn.TypeInfo.AllowNull = false;
                    entityColumn.IdentityString = string.Format("IDENTITY({0},{1})", entityColumn.TypeInfo.Seed, entityColumn.TypeInfo.Increment);
                }
                else
                {
                    // Clears any identity text left from an earlier save of the same column.
                    entityColumn.IdentityString = string.Empty;
                }
            }
            // Replace removes every occurrence, so a control named "OrdersGridBigPanel" passes
            // "Orders" to UpdateEntity.
            await this._parentCanvas.UpdateEntity(this.Name.Replace("GridBigPanel", ""));
        }
    }
}
