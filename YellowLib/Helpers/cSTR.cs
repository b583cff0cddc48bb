// Text pieces of the DDL scripts that ucProject builds (PL/SQL-style and MySQL-style), with their format placeholders.
namespace YellowLib
{
    public static class cSTR
    {
        public const string _SPACE_ = " ";
        public const string _COMMA_ = ",";
        public const string _PSQL_COMMA_ = ", ";
        public const string _NULL_ = "NULL";
        public const string _NOT_NULL_ = "NOT NULL";
        public const string _DDL_STATEMENT_END_ = ";";
        public const string _DATE_TIME_FORMAT_ = "yyyy-MM-dd HH:mm:ss";
        public const string _FILL_SPACE_50_ = "{0,-";
        public const string _FILL_SPACE_FORMAT_ = "}";
        public const string _RESIZE_SPACE_OR_LF_ = @"[ \t]*(\r?\n)+";
        public const string _PSQL_PARENTHESIS_START_ = "(";
        public const string _PSQL_PARENTHESIS_END_ = ")";
        public const string _DDL_COMMENT_INFO_ = "-- Version: {0}, Project: {1}, Created by: {2}, Created at: {3}";
        public const string _MYSQL_DDL_COMMENT_INFO_ = "-- Version: {0}, Project: {1}, Created by: {2}, Created at: {3}";
        public const string _PSQL_DDL_COMMENT_INFO_TABLE_ = "-- {0} : {1}";
        public const string _PSQL_DDL_COMMENT_ON_TABLE_ = "CREATE TABLE {0}";
        public const string _MYSQL_DDL_COMMENT_ON_TABLE_ = "CREATE TABLE {0}";
        public const string _PSQL_DDL_CONSTRAINT_PRIMARYKEY_ = "CONSTRAINT PK_{0} PRIMARY KEY ({1})";
        public const string _MYSQL_DDL_FLOAT_SIZE_FORMAT_ = " {1}({2},{3})";
        public const string _MYSQL_DDL_NORMAL_SIZE_FORMAT_ = " {1}({2})";
        public const string _MYSQL_DDL_NO_SIZE_FORMAT_ = " {1}";
        public const string _PSQL_DDL_SEQUENCE_NAME_ = "SEQ_{0}_{1}";
        public const string _PSQL_DDL_TRIGGER_NAME_ = "TRG_{0}_{1}";
        public const string _PSQL_DDL_CREATE_SEQUENCE_ = "CREATE SEQUENCE {0} START WITH 1 INCREMENT BY 1";
        public const string _PSQL_DDL_CREATE_TRIGGER_ = "CREATE OR REPLACE TRIGGER {0} BEFORE INSERT ON {1} FOR EACH ROW BEGIN SELECT {3}.NEXTVAL INTO :NEW.{2} FROM DUAL; END;";
        public const string _PSQL_DDL_CONSTRAINT_FORMAT_ = "ALTER TABLE {0} ADD CONSTRAINT {1} FOREIGN KEY ({2}) REFERENCES {3} ({4})";
        public const string _MYSQL_DDL_CONSTRAINT_FORMAT_ = "ALTER TABLE {0} ADD CONSTRAINT {1} FOREIGN KEY ({2}) REFERENCES {3} ({4})";
        public const string _DDL_RELATION_NAME_FRONT_ = "IX_";
        public const string _PSQL_DDL_CREATE_RELATIONLIST_ = "CREATE INDEX {1} ON {0} ({2})";
        public const string _MYSQL_DDL_RELATION_INDEX_FORMAT_ = "CREATE INDEX IX_{1} ON {0} ({2})";
        public const string _MYSQL_DDL_FOREIGNKEY_NAME_ = "{0}_{1}";
        public const string _PSQL_DDL_FOREIGNKEY_ = "CREATE TABLE {0} (";
        public const string _PSQL_DDL_FOREIGNKEY_COLUMN_ = "{0} NUMBER NOT NULL, ";
        public const string _MYSQL_DDL_FOREIGNKEY_COLUMN_ = "{0} INT NOT NULL, ";
        public const string _DDL_FOREIGNKEY_KEYS_ = "PRIMARY KEY ({1}, {2}), ";
        public const string _PSQL_DDL_FOREIGNKEY_RELATION_ = "FOREIGN KEY ({1}) REFERENCES {2} ({3}), ";
        public const string _PSQL_DDL_FOREIGNKEY_RELATION_SUB_ = "FOREIGN KEY ({1}) REFERENCES {2} ({3})";
        public const string _MYSQL_DDL_FOREIGNKEY_RELATION_ = "FOREIGN KEY ({1}) REFERENCES {2} ({3}), ";
        public const string _MYSQL_DDL_FOREIGNKEY_RELATION_SUB_ = "FOREIGN KEY ({1}) REFERENCES {2} ({3})";
    }
}
