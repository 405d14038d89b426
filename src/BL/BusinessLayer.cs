/*
 * Data-access methods that each open a new SQL Server connection through
 * Connection.CallConnection, run one stored procedure, and dispose the connection through using
 * blocks. CheckLogin, InsertUsers, DeleteUser and UpdateUsers catch every exception and return 0,
 * so callers treat 0 as failure. GetuserDetails has no catch, so its errors reach the caller. No
 * state is kept between calls.
 */
using EBSApp.Connections;
using System;
using System.Data;
using System.Data.SqlClient;

namespace EBSApp.BL
{
    public class BusinessLayer
    {
        /// <summary>
        /// Returns the first column of SP_LOGIN's first row as the user type. With no rows, or on
        /// any exception, the result stays 0. Both inputs are trimmed, so " bob " and "bob" match
        /// alike. A null argument throws inside the try and also yields 0.
        /// </summary>
        public int CheckLogin(string username, string password)
        {
            try
            {
                int UserType = 0;
                Connection objConnection = new Connection();
                using (var conn = objConnection.CallConnection())
                using (SqlCommand cmd = new SqlCommand("SP_LOGIN", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Userid", username.Trim());
                    cmd.Parameters.AddWithValue("@Password", password.Trim());
                    using (SqlDataReader login = cmd.ExecuteReader())
                    {
                        if (login.HasRows == true)
                        {
                            login.Read();
                            // Convert.ToInt32 throws on a DBNull value, and the catch turns that
                            // into 0.
                            UserType = Convert.ToInt32(login[0]);
                        }
                    }
                }
                return UserType;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// Passes the values untrimmed; User.CmdSave_Click trims them before calling. Returns the
        /// count from ExecuteNonQuery, or 0 on any exception.
        /// </summary>
        public int InsertUsers(string UserId, string Password, string Role, bool Status)
        {
            try
            {
                int i = 0;
                Connection objConnection = new Connection();
                using (var conn = objConnection.CallConnection())
                using (SqlCommand cmd = new SqlCommand("InsertUsers", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@UserId", UserId);
                    cmd.Parameters.AddWithValue("@Password", Password);
                    cmd.Parameters.AddWithValue("@Role", Role);
                    cmd.Parameters.AddWithValue("@Status", Status);
                    i = cmd.ExecuteNonQuery();
                    conn.Close();
                }
                return i;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
        /// <summary>
        /// Deletes by the AutoID row key. A result of 0 covers both "no matching row" and "an
        /// exception occurred", and callers cannot tell the two apart.
        /// </summary>
        public int DeleteUser(int AutoID)
        {
            try
            {
                int i = 0;
                Connection objConnection = new Connection();
                using (var conn = objConnection.CallConnection())
                using (SqlCommand cmd = new SqlCommand("DeleteUser", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@AutoID", AutoID);
                    i = cmd.ExecuteNonQuery();
                    conn.Close();
                }
                return i;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
        /// <summary>
        /// Sends AutoID plus all four editable fields in one call. Like the other writers, it
        /// returns ExecuteNonQuery's count, or 0 on error.
        /// </summary>
        public int UpdateUsers(int AutoID,string UserId, string Password, string Role,bool Status)
        {
            try
            {
                int i = 0;
                Connection objConnection = new Connection();
                using (var conn = objConnection.CallConnection())
                using (SqlCommand cmd = new SqlCommand("UpdateUsers", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@AutoID", AutoID);
                    cmd.Parameters.AddWithValue("@UserId",UserId);
                    cmd.Parameters.AddWithValue("@Password", Password);
                    cmd.Parameters.AddWithValue("@Role",Role);
                    cmd.Parameters.AddWithValue("@Status", Status);
                    i = cmd.ExecuteNonQuery();
                    conn.Close();
                }
                return i;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }



        /// <summary>
        /// The adapter reads over the connection that is already open. The filled DataTable stays
        /// usable after the using block disposes the connection on return.
        /// </summary>
        public DataTable GetuserDetails()
        {
            Connection objConnection = new Connection();
            using (var conn = objConnection.CallConnection())
            {
                SqlCommand cmd;
                cmd = new SqlCommand("SP_GETUSER_DETAILS", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                {
                    var dtbl = new DataTable();
                    sda.Fill(dtbl);
                    return dtbl;
                }
            }
        }
    }
}
