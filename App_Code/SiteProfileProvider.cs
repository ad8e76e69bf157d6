/*
 * Stores profile properties as one row per user and property name, with each value kept as
 * invariant-culture text. GetPropertyValues starts every requested property at its default and
 * overwrites the ones that have a stored non-null row. SetPropertyValues replaces the row of each
 * dirty property with a delete followed by an insert. Each call opens and disposes its own
 * connection. Every management member throws NotSupportedException, so only loading and saving the
 * current user's profile work.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Globalization;
using System.Web.Profile;

// The profile provider that Web.config's <profile> names: it keeps each user's properties (U_ID,
// U_Name, U_Type, ...; the user is the anonymous id) in the site's database, table YX_Profile.
// Mono's own SqliteProfileProvider can't save: it writes the activity date on a second
// connection while its first one still holds the SQLite file in a transaction.
// Mono generates ProfileCommon (the pages' Profile) only when App_Code holds a file: this one.
public class SiteProfileProvider : ProfileProvider
{
    /// <summary>
    /// The name is fixed at "/" and assignments are ignored, so the stored rows carry no
    /// application name.
    /// </summary>
    public override string ApplicationName { get { return "/"; } set { } }

    /// <summary>
    /// The caller owns the returned open connection; both callers dispose it with using.
    /// </summary>
    static SqlConnection Open()
    {
        SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString);
        conn.Open();
        return conn;
    }

    public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
    {
        SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
        // Every requested property gets an entry first, so one with no stored row keeps the
        // default value from its SettingsProperty.
        foreach (SettingsProperty property in collection)
            values.Add(new SettingsPropertyValue(property));
        using (SqlConnection conn = Open())
        {
            SqlCommand cmd = new SqlCommand("select PropertyName,PropertyValue from YX_Profile where UserName=@UserName", conn);
            cmd.Parameters.AddWithValue("@UserName", (string)context["UserName"]);
            using (SqlDataReader dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                {
                    // A stored name that the profile no longer declares gives null here and is
                    // skipped.
                    SettingsPropertyValue value = values[dr.GetString(0)];
                    if (value != null && !dr.IsDBNull(1))
                    {
                        // The invariant culture mirrors the save path: a decimal saved as "12.5"
                        // reads back as 12.5 whatever the request culture is. Convert.ChangeType
                        // on a string handles only IConvertible target types and throws for
                        // others.
                        value.PropertyValue = Convert.ChangeType(dr.GetString(1), value.Property.PropertyType, CultureInfo.InvariantCulture);
                        // Clearing IsDirty keeps a value that was just loaded from being written
                        // back on the next save.
                        value.IsDirty = false;
                    }
                }
            }
        }
        return values;
    }

    public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
    {
        using (SqlConnection conn = Open())
        {
            foreach (SettingsPropertyValue value in collection)
            {
                // Only values changed since loading are written; untouched properties keep their
                // stored rows.
                if (!value.IsDirty) continue;
                // Delete followed by insert replaces any earlier row for this user and property,
                // so repeated saves do not add duplicate rows.
                SqlCommand delete = new SqlCommand("delete from YX_Profile where UserName=@UserName and PropertyName=@PropertyName", conn);
                delete.Parameters.AddWithValue("@UserName", (string)context["UserName"]);
                delete.Parameters.AddWithValue("@PropertyName", value.Name);
                delete.ExecuteNonQuery();
                SqlCommand insert = new SqlCommand("insert into YX_Profile(UserName,PropertyName,PropertyValue) values(@UserName,@PropertyName,@PropertyValue)", conn);
                insert.Parameters.AddWithValue("@UserName", (string)context["UserName"]);
                insert.Parameters.AddWithValue("@PropertyName", value.Name);
                // Values are saved as invariant-culture text so GetPropertyValues can parse them
                // back the same way on a server with any culture.
                insert.Parameters.AddWithValue("@PropertyValue", (object)Convert.ToString(value.PropertyValue, CultureInfo.InvariantCulture) ?? DBNull.Value);
                insert.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// This and every member below throw for any input; bulk deletion, counting and searching of
    /// profiles are unavailable.
    /// </summary>
    public override int DeleteProfiles(ProfileInfoCollection profiles) { throw new NotSupportedException(); }
    public override int DeleteProfiles(string[] usernames) { throw new NotSupportedException(); }
    public override int DeleteInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate) { throw new NotSupportedException(); }
    public override int GetNumberOfInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate) { throw new NotSupportedException(); }
    public override ProfileInfoCollection GetAllProfiles(ProfileAuthenticationOption authenticationOption, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
    public override ProfileInfoCollection GetAllInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
    public override ProfileInfoCollection FindProfilesByUserName(ProfileAuthenticationOption authenticationOption, string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
    public override ProfileInfoCollection FindInactiveProfilesByUserName(ProfileAuthenticationOption authenticationOption, string usernameToMatch, DateTime userInactiveSinceDate, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
}
