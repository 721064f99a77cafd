using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Profile and current-tour access on top of dbAccess. Profile rows live at
/// CCFinalDB/changeDB/user id/profile id/profile and the current tour at .../profile id/c_tour.
/// </summary>
public class Database : dbAccess
{
    /// <summary>
    /// Profile rows already read from the database, by profile id. Every profile read
    /// (SingleSelectWhere("profile", ...)) refreshes the entry, and updateAgeandYear writes through it.
    /// </summary>
    private Dictionary<string, string[]> profileRows = new Dictionary<string, string[]>();

    /// <summary>
    /// The same value as profileId: readers pass either one, and the writers always use profileId.
    /// </summary>
    public string currentProfile
    {
        get { return profileId; }
        set { profileId = value; }
    }

    public void Start_database()
    {
        startDatabase();
    }

    /// <summary>
    /// Answers at once from the rows already read. A profile not read yet gives a row of empty
    /// columns.
    /// </summary>
    public string[] selectProfile(string id)
    {
        string[] row;
        if (profileRows.TryGetValue(id, out row))
        {
            return row;
        }
        row = new string[14];
        for (int i = 0; i < row.Length; i++)
        {
            row[i] = string.Empty;
        }
        return row;
    }

    /// <summary>
    /// A profile row read for the current profileId is kept for selectProfile.
    /// </summary>
    public override ArrayList arrangeAllData(string tableName, Dictionary<string, object> dict)
    {
        ArrayList rows = base.arrangeAllData(tableName, dict);
        if (tableName == "profile" && rows.Count > 0)
        {
            profileRows[profileId] = (string[])rows[0];
        }
        return rows;
    }

    /// <summary>
    /// Columns 9 (age offset), 10 (season year) and 11 (end age / debut count) of the profile.
    /// </summary>
    public void updateAgeandYear(int age, int year, string profile, int end_age)
    {
        string[] row = selectProfile(profile);
        row[9] = age.ToString();
        row[10] = year.ToString();
        row[11] = end_age.ToString();
        profileRows[profile] = row;
        UpdateTable("profile", string.Empty, string.Empty, new string[] { "age", "year", "end_age" },
            new string[] { row[9], row[10], row[11] });
    }

    public void deleteCols(string tableName, string profile)
    {
        DeleteCol(tableName, profile);
    }

    /// <summary>
    /// The c_tour row goes to CallBackFn on CallBackObj, which the caller sets first.
    /// </summary>
    public void getCurrentTourFromDB()
    {
        StartCoroutine(SingleSelectWhere("c_tour", "*", profileId));
    }

    /// <summary>
    /// vals: profile id, tour id, winner, offer name.
    /// </summary>
    public void insertCurrentTour(string[] vals)
    {
        InsertInto("c_tour", new string[] { "Profile_id", "tour_id", "winner", "offerName" }, vals);
    }
}
