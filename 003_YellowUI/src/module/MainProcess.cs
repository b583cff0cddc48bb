using System.Linq;
using YellowLib;

namespace YellowUI.module
{
    // Reaches the entities of the canvas the entity boxes were last attached to (ucEntity.SetCanvas).
    public static class MainProcess
    {
        internal static SpeedCanvas Canvas { get; set; }

        // The entity of the box (thumb) with this name.
        public static Entity FindEntityByObjectName(string thumbId) => Canvas.GetEntityByThumbId(thumbId);

        // Ends every column edit in every entity box.
        public static void ResetAllColumnSelection()
        {
            foreach (var column in Canvas.GetEntityList().SelectMany(e => e.ColumnList))
            {
                column.IsNameEditing = column.IsDescriptionEditing = column.IsDataTypeEditing = column.IsDefaultValueEditing = false;
                column.IsNullEditing = column.IsIdentityEditing = column.IsParentKeyEditing = false;
            }
        }
    }
}
