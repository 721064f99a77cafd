// The player's shop and inventory screens of the main menu and the career screen: the five shops with their
// shared purchase dialog and locks, the inventory with its kits and energy pages, and the career's energy timer.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>Shop and Inventory buttons on the main menu (a "none" visit, shared stock) and on the career screen.</summary>
    static void ShopMenu(GameObject root, mainmenuActions menu)
    {
        menu.InternetAlort = Kit.Obj("InternetAlort", root, false);
        Kit.Part<Text>("InternetAlortText", menu.InternetAlort).text = "No internet: the shop is locked";

        // ShopPanel starts hidden. The main-menu Shop button calls setLastClicked("none") before
        // showing it, while the career button only shows it, so whatever the career screen last
        // set is left in place.
        GameObject shop = Kit.Obj("ShopPanel", root, false);
        Kit.Button("Shop", root, () => { menu.setLastClicked("none"); shop.SetActive(true); });
        Kit.Button("careerShop", menu.careerPanel, () => shop.SetActive(true));
        Kit.Button("CloseShop", shop, () => shop.SetActive(false));
        // Shopactivation gets the menu, the per-tab flags and one lock object per tab. Every array
        // here is indexed in the order of tabs, so index 4 is always LifeStyle.
        Shopactivation locks = Kit.Add<Shopactivation>(shop);
        locks._mainmenu = menu;
        // Cash, Energy, Kits, Special, LifeStyle: lifestyle is career stock, so it is locked outside the career.
        locks.isShown_alltime = locks.isShown_pro = locks.isShown_daily = new[] { false, false, false, false, true };
        // A fresh bool[5] is all false, so the career row flags none of the five tabs.
        locks.isShown_carrer = new bool[5];
        string[] tabs = { "Cash", "Energy", "Kits", "Special", "LifeStyle" };
        // pages[i] pairs with tabs[i]. The shops below pick their page by index: 0 cash, 1 energy,
        // 2 kits, 3 special, 4 lifestyle.
        GameObject[] pages = new GameObject[tabs.Length];
        locks.lock_all = new GameObject[tabs.Length];
        for (int i = 0; i < tabs.Length; i++)
        {
            // page and locked are declared inside the loop body, so each tab button's lambda
            // captures its own page and lock rather than the last tab's.
            GameObject page = pages[i] = Kit.Obj(tabs[i] + "Shop", shop, false);
            GameObject locked = locks.lock_all[i] = Kit.Obj("lock" + tabs[i], shop, false);
            Kit.Part<Text>("lock" + tabs[i] + "Text", locked).text = tabs[i] + " locked";
            // The lock covers the tab's button, so a tap lands on the lock while it shows.
            Kit.Button("shop" + tabs[i], shop, () => { if (locked.activeSelf) return; Array.ForEach(pages, p => p.SetActive(false)); page.SetActive(true); });
        }

        // One PurchaseAlert, with hidden start, success and low-cash panels, serves all five shops
        // through Dialog below.
        GameObject alert = Kit.Obj("PurchaseAlert", root, false);
        Kit.Add<PurchaseAlort>(alert);
        GameObject start = Kit.Obj("purchaseStart", alert, false), success = Kit.Obj("purchaseSuccess", alert, false), lowCash = Kit.Obj("lowCash", alert, false);
        // The confirm button fetches PurchaseAlort at tap time, so it calls the component added
        // two lines up on the same alert object.
        Kit.Button("confirmPurchase", start, () => alert.GetComponent<PurchaseAlort>().purchaseStart());
        Kit.Part<Text>("successText", success).text = "Purchase successful";
        Kit.Part<Text>("lowCashText", lowCash).text = "Not enough coins";
        Kit.Button("closeAlert", alert, () => alert.SetActive(false));
        // Element 0 of icons and descs belongs to the start panel and element 1 to the success
        // panel.
        Image[] icons = { Kit.Part<Image>("startIcon", start), Kit.Part<Image>("successIcon", success) };
        Text[] descs = { Kit.Part<Text>("startItem", start), Kit.Part<Text>("successItem", success) };
        // The parameter is dynamic so one local function can fill the same-named fields on five
        // unrelated shop types. The names bind at run time, so a shop type lacking one of them
        // throws a RuntimeBinderException when Dialog runs rather than failing to compile.
        void Dialog(dynamic s) { s._alort_parent = alert; s._alort_purchaseStart = start; s._alort_purchaseSuccess = success; s._alort_LowCash = lowCash; s.icon_alort = icons; s.desc_alort = descs; }

        shop_cash cash = Kit.Add<shop_cash>(pages[0]);
        Dialog(cash);
        cash.CashIcons = new Sprite[4];
        // n is copied from i because the for variable is shared by every iteration: capturing i
        // would hand all four buttons the value 5 after the loop ends. With the copy, buyCash3
        // calls selectBat(3).
        for (int i = 1; i <= 4; i++) { int n = i; Kit.Button("buyCash" + n, pages[0], () => cash.selectBat(n)); }

        shop_energy energy = Kit.Add<shop_energy>(pages[1]);
        Dialog(energy);
        energy.energyIcons = new Sprite[4];
        // Icons, prices and coin images are each asked for four, matching energyIcons and the four
        // buyEnergy buttons.
        energy.energy_Image = Kit.Parts<Image>("energyIcon", pages[1], 4);
        energy.energy_amd = Kit.Parts<Text>("energyPrice", pages[1], 4);
        energy.energy_amd_icon = Kit.Parts<Image>("energyCoin", pages[1], 4);
        for (int i = 1; i <= 4; i++) { int n = i; Kit.Button("buyEnergy" + n, pages[1], () => energy.selectenergy(n)); }

        shop_kits kits = Kit.Add<shop_kits>(pages[2]);
        Dialog(kits);
        kits.batIcons = new Sprite[5];
        // Kits use five slots throughout, the same count as batIcons here and the inventory's bat
        // arrays.
        kits.bat_shop = Kit.Parts<Image>("kitIcon", pages[2], 5);
        kits.amount = Kit.Parts<Text>("kitPrice", pages[2], 5);
        kits.amd_shop_icon = Kit.Parts<Image>("kitCoin", pages[2], 5);
        for (int i = 1; i <= 5; i++) { int n = i; Kit.Button("buyKit" + n, pages[2], () => kits.selectBat(n)); }

        shop_spItems special = Kit.Add<shop_spItems>(pages[3]);
        Dialog(special);
        // The special page gets only its sprite array and six buttons; no text or image slots are
        // built for it.
        special.ItemIcons = new Sprite[6];
        for (int i = 1; i <= 6; i++) { int n = i; Kit.Button("buySpecial" + n, pages[3], () => special.selectSpItem(n)); }

        shop_LifeStyle life = Kit.Add<shop_LifeStyle>(pages[4]);
        Dialog(life);
        // homes comes from lifestyle_name, which this code never sets, so the lifestyle page sizes
        // itself from whatever that array holds. With three names, it builds three icon, name and
        // price slots and buttons buyLife1 to buyLife3.
        int homes = life.lifestyle_name.Length;
        life.LifeStyle_Icons = new Sprite[homes];
        life.LifeStyle_Image = Kit.Parts<Image>("lifeIcon", pages[4], homes);
        life.lifeStyleNameBox = Kit.Parts<Text>("lifeName", pages[4], homes);
        life.lifestyleCostBox = Kit.Parts<Text>("lifePrice", pages[4], homes);
        for (int i = 1; i <= homes; i++) { int n = i; Kit.Button("buyLife" + n, pages[4], () => life.selectLife(n)); }

        // The inventory is built after the shop on the same root, and it also needs
        // menu.careerPanel for its career button.
        Inventory(root, menu);

        // The career screen's counters, which its load passes through on the way to the inventory.
        gameProgress progress = menu.careerPanel.transform.Find("gameprogress").GetComponent<gameProgress>();
        // Transform.Find without a slash searches only direct children, so careerPanel must
        // already hold a child named gameprogress carrying gameProgress. Otherwise these lines
        // fail.
        progress.sponsorList = Kit.Parts<Text>("sponsorCount", progress.gameObject, 2);
        progress.FollowlerList = Kit.Parts<Text>("followers", progress.gameObject, 3);
        GameObject timer = Kit.Obj("energyCounter", menu.careerPanel);
        Kit.Add<energyCounter>(timer).EnergyTimer = Kit.Part<Text>("EnergyTimer", timer, false);
    }

    /// <summary>The inventory: a cell per owned item (tap to open its use panel), the items in use, and the kits and energy pages.</summary>
    static void Inventory(GameObject root, mainmenuActions menu)
    {
        // Like the shop, the inventory opens from both the main menu and the career screen, but
        // neither button calls setLastClicked.
        GameObject panel = Kit.Obj("InventoryPanel", root, false);
        Kit.Button("Inventory", root, () => panel.SetActive(true));
        Kit.Button("careerInventory", menu.careerPanel, () => panel.SetActive(true));
        Kit.Button("CloseInventory", panel, () => panel.SetActive(false));
        InventryCommon common = Kit.Add<InventryCommon>(panel);
        common.batIcon = new Sprite[5];
        common.energyIcon = new Sprite[4];
        string[] inUse = { "currentBat", "currentEnergy", "currentShoes", "currentHawkEye" };
        GameObject[] current = new GameObject[inUse.Length];
        for (int i = 0; i < inUse.Length; i++)
        {
            // Only the first two slots (i < 2: bat, energy) are created shown. Shoes and hawk-eye
            // start hidden.
            current[i] = Kit.Obj(inUse[i], panel, i < 2);
            showCurrentInventry shown = Kit.Add<showCurrentInventry>(current[i]);
            shown.nametxt = Kit.Part<Text>(inUse[i] + "Name", current[i]);
        }
        // myInfoObj gets just the bat and energy slots, while the use panel below receives all
        // four.
        common.myInfoObj = new[] { current[0], current[1] };

        // One hidden UsePanel is shared by all eleven cells through showInfoObj.
        GameObject usePanel = Kit.Obj("UsePanel", panel, false);
        useInventry use = Kit.Add<useInventry>(usePanel);
        use.nametxt = Kit.Part<Text>("useName", usePanel);
        use.currentItemInfo = current;
        Kit.Leave(use, "infotxt");
        // useProduct runs before the panel hides, so the panel is still active while the use is
        // applied.
        Kit.Button("useProduct", usePanel, () => { use.useProduct(); usePanel.SetActive(false); });
        Kit.Button("closeUse", usePanel, () => usePanel.SetActive(false));

        common.inventryObj = new GameObject[11];
        for (int i = 0; i < common.inventryObj.Length; i++)
        {
            // Names are one-based, so array index 0 becomes item1, itemName1 and itemCount1.
            int cell = i + 1;
            GameObject cellObj = common.inventryObj[i] = Kit.Obj("item" + cell, panel, false);
            inventorySubItemShower item = Kit.Add<inventorySubItemShower>(cellObj);
            // Each cell is itself the button, and a tap calls that cell's own readytoUse.
            Kit.Add<Button>(cellObj).onClick.AddListener(item.readytoUse);
            item.icon = Kit.Add<Image>(cellObj);
            item.nametxt = Kit.Part<Text>("itemName" + cell, cellObj);
            item.counttxt = Kit.Part<Text>("itemCount" + cell, cellObj);
            item.showInfoObj = usePanel;
        }

        // The kits page has a row of five list slots plus a hidden batInfo block with its own five
        // slots of each kind.
        GameObject kitsPage = Kit.Obj("KitsPanel", panel, false);
        Kit.Button("inventoryKits", panel, () => kitsPage.SetActive(true));
        Kit.Button("closeKits", kitsPage, () => kitsPage.SetActive(false));
        inventryKits kits = Kit.Add<inventryKits>(kitsPage);
        kits.batIcon = new Sprite[5];
        kits.inventryIcon = Kit.Parts<Image>("batIcon", kitsPage, 5);
        kits.infoName = Kit.Parts<Text>("batName", kitsPage, 5);
        kits.inventryEnergy = Kit.Parts<Text>("batPower", kitsPage, 5);
        kits.inventryBatsCount = Kit.Parts<Text>("batCount", kitsPage, 5);
        GameObject batInfo = Kit.Obj("batInfo", kitsPage, false);
        kits.infoIcon = Kit.Parts<Image>("batInfoIcon", batInfo, 5);
        kits.infoPower = Kit.Parts<Text>("batInfoPower", batInfo, 5);
        kits.infoBatsCount = Kit.Parts<Text>("batInfoMatches", batInfo, 5);
        kits.infoCost = Kit.Parts<Text>("batInfoCost", batInfo, 5);
        kits.current_batname = Kit.Part<Text>("chosenBatName", kitsPage);
        kits.current_batEnergy = Kit.Part<Text>("chosenBatPower", kitsPage);
        kits.current_batcount = Kit.Part<Text>("chosenBatCount", kitsPage);
        kits.cash_txt = Kit.Part<Text>("kitsCash", kitsPage);
        // As in the shop, n carries the one-based bat number, so chooseBat5 calls
        // changeCurrentBat(5).
        for (int i = 1; i <= 5; i++) { int n = i; Kit.Button("chooseBat" + n, kitsPage, () => kits.changeCurrentBat(n)); }

        // The energy page repeats the kits layout with four slots and a hidden energyInfo block.
        GameObject energyPage = Kit.Obj("EnergyPanel", panel, false);
        Kit.Button("inventoryEnergy", panel, () => energyPage.SetActive(true));
        Kit.Button("closeEnergy", energyPage, () => energyPage.SetActive(false));
        inventryEnergy energy = Kit.Add<inventryEnergy>(energyPage);
        energy.energyIcon = new Sprite[4];
        energy.inventryIcon = Kit.Parts<Image>("energyIcon", energyPage, 4);
        energy.infoName = Kit.Parts<Text>("energyName", energyPage, 4);
        energy.inventryenergysCount = Kit.Parts<Text>("energyCount", energyPage, 4);
        energy.inventryenergysPower = Kit.Parts<Text>("energyPower", energyPage, 4);
        GameObject energyInfo = Kit.Obj("energyInfo", energyPage, false);
        energy.infoIcon = Kit.Parts<Image>("energyInfoIcon", energyInfo, 4);
        energy.infoPower = Kit.Parts<Text>("energyInfoPower", energyInfo, 4);
        energy.infoenergysCount = Kit.Parts<Text>("energyInfoMatches", energyInfo, 4);
        energy.infoCost = Kit.Parts<Text>("energyInfoCost", energyInfo, 4);
        energy.bendindMatchTxt = Kit.Part<Text>("energyMatches", energyPage);
        energy.energyFill = Kit.Part<Image>("energyFill", energyPage);
        energy.cash_txt = Kit.Part<Text>("energyCash", energyPage);
        // UseEnergy receives 1 to 4, one-based like the shop's selectenergy.
        for (int i = 1; i <= 4; i++) { int n = i; Kit.Button("useEnergy" + n, energyPage, () => energy.UseEnergy(n)); }
    }
}
