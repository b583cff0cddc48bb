using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace YellowLib
{
    // A database data type: its name and whether it takes a size, decimals or a value list.
    [Serializable]
    public class DataType
    {
        public string Name { get; set; }
        public bool UseSize { get; set; }
        public bool UseDigit { get; set; }
        public bool UseEnum { get; set; }

        public DataType(string name) { Name = name; }

        [JsonIgnore] public bool UseWidth => UseSize;
        [JsonIgnore] public bool USeDecimalPoint => UseDigit;

        public override string ToString() => Name;
    }

    // Older name of DataType, kept by the callers that still write it.
    [Serializable]
    public class SpeedDataType : DataType
    {
        public SpeedDataType() : base(string.Empty) { }
        public SpeedDataType(DataType source) : base(source.Name)
        {
            UseSize = source.UseSize;
            UseDigit = source.UseDigit;
            UseEnum = source.UseEnum;
        }
    }

    // The data types of each supported database.
    public static class DataTypeList
    {
        static DataType T(string name, bool size = false, bool digit = false, bool list = false)
            => new DataType(name) { UseSize = size, UseDigit = digit, UseEnum = list };

        public static List<DataType> GetMySQLDataTypes() => new List<DataType>
        {
            T("bit", true), T("tinyint"), T("smallint"), T("mediumint"), T("int"), T("integer"), T("bigint"),
            T("decimal", true, true), T("numeric", true, true), T("float"), T("double"), T("real"), T("bool"), T("boolean"),
            T("date"), T("datetime"), T("timestamp"), T("time"), T("year"),
            T("char", true), T("varchar", true), T("binary", true), T("varbinary", true),
            T("tinyblob"), T("blob"), T("mediumblob"), T("longblob"), T("tinytext"), T("text"), T("mediumtext"), T("longtext"),
            T("enum", list: true), T("set", list: true), T("json"),
            T("geometry"), T("point"), T("linestring"), T("polygon"),
        };

        public static List<DataType> GetMSSQLDataTypes() => new List<DataType>
        {
            T("bigint"), T("int"), T("smallint"), T("tinyint"), T("bit"),
            T("decimal", true, true), T("numeric", true, true), T("money"), T("smallmoney"), T("float"), T("real"),
            T("date"), T("time"), T("datetime"), T("datetime2"), T("datetimeoffset"), T("smalldatetime"),
            T("char", true), T("varchar", true), T("text"), T("nchar", true), T("nvarchar", true), T("ntext"),
            T("binary", true), T("varbinary", true), T("image"),
            T("uniqueidentifier"), T("xml"), T("sql_variant"), T("timestamp"), T("rowversion"), T("hierarchyid"), T("geography"), T("geometry"),
        };

        public static List<DataType> Oracle8DataTypes() => new List<DataType>
        {
            T("char", true), T("varchar2", true), T("nchar", true), T("nvarchar2", true),
            T("number", true, true), T("float", true), T("date"),
            T("raw", true), T("long"), T("long raw"), T("blob"), T("clob"), T("nclob"), T("bfile"), T("rowid"), T("urowid", true),
        };

        public static List<DataType> Oracle9i10g11gDataTypes()
        {
            List<DataType> list = Oracle8DataTypes();
            list.AddRange(new[]
            {
                T("binary_float"), T("binary_double"), T("timestamp", true), T("timestamp with time zone", true),
                T("timestamp with local time zone", true), T("interval year to month"), T("interval day to second"), T("xmltype"),
            });
            return list;
        }
    }

    // Maps a database data type name to the matching type of a programming language.
    public static class DataTypeForCoding
    {
        enum Kind { Int, Long, Decimal, Double, Bool, DateTime, Bytes, Guid, String }

        static Kind KindOf(string typeName)
        {
            string n = (typeName ?? string.Empty).ToLowerInvariant();
            int p = n.IndexOf('(');
            if (p >= 0) n = n.Substring(0, p);
            n = n.Trim();
            switch (n)
            {
                case "tinyint": case "smallint": case "mediumint": case "int": case "integer": case "year": return Kind.Int;
                case "bigint": return Kind.Long;
                case "decimal": case "numeric": case "number": case "money": case "smallmoney": return Kind.Decimal;
                case "float": case "double": case "real": case "binary_float": case "binary_double": return Kind.Double;
                case "bit": case "bool": case "boolean": return Kind.Bool;
                case "uniqueidentifier": return Kind.Guid;
                case "binary": case "varbinary": case "image": case "raw": case "long raw": case "blob": case "tinyblob":
                case "mediumblob": case "longblob": case "bfile": case "rowversion": return Kind.Bytes;
            }
            if (n.StartsWith("date") || n.StartsWith("time") || n.Contains("datetime")) return Kind.DateTime;
            return Kind.String;
        }

        static string Pick(string typeName, params string[] names) => names[(int)KindOf(typeName)];

        public static string GetCSharpDataType(string typeName) => Pick(typeName, "int", "long", "decimal", "double", "bool", "DateTime", "byte[]", "Guid", "string");
        public static string GetJavaDataType(string typeName) => Pick(typeName, "int", "long", "BigDecimal", "double", "boolean", "LocalDateTime", "byte[]", "UUID", "String");
        public static string GetTypeScriptDataType(string typeName) => Pick(typeName, "number", "number", "number", "number", "boolean", "Date", "Uint8Array", "string", "string");
        public static string GetCppDataType(string typeName) => Pick(typeName, "int", "long long", "double", "double", "bool", "std::tm", "std::vector<unsigned char>", "std::string", "std::string");
        public static string GetGoDataType(string typeName) => Pick(typeName, "int32", "int64", "float64", "float64", "bool", "time.Time", "[]byte", "string", "string");
        public static string GetKotlinDataType(string typeName) => Pick(typeName, "Int", "Long", "BigDecimal", "Double", "Boolean", "LocalDateTime", "ByteArray", "UUID", "String");
        public static string GetSwiftDataType(string typeName) => Pick(typeName, "Int32", "Int64", "Decimal", "Double", "Bool", "Date", "Data", "UUID", "String");
        public static string GetDartDataType(string typeName) => Pick(typeName, "int", "int", "double", "double", "bool", "DateTime", "Uint8List", "String", "String");
        public static string GetFSharpDataType(string typeName) => Pick(typeName, "int", "int64", "decimal", "float", "bool", "DateTime", "byte[]", "Guid", "string");
        public static string GetPhpDataType(string typeName) => Pick(typeName, "int", "int", "float", "float", "bool", "\\DateTime", "string", "string", "string");
        public static string GetPythonDataType(string typeName) => Pick(typeName, "int", "int", "Decimal", "float", "bool", "datetime", "bytes", "UUID", "str");
        public static string GetJsonSampleValue(string typeName) => Pick(typeName, "0", "0", "0.0", "0.0", "false", "\"\"", "\"\"", "\"\"", "\"\"");
    }
}
