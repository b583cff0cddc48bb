// Data holders of the licence code: the parsed server reply and the licence file's content. They hold data only.
using System;

namespace YellowLib
{
    public class DataParsed
    {
        public bool parseOK { get; set; }
        public string DATA { get; set; }
        public string ERRS { get; set; }
        public byte[] BYTES { get; set; }
    }

    public class KeyInfo
    {
        public string MACADDR { get; set; }
        public DateTime 제한날짜 { get; set; }
    }
}
