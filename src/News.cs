/*
 * Builds a news headline for the player's latest match each time this panel is enabled. OnEnable
 * reads the first news row from the MatchDetail object, the profile's name and year, and the
 * season counters from seasonSummary, then calls showNews. For match rows, showNews picks the text
 * by score band (100+, 50+, 30+, lower), milestone counts, win or loss, innings and random draws.
 * Join_prefix supplies a lead-in clause and stores its draw in random_joinval, which the low-score
 * list reuses as an index. showEndoNews, seasonWin and seasonLoss write the headline directly, and
 * all of these rely on fields that OnEnable fills first.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// stringtoint comes from the stringFunctions base class and parses every numeric column read
/// below.
/// </summary>
public class News : stringFunctions
{
    MatchDetail detailObj;
    seasonSummary SummaryObj;
    /// <summary>
    /// First row returned by getNewsData, read by column. Column 2 selects the news type. Columns
    /// 3, 9 and 10 hold the team names, and column 3 is compared with 9 to tell which side won.
    /// Columns 7, 12, 13, 14 and 15 are parsed into currentScore, myInn, myteamScore,
    /// myOppteamScore and notoutstate. Column 11 is spliced into the milestone and season
    /// headlines.
    /// </summary>
    string[] newsFromtable;
    /// <summary>
    /// notoutstate starts as "n"; showNews only tests it against "y", so any other value counts as
    /// out.
    /// </summary>
    string playerName = string.Empty, playerLastName = string.Empty, myTeam = string.Empty, notoutstate = "n";
    public Text desc, headline;
    /// <summary>
    /// random_joinval holds the 1 to 9 draw from the most recent Join_prefix call. The low-score
    /// branch of showNews reads it right after that call to index its ten-entry list.
    /// </summary>
    int random_joinval, currentScore, myInn, startVal, hund_count, fifty_count, thirty_count, currentYear, myteamScore, myOppteamScore;
    public Image vijayHead;
    public Sprite[] vijaySprite;
    private void OnEnable()
    {
		// With int bounds Random.Range excludes the maximum, so the sprite index drawn here runs
		// from 0 to Length-3.
		vijayHead.sprite = vijaySprite [Random.Range (0, vijaySprite.Length-2)];
        // Both components sit on the one scene object named MatchDetail. GameObject.Find returns
        // null when no such object exists, and the GetComponent call then throws.
        detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        SummaryObj = GameObject.Find("MatchDetail").GetComponent<seasonSummary>();
        ArrayList list = detailObj.getNewsData();
        // With no news rows the panel hides itself at once. On a first enable newsFromtable then
        // stays null, so showNews and seasonWin must not be called until a row has been loaded.
        if (list.Count >= 1)
        {
            // Only the first row is shown; each ArrayList entry is cast back to a string array.
            newsFromtable = (string[])list[0];
            // Profile columns 1 and 2 fill the first and last name; column 10 of the same profile
            // row becomes currentYear below.
            string[] profile_data = detailObj.selectProfile(detailObj.currentProfile);
            playerName = profile_data[1];
            playerLastName = profile_data[2];
            // currentScore picks the score band in showNews, myInn separates the second-innings
            // (chase) wording, and myOppteamScore appears in one chase headline.
            currentScore = stringtoint(newsFromtable[7]);
            myInn = stringtoint(newsFromtable[12]);
            myOppteamScore = stringtoint(newsFromtable[14]);
            myteamScore = stringtoint(newsFromtable[13]);
            notoutstate = newsFromtable[15];
            // Season totals come from the first row of getOverAllData, which must hold at least
            // one row. Columns 6, 7 and 8 go to the thirty, fifty and hundred counters; the fifty
            // and hundred counts decide the milestone headlines.
            ArrayList summary_list = SummaryObj.getOverAllData();
            string[] summary_data = (string[])summary_list[0];
            thirty_count = stringtoint(summary_data[6]);
            fifty_count = stringtoint(summary_data[7]);
            hund_count = stringtoint(summary_data[8]);
            string[] data = detailObj.selectProfile(detailObj.currentProfile);
            currentYear = stringtoint(data[10]);
            // Runs only after every field above is set, because showNews and Join_prefix read all
            // of them.
            showNews();
        }
        else
        {
            this.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Chooses a headline from column 2 of the loaded row and writes it to both Text fields. A type
    /// with no assignment in its case writes an empty string.
    /// </summary>
    public void showNews()
    {
        string headline_val = string.Empty;
        string desc_val = string.Empty;
        // Column 2 is compared as exact, case-sensitive text, so these labels must match the
        // spellings stored in the news table.
        switch (newsFromtable[2])
        {
            // The retirement line uses only the first name.
            case "retaired":
                headline_val = playerName + " Retaired";
                desc_val = playerName + " Retaired";
                break;

            case "offer":

                break;

            // The winner line is only a starting value. Each later assignment overwrites it,
            // ending with the tie check after the column 8 branch.
            case "match":
                headline_val = newsFromtable[3] + " won the match";
                // Column 8 equal to "y" opens the player-centred headlines; any other value falls
                // through to a plain winner line.
                if (newsFromtable[8] == "y")
                {
                    // Column 3 equal to column 9 is the test used throughout for the column 9 side
                    // having won. Column 5 equal to the player's first name then selects the
                    // chase-down line.
                    if (newsFromtable[3].Equals(newsFromtable[9]))
                    {
                        if (newsFromtable[5] == playerName)
                        {
                            desc_val = playerName + " Cracked as " + newsFromtable[9] + " chased down against " + newsFromtable[10];
                            headline_val = playerName + " Cracked as " + newsFromtable[9] + " chased down against " + newsFromtable[10];
                        }
                        else {
                            desc_val = playerName + " is the Playmaker of all time in this T-20 format";
                            headline_val = playerName + " is the Playmaker of all time in this T-20 format";
                        }
                    }
                    else if (newsFromtable[3].Equals("tie"))
                    {
                        // A "tie" in column 3 is handled here and checked again after the whole
                        // column 8 branch, so a tie always ends with the same text.
                        headline_val = "Match Draw";
                        headline_val = playerName + " have faith in his team will qualify for the Playoffs";
                        desc_val = playerName + " have faith in his team will qualify for the Playoffs";
                    }
                    else {
                        desc_val = playerName + " have faith in his team will qualify for the Playoffs";
                    }

                    // Score bands are tested from the highest down, so a score of 120 lands here
                    // and never in the 50 or 30 bands. Any headline set in this band replaces the
                    // result lines chosen above.
                    if (currentScore >= 100)
                    {
                        // Milestones match exact season hundred counts only. For example, with
                        // hund_count 4 none of them apply, and the headline comes from the win or
                        // loss lines further down.
                        if (hund_count == 1)
                        {
                            headline_val = playerName + " scores his first ton in the  " + newsFromtable[11];
                        }
                        else if (hund_count == 3)
                        {
                            // The third-hundred milestone is the only one whose wording depends on
                            // the result, using the same column 3 to column 9 comparison.
                            if (newsFromtable[3].Equals(newsFromtable[9]))
                            {
                                headline_val = playerName + " scores his 3rd ton in the  " + newsFromtable[11] + "  that powers " + newsFromtable[9] + " to victory!";
                            }
                            else {
                                headline_val = playerName + " 3rd ton in the  " + newsFromtable[11] + "  goes in Vain as " + newsFromtable[9] + " lose to " + newsFromtable[10];
                            }
                        }
                        else if (hund_count == 5)
                        {
                            headline_val = playerName + " reaches new mile stone by scoring his 5th ton in the  " + newsFromtable[11] + " ! ";
                        }
                        else if (hund_count == 10)
                        {
                            headline_val = "We are witnessing a special talent says Kris Srikkanth on " + playerName + " reaching his 10th ton in the  " + newsFromtable[11] + " ";
                        }
                        else if (hund_count == 15)
                        {
                            headline_val = playerName + " scales new heights after scoring his 15th ton in the  " + newsFromtable[11];
                        }
                        else if (hund_count == 20)
                        {
                            // From the 20th hundred on, every milestone line adds playerLastName
                            // after the first name.
                            headline_val = playerName + "  " + playerLastName + " creates a new record after reaching his 20th ton in the  " + newsFromtable[11];
                        }
                        else if (hund_count == 25)
                        {
                            headline_val = playerName + "  " + playerLastName + " is a living legend says Kris Srikkanth after he hit his 25th ton in the  " + newsFromtable[11];
                        }
                        else if (hund_count == 30)
                        {
                            headline_val = playerName + "  " + playerLastName + " teaches the world of cricket how it is done after scoring his 30th ton.";
                        }
                        else if (hund_count == 35)
                        {
                            headline_val = "The No.of tons super star" + playerName + "  " + playerLastName + " has scored in the  " + newsFromtable[11];
                        }
                        else if (hund_count == 50)
                        {
                            headline_val = "'God of Cricket' says Kris Srikkanth" + playerName + "  " + playerLastName + " after he reached his 50th ton in the  " + newsFromtable[11];
                        }
                        else if (hund_count == 75)
                        {
                            headline_val = playerName + "  " + playerLastName + "  occupies a position where no one has ever been before! He has scored 75 tons in  " + newsFromtable[11] + "  cricket ";
                        }
                        else if (hund_count == 100)
                        {
                            headline_val = "'Living god' says Kris Srikkanth on Cricket super star " + playerName + " " + playerLastName + " unbelievable feat! He has now scored a 100 tons in  " + newsFromtable[11] + "  cricket";
                        }
                        else if (newsFromtable[3].Equals(newsFromtable[9]))
                        {
                            if (myInn == 2)
                            {
                                // Random.Range(1, 6) returns 1 to 5, one value for each numbered
                                // case below.
                                int val = Random.Range(1, 6);
                                switch (val)
                                {
                                    case 1:
                                        headline_val = playerName + " scores an amazing " + currentScore + " to chase down target of" + (myOppteamScore) + " set by " + newsFromtable[10];
                                        break;
                                    case 2:
                                        headline_val = playerName + " shows how it is done ! scores a brilliant " + currentScore + " to take " + newsFromtable[9] + " to victory";
                                        break;
                                    case 3:
                                        headline_val = playerName + " shows how it is done ! scores a brilliant " + currentScore + " to take " + newsFromtable[9] + " to victory";
                                        break;
                                    case 4:
                                        headline_val = "It was impossible to set a field for him says " + newsFromtable[10] + " skipper on " + playerName + "'s brilliant " + currentScore + "against them";
                                        break;
                                    case 5:
                                        headline_val = playerName + " was unstoppable " + newsFromtable[10] + "! scores a brilliant " + currentScore + "  and chases down the target successfully ";
                                        break;
                                    default:
                                        headline_val = "One of the best knocks I have ever seen! " + newsFromtable[9] + " coach on " + playerName + "'s superb " + currentScore + " against " + newsFromtable[10];
                                        break;
                                }
                            }
                            else
                            {
                                // Draws 1 to 8, each value selecting one numbered case.
                                int val = Random.Range(1, 9);
                                switch (val)
                                {
                                    case 1:
                                        headline_val = playerName + " destroys " + newsFromtable[10] + " on his way to " + currentScore;
                                        break;
									case 2:
										headline_val = playerName + " was at his destructive best against " + newsFromtable[10] + "    to power his way to " + currentScore;
                                        break;
                                    case 3:
                                        headline_val = "No one could bowl to him! says opposition " + newsFromtable[10] + " coach on " + playerName + "'s " + currentScore;
                                        break;
                                    case 4:
                                        headline_val = "He was just too good today says " + newsFromtable[10] + " on " + playerName + " match winning " + currentScore;
                                        break;
                                    case 5:
                                        headline_val = "Master class by " + playerName + " against " + newsFromtable[10] + " on his match winning " + currentScore;
                                        break;
                                    case 6:
									headline_val = playerName + " tears through " + newsFromtable[9] + " on his way to a match winning " + currentScore ;
                                        break;
                                    case 7:
                                        headline_val = "there is no stopping him when he's in this kind of form says " + newsFromtable[9] + "  coach on " + playerName + " against " + newsFromtable[10];
                                        break;
                                    case 8:
                                        headline_val = playerName + " scores a legendary " + currentScore + " to take " + newsFromtable[9] + " home ";
                                        break;
                                    default:
									headline_val = playerName + " " + playerLastName + " dazzles the crowd with his super skills as he scores magnificent " + currentScore + " to take " + newsFromtable[9] + " to victory against " + newsFromtable[10];
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // A hundred in a loss: in innings 2 the column 9 side failed its
                            // chase; otherwise column 10 is named as the side that chased the
                            // target down.
                            if (myInn == 2)
                            {
                                headline_val = playerName + "'s brilliant " + currentScore + " goes in vain as " + newsFromtable[9] + " fails to chase down target ";
                            }
                            else {
                                headline_val = playerName + "'s brilliant " + currentScore + " goes in vain as " + newsFromtable[10] + " chases down target";
                            }
                        }
                    }
                    else if (currentScore >= 50)
                    {
                        if (newsFromtable[3].Equals(newsFromtable[9]))
                        {
                            if (fifty_count == 3)
                            {
                                headline_val = playerName + " scoring his 3rd fifty of the season to make his team to cross the line";
                            }
                            else if (fifty_count >= 25)
                            {
                                headline_val = playerName + " becomes the legendary fifties man in the T-20 format.";
                            }
                            else if (fifty_count == 1)
                            {
                                headline_val = playerName + " " + playerLastName + " scores his first fifty in " + newsFromtable[11] + " cricket that helps " + newsFromtable[9] + " over power " + newsFromtable[10];
                            }
                            else
                            {
                                // This first draw is replaced just below. The case value comes
                                // from array_filter in innings 2 and from the narrower
                                // array_filter_bat otherwise, so first-innings fifties use fewer
                                // of the lines.
                                int val = Random.Range(0, 4);
                                int[] array_filter = { 0, 1, 2, 3, 4, 5 };
                                int[] array_filter_bat = { 1, 2, 4 };
                                if (myInn == 2)
                                {
                                    val = array_filter[Random.Range(0, array_filter.Length - 1)];
                                }
                                else
                                {
                                    val = array_filter_bat[Random.Range(0, array_filter_bat.Length - 1)];
                                }
                                switch (val)
                                {
                                    case 0:
                                        headline_val = playerName + " " + playerLastName + " shows super skills as he scores " + currentScore + " against " + newsFromtable[10] + " to help " + newsFromtable[9] + " to victory ";
                                        break;
                                    case 1:
                                        headline_val = "Brilliant " + currentScore + " by " + playerName + " " + playerLastName + " helps " + newsFromtable[9] + " beat " + newsFromtable[10];
                                        break;
                                    case 2:
                                        headline_val = "'Form is temporary but class is permanent' says Kris Srikkanth on " + playerName + " " + currentScore + " against " + newsFromtable[10];
                                        break;
                                    case 3:
                                        headline_val = playerName + " " + playerLastName + " shows what he's made of by scoring " + currentScore + " that helps " + newsFromtable[9] + " beat " + newsFromtable[10];
                                        break;
                                    case 4:
                                        headline_val = "'There is no stopping him when he's in that kind of form' says " + newsFromtable[10] + " skipper on " + playerName + "'s " + currentScore + " against them ";
                                        break;
                                    default:
                                        headline_val = playerName + " " + playerLastName + " scores a blistering" + currentScore + " to help " + newsFromtable[9] + " win against " + newsFromtable[10];
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // A fifty in a loss follows the same pattern. array_filter_bat leaves
                            // out 2 and 3, the two lines about failing a chase, so a first-innings
                            // fifty never gets chase wording.
                            int val = Random.Range(0, 9);
                            int[] array_filter = { 0, 1, 2, 3, 4, 5, 6, 7, 9 };
                            int[] array_filter_bat = { 0, 1, 4, 6, 7, 8 };
                            if (myInn == 2)
                            {
                                val = array_filter[Random.Range(0, array_filter.Length - 1)];
                            }
                            else
                            {
                                val = array_filter_bat[Random.Range(0, array_filter_bat.Length - 1)];
                            }
									
                            switch (val)
                            {
                                case 0:
                                    headline_val = playerName + " first fifty goes in vain as  " + newsFromtable[9] + " loses to " + newsFromtable[10];
                                    break;
                                case 1:
                                    headline_val = "A Solid knock of " + currentScore + " by " + playerName + " but goes in vain against " + newsFromtable[10];
                                    break;
                                case 2:
                                    headline_val = playerName + "'s " + currentScore + " goes in vain as they fail to chase the target";
                                    break;
                                case 3:
                                    headline_val = newsFromtable[9] + " fails to chase down target even after a brilliant " + currentScore + " by " + playerName;
                                    break;
                                case 4:
                                    headline_val = playerName + " knock of " + currentScore + " goes in vain as " + newsFromtable[9] + " crumble against a strong " + newsFromtable[10];
                                    break;
                                case 5:
                                    headline_val = "'He needs to learn to finish' Coach tells about " + playerName + " knock of " + currentScore + " which went on vain against " + newsFromtable[10];
                                    break;
                                case 6:
                                    headline_val = "So close yet so far as " + playerName + "'s  knock goes in vain against " + newsFromtable[10];
                                    break;
                                case 7:
                                    headline_val = "Brilliant " + currentScore + " by " + playerName + " but still doesn't get  " + newsFromtable[9] + " home against " + newsFromtable[10];
                                    break;
                                case 8:
                                    headline_val = newsFromtable[10] + " beats " + newsFromtable[9] + " even after a brilliant  " + currentScore + " by " + playerName;
                                    break;
                                default:
                                    headline_val = playerName + " fails to take " + newsFromtable[9] + " to victory after a super  " + currentScore + " against " + newsFromtable[10];
                                    break;
                            }
                        }
                    }
                    else if (currentScore >= 30)
                    {
                        if (notoutstate != "y")
                        {
                            // Every case calls Join_prefix, which makes its own 1 to 9 draw and
                            // resets random_joinval, separately from this switch value.
                            switch (Random.Range(1, 9))
                            {
                                case 1:
                                    headline_val = Join_prefix() + playerName + " starts well but cannot finish ";
                                    break;
                                case 2:
                                    headline_val = Join_prefix() + playerName + " misses out on scoring big runs";
                                    break;
                                case 3:
                                    headline_val = Join_prefix() + playerName + " not converting starts";
                                    break;
                                case 4:
                                    headline_val = Join_prefix() + playerName + " looking good but not converting";
                                    break;
                                case 5:
                                    headline_val = Join_prefix() + playerName + " needs to convert to stamp his authority";
                                    break;
                                case 6:
                                    headline_val = Join_prefix() + playerName + " needs to value his wicket more";
                                    break;
                                case 7:
                                    headline_val = Join_prefix() + playerName + " throws away a decent start";
                                    break;
                                case 8:
                                    headline_val = Join_prefix() + playerName + " fails to convert good start";
                                    break;
                                default:
                                    headline_val = Join_prefix() + playerName + " fails to make a big impact";
                                    break;
                            }
                        }
                        else
                        {
                            // The winner line names the other side as the loser: column 10 when
                            // column 3 equals column 9, otherwise column 9.
                            if (newsFromtable[3].Equals(newsFromtable[9]))
                            {
                                headline_val = newsFromtable[3] + " won the match against " + newsFromtable[10];
                            }
                            else headline_val = newsFromtable[3] + " won the match against " + newsFromtable[9];
                        }
                    }
                    else
                    {
                        // Ten stock lines for scores under 30. Entries 3 and 4 repeat the same
                        // text, so that wording is twice as likely.
                        string[] array = {playerName + " fails to fire ",playerName + " disappoints",playerName + " gets out cheaply ",playerName + " gets out cheaply ",playerName + " doesn't have a clue",playerName + " succumbs to pressure",playerName + " fails to light the crowd up",playerName + " not worth mentioning " ,playerName + " fails miserably " ,playerName + " clueless on batting"};
                        // Join_prefix must run before the index below, because its 1 to 9 draw
                        // both builds the prefix and sets random_joinval. For example, a draw of 4
                        // gives the "wears down" clause and array[3], the "gets out cheaply" line.
                        string prefix = Join_prefix();
                        headline_val = prefix + array[random_joinval - 1];

                        // Form check: column 2 of each last10_Values row is parsed into
                        // frames_int. When there are at least three entries and none of the last
                        // three is 30 or more, a harsher line replaces the stock one.
                        bool prev_scores = false;
                        ArrayList forms = SummaryObj.last10_Values;
                        // frames_int has one slot per form row. An empty list gives a zero-length
                        // array, which skips the check below.
                        int[] frames_int = new int[forms.Count];
                        if (forms.Count > 0)
                        {
                            for (int i = 0; i < forms.Count; i++)
                            {
                                string[] form = (string[])forms[i];
                                frames_int[i] = stringtoint(form[2]);
                            }
                        }
                        if (frames_int.Length >= 3)
                        {
                            // Walks the last three entries backwards. For [12, 45, 8, 20] it
                            // checks 20, 8 and then 45; 45 is 30 or more, so the stock headline
                            // stays.
                            for (int i = frames_int.Length - 1; i > frames_int.Length - 4; i--)
                            {
                                if (frames_int[i] >= 30)
                                {
                                    prev_scores = true;
                                }
                            }
                            if (!prev_scores)
                            {
                                // Draws 1 to 11, one per numbered case, and each case rebuilds the
                                // prefix with a fresh Join_prefix draw.
                                switch (Random.Range(1, 12))
                                {
                                    case 1:
                                        headline_val = Join_prefix() + playerName + " fails yet again ";
                                        break;
                                    case 2:
                                        headline_val = Join_prefix() + playerName + " hits bad form ";
                                        break;
                                    case 3:
                                        headline_val = Join_prefix() + playerName + " bows down to pressure";
                                        break;
                                    case 4:
                                        headline_val = Join_prefix() + playerName + " is clueless at this level ";
                                        break;
                                    case 5:
                                        headline_val = Join_prefix() + playerName + " looks out of place in the  " + newsFromtable[11];
                                        break;
                                    case 6:
                                        headline_val = Join_prefix() + playerName + " looking out of sorts in the middle";
                                        break;
                                    case 7:
                                        headline_val = Join_prefix() + playerName + " embarrasses himself again";
                                        break;
                                    case 8:
                                        headline_val = Join_prefix() + playerName + " fails yet again";
                                        break;
                                    case 9:
                                        headline_val = Join_prefix() + playerName + " not knowing what's happening";
                                        break;
                                    case 10:
                                        headline_val = Join_prefix() + playerName + " selection looking doubtful for the next few games";
                                        break;
                                    case 11:
                                        headline_val = Join_prefix() + playerName + " hand eye coordination out of place";
                                        break;
                                    default:
                                        headline_val = Join_prefix() + playerName + " is looking stressed in the middle";
                                        break;
                                }
                            }
                        }
                        // A not-out innings replaces any of the lines above with the plain winner
                        // line.
                        if (notoutstate == "y")
                        {
                            if (newsFromtable[3].Equals(newsFromtable[9]))
                            {
                                headline_val = newsFromtable[3] + " won the match against " + newsFromtable[10];
                            }
                            else headline_val = newsFromtable[3] + " won the match against " + newsFromtable[9];
                        }

                    }
                }
                else if (newsFromtable[3].Equals(newsFromtable[9]))
                {
                    // When column 8 is not "y", only the result is reported, with the loser chosen
                    // by the same column 3 to column 9 comparison.
                    headline_val = newsFromtable[3] + " won the match against " + newsFromtable[10];
                }
                else {
                    headline_val = newsFromtable[3] + " won the match against " + newsFromtable[9];
                }

                // Runs after every branch above, so a "tie" in column 3 replaces any player or
                // winner headline.
                if (newsFromtable[3].Equals("tie"))
                {

                    headline_val = "Match Draw";
                    headline_val = playerName + " have faith in his team will qualify for the Playoffs";
                    desc_val = playerName + " have faith in his team will qualify for the Playoffs";
                }
                break;

            case "offer_update":

                break;

            case "player_drop":
                // Draws 1 to 5; each case pairs a Join_prefix lead-in with a dropped-player line.
                switch (Random.Range(1, 6))
                {
                    case 1:
                        headline_val = Join_prefix() + playerName + " made substitute due to bad form ";
                        break;
                    case 2:
                        headline_val = Join_prefix() + playerName + " dropped for the match";
                        break;
                    case 3:
                        headline_val = Join_prefix() + playerName + " not in the Coach's plans for the match";
                        break;
                    case 4:
                        headline_val = Join_prefix() + playerName + " not worth mentioning";
                        break;
                    case 5:
                        headline_val = Join_prefix() + playerName + " dropped from the team";
                        break;
                    default:
                        headline_val = Join_prefix() + playerName + " not in the playing XI";
                        break;
                }
                break;
        }
        // Both Text fields receive the chosen headline string.
        headline.text = headline_val;
        desc.text = headline_val;
    }

    /// <summary>
    /// val indexes two parallel arrays and must be 0 to 9, otherwise the array access throws
    /// IndexOutOfRangeException. For example, val 2 gives "Shoes" with 3000. playerName stays empty
    /// unless OnEnable has loaded a news row.
    /// </summary>
    public void showEndoNews(int val)
    {
        string[] array = { "Sports wear", "Deodrant", "Shoes", "Sun glasses", "Mobile", "Perfume", "Bike", "Luxury Watch", "Colas", "Cars" };
        int[] amounts = { 1000, 2000, 3000, 4000, 5000, 6000, 7000, 8000, 9000, 10000 };
        headline.text = playerName + " signs sponsorship deal with a " + array[val] + ", expected to earn " + amounts[val] + "c$c per game";
    }

    string OptionalOfferHeadlines()
    {
        string ret = string.Empty;

        return ret;
    }

    /// <summary>
    /// detailObj is assigned in OnEnable, so this must follow an enable. The news data is cleared
    /// before the panel deactivates itself.
    /// </summary>
    public void hideHeadline()
    {
        detailObj.clearNewsData();
        this.gameObject.SetActive(false);
    }

    public void increseSeason()
    {

    }

    /// <summary>
    /// Reads column 11 of the loaded news row and currentYear. On a panel that has never loaded a
    /// row, newsFromtable is null and this throws.
    /// </summary>
    public void seasonWin(string team)
    {
        headline.text = team + " lift the  " + newsFromtable[11] + "  championship for the year " + currentYear;

        increseSeason();
    }

    /// <summary>
    /// Uses only currentYear, which stays 0 until OnEnable loads a row, and reads no news-row
    /// column.
    /// </summary>
    public void seasonLoss(string team)
    {
        headline.text = team + " wins the championship for the year " + currentYear;

        increseSeason();
    }

    /// <summary>
    /// Returns a lead-in clause ending in " as " or ", ", so callers can append the player clause
    /// directly. The first team named is column 9 when column 3 equals column 9, otherwise column
    /// 10, with the other side second. The draw is also kept in random_joinval for the caller.
    /// </summary>
    string Join_prefix()
    {
        string val = string.Empty;
        string playerTeam = string.Empty, oppTeam = string.Empty;
        if (newsFromtable[3].Equals(newsFromtable[9]))
        {
            oppTeam = newsFromtable[10];
            playerTeam = newsFromtable[9];
        }
        else
        {
            playerTeam = newsFromtable[10];
            oppTeam = newsFromtable[9];
        }
        // Draws 1 to 9 and stores it in the field rather than a local, because the low-score
        // branch of showNews reuses it as an array index.
        random_joinval = Random.Range(1, 10);
        switch (random_joinval)
        {
            case 1:
                val = playerTeam + " destroy " + oppTeam + " as ";
                break;
            case 2:
                val = playerTeam + " runs over " + oppTeam + " as ";
                break;
            case 3:
                val = playerTeam + " shows who's better as they destroy " + oppTeam + ", ";
                break;
            case 4:
                val = playerTeam + " wears down " + oppTeam + " as ";
                break;
            case 5:
                val = playerTeam + " on a roll against " + oppTeam + " as ";
                break;
            case 6:
                val = playerTeam + " stamp their authority over " + oppTeam + " as ";
                break;
            case 7:
                val = playerTeam + " gets one up on " + oppTeam + " as ";
                break;
            case 8:
                val = playerTeam + " prove they are stronger against " + oppTeam + ", ";
                break;
            case 9:
                val = playerTeam + " shows their class against " + oppTeam + " as ";
                break;
            default:
                val = playerTeam + " shows who's better against " + oppTeam + ", ";
                break;

        }
        return val;
    }
}
