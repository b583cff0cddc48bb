// The connection settings that the reverse-engineering steps pass on, joined with DBConnectionInfo where they can be.
namespace SpeedERD
{
    /// <summary>A struct of fields: ucReverseMySQL_STEP1.GetConnectionInfo fills an unassigned local field by field.</summary>
    public struct MySQLConnectionInfo
    {
        public string URL;
        public string PORT;
        public string DATABASE;
        public string ID;
        public string PW;
    }

    /// <summary>DBConnectionInfo under the names the steps use (URL = Host, PORT = Port, DATABASE = ServiceName, ID = UserID), with the password.</summary>
    public class ServerConnectionInfo : DBConnectionInfo
    {
        public string URL { get => Host; set => Host = value; }
        public string PORT { get => Port; set => Port = value; }
        public string DATABASE { get => ServiceName; set => ServiceName = value; }
        public string ID { get => UserID; set => UserID = value; }
        public string PW { get; set; }
    }

    public class MSSQLConnectionInfo : ServerConnectionInfo { }

    public class ORACLEConnectionInfo : ServerConnectionInfo { }
}
