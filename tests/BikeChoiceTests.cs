/*
 * Scene tests for the bike and car choice menus of level 1. Each test builds its objects in the
 * callback it hands to Load or Host.AddScene, lets the host run frames or seconds, then calls the
 * menu scripts' button methods directly. It checks active flags, PlayerPrefs and static fields.
 * Values saved to PlayerPrefs before the load act as the player's earlier progress, which the
 * scripts read when they wake.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BikeChoiceTests : SceneTest
{
    /// <summary>
    /// Gives the indices of the objects active in themselves, ignoring their parents; with only the
    /// third model on the result is { 2 }.
    /// </summary>
    static int[] Shown(GameObject[] objs) { return Enumerable.Range(0, objs.Length).Where(i => objs[i].activeSelf).ToArray(); }

    /// <summary>
    /// Reads whether child number part of a bike's UI row is active; every row is built with five
    /// children, so part runs 0 to 4.
    /// </summary>
    static bool On(BikeSelManager menu, int bike, int part) { return menu.bikesUI[bike].GetChild(part).gameObject.activeSelf; }

    // The arrows step through the bikes with their buy or select state; a bike button jumps
    // to its bike; the shown bike turns about its stand.
    [Fact]
    public void ArrowsAndBikeButtonsStepThroughBikesWhileTheModelTurns()
    {
        // Saves the third bike (index 2) as bought, so waking is expected to show Select3 in place
        // of Buy3 while Buy2 stays on offer.
        PlayerPrefs.SetInt("Buy3", 1);
        BikeSelManager menu = null;
        BikeSelection bike1 = null, bike2 = null;
        BIkeRotation spin = null;
        // The callback fills the captured locals, so the asserts after the run can reach the
        // scripts it made.
        Load(1, () =>
        {
            menu = Add<BikeSelManager>("BikeSelManager");
            // Only model 0 starts on, matching the first bike as the starting choice.
            menu.bikesObj = Enumerable.Range(0, 5).Select(i => Obj("Model" + i, i == 0)).ToArray();
            menu.bikesUI = Enumerable.Range(0, 5).Select(i =>
            {
                GameObject ui = Obj("BikeUI" + i);
                for (int c = 0; c < 5; c++) Obj("Part" + c, i == 0, ui);
                return ui.transform;
            }).ToArray();
            // At bike 0 there is nothing to the left, so only the right arrow starts on.
            menu.leftObj = Obj("Left", false);
            menu.rightObj = Obj("Right");
            menu.Buy2 = Obj("Buy2"); menu.Buy3 = Obj("Buy3"); menu.Buy4 = Obj("Buy4"); menu.Buy5 = Obj("Buy5");
            menu.Select2 = Obj("Select2", false); menu.Select3 = Obj("Select3", false);
            menu.Select4 = Obj("Select4", false); menu.Select5 = Obj("Select5", false);
            menu.loginname = Add<Text>("Name");
            bike1 = Add<BikeSelection>("Bike1");
            bike2 = Add<BikeSelection>("Bike2");
            spin = Add<BIkeRotation>("Stand");
            spin.target = Obj("Turntable").transform;
            // The stand sits 10 units along x from the turntable, which makes 10 the radius of its
            // turn.
            spin.transform.position = new Vector3(10, 0, 0);
        });
        Host.Run(1f);

        // The stand is expected to turn by π/90 radians (2 degrees) in the one second, taking the
        // turntable as the origin. That gives x = 10·cos 2° ≈ 9.994 and z = 10·sin 2° ≈ 0.349,
        // compared to three decimals.
        Assert.Equal(10 * Math.Cos(Math.PI / 90), spin.transform.position.x, 3);
        Assert.Equal(10 * Math.Sin(Math.PI / 90), spin.transform.position.z, 3);
        Assert.True(menu.Buy2.activeSelf);
        Assert.False(menu.Buy3.activeSelf);
        Assert.True(menu.Select3.activeSelf);

        // Stepping from bike 0 to 1 shows model 1 alone and turns on part 4 of row 1 and the left
        // arrow. Part 2 of row 0 goes off.
        menu.NextButton();
        Assert.Equal(new[] { 1 }, Shown(menu.bikesObj));
        Assert.True(On(menu, 1, 4));
        Assert.False(On(menu, 0, 2));
        Assert.True(menu.leftObj.activeSelf);
        // Row 2, the bike saved as bought, is expected to keep part 4 off, unlike row 1 a step
        // before.
        menu.NextButton();
        Assert.False(On(menu, 2, 4));
        menu.NextButton();
        // Two more steps reach index 4, the last bike, where the right arrow hides.
        menu.NextButton();
        Assert.Equal(new[] { 4 }, Shown(menu.bikesObj));
        Assert.False(menu.rightObj.activeSelf);

        // Four steps back from 4 land on 0; the left arrow hides and the right one returns.
        for (int i = 0; i < 4; i++) menu.PrevButton();
        Assert.Equal(new[] { 0 }, Shown(menu.bikesObj));
        Assert.False(menu.leftObj.activeSelf);
        Assert.True(menu.rightObj.activeSelf);

        // The button object named Bike2 jumps straight to index 1, since currentBike counts from
        // 0.
        bike2.bikeSelected();
        Assert.Equal(1, BikeSelManager.currentBike);
        Assert.Equal(new[] { 1 }, Shown(menu.bikesObj));
        Assert.True(On(menu, 1, 1));
        Assert.False(On(menu, 0, 1));
        Assert.True(menu.leftObj.activeSelf);
        bike1.bikeSelected();
        Assert.Equal(new[] { 0 }, Shown(menu.bikesObj));
        Assert.False(menu.leftObj.activeSelf);
    }

    // A bike within the coins is bought and saved; one beyond them opens the cash store,
    // which closes again.
    [Fact]
    public void BuyingPaysAndSavesOrOpensTheCashStore()
    {
        // With 5000 coins, bike 2 is expected to cost 3000 (5000 to 2000), and bike 3 more than
        // the 2000 left.
        PlayerPrefs.SetInt("Tcoins", 5000);
        // Signs the player in first, since the purchase is expected to report an achievement.
        Social.localUser.Authenticate(ok => { });
        GameObject store = null, select2 = null, select3 = null;
        CashManager cash = null;
        BikeSelection buy2 = null, buy3 = null;
        Load(1, () =>
        {
            store = Obj("CashStore", false);
            store.AddComponent<CashStores>();
            cash = Add<CashManager>("CashManager");
            cash.cashObj = store;
            buy2 = Add<BikeSelection>("Buy2");
            buy3 = Add<BikeSelection>("Buy3");
            buy2.cashObj = buy3.cashObj = store;
            select2 = Obj("Select2", false);
            select3 = Obj("Select3", false);
        });
        Host.Frame();

        // BuyItems takes the Select object to reveal. On success that object shows, the buy
        // button's own object hides, and the coins and the Buy2 flag are saved.
        buy2.BuyItems(select2);
        Assert.True(select2.activeSelf);
        Assert.False(buy2.gameObject.activeSelf);
        Assert.Equal(2000, PlayerPrefs.GetInt("Tcoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("Buy2"));
        Assert.Contains(Host.Achievements, a => a.id == "ACHIEVEMENT_ID_PLACEHOLDER_1");
        Assert.False(store.activeSelf);

        // Coins fall short here: the cash store opens and sets CashManager.isCashMenu, and nothing
        // is spent or saved.
        buy3.BuyItems(select3);
        Assert.True(store.activeSelf);
        Assert.True(CashManager.isCashMenu);
        Assert.False(select3.activeSelf);
        Assert.True(buy3.gameObject.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Buy3"));
        Assert.Equal(2000, PlayerPrefs.GetInt("Tcoins"));

        // HideMenu closes the store and clears the static flag; showCashStoreMenu sets both again.
        store.GetComponent<CashStores>().HideMenu();
        Assert.False(store.activeSelf);
        Assert.False(CashManager.isCashMenu);
        cash.showCashStoreMenu();
        Assert.True(store.activeSelf);
        Assert.True(CashManager.isCashMenu);
    }

    // The best score unlocks the car sprites and stops the music; LoadBikeN records the
    // bike and loads at normal speed; Escape closes the cash store, then goes home.
    [Fact]
    public void BestScoreUnlocksCarsAndLoadBikeRecordsTheChoice()
    {
        // A best score of 300 is expected to unlock only the first sprite, the blue car; the
        // yellow car keeps no sprite.
        PlayerPrefs.SetFloat("BScore", 300f);
        // The static sound-off flag is set before waking, so the music playing below is expected
        // to stop on the first frame.
        SoundManager.isGameSoundOff = true;
        Sprite[] unlocked = Sprites(2);
        CarLoading cars = null;
        CashManager cash = null;
        AudioSource music = null;
        Load(1, () =>
        {
            GameObject m = Obj("Music");
            // The tag is how the music object is looked up.
            m.tag = "Music";
            music = m.AddComponent<AudioSource>();
            music.Play();
            cars = Add<CarLoading>("CarLoading");
            cars.bikes = unlocked;
            cars.carBlue = Add<Image>("CarBlue").gameObject.AddComponent<Button>();
            cars.carYello = Add<Image>("CarYellow").gameObject.AddComponent<Button>();
            cars.cashstoreObj = Obj("CashStore", false);
            cash = Add<CashManager>("CashManager");
            cash.cashObj = cars.cashstoreObj;
        });
        Host.Frame();
        Assert.Same(unlocked[0], cars.carBlue.image.sprite);
        Assert.Null(cars.carYello.image.sprite);
        Assert.False(music.isPlaying);

        // With the store open, one Escape closes only the store and leaves the player on level 1.
        cash.showCashStoreMenu();
        Host.ReleaseKey("escape");
        Host.Frame();
        Assert.False(cars.cashstoreObj.activeSelf);
        Assert.Equal(1, Application.loadedLevel);

        // Time is frozen first, to show that loading a bike puts timeScale back to 1.
        Time.timeScale = 0f;
        // The argument is the level to load, and the bike index comes from the method's number
        // counted from 0. LoadBike3(2) gives bike 2 on level 2, and LoadBike5 below gives 4.
        cars.LoadBike3(2);
        Assert.Equal(2, BikeSelManager.currentBike);
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(1f, Time.timeScale);

        Application.LoadLevel(1);
        Host.Frame();
        cars.LoadBike5(2);
        Assert.Equal(4, BikeSelManager.currentBike);

        Application.LoadLevel(1);
        // With no store open, Escape leaves for the home level, 0.
        Host.ReleaseKey("escape");
        Host.Frame();
        Assert.Equal(0, Application.loadedLevel);
    }

    // Swipes play the carousel's animations; a tap rotates a card in, the front car loads
    // the level choice with its colour, a locked one shows its help text for two seconds.
    [Fact]
    public void CarouselRotatesAndTheFrontCarLoadsTheLevelChoice()
    {
        PlayerPrefs.SetFloat("BScore", 300f);
        string[] order = { "CARRED", "CARBLUE", "CARYELLOW" };
        MenuDragSR[] cards = null;
        GameObject help1 = null, help2 = null, overlay = null;
        SwipeSimpleCS swipe = null;
        Host.AddScene(1, null, () =>
        {
            GameObject panel = Obj("VehiclePanel");
            swipe = panel.AddComponent<SwipeSimpleCS>();
            help1 = Obj("Help1", false);
            help2 = Obj("Help2", false);
            overlay = Obj("Loading", false);
            overlay.AddComponent<LoadingScreen46>();
            cards = order.Select(n => Add<MenuDragSR>(n, true, panel)).ToArray();
            for (int i = 0; i < 3; i++)
            {
                // Each card's two animation partners are the next two cards, wrapping round: card
                // 0 gets cards 1 and 2, and card 2 gets cards 0 and 1.
                cards[i].animObj1 = cards[(i + 1) % 3].gameObject;
                cards[i].animObj2 = cards[(i + 2) % 3].gameObject;
                cards[i].helptext1 = help1;
                cards[i].helptext2 = help2;
                // Every card starts on the "Button" controller; swipes and taps are expected to
                // swap in controllers named Button1 to Button5.
                cards[i].gameObject.AddComponent<Animator>().runtimeAnimatorController = Resources.Load("Button") as RuntimeAnimatorController;
            }
            swipe.helptext1 = help1;
            swipe.helptext2 = help2;
        });
        Application.LoadLevel(1);
        Host.Frame();
        // controller gives a card's current controller name; slots gives the panel's children
        // names in sibling order.
        Func<int, string> controller = i => cards[i].GetComponent<Animator>().runtimeAnimatorController.name;
        Func<string[]> slots = () => Enumerable.Range(0, 3).Select(i => cards[0].transform.parent.GetChild(i).name).ToArray();

        // Each pass drags 200 units: to = 100 runs from 300 down to 100 (leftward), and to = 300
        // runs from 100 up to 300 (rightward). Leftward is expected to set cards 0, 1 and 2 to
        // Button5, Button4, Button3; rightward to Button2, Button1, Button.
        foreach (float to in new[] { 100f, 300f })
        {
            Host.Touch(new Touch { phase = TouchPhase.Began, position = new Vector2(400 - to, 0) });
            Host.Frame();
            Host.Touch(new Touch { phase = TouchPhase.Moved, position = new Vector2(to, 0) });
            Host.Frame();
            Host.Touch(new Touch { phase = TouchPhase.Ended, position = new Vector2(to, 0) });
            Host.Frame();
            Assert.Equal(to == 100f ? new[] { "Button5", "Button4", "Button3" } : new[] { "Button2", "Button1", "Button" },
                Enumerable.Range(0, 3).Select(controller));
        }

        // The yellow card is locked at score 300, so tapping it shows help2 for two seconds: still
        // on at 1.9 seconds, off by 2.1.
        cards[2].leftMove();
        Assert.True(help2.activeSelf);
        Assert.False(help1.activeSelf);
        Host.Run(1.9f);
        Assert.True(help2.activeSelf);
        Host.Run(0.2f);
        Assert.False(help2.activeSelf);

        // A tap on a card that is not last starts a rotation that moves it one slot. The next
        // onAnimComp message then moves the cards again, leaving red in the last slot.
        cards[0].leftMove();
        Assert.Equal(new[] { "CARBLUE", "CARRED", "CARYELLOW" }, slots());
        Assert.Equal(new[] { "Button1", "Button2", "Button" }, Enumerable.Range(0, 3).Select(controller));
        Assert.True(cards[0].GetComponent<Animator>().enabled);
        cards[0].gameObject.SendMessage("onAnimComp");
        Assert.Equal(new[] { "CARYELLOW", "CARBLUE", "CARRED" }, slots());
        // With red in the last slot, a tap loads level 2 with bikeType 1 and shows the loading
        // overlay.
        cards[0].leftMove();
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(1, SwipeSimpleCS.bikeType);
        Assert.True(overlay.activeSelf);

        // The build callback reads the captured order when it runs, so the reloaded scene has blue
        // last, which is expected to give bikeType 0.
        order = new[] { "CARRED", "CARYELLOW", "CARBLUE" };
        Application.LoadLevel(1);
        Host.Frame();
        Assert.Equal(0, SwipeSimpleCS.bikeType);
        // At best score 0, LoadGame stays on level 1 and shows help1. At 250 it loads level 2 with
        // bikeType 2.
        PlayerPrefs.SetFloat("BScore", 0f);
        swipe.LoadGame();
        Assert.Equal(1, Application.loadedLevel);
        Assert.True(help1.activeSelf);
        PlayerPrefs.SetFloat("BScore", 250f);
        swipe.LoadGame();
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(2, SwipeSimpleCS.bikeType);
    }
}
