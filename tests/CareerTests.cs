// J18, J22, J23: a new career, the selection match, the simulated career match and the settlement after it.
using UnityEngine;
using Xunit;

public class CareerTests
{
    static string Uid => Game.Detail.fbconnect.user_id;
    static object Row(string path) => Game.Db("CCFinalDB/CCFinal/" + Uid + "/1/" + path).Value;

    /// <summary>A guest creates career 1 through the new-career form and opens it.</summary>
    static void NewCareer()
    {
        Game.AsGuest();
        Game.Play("tap Profiles", "wait 3", "tap newProfile1", "type firstName Ravi", "type lastName Kumar", "type nickName RK",
            "type jersyNo 18", "choose country 3", "choose stateTeam 2", "choose bowlingStyle 1", "tap saveProfile", "wait 4",
            "tap openCareer1", "wait 5");
    }

    [Fact]
    public void NewCareerWritesTheProfileAndOpensAtSelection()
    {
        Game.AsGuest();
        Game.Play("tap Profiles", "wait 3", "tap newProfile1", "tap saveProfile");
        Assert.Null(Row("profile"));

        NewCareer();
        Assert.Equal("Ravi", Game.Text("name1"));
        Assert.Equal("Age 16", Game.Text("age1"));
        Assert.Equal("Season 2018", Game.Text("season1"));
        Assert.Equal("selection", Game.Text("tour1"));
        string[] profile = Game.Detail.selectProfile("1");
        Assert.Equal(new[] { "1", "Ravi", "Kumar", "India", "Karnataka", "Right", "Right", "Medium", "", "0", "2018", "0", "18", "RK" }, profile);
        Assert.Equal("selection", Row("c_tour/tour_id"));
        Assert.Equal("none", Row("c_tour/winner"));
        Assert.Equal("career", Game.Detail.lastClicked);
        Assert.Equal(new[] { "1", "selection", "none", "none" }, Game.Detail.getCurrentTour());
        Assert.Equal("10000", Game.Text("cash_txt"));
        Assert.Equal("100", Row("Inventry/energyMatch"));
    }
}
