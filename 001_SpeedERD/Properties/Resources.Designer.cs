// Generated-style accessor of Resources.resx: the window titles and SQL text pieces of the script builder.
namespace SpeedERD.Properties
{
    internal static class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
            => resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("SpeedERD.Properties.Resources", typeof(Resources).Assembly));

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        private static string Get(string name) => ResourceManager.GetString(name, Culture);

        internal static string CREATED_PREFIX_txt => Get(nameof(CREATED_PREFIX_txt));
        internal static string CREATE_TABLE_DELETE_ON_txt => Get(nameof(CREATE_TABLE_DELETE_ON_txt));
        internal static string Format_addAlert_TABLE_ADD_CONSTRAINT => Get(nameof(Format_addAlert_TABLE_ADD_CONSTRAINT));
        internal static string FrmTITLE => Get(nameof(FrmTITLE));
        internal static string FrmTITLE_TRAIL => Get(nameof(FrmTITLE_TRAIL));
        internal static string Msg_ImmediateSave => Get(nameof(Msg_ImmediateSave));
        internal static string NOT_NULL_txt => Get(nameof(NOT_NULL_txt));
        internal static string addEnd_SEMI_COLON_CLOSE__txt => Get(nameof(addEnd_SEMI_COLON_CLOSE__txt));
        internal static string addFormatString_AZURE_WITH_DIGIT_txt => Get(nameof(addFormatString_AZURE_WITH_DIGIT_txt));
        internal static string addFormatString_TypeInfo_NO_SIZE_txt => Get(nameof(addFormatString_TypeInfo_NO_SIZE_txt));
        internal static string addFormatString_TypeInfo_WITHOUT_DIGIT_txt => Get(nameof(addFormatString_TypeInfo_WITHOUT_DIGIT_txt));
        internal static string addIdentity_SEED_INCREMENT_txt => Get(nameof(addIdentity_SEED_INCREMENT_txt));
        internal static string addStart_CREATE_TABLE_CLOSE__txt => Get(nameof(addStart_CREATE_TABLE_CLOSE__txt));
        internal static string addscript_NOT_MATCH_PK__txt => Get(nameof(addscript_NOT_MATCH_PK__txt));
        internal static string execScript_Add_CONSTRAINT_CLUSTERED_txt => Get(nameof(execScript_Add_CONSTRAINT_CLUSTERED_txt));
        internal static string execScript_alert_CORRESPONDING_COLUMNS_txt => Get(nameof(execScript_alert_CORRESPONDING_COLUMNS_txt));
        internal static string join_Comma_txt => Get(nameof(join_Comma_txt));
        internal static string join_Fragment_txt => Get(nameof(join_Fragment_txt));
        internal static string parentPkName_PREFIX_txt => Get(nameof(parentPkName_PREFIX_txt));
        internal static string relationTable_COLUMN_txt => Get(nameof(relationTable_COLUMN_txt));
        internal static string relationTable_CREATE_TABLE_txt => Get(nameof(relationTable_CREATE_TABLE_txt));
        internal static string relationTable_FK_PARENT_txt => Get(nameof(relationTable_FK_PARENT_txt));
        internal static string relationTable_FK_SLAVE_txt => Get(nameof(relationTable_FK_SLAVE_txt));
        internal static string relationTable_NAME_txt => Get(nameof(relationTable_NAME_txt));
        internal static string relationTable_PRIMARY_KEY_txt => Get(nameof(relationTable_PRIMARY_KEY_txt));
        internal static string relpList_addAlert_ALTER_TABLE_ADD_CONSTRAINT_FK_txt => Get(nameof(relpList_addAlert_ALTER_TABLE_ADD_CONSTRAINT_FK_txt));
        internal static string relpList_addAlert_primary_ALTER_TABLE__ADD_CONSTRAINT_PK_txt => Get(nameof(relpList_addAlert_primary_ALTER_TABLE__ADD_CONSTRAINT_PK_txt));
        internal static string relpList_cmt_TAB_COMMENT_txt => Get(nameof(relpList_cmt_TAB_COMMENT_txt));
        internal static string relpList_create_TABLE_txt => Get(nameof(relpList_create_TABLE_txt));
    }
}
