namespace YellowUI.objects
{
    // Element names and default texts of the entity box.
    public static class YellowStrings
    {
        public const string ValThamchieu = "txtIsParentKey";
    }

    // Colours of the entity box, as ColorConverter strings.
    public static class BaseColor
    {
        public const string Brand = "#FFFF9B00";
    }

    // Data type a new column starts with.
    public static class BaseSpeedDatabaseDataType
    {
        public const string Char = "char";
    }

    // Texts of a new entity.
    public static class BaseSpeedDatabaseEntityDefaultValue
    {
        public const string EntityName = "Entity";
        public const string EntityDesc = "Description";
    }
}
