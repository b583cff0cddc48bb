/*
 * Holds a database connection's host, port, service name and user ID as plain strings, with no
 * defaults or validation.
 */
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Oracle.ManagedDataAccess.Client;

namespace SpeedERD
{
	public class DBConnectionInfo
	{
		string host;
		string port;
		string serviceName;
		string userId;
		public DBConnectionInfo()
		{
		}
		public string Host { get { return host; } set { host = value; } }
		/// <summary>
		/// The port is kept as text and is not parsed here.
		/// </summary>
		public string Port { get { return port; } set { port = value; } }
		public string ServiceName { get { return serviceName; } set { serviceName = value; } }
		public string UserID { get { return userId; } set { userId = value; } }
	}
}
