// Test helper: runs one SQL text through System.Data.SqlClient against the site's SQL Server
// (the stand-in in stubs/) and prints each row's values separated by '|'.
using System;
using System.Data.SqlClient;

class Sql
{
    static void Main(string[] args)
    {
        using (SqlConnection con = new SqlConnection("Data Source=127.0.0.1," + args[0] + ";User ID=sa;Password=wykq"))
        {
            con.Open();
            SqlCommand cmd = new SqlCommand(args[1], con);
            for (int i = 2; i + 1 < args.Length; i += 2) cmd.Parameters.AddWithValue(args[i], args[i + 1]);
            using (SqlDataReader r = cmd.ExecuteReader())
            {
                do
                {
                    while (r.Read())
                    {
                        string[] row = new string[r.FieldCount];
                        for (int i = 0; i < r.FieldCount; i++) row[i] = r.IsDBNull(i) ? "NULL" : Convert.ToString(r.GetValue(i));
                        Console.WriteLine(string.Join("|", row));
                    }
                } while (r.NextResult());
            }
        }
    }
}
