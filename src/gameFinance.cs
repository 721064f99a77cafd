using UnityEngine;

/// <summary>
/// Career money: the pay for a match (a fee by the tour's level plus a bonus per run scored), the
/// prize for winning a world cup, and the yearly contract a T20 league offers.
/// </summary>
public class gameFinance : MonoBehaviour
{
    public MatchDetail detailObj;

    /// <summary>
    /// Set by teamOffer for a division (club) offer: the next fee asked for is a club match fee
    /// whatever the tour name says. It is cleared once used.
    /// </summary>
    public bool isdivMatch;

    string[] levels = { "div3", "div2", "div1", "div", "state", "country", "league" };
    int[] matchFee = { 100, 200, 300, 400, 750, 2000, 1500 };
    int[] runBonus = { 2, 3, 4, 5, 8, 20, 15 };

    /// <summary>
    /// isWin doubles the fee; matchCount is the number of matches paid for. Example: div2 with
    /// 40 runs for one match pays 200 + 40 * 3 = 320.
    /// </summary>
    public int getFinanceForMatch(bool isWin, string tour, int runs, int matchCount)
    {
        int level = getLevel(tour);
        if (isdivMatch && level > 3)
        {
            level = 3;
        }
        isdivMatch = false;
        int fee = matchFee[level] * (isWin ? 2 : 1);
        return (fee + Mathf.Max(0, runs) * runBonus[level]) * Mathf.Max(1, matchCount);
    }

    int getLevel(string tour)
    {
        switch (tour)
        {
            case "div3": return 0;
            case "div2": return 1;
            case "div1": return 2;
            case "div": return 3;
        }
        if (tour.StartsWith("state") || tour.EndsWith("_u19"))
            return 4;
        if (tour.StartsWith("ipl") || tour.StartsWith("bbl"))
            return 6;
        if (tour == "selection")
            return 0;
        return 5;
    }

    /// <summary>
    /// Adds the prize for a tournament won ("wc-50" pays more than "wc-20") to the player's cash
    /// and saves it; a side that did not win gets nothing.
    /// </summary>
    public void getWinningAmmount(string tour, bool isWinner)
    {
        if (!isWinner)
            return;
        if (!detailObj)
        {
            detailObj = GetComponent<MatchDetail>();
        }
        int prize = tour == "wc-50" ? 100000 : 50000;
        detailObj.myInventry.Cash += prize;
        detailObj.myInventry.updateCurrentBattoCareer();
    }

    /// <summary>
    /// A league's yearly contract in dollars: 20000 plus 1000 for each run of batting average,
    /// less 5% for each year past 22 (age is years past 16), never below 10000.
    /// </summary>
    public string gett20leagueContract(int age, float avg)
    {
        float contract = 20000f + Mathf.Max(0f, avg) * 1000f;
        int yearsPast = Mathf.Max(0, 16 + age - 22);
        contract *= Mathf.Max(0.5f, 1f - 0.05f * yearsPast);
        return Mathf.Max(10000, Mathf.RoundToInt(contract)).ToString();
    }
}
