using Microsoft.Data.Sqlite;

// Reads and sets rows straight in the stand-in's SQLite file, for what no page of a test's job does.
public static class Db
{
    static SqliteConnection Open(Site site)
    {
        var c = new SqliteConnection($"Data Source={site.Root}/App_Data/run/test.db;Default Timeout=30");
        c.Open();
        return c;
    }

    public static int Exec(Site site, string sql)
    {
        using var c = Open(site);
        using var cmd = new SqliteCommand(sql, c);
        return cmd.ExecuteNonQuery();
    }

    public static object Scalar(Site site, string sql)
    {
        using var c = Open(site);
        using var cmd = new SqliteCommand(sql, c);
        return cmd.ExecuteScalar();
    }
}
