using Microsoft.Data.SqlClient;

// Reads and sets rows through the SQL Server stand-in, for what no page of a test's job does.
public static class Db
{
    static SqlConnection Open(Site site)
    {
        var c = new SqlConnection($"Data Source=127.0.0.1,{site.SqlPort};Initial Catalog=cylaRex;User ID=sa;Password=sa;Encrypt=false;Pooling=false");
        c.Open();
        return c;
    }

    public static int Exec(Site site, string sql)
    {
        using var c = Open(site);
        using var cmd = new SqlCommand(sql, c);
        return cmd.ExecuteNonQuery();
    }

    // A district of the site's city (成都), as the administrator adds one; returns its Area_ID.
    public static string District(Site site, string name)
    {
        Exec(site, $"insert into YX_QuYu (Area_Name, YX_BigName, YX_Key) values (N'{name}', N'成都', 1)");
        return Scalar(site, $"select Area_ID from YX_QuYu where Area_Name = N'{name}'").ToString();
    }

    public static object Scalar(Site site, string sql)
    {
        using var c = Open(site);
        using var cmd = new SqlCommand(sql, c);
        return cmd.ExecuteScalar();
    }
}
