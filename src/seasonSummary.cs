/*
 * Keeps one profile's cricket figures for the current tournament and across all tournaments as
 * string fields. It adds each finished match's row into both sets and writes them to the "season"
 * and "overAll" tables through detailObj. Reads are asynchronous: a callback name and object are
 * set on detailObj, a coroutine is started, and the result arrives in the named method.
 * generateSeason loads the tournament row, and addDatastoSeason then adds a match, saves both
 * totals and keeps a rolling last-ten list. It then files the match under a category label with
 * its own season row, and adds per-team player run tallies into the "PlayerRuns" table.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class seasonSummary : stringFunctions
{

    /// <summary>
    /// Tournament figures in the 18-column order used by every "season" and "overAll" row; they are
    /// summed as integers through stringtoint and stored back as strings.
    /// </summary>
    string Profile_id, tour_id, runs, balls, fours, sixs;
    string thirty, fifty, hundred, wkt, over, m_count;
    string notout, mom, high, innings;

    /// <summary>
    /// The same 18 figures summed across tournaments, loaded by setOverAllValues and written by
    /// updateOverAll.
    /// </summary>
    string Profile_id_overall, tour_id_overall, runs_overall, balls_overall, fours_overall, sixs_overall;
    string thirty_overall, fifty_overall, hundred_overall, wkt_overall, over_overall, m_count_overall;
    string notout_overall, offers_overall, seasoncount_overall;
    string mom_overall, high_overall, innings_overall;

    /// <summary>
    /// offers and seasoncount are loaded and saved with the row but no match row is ever added into
    /// them.
    /// </summary>
    string offers = string.Empty, seasoncount = string.Empty;

    public MatchDetail detailObj;
    public gameProgress progress;
    /// <summary>
    /// One nine-field row per added match (profile, tour, runs, balls, wickets, match count, overs,
    /// not outs, man of the match); updateLast10Value drops the oldest whenever the count passes
    /// ten.
    /// </summary>
    public ArrayList last10_Values = new ArrayList();

    /// <summary>
    /// Thirty rows of eleven ints, row N going to column "team_N" of the "PlayerRuns" table.
    /// </summary>
    public List<int[]> playerRuns = new List<int[]>();

    public List<string> teamName = new List<string>();
    /// <summary>
    /// The last match list given to addDatastoSeason; splitedSeasonVal reads it later, so it must
    /// be set before that callback runs.
    /// </summary>
    ArrayList currentScores = new ArrayList();

    /// <summary>
    /// Storage key for the current write; reassigned by several methods, so each one sets it again
    /// before use.
    /// </summary>
    string nameforsave = string.Empty;

    /// <summary>
    /// Set once the stored player runs have been added into playerRuns, so later calls write the
    /// tallies instead of reading and adding the stored values a second time.
    /// </summary>
    bool isPlayedDetailGet;

    public string last10tablename = string.Empty;

    string tourName = string.Empty;

    /// <summary>
    /// Fills the thirty rows up front so indexes 0 to 29 exist before getPlayerRunsfromDB adds into
    /// them or updateRunsAllDetails reads them.
    /// </summary>
    void Start()
    {
        for (int a = 0; a < 30; a++)
        {
            playerRuns.Add(new int[11]);
        }
    }

    public void generateSeason()
    {
        // The callback target is set before the coroutine starts so the query result is routed to
        // getSeasonValuesfromDB on this object.
        detailObj.CallBackFn = "getSeasonValuesfromDB";
        detailObj.CallBackObj = gameObject;
        // An empty tournament name is replaced with "selection" before the save key is read on the
        // next line.
        if (detailObj.Scores.getTournameforsave() == string.Empty)
            detailObj.Scores.setTourNameForSave("selection");
        nameforsave = detailObj.Scores.getTournameforsave_save();
        Debug.Log(detailObj.selectProfile(detailObj.profileId)[10] + "  : " + detailObj.Scores.getTournameforsave());
        // The eleventh field of the profile row and the tournament save name together pick the
        // season row to load.
        StartCoroutine(detailObj.SingleSelectWhere("season", detailObj.selectProfile(detailObj.profileId)[10], nameforsave, "*", detailObj.profileId));


        // A failure while refreshing the stands is only logged; the season query above has already
        // started.
        try
        {
            if (progress)
            {
                progress.standsObj.GetComponent<updateStands>().updateDetail();
            }
        }
        catch (System.Exception e)
        {
            Debug.Log(e);
        }
    }

    /// <summary>
    /// Loads the tournament row if one exists. When the result is empty, it builds an all-zero row
    /// for this profile and tournament and saves it at once, so later updates have a row to write
    /// to. Both paths go on to updatePlayerScores.
    /// </summary>
    public void getSeasonValuesfromDB(ArrayList list)
    {
        if (list.Count > 0)
        {
            // Only the first row is used, and it must hold at least 18 entries in the column
            // order.
            string[] data = (string[])list[0];

            Profile_id = data[0];
            tour_id = data[1];

            runs = data[2];
            balls = data[3];
            fours = data[4];
            sixs = data[5];

            thirty = data[6];
            fifty = data[7];
            hundred = data[8];


            wkt = data[9];
            over = data[10];
            m_count = data[11];
            notout = data[12];
            offers = data[13];
            seasoncount = data[14];
            mom = data[15];
            high = data[16];
            innings = data[17];

        }
        else
        {
            Profile_id = detailObj.profileId;
            tour_id = detailObj.Scores.getTournameforsave_save();

            runs = "0";
            balls = "0";
            fours = "0";
            sixs = "0";

            thirty = "0";
            fifty = "0";
            hundred = "0";

            wkt = "0";
            over = "0";
            m_count = "0";
            notout = "0";
            offers = "0";
            seasoncount = "0";
            mom = "0";
            high = "0";
            innings = "0";
            if (detailObj.Scores.getTournameforsave() == string.Empty)
                detailObj.Scores.setTourNameForSave("selection");
            updateSeason();
        }
        updatePlayerScores();
    }

    public void updateSeason()
    {
        // The key is re-read from Scores because nameforsave may still hold a category label from
        // an earlier write.
        nameforsave = detailObj.Scores.getTournameforsave_save();
        // Column names and values are paired by position, so the two arrays must keep the same
        // order.
        string[] columns = new string[] { "Profile_id", "tour_id", "runs", "balls", "fours", "sixs", "thirty", "fifty", "hundred", "wkt"
            ,"over","m_count","notout","offers","seasoncount","mom","high","innings"};
        string[] values = new string[] { Profile_id, tour_id, runs, balls, fours, sixs, thirty, fifty, hundred, wkt, over, m_count, notout, offers, seasoncount, mom, high, innings };
        detailObj.UpdateTable("season", detailObj.selectProfile(detailObj.profileId)[10], nameforsave, columns, values);
    }


    /// <summary>
    /// Returns the tournament figures as a one-row list in column order, the same shape
    /// getSeasonValuesfromDB and addDatastoSeason read.
    /// </summary>
    public ArrayList getSeasonValues()
    {
        ArrayList list = new ArrayList();
        string[] str = new string[] { Profile_id, tour_id, runs, balls, fours, sixs, thirty, fifty, hundred, wkt, over, m_count, notout, offers, seasoncount, mom, high, innings };
        list.Add(str);
        return list;
    }

    /// <summary>
    /// Adds one match row into the tournament and overall totals, saving each set, then records the
    /// match in the last-ten list. Counts are summed; for example stored runs "120" plus match runs
    /// "45" gives "165". Indexes 13 and 14 (offers, seasoncount) are not added.
    /// </summary>
    public void addDatastoSeason(ArrayList list)
    {
        currentScores = list;
        // The match row must be a string array of at least 18 entries in column order.
        string[] data = (string[])list[0];

        Profile_id = data[0];
        tour_id = data[1];

        runs = (stringtoint(runs) + stringtoint(data[2])).ToString();
        balls = (stringtoint(balls) + stringtoint(data[3])).ToString();
        fours = (stringtoint(fours) + stringtoint(data[4])).ToString();
        sixs = (stringtoint(sixs) + stringtoint(data[5])).ToString();

        thirty = (stringtoint(thirty) + stringtoint(data[6])).ToString();
        fifty = (stringtoint(fifty) + stringtoint(data[7])).ToString();
        hundred = (stringtoint(hundred) + stringtoint(data[8])).ToString();


        wkt = (stringtoint(wkt) + stringtoint(data[9])).ToString();
        over = (stringtoint(over) + stringtoint(data[10])).ToString();
        m_count = (stringtoint(m_count) + stringtoint(data[11])).ToString();
        notout = (stringtoint(notout) + stringtoint(data[12])).ToString();
        mom = (stringtoint(mom) + stringtoint(data[15])).ToString();
        // The stored high is compared with the match's data[16]; when that is larger, the value
        // stored is taken from the match runs at data[2].
        if (stringtoint(high) < stringtoint(data[16]))
        {
            high = (stringtoint(data[2])).ToString();
        }
        innings = (stringtoint(innings) + stringtoint(data[17])).ToString();

        // The tournament row is saved before the overall totals are touched, using the key
        // updateSeason reads from Scores.
        updateSeason();

        Profile_id_overall = data[0];
        tour_id_overall = data[1];

        runs_overall = (stringtoint(runs_overall) + stringtoint(data[2])).ToString();
        balls_overall = (stringtoint(balls_overall) + stringtoint(data[3])).ToString();
        fours_overall = (stringtoint(fours_overall) + stringtoint(data[4])).ToString();
        sixs_overall = (stringtoint(sixs_overall) + stringtoint(data[5])).ToString();

        thirty_overall = (stringtoint(thirty_overall) + stringtoint(data[6])).ToString();
        fifty_overall = (stringtoint(fifty_overall) + stringtoint(data[7])).ToString();
        hundred_overall = (stringtoint(hundred_overall) + stringtoint(data[8])).ToString();


        wkt_overall = (stringtoint(wkt_overall) + stringtoint(data[9])).ToString();
        over_overall = (stringtoint(over_overall) + stringtoint(data[10])).ToString();
        m_count_overall = (stringtoint(m_count_overall) + stringtoint(data[11])).ToString();
        notout_overall = (stringtoint(notout_overall) + stringtoint(data[12])).ToString();
        mom_overall = (stringtoint(mom_overall) + stringtoint(data[15])).ToString();
        // Same high-score rule as the tournament figures, applied to the overall value.
        if (stringtoint(high_overall) < stringtoint(data[16]))
        {
            high_overall = (stringtoint(data[2])).ToString();
        }
        innings_overall = (stringtoint(innings_overall) + stringtoint(data[17])).ToString();


        updateOverAll();

        // The order here puts match count (data[11]) before overs (data[10]); updateLast10Value
        // reads positions 5 and 6 in that same order.
        last10_Values.Add(new string[] { data[0], data[1], data[2], data[3], data[9], data[11], data[10], data[12], data[15] });
        updateLast10Value();
    }

    /// <summary>
    /// Writes the overall totals under the tournament save name with an empty third key, unlike
    /// updateSeason, which passes the profile field and save name.
    /// </summary>
    public void updateOverAll()
    {

        string tourid = detailObj.Scores.getTournameforsave_save();
        string[] columns = new string[] { "Profile_id", "tour_id", "runs", "balls", "fours", "sixs", "thirty", "fifty", "hundred", "wkt"
            ,"over","m_count","notout","offers","seasoncount","mom","high","innings"};
        string[] values = new string[] { Profile_id_overall, tour_id_overall, runs_overall, balls_overall, fours_overall, sixs_overall, thirty_overall, fifty_overall, hundred_overall,
            wkt_overall, over_overall, m_count_overall, notout_overall,  offers_overall, seasoncount_overall,mom_overall,high_overall,innings_overall};
        detailObj.UpdateTable("overAll", tourid, string.Empty, columns, values);


    }

    /// <summary>
    /// Returns the overall totals as a one-row list in the same column order as the table.
    /// </summary>
    public ArrayList getOverAllData()
    {
        ArrayList list = new ArrayList();
        list.Add(new string[] { Profile_id_overall, tour_id_overall, runs_overall, balls_overall, fours_overall, sixs_overall, thirty_overall, fifty_overall, hundred_overall,
            wkt_overall, over_overall, m_count_overall, notout_overall,  offers_overall, seasoncount_overall,mom_overall,high_overall,innings_overall});
        return list;
    }

    /// <summary>
    /// Loads the overall totals from a query result, or sets them to zeros for this profile and
    /// tournament when the result is empty. Unlike getSeasonValuesfromDB, the empty case writes
    /// nothing. A bad row, such as a non-string-array entry or fewer than 18 values, is only
    /// logged, and any fields assigned before the failure keep their new values.
    /// </summary>
    public void setOverAllValues(ArrayList list)
    {
        try
        {
            if (list.Count > 0)
            {
                string[] data = (string[])list[0];

                Profile_id_overall = data[0];
                tour_id_overall = data[1];

                runs_overall = data[2];
                balls_overall = data[3];
                fours_overall = data[4];
                sixs_overall = data[5];

                thirty_overall = data[6];
                fifty_overall = data[7];
                hundred_overall = data[8];


                wkt_overall = data[9];
                over_overall = data[10];
                m_count_overall = data[11];
                notout_overall = data[12];
                offers_overall = data[13];
                seasoncount_overall = data[14];
                mom_overall = data[15];
                high_overall = data[16];
                innings_overall = data[17];

            }
            else
            {
                Profile_id_overall = detailObj.profileId;
                tour_id_overall = detailObj.Scores.getTournameforsave_save();

                runs_overall = "0";
                balls_overall = "0";
                fours_overall = "0";
                sixs_overall = "0";

                thirty_overall = "0";
                fifty_overall = "0";
                hundred_overall = "0";

                wkt_overall = "0";
                over_overall = "0";
                m_count_overall = "0";
                notout_overall = "0";
                offers_overall = "0";
                seasoncount_overall = "0";
                mom_overall = "0";
                high_overall = "0";
                innings_overall = "0";
            }
        }
        catch (System.Exception e)
        {
            Debug.Log(e);
        }
    }


    /// <summary>
    /// Trims the list, turns the rows into one array per field, and saves each array as a single
    /// joined string. It then asks for "seasonList", whose result goes to getSeasonListfromDB.
    /// </summary>
    public void updateLast10Value()
    {
        // Only one entry is removed per call: eleven rows become ten, the list kept in adding
        // order.
        if (last10_Values.Count > 10)
        {
            last10_Values.RemoveAt(0);
        }

        string[] pro_ = new string[last10_Values.Count];
        string[] tour_ = new string[last10_Values.Count];
        string[] run_ = new string[last10_Values.Count];
        string[] ball_ = new string[last10_Values.Count];
        string[] wkt_ = new string[last10_Values.Count];
        string[] matchc_ = new string[last10_Values.Count];
        string[] over_ = new string[last10_Values.Count];
        string[] notout_ = new string[last10_Values.Count];
        string[] mom_ = new string[last10_Values.Count];

        // Each row's fields are copied into column arrays at the same index, so position a in
        // every joined string refers to the same match.
        for (int a = 0; a < last10_Values.Count; a++)
        {
            string[] data = (string[])last10_Values[a];
            pro_[a] = data[0];
            tour_[a] = data[1];
            run_[a] = data[2];
            ball_[a] = data[3];
            wkt_[a] = data[4];
            matchc_[a] = data[5];
            over_[a] = data[6];
            notout_[a] = data[7];
            mom_[a] = data[8];
        }

        string[] columns = new string[] { "Profile_id", "tour_id", "runs", "balls", "wkt", "over", "m_count", "notout", "mom" };
        // The values follow the column order wkt, over, m_count, so over_ and matchc_ are given in
        // that order here.
        detailObj.UpdateTable(last10tablename, detailObj.Scores.getTournameforsave_save(), string.Empty, columns, new string[]{
            stringArraytostring(pro_),stringArraytostring(tour_),stringArraytostring(run_),stringArraytostring(ball_),
            stringArraytostring(wkt_),stringArraytostring(over_),stringArraytostring(matchc_),stringArraytostring(notout_),stringArraytostring(mom_)});

        // The callback target is changed to getSeasonListfromDB right before this query, replacing
        // the target set by generateSeason.
        detailObj.CallBackFn = "getSeasonListfromDB";
        detailObj.CallBackObj = gameObject;
        StartCoroutine(detailObj.SingleSelectWhere("seasonList", detailObj.selectProfile(detailObj.profileId)[10], "*", detailObj.profileId));
    }

    /// <summary>
    /// Maps the current tournament to a category label and adds it once to the profile's
    /// comma-separated season list. It then updates that category's season row and the player
    /// tallies.
    /// </summary>
    public void getSeasonListfromDB(ArrayList list)
    {
        nameforsave = detailObj.Scores.getTournameforsave_save();

        tourName = detailObj.getCurrentTour()[1];

        // Save names "oneandone0" to "oneandone9" and "triserius" are treated as "country" tours.
        for (int a = 0; a < 10; a++)
        {
            if (detailObj.Scores.getTournameforsave_save() == "oneandone" + a)
            {
                tourName = "country";
            }
        }

        if (detailObj.Scores.getTournameforsave_save() == "triserius")
        {
            tourName = "country";
        }
        // The checks run in order: tourName division and U19 names first, then the Scores name for
        // "state", "ipl" and "bbl", then country. For example, a non-test "state" match with a
        // maximum over of 50 gets "LIST-A", and one with 20 gets "STATE-T20". If nothing matches,
        // the save name from above is kept.
        if (tourName == "div3")
        {
            nameforsave = "DIV-III";
        }
        else if (tourName == "div2")
        {
            nameforsave = "DIV-II";
        }
        else if (tourName == "div1")
        {
            nameforsave = "DIV-I";
        }
        else if (tourName == "div3_u19" || tourName == "div2_u19" || tourName == "div1_u19")
        {
            nameforsave = "U19-STATE";
        }
        else if (tourName == "div3_u19_wc" || tourName == "div2_u19_wc" || tourName == "div1_u19_wc")
        {
            nameforsave = "U19-COUNTRY";
        }
        else if (detailObj.Scores.getTournameforsave() == "state")
        {
            if (detailObj.isTestMatch)
            {
                nameforsave = "FIRST CLASS";
            }
            else if (detailObj.getMaxOver() > 20)
            {
                nameforsave = "LIST-A";
            }
            else
                nameforsave = "STATE-T20";
        }
        else if (detailObj.Scores.getTournameforsave() == "ipl")
        {
            nameforsave = "IND-LEAGUE";
        }
        else if (detailObj.Scores.getTournameforsave() == "bbl")
        {
            nameforsave = "AUS-LEAGUE";
        }
        else if (tourName == "country" || nameforsave == "country")
        {
            if (detailObj.isTestMatch)
            {
                nameforsave = "INTL-TEST";
            }
            else if (detailObj.getMaxOver() > 20)
            {
                nameforsave = "INTL-ODI";
            }
            else
                nameforsave = "INTL-T20";
        }


        Debug.Log("Season List :" + nameforsave + " : " + list.Count);
        // "selection" tours are left out of the category list and split season but still reach
        // updatePlayerScores.
        if (tourName != "selection")
        {
            // With no stored row the list starts with this label alone; otherwise the first field
            // of the first row is the comma-separated list.
            if (list.Count < 1)
                detailObj.UpdateTable("seasonList", detailObj.selectProfile(detailObj.profileId)[10], string.Empty, new string[] { "list" }, new string[] { nameforsave });
            else
            {
                string savedList = ((string[])list[0])[0];

                string[] list_ = stringtoarray(savedList, ",");
                bool isCreate = true;
                // The label is appended only if absent, so "DIV-I,LIST-A" plus "INTL-T20" becomes
                // "DIV-I,LIST-A,INTL-T20", and a repeat leaves the row unwritten.
                for (int a = 0; a < list_.Length; a++)
                {
                    if (list_[a] == nameforsave)
                    {
                        isCreate = false;
                        break;
                    }
                }
                if (isCreate)
                {
                    savedList = savedList + "," + nameforsave;
                    detailObj.UpdateTable("seasonList", detailObj.selectProfile(detailObj.profileId)[10], string.Empty, new string[] { "list" }, new string[] { savedList });
                }
            }

            updateSplitedSeason();
        }

        updatePlayerScores();
    }

    /// <summary>
    /// The first call reads the stored tallies and lets the callback add them into playerRuns;
    /// later calls only write the current tallies.
    /// </summary>
    public void updatePlayerScores()
    {
        if (!isPlayedDetailGet)
        {
            detailObj.CallBackFn = "getPlayerRunsfromDB";
            detailObj.CallBackObj = gameObject;
            StartCoroutine(detailObj.SingleSelectWhere("PlayerRuns", detailObj.selectProfile(detailObj.profileId)[10], detailObj.Scores.getTournameforsave_save(), "*", detailObj.profileId));
        }
        else
        {
            updateRunsAllDetails();
        }
    }
    /// <summary>
    /// Each stored column is a comma-separated list of up to eleven ints, added into the matching
    /// playerRuns row. A short list or a column beyond row 29 throws inside the try, so only those
    /// slots are skipped and logged. The flag is set even when no row exists, so an empty table is
    /// read only once.
    /// </summary>
    public void getPlayerRunsfromDB(ArrayList list)
    {
        if (list.Count > 0)
        {
            string[] data = (string[])list[0];
            // Rebuilds the thirty rows if the list was emptied, so indexing from zero does not
            // fail.
            if (playerRuns.Count < 1)
            {
                for (int a = 0; a < 30; a++)
                {
                    playerRuns.Add(new int[11]);
                }
            }

            for (int a = 0; a < data.Length; a++)
            {
                int[] tempList = stringToIntArray(data[a], ",");
                for (int b = 0; b < 11; b++)
                {
                    try
                    {
                        playerRuns[a][b] += tempList[b];
                    }
                    catch (System.Exception e) { Debug.Log(e); }
                }
            }
        }
        isPlayedDetailGet = true;
        updateRunsAllDetails();
    }
    /// <summary>
    /// Writes all thirty rows as "team_0" to "team_29" columns under the tournament key, each row
    /// joined by IntArraytostring.
    /// </summary>
    public void updateRunsAllDetails()
    {
        string[] columns = new string[30];
        string[] values = new string[30];
        for (int a = 0; a < 30; a++)
        {
            columns[a] = "team_" + a;
            values[a] = IntArraytostring(playerRuns[a]);
        }
        detailObj.UpdateTable("PlayerRuns", detailObj.selectProfile(detailObj.profileId)[10], detailObj.Scores.getTournameforsave_save(), columns, values);

        // progress is optional; when it is set, it is told through SendMessage to refresh, and any
        // failure is only logged.
        if (progress)
        {
            try { progress.SendMessage("getAllDetail"); }
            catch (System.Exception e) { Debug.Log(e); }
        }
    }

    /// <summary>
    /// Works out the same category label as getSeasonListfromDB, then requests the season row
    /// stored under that label. The result comes back to splitedSeasonVal through retunSeasonObj
    /// and returnSeasonFn, a separate pair from CallBackFn and CallBackObj.
    /// </summary>
    public void updateSplitedSeason()
    {
        nameforsave = detailObj.Scores.getTournameforsave_save();

        tourName = detailObj.getCurrentTour()[1];

        for (int a = 0; a < 10; a++)
        {
            if (detailObj.Scores.getTournameforsave_save() == "oneandone" + a)
            {
                tourName = "country";
            }
        }

        if (detailObj.Scores.getTournameforsave_save() == "triserius")
        {
            tourName = "country";
        }
        if (tourName == "div3")
        {
            nameforsave = "DIV-III";
        }
        else if (tourName == "div2")
        {
            nameforsave = "DIV-II";
        }
        else if (tourName == "div1")
        {
            nameforsave = "DIV-I";
        }
        else if (tourName == "div3_u19" || tourName == "div2_u19" || tourName == "div1_u19")
        {
            nameforsave = "U19-STATE";
        }
        else if (tourName == "div3_u19_wc" || tourName == "div2_u19_wc" || tourName == "div1_u19_wc")
        {
            nameforsave = "U19-COUNTRY";
        }
        else if (detailObj.Scores.getTournameforsave() == "state")
        {
            if (detailObj.isTestMatch)
            {
                nameforsave = "FIRST CLASS";
            }
            else if (detailObj.getMaxOver() > 20)
            {
                nameforsave = "LIST-A";
            }
            else
                nameforsave = "STATE-T20";
        }
        else if (detailObj.Scores.getTournameforsave() == "ipl")
        {
            nameforsave = "IND-LEAGUE";
        }
        else if (detailObj.Scores.getTournameforsave() == "bbl")
        {
            nameforsave = "AUS-LEAGUE";
        }
        else if (tourName == "country" || nameforsave == "country")
        {
            if (detailObj.isTestMatch)
            {
                nameforsave = "INTL-TEST";
            }
            else if (detailObj.getMaxOver() > 20)
            {
                nameforsave = "INTL-ODI";
            }
            else
                nameforsave = "INTL-T20";
        }
        detailObj.retunSeasonObj = gameObject;
        detailObj.returnSeasonFn = "splitedSeasonVal";
        detailObj.SelectSeasonData("season", detailObj.selectProfile(detailObj.profileId)[10], nameforsave, "*", detailObj.profileId);
    }

    /// <summary>
    /// Builds the category season row from the last match in currentScores, plus the stored
    /// category row when one exists, and saves it under the label. The locals hide the fields of
    /// the same names, so the tournament figures are not changed; offers and seasoncount are not
    /// declared here and come from the tournament fields.
    /// </summary>
    public void splitedSeasonVal(ArrayList list)
    {
        string[] currentSeason = (string[])currentScores[0];

        string Profile_id = currentSeason[0];
        string tour_id = currentSeason[1];

        string runs = currentSeason[2];
        string balls = currentSeason[3];
        string fours = currentSeason[4];
        string sixs = currentSeason[5];

        string thirty = currentSeason[6];
        string fifty = currentSeason[7];
        string hundred = currentSeason[8];


        string wkt = currentSeason[9];
        string over = currentSeason[10];
        string m_count = currentSeason[11];
        string notout = currentSeason[12];
        string mom = currentSeason[15];
        // With no stored category row, the high starts from the match runs at index 2.
        string high = currentSeason[2];
        string innings = currentSeason[17];
        if (list.Count > 0)
        {
            string[] data = (string[])list[0];

            Profile_id = data[0];
            tour_id = data[1];

            runs = (stringtoint(runs) + stringtoint(data[2])).ToString();
            balls = (stringtoint(balls) + stringtoint(data[3])).ToString();
            fours = (stringtoint(fours) + stringtoint(data[4])).ToString();
            sixs = (stringtoint(sixs) + stringtoint(data[5])).ToString();

            thirty = (stringtoint(thirty) + stringtoint(data[6])).ToString();
            fifty = (stringtoint(fifty) + stringtoint(data[7])).ToString();
            hundred = (stringtoint(hundred) + stringtoint(data[8])).ToString();


            wkt = (stringtoint(wkt) + stringtoint(data[9])).ToString();
            over = (stringtoint(over) + stringtoint(data[10])).ToString();
            m_count = (stringtoint(m_count) + stringtoint(data[11])).ToString();
            notout = (stringtoint(notout) + stringtoint(data[12])).ToString();
            mom = (stringtoint(mom) + stringtoint(data[15])).ToString();
            // Here the larger value from data[16] is kept directly.
            if (stringtoint(high) < stringtoint(data[16]))
            {
                high = (stringtoint(data[16])).ToString();
            }
            innings = (stringtoint(innings) + stringtoint(data[17])).ToString();
        }

        // The label is worked out again because nameforsave is a shared field and may have been
        // reassigned since updateSplitedSeason set it.
        tourName = detailObj.getCurrentTour()[1];

        for (int a = 0; a < 10; a++)
        {
            if (detailObj.Scores.getTournameforsave_save() == "oneandone" + a)
            {
                tourName = "country";
            }
        }

        if (detailObj.Scores.getTournameforsave_save() == "triserius")
        {
            tourName = "country";
        }
        if (tourName == "div3")
        {
            nameforsave = "DIV-III";
        }
        else if (tourName == "div2")
        {
            nameforsave = "DIV-II";
        }
        else if (tourName == "div1")
        {
            nameforsave = "DIV-I";
        }
        else if (tourName == "div3_u19" || tourName == "div2_u19" || tourName == "div1_u19")
        {
            nameforsave = "U19-STATE";
        }
        else if (tourName == "div3_u19_wc" || tourName == "div2_u19_wc" || tourName == "div1_u19_wc")
        {
            nameforsave = "U19-COUNTRY";
        }
        else if (detailObj.Scores.getTournameforsave() == "state")
        {
            if (detailObj.isTestMatch)
            {
                nameforsave = "FIRST CLASS";
            }
            else if (detailObj.getMaxOver() > 20)
            {
                nameforsave = "LIST-A";
            }
            else
                nameforsave = "STATE-T20";
        }
        else if (detailObj.Scores.getTournameforsave() == "ipl")
        {
            nameforsave = "IND-LEAGUE";
        }
        else if (detailObj.Scores.getTournameforsave() == "bbl")
        {
            nameforsave = "AUS-LEAGUE";
        }
        else if (tourName == "country" || nameforsave == "country")
        {
            if (detailObj.isTestMatch)
            {
                nameforsave = "INTL-TEST";
            }
            else if (detailObj.getMaxOver() > 20)
            {
                nameforsave = "INTL-ODI";
            }
            else
                nameforsave = "INTL-T20";
        }
        Debug.Log("Season List :" + nameforsave + " : " + list.Count);

        string[] columns = new string[] { "Profile_id", "tour_id", "runs", "balls", "fours", "sixs", "thirty", "fifty", "hundred", "wkt"
            ,"over","m_count","notout","offers","seasoncount","mom","high","innings"};
        string[] values = new string[] { Profile_id, tour_id, runs, balls, fours, sixs, thirty, fifty, hundred, wkt, over, m_count, notout, offers, seasoncount, mom, high, innings };
        // Saved under the category label instead of the tournament save name, giving one season
        // row per category.
        detailObj.UpdateTable("season", detailObj.selectProfile(detailObj.profileId)[10], nameforsave, columns, values);
    }
}
