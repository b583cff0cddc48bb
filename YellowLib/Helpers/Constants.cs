// Named constants the parts read: addresses, file names, key material for the program's own files, UI texts.
namespace YellowLib
{
    public static class CGlobal
    {
        /// <summary>
        /// Joined into TEST_SENTCENTRAL_URL at compile time.
        /// </summary>
        public const string HTTP = "http://";
        public const string FileEncodingKY = "SpeedERD.FileEncoding.Key.32Byte";
        public const string FileEncodingIV = "SpeedERD.File.IV";
        public const string DefaultDataTypeText = "Select a data type";
        public const string PleaseReselectDataType = "Please select the data type again.";
        public const string TEST_SENTCENTRAL_URL = HTTP + "www.erdtool.example/api/SentCentral";
    }

    public static class CDefine
    {
        /// <summary>
        /// A single space.
        /// </summary>
        public const string CURLInterval = " ";
        public const string XmlFilename_Language = "Language.xml";
    }

    public static class CPath
    {
        /// <summary>
        /// The backslashes at both ends let it sit between a base folder and a file name: base +
        /// FolderConfig + CDefine.XmlFilename_Language ends in \Config\Language.xml, the same tail
        /// as COM_CONST.LANGUAGE_FILE.
        /// </summary>
        public const string FolderConfig = "\\Config\\";
    }

    // Addresses and reply codes of the licence server; the server decides, nothing here grants a licence.
    public static class CNetwork
    {
        /// <summary>
        /// Each is a string.Format pattern with no scheme. m_strRegisterRelatiQID takes three
        /// arguments in the order mac, token, uuid, and m_urlRegister_ID takes id before mac.
        /// </summary>
        public const string m_strUrlWebtoken = "www.erdtool.example/api/WebToken?mac={0}";
        public const string m_strRegisterRelatiQID = "www.erdtool.example/api/CheckToken?mac={0}&token={1}&uuid={2}";
        public const string m_urlRegister_ID = "www.erdtool.example/api/RegisterID?id={0}&mac={1}";
        public const string RelatiQ_AuthenticationSuccess = "AuthenticationSuccess";
        public const string RelatiQ_GenenrateNewID = "GenerateNewID";
        public const string RelatiQ_AlreadyRegistered = "AlreadyRegistered";
        public const string RelatiQ_RegisterSuccess = "RegisterSuccess";
        public const string RelatiQ_NumbersOnly = "NumbersOnly";
    }

    public static class MyConstant
    {
        /// <summary>
        /// Formatted with one value: 3 gives \Theme\cst3.cst.
        /// </summary>
        public const string _Str_File_RecentlyLastFileV10 = "\\Theme\\cst{0}.cst";
        public const string _Str_File_LastGenFileInfoV10 = "\\preft.ini";
    }

    public static class YellowObject
    {
        public static class COM_CONST
        {
            public const string LANGUAGE_FILE = "\\Config\\Language.xml";
            public const string CUSTOMFOLDER_PATH = "\\Custom";
            public const string XML_LANGUAGE = "/xml/reverse";
            /// <summary>
            /// Each L_T value equals its own name, so the constant and the key text it stands for
            /// are the same.
            /// </summary>
            public const string L_T22 = "L_T22";
            public const string L_T23 = "L_T23";
            public const string L_T24 = "L_T24";
            public const string L_T25 = "L_T25";
            public const string L_T26 = "L_T26";
            public const string L_T27 = "L_T27";
            public const string L_T30 = "L_T30";
            public const string L_T31 = "L_T31";
            public const string L_T32 = "L_T32";
            public const string L_T33 = "L_T33";
            public const string L_T34 = "L_T34";
            public const string L_T35 = "L_T35";
            public const string L_T36 = "L_T36";
        }
    }

    public static class Strings
    {
        public const string Null = "NULL";
        public const string NotNull = "NOT NULL";
        public const string NotDefined = "Not defined";
        public const string Identity = "IDENTITY";
        /// <summary>
        /// IdentityProps formatted with 1 and 1 gives IDENTITY(1,1). DataType_widthdecimal with
        /// DECIMAL, 10 and 2 gives DECIMAL(10,2).
        /// </summary>
        public const string IdentityProps = "IDENTITY({0},{1})";
        public const string DataType_widthdecimal = "{0}({1},{2})";
        public const string None = "";
        public const string WordisUsed = "This name is already in use.";
        public const string enter = "enter";
        public const string over = "over";
    }

    public static class Keywords
    {
        public const string Underscore = "_";
    }
}
