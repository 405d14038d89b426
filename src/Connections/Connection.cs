/*
 * Gives each caller its own opened SqlConnection, built from the ConnectStringEBS configuration
 * entry. The caller owns the connection and must dispose it.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;

namespace EBSApp.Connections
{
    public class Connection
    {
        public SqlConnection CallConnection()
        {
            SqlConnection conn = null;
            string cs = string.Empty;
            // The lookup sits outside the try, so a missing configuration entry throws without the
            // console message.
            cs = ConfigurationManager.ConnectionStrings["ConnectStringEBS"].ConnectionString;
            try
            {
                conn = new SqlConnection(cs);
                if (conn.State == System.Data.ConnectionState.Closed)
                {
                    conn.Open();
                }
                return conn;
            }
            catch (Exception ex)
            {
                // The message is written to the console, and the rethrow keeps the original stack
                // trace.
                Console.WriteLine("Error: " + ex.Message);
                throw;
            }
        }
    }
}
