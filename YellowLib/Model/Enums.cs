namespace YellowLib
{
    // Database engine of a project; every spelling the callers use, spellings of one engine share a value.
    public enum DatabaseType
    {
        None = 0, NONE = 0, none = 0, UNKNOW = 0,
        MSSQL = 1, MsSQL = 1, mssql = 1, MS_SQL = 1, SQLServer = 1, MSSQLServer = 1, MSSSQLSERVER = 1, MS_SQLServer_2000_2005 = 1,
        MySQL = 2, MYSQL = 2, MySql = 2, mysql = 2, MySQL4_MariaDB = 2,
        Oracle8 = 3, ORACLE8 = 3, oracle8 = 3, Oracle_8 = 3, Oracle8i = 3, oracle8i = 3, ORACLE_8i = 3,
        Oracle9i10g11g = 4, ORACLE9I10G11G = 4, ORACLE9i_10g_11g = 4, Oracle_9i_10g_11g = 4, oracle9i = 4, ORACLE_9i = 4, ORACLE = 4,
        PostgreSQL = 5, postgreSQL = 5,
        SQLite = 6, SQLITE = 6,
        GeneralDB = 7, Yellow = 7,
        Model = 8,
        LIST = 9,
        UltraLiteDB = 10,
    }

    // Kind of object placed on the canvas.
    public enum SpeedObjType
    {
        None = 0,
        Entity = 1, ENTITY = 1, EntityObj = 1, ucEntity = 1, EntityDeclaration = 1, SQLEntity = 1, 엔티티 = 1,
        Memo = 2, MemoBox = 2, ucTextBox = 2, Description = 2, description = 2, ERD_COMMENT = 2, 설명카드 = 2,
        Photo = 3, Image = 3, image = 3, ucPhoto = 3, 사진 = 3,
        GroupBox = 4, ucGroupbox = 4, Shape = 4, Symbol = 4, 그룹박스 = 4,
        Line = 5, ucArrowLine = 5,
        Projectinformation = 6,
        NoSave = 7,
        Background = 8,
        sticker = 9,
        signature = 10,
        signatureImage = 11,
        List = 12,
        LambdaContainer = 13,
        ExecuteCoroutine = 14,
        blckElmt = 15,
        NodeActions = 16,
        SpeedThumb = 17,
        Thumb = 18,
        Parent = 19,
        SERIAL_IO = 20,
        EXAMPLE = 21,
        shapesRuntimeGenerate = 22,
        폼 = 23,
        깊이 = 24,
        文件 = 25,
    }

    // Kind of relationship line: solid (identifying, FK + key on the child), dashed (FK only), dash-dot (link table).
    public enum RefLineType
    {
        Solid = 0, Normal = 0, Identifying = 0, View = 0, _StandardRefLine = 0, Left1 = 0, OneToMain = 0, TableSlave = 0, vertical = 0,
        Dashed = 1, Dash = 1, Intermittent = 1, IntoSubTable = 1, normal = 1, Cmt = 1, Entity = 1, _IdentifyingRefLine = 1, Right1 = 1, MainToOne = 1, Table = 1,
        DashDot = 2, TransDash = 2, IntoSubTableEntity = 2, horizition = 2, _NonIdentifyingRefLine = 2, One1 = 2, Many2Many = 2, Custom = 2,
        Dot = 3,
        toPK = 4,
        Rearrange = 5,
        Matching = 6,
    }

    // Column of the row editor that a separator or click belongs to.
    public enum SeperatorType
    {
        None = 0, NONE = 0, NotSelected = 0,
        Chk = 1, APPLY = 1,
        Pri = 2, PRIMARY = 2,
        Name = 3, NAME = 3,
        Logical = 4, LOGICAL = 4,
        DataType = 5, DATATYPE = 5,
        Default = 6, DEFAULT = 6,
        Null = 7, NULL = 7,
        Auto = 8, AUTO = 8,
    }

    // Cell of a column row that has the focus.
    public enum FocusedColumnType
    {
        None = 0, none = 0,
        ColumnName = 1, name = 1,
        ColumnMemo = 2, logical = 2,
        DataType = 3, datatype = 3,
        DefaultValue = 4, Default = 4,
        IsNull = 5, IsNullable = 5,
        IdentityInfo = 6, AutoIncrement = 6,
    }

    // How selected canvas objects are aligned.
    public enum objectAlignType
    {
        LEFT = 0,
        RIGHT = 1, RIGIHT = 1,
        TOP = 2,
        BOTTOM = 3,
        VERTICAL = 4,
        HORIZONTAL = 5,
    }

    // How relationship lines are shown: drawn lines, or hidden behind marks.
    public enum RefLineDesignStyle
    {
        Default = 0, 正常 = 0, ShowAlways = 0, Path = 0, Curved = 0, VHVHV = 0,
        RectMark = 1, None = 1, VHV = 1,
    }

    // Colour style of entities (menu) and column layout of an entity header.
    public enum EntityViewStyle
    {
        NONE = 0,
        Default = 1,
        Monochrome = 2,
        ColorFull = 3,
        Custom = 4,
        Standard = 5,
        All = 6,
        NameTypeOnly = 7,
        Complete = 8,
        SmartPhysicalName = 9,
    }

    // Names of the general data types offered when no engine list applies.
    public enum DataTypes
    {
        @char, varchar, nchar, nvarchar, varchar2, nvarchar2, text, ntext, clob, nclob, blob, binary, varbinary, raw,
        tinyint, smallint, mediumint, @int, integer, bigint, @decimal, numeric, number, @float, real, @double, money, bit, boolean,
        date, time, datetime, datetime2, timestamp, uniqueidentifier, xml, json,
    }
}
