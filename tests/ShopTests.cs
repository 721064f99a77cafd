// The shops, the inventory and the energy recharge, played from the main menu and the career screen.
using System.Linq;
using Firebase.Database;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>
/// Each test checks a balance both in the in-memory inventory and in the database rows, so a
/// purchase is seen where it is held and where it is saved.
/// </summary>
public class ShopTests
{
    static myInventryList Inv => Game.Detail.myInventry;
    static string Uid => Game.Detail.fbconnect.user_id;
    /// <summary>
    /// Shared rows sit under the user's id at Inventry_Common. Career rows sit under profile id 1,
    /// the one Game.Profile writes.
    /// </summary>
    static string Common(string col) => (string)Game.Db("CCFinalDB/CCFinal/" + Uid + "/Inventry_Common/" + col).Value;
    static string Career(string col) => (string)Game.Db("CCFinalDB/CCFinal/" + Uid + "/1/Inventry/" + col).Value;

    /// <summary>A guest holding shared coins, as a collected coin reward leaves them.</summary>
    static void Guest(int coins)
    {
        Game.AsGuest();
        // With zero, no coin reward is collected at all.
        if (coins > 0) Inv.rewardCollected("coin", 0, coins);
    }

    /// <summary>A guest with shared coins and career profile 1 (its rows written the way the game writes them), career screen open.</summary>
    static void InCareer(int coins, int cash, int energy, string energyList = "0,0,0,0")
    {
        Guest(coins);
        // The profile gets age "3". The Inventry row gives the career its energy and cash, an
        // energy time taken from the server, and 24 lifestyle and 16 sponsor flags, all False.
        MatchDetail detail = Game.Profile("3");
        detail.InsertInto("Inventry",
            new[] { "Profile_id", "energyList", "batList", "energyMatch", "currentBat", "LifeStyle", "sponsors", "isadsBlock", "energy_updatetime", "Cash" },
            new[] { "1", energyList, "5,0,0,0,0", energy.ToString(), "0", string.Join(",", new bool[24]), string.Join(",", new bool[16]), "False", detail.getTimeFromServer(), cash.ToString() });
        Game.Play("tap Profiles", "wait 5", "tap openCareer1", "wait 8");
        // isNormalGet shows the row was loaded; the cash label then matches the row.
        Assert.True(Inv.isNormalGet);
        Assert.Equal(cash.ToString(), Game.Text("cash_txt"));
    }

    /// <summary>Rows that fail to load (a time that does not parse) are not written over by the next purchase: neither
    /// the career row nor the shared one.</summary>
    [Fact]
    public void RowsThatFailToLoadAreNotWrittenOver()
    {
        Guest(700);
        MatchDetail detail = Game.Profile("3");
        detail.InsertInto("Inventry",
            new[] { "Profile_id", "energyList", "batList", "energyMatch", "currentBat", "LifeStyle", "sponsors", "isadsBlock", "energy_updatetime", "Cash" },
            new[] { "1", "0,0,0,0", "5,0,0,0,0", "80", "0", string.Join(",", new bool[24]), string.Join(",", new bool[16]), "False", "", "3300" });
        // Both energy times are empty strings, which do not parse. The shared one is written
        // straight into the database.
        FirebaseDatabase.DefaultInstance.GetReference("CCFinalDB/CCFinal/" + Uid + "/Inventry_Common/energy_updatetime").SetValueAsync("").Wait();
        // The game is started again, so the shared row is read anew.
        Engine.Reset();
        Scenes.Start();
        Game.Play("wait 3", "tap Profiles", "wait 5", "tap openCareer1", "wait 8", "tap careerShop");
        Buy("LifeStyle", "buyLife11");
        // Lifestyle item 11 costs 3000 (see the career purchase test), yet both stored balances
        // stay as they were written.
        Assert.Equal("3300", Career("Cash"));
        Assert.Equal("700", Common("Cash"));
    }

    /// <summary>
    /// Each purchase goes shop tab, item, confirm, a one-second wait, then closing the result
    /// alert.
    /// </summary>
    static void Buy(string tab, string item) => Game.Play("tap shop" + tab, "tap " + item, "tap confirmPurchase", "wait 1", "tap closeAlert");

    [Fact]
    public void MainMenuKitAndEnergyCostSharedCoinsAndAreSavedAndLogged()
    {
        Guest(700);
        Game.Play("tap Shop");
        // Worked: 700 less 500 for kit 1 is 200, and less 15 for energy item 2 is 185. The saved
        // row, the item lists and the label all show the same.
        Buy("Kits", "buyKit1");
        Assert.Equal(200, Inv.cash_common);
        Assert.Equal(5, Inv.batCount_common[0]);
        Buy("Energy", "buyEnergy2");
        Assert.Equal(185, Inv.cash_common);
        Assert.Equal(1, Inv.energyItemList_common[1]);
        Assert.Equal("185", Common("Cash"));
        Assert.Equal("5,0,0,0,0", Common("batList"));
        Assert.Equal("0,1,0,0", Common("energyList"));
        // The log key holds the date and time parted by a slash, so each purchase sits two levels down.
        var logged = Game.Db("CCFinalDB/CCFinal/" + Uid + "/Shop/Kits").Children.SelectMany(d => d.Children).Single();
        Assert.Equal("K-Willow", logged.Child("Kit Name").Value);
        Assert.Equal("False", logged.Child("Is InApp").Value);
        Game.Play("wait 3");
        Assert.Equal("185", Game.Text("Coins"));
    }

    [Fact]
    public void CareerPurchasesSpendOwnCashFirstThenSharedCoins()
    {
        // Worked: the 3000 lifestyle item comes from the career's 3300, leaving 300. The 500 kit
        // takes those 300 plus 200 shared coins, leaving 0 and 500. The 10-coin energy item then
        // comes from the shared 500, leaving 490.
        InCareer(700, 3300, 80);
        Game.Play("tap careerShop");
        Buy("LifeStyle", "buyLife11");
        Assert.Equal(300, Inv.Cash);
        Assert.Equal(700, Inv.cash_common);
        // Buttons count from 1 and the lifestyle array from 0, so buyLife11 sets index 10.
        Assert.True(Inv.lifeStyle[10]);
        Buy("Kits", "buyKit1");
        Assert.Equal(0, Inv.Cash);
        Assert.Equal(500, Inv.cash_common);
        Assert.Equal(5, Inv.batCount_common[0]);
        Buy("Energy", "buyEnergy1");
        Assert.Equal(490, Inv.cash_common);
        Assert.Equal(1, Inv.energyItemList[0]);
        Assert.Equal("0", Career("Cash"));
        Assert.Equal("490", Common("Cash"));
        Assert.StartsWith("False,False,False,False,False,False,False,False,False,False,True,", Career("LifeStyle"));
        Assert.Equal("Cycle", Game.Db("CCFinalDB/CCFinal/" + Uid + "/1/Shop/Life").Children.SelectMany(d => d.Children).Single().Child("Kit Name").Value);
        Assert.Equal("1,0,0,0", Career("energyList"));
        Assert.Equal("0", Game.Text("cash_txt"));
    }

    [Fact]
    public void ShortOfCoinsShowsTheLowCashAlertAndTakesNothing()
    {
        // The main menu spends shared coins only, whatever a career would hold.
        Guest(400);
        Game.Play("tap Shop", "tap shopKits", "tap buyKit1");
        Assert.Equal("Not enough coins", Game.Text("lowCashText"));
        Assert.DoesNotContain("confirmPurchase", Game.Play("screen"));
        Assert.Equal(400, Inv.cash_common);
        Assert.Equal(0, Inv.batCount_common[0]);

        // In the career each balance alone must cover the kit; lifestyle takes both together.
        InCareer(300, 300, 100);
        Game.Play("tap careerShop", "tap shopKits", "tap buyKit1");
        Assert.Equal("Not enough coins", Game.Text("lowCashText"));
        Game.Play("tap closeAlert", "tap shopLifeStyle", "tap buyLife11");
        Assert.Equal("Not enough coins", Game.Text("lowCashText"));
        Assert.Equal(300, Inv.Cash);
        Assert.Equal(300, Inv.cash_common);
    }

    [Fact]
    public void InAppItemsAddNothingUnpaidAndArriveOnlyWhenTheStoreTakesPayment()
    {
        Guest(0);
        Game.Play("tap Shop");
        Game.Play("tap shopSpecial", "tap buySpecial1", "tap shopCash", "tap buyCash1", "tap shopKits", "tap buyKit3");
        // Unpaid, the three in-app taps add nothing and show no success message.
        Assert.Equal(0, Inv.hackEye_common);
        Assert.Equal(0, Inv.cash_common);
        Assert.Equal(0, Inv.batCount_common[2]);
        Assert.Null(Game.Text("successText"));

        // The paid flag is cleared in finally, so no later step runs with purchases paid, even if
        // a tap throws.
        try
        {
            UnityPurchasing.SetPaidForTest(true);
            Game.Play("tap shopSpecial", "tap buySpecial1", "tap closeAlert", "tap buySpecial4", "tap closeAlert", "tap buySpecial6", "tap closeAlert");
        }
        finally
        {
            UnityPurchasing.SetPaidForTest(false);
        }
        Assert.Equal(30, Inv.hackEye_common);
        Assert.Equal(50, Inv.shoeCount_comm);
        Assert.Equal("30", Common("Hockeye"));
        Assert.True(Game.Detail.isAdFreeUser);
        // The inventory counts each once.
        Game.Play("tap CloseShop", "tap Inventory");
        Assert.Equal("Shoes", Game.Text("itemName1"));
        Assert.Equal("50", Game.Text("itemCount1"));
        Assert.Equal("HawkEye", Game.Text("itemName2"));
        Assert.Equal("30", Game.Text("itemCount2"));
    }

    [Fact]
    public void ShopLocksLifestyleOutsideTheCareerAndEverythingWhenSignedOut()
    {
        Guest(700);
        Game.Play("tap Shop", "tap shopLifeStyle");
        Assert.Equal("LifeStyle locked", Game.Text("lockLifeStyleText"));
        Assert.Null(Game.Text("lifeName1"));
        Game.Detail.isLogin = false;
        Game.Play("wait 0.1", "tap shopKits");
        Assert.Equal("Kits locked", Game.Text("lockKitsText"));
        Assert.Null(Game.Text("kitPrice1"));
        Game.Detail.isLogin = true;
        Game.Play("wait 0.1", "tap shopKits");
        Assert.Equal("500", Game.Text("kitPrice1"));

        // With the connection flag off, reopening the shop shows the no-internet alert and locks
        // the cash tab.
        Game.Detail.fbconnect.isInterNetConn = false;
        Game.Play("tap CloseShop", "tap Shop");
        Assert.Equal("No internet: the shop is locked", Game.Text("InternetAlortText"));
        Assert.Equal("Cash locked", Game.Text("lockCashText"));
    }

    [Fact]
    public void UsingItemsRefillsEnergyAndMarksBatHawkEyeAndShoesInUse()
    {
        InCareer(0, 0, 30, "1,0,0,0");
        // Shared energy item 4, 30 hawk-eye and 50 shoes are added before the inventory opens.
        // Using the career's energy item 1 fills energy to 100 and sets the matches to 20. The bio
        // fuel later raises the matches to 60.
        Inv.rewardCollected("energy", 4, 1);
        Inv.purchaseItems_SpecialItems("hawk_eye_01", 30);
        Inv.purchaseItems_SpecialItems("hermes_01", 50);
        Game.Play("tap careerInventory", "tap inventoryEnergy", "tap useEnergy1");
        Assert.Equal(100, Inv.energyCount);
        Assert.Equal(20, Inv.energyMatchBending);
        Assert.Equal(0, Inv.energyItemList[0]);
        Assert.Equal("100", Career("energyMatch"));
        Assert.Equal("20", Game.Text("energyMatches"));

        // The inventory cells: bat, energy, shoes, hawk-eye; each opens the use panel.
        Game.Play("tap closeEnergy", "wait 2");
        Assert.Equal("Bio Fuel", Game.Text("itemName2"));
        Game.Play("tap item2", "tap useProduct");
        Assert.Equal(60, Inv.energyMatchBending);
        Assert.Equal(0, Inv.energyItemList_common[3]);
        Game.Play("tap item3", "tap useProduct", "tap item4", "tap useProduct");
        Assert.True(Inv.useShoes);
        Assert.True(Inv.useHawkEye);
        Assert.Equal("Shoes", Game.Text("currentShoesName"));
        Assert.Equal("HawkEye", Game.Text("currentHawkEyeName"));

        // chooseBat2 selects the bat at index 1, which is saved to the career row as "1".
        Game.Play("tap inventoryKits", "tap chooseBat2");
        Assert.Equal(1, Inv.myCurrentBat);
        Assert.Equal("Amazor", Game.Text("chosenBatName"));
        Assert.Equal("1", Career("currentBat"));
    }

    [Fact]
    public void EnergyRisesOneEveryThirtySecondsUpToOneHundredAndIsSaved()
    {
        // Starting from 98, the first reading may already be 99 if a point was added during the
        // waits before the screen opened.
        InCareer(0, 0, 98);
        int start = Inv.energyCount;
        Assert.InRange(start, 98, 99);
        string timer = Game.Text("EnergyTimer");
        Game.Play("wait 1");
        Assert.Equal(int.Parse(timer) - 1, int.Parse(Game.Text("EnergyTimer")));
        // Thirty seconds add one point, which is saved to the row. The 61 seconds after that reach
        // the cap of 100, where the timer label is no longer shown.
        Game.Play("wait 30");
        Assert.Equal(start + 1, Inv.energyCount);
        Assert.Equal((start + 1).ToString(), Career("energyMatch"));
        Game.Play("wait 61");
        Assert.Equal(100, Inv.energyCount);
        Assert.Null(Game.Text("EnergyTimer"));

        // The menu built anew (as after a career match) reopens the career screen at full energy: no point is added.
        Game.Detail.reconnectChk();
        Game.Play("wait 12");
        Assert.Equal("0", Game.Text("cash_txt"));
        Assert.Equal(100, Inv.energyCount);
        Assert.Equal("100", Career("energyMatch"));
    }
}
