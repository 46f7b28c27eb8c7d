/*
 * Checks scene 2's stage picking: the SelectedLevel buttons with their stars and locks, the
 * SwipeLevels car carousel with ChangeLeveCars colouring and menuSr loading, and the FillLod
 * loading dots. Each test sets "LevNo" and related PlayerPrefs, builds the scene, drives touches,
 * frames or button calls, and then reads back sprites, active flags, Application.loadedLevel and
 * LevelManager.currentLevel. The helpers Car and Slot read the panel and swipe fields, so they
 * only work after LoadCarousel has run.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelButtonsTests : SceneTest
{
    /// <summary>
    /// These fields are set inside LoadCarousel's build action, so each call replaces them with the
    /// newly loaded scene's objects.
    /// </summary>
    GameObject panel, overlay;
    SwipeLevels swipe;
    /// <summary>
    /// The test expects ChangeLeveCars to use tints[2] for open stages and tints[3] for locked ones
    /// when bikeType is 2.
    /// </summary>
    Sprite[] tints = Sprites(6);

    /// <summary>
    /// Stage numbers start at 1, so stage n lives at allLevObjs[n - 1].
    /// </summary>
    GameObject Car(int n) { return swipe.allLevObjs[n - 1]; }

    /// <summary>
    /// Slots are looked up by child position, which changes as the carousel reorders its children;
    /// a slot is not tied to a fixed car.
    /// </summary>
    Animator Slot(int index) { return panel.transform.GetChild(index).GetComponent<Animator>(); }

    // Scene 2's car carousel: slot 29 holds CAR`front`, slot 28 the next, and so on round.
    void LoadCarousel(int front)
    {
        Load(2, () =>
        {
            panel = Obj("VehiclePanel");
            swipe = panel.AddComponent<SwipeLevels>();
            swipe.buttonImg = Sprites(30);
            swipe.allLevObjs = new GameObject[30];
            for (int slot = 0; slot < 30; slot++)
            {
                // Worked example with front 1: slot 29 gives (1 + 28 - 29) % 30 + 1 = 1, so CAR1;
                // slot 28 gives CAR2; slot 0 gives (29 % 30) + 1 = 30, so CAR30. Adding 28 keeps
                // the left operand at zero or above for any front of 1 or more.
                int n = (front + 28 - slot) % 30 + 1;
                GameObject car = swipe.allLevObjs[n - 1] = Obj("CAR" + n, true, panel);
                car.AddComponent<Image>();
                car.AddComponent<Button>();
                car.AddComponent<Animator>();
                // menuSr is added disabled; the swipe test still calls its LoadScene directly.
                car.AddComponent<menuSr>().enabled = false;
                car.AddComponent<TextShowSR>();
            }
            Add<ChangeLeveCars>("LevelCars").carsUI = tints;
            // The overlay starts hidden, so the tests can tell whether a load showed it.
            overlay = Obj("Loading", false);
            overlay.AddComponent<LoadingScreen46>();
        });
        Host.Frame();
    }

    void Swipe(float from, float to)
    {
        // Each touch phase gets its own frame, so Began, Moved and Ended are seen separately.
        Host.Touch(new Touch { phase = TouchPhase.Began, position = new Vector2(from, 0) });
        Host.Frame();
        Host.Touch(new Touch { phase = TouchPhase.Moved, position = new Vector2(to, 0) });
        Host.Frame();
        Host.Touch(new Touch { phase = TouchPhase.Ended, position = new Vector2(to, 0) });
        Host.Frame();
    }

    // A level button's lock and stars follow the saved progress; an open one shows the
    // loading page and loads its stage, a locked one loads nothing.
    [Fact]
    public void LevelButtonsShowLockAndStarsAndLoadOnlyOpenStages()
    {
        // With "LevNo" at 19 the test expects stage 2 to be open and stage 19 locked; a "Lev2" of
        // 2 gives stage 2 two lit stars.
        PlayerPrefs.SetInt("LevNo", 19);
        PlayerPrefs.SetInt("Lev2", 2);
        Sprite[] star = Sprites(2);
        SelectedLevel[] buttons = null;
        FillLod page = null;
        Host.AddScene(2, null, () =>
        {
            page = Add<FillLod>("LoadingPage", false);
            page.lodingImg = new Image[0];
            buttons = new[] { "2", "19" }.Select(n =>
            {
                GameObject b = Obj(n);
                Obj("Label", true, b);
                GameObject stars = Obj("Stars", true, b);
                for (int i = 0; i < 3; i++) Add<Image>("Star" + i, true, stars);
                Obj("Lock", true, b);
                b.AddComponent<StarCount>().startSp = star;
                SelectedLevel level = b.AddComponent<SelectedLevel>();
                level.LoadingMenu = page;
                return level;
            }).ToArray();
        });
        Application.LoadLevel(2);
        Host.Frame();

        // Child 2 is the Lock and child 1 the Stars, following the order they are created in the
        // builder.
        Assert.False(buttons[0].transform.GetChild(2).gameObject.activeSelf);
        Assert.True(buttons[1].transform.GetChild(2).gameObject.activeSelf);
        Assert.Equal(new[] { star[1], star[1], star[0] }, Enumerable.Range(0, 3).Select(i => buttons[0].transform.GetChild(1).GetChild(i).GetComponent<Image>().sprite));
        Assert.All(Enumerable.Range(0, 3), i => Assert.Same(star[0], buttons[1].transform.GetChild(1).GetChild(i).GetComponent<Image>().sprite));

        // A locked stage keeps scene 2 loaded and leaves the loading page hidden.
        buttons[1].LevelToLoad();
        Assert.Equal(2, Application.loadedLevel);
        Assert.False(page.gameObject.activeSelf);

        buttons[0].LevelToLoad();
        // An open stage loads scene 3 and sets currentLevel to the stage number minus one, so
        // stage 2 gives 1.
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(1, LevelManager.currentLevel);
        Assert.True(page.gameObject.activeSelf);

        // Raising "LevNo" to 20 and reloading opens stage 19, which then loads as level 18.
        PlayerPrefs.SetInt("LevNo", 20);
        Application.LoadLevel(2);
        Host.Frame();
        buttons[1].LevelToLoad();
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(18, LevelManager.currentLevel);
    }

    // The car buttons show the sprite of each open stage, or the chosen colour's open and
    // locked sprites.
    [Fact]
    public void CarButtonsShowOpenStagesInTheChosenColour()
    {
        // With "LevNo" 4 and no colour chosen, stages 1 and 3 show their own buttonImg sprites,
        // while stage 4 is locked and gets no sprite.
        PlayerPrefs.SetInt("LevNo", 4);
        LoadCarousel(1);
        Assert.Same(swipe.buttonImg[0], Car(1).GetComponent<Image>().sprite);
        Assert.Same(swipe.buttonImg[2], Car(3).GetComponent<Image>().sprite);
        Assert.Null(Car(4).GetComponent<Image>().sprite);

        // With bikeType 2, open stages take tints[2] and locked ones, up to stage 30, take
        // tints[3].
        SwipeSimpleCS.bikeType = 2;
        LoadCarousel(1);
        Assert.All(new[] { 1, 3 }, n => Assert.Same(tints[2], Car(n).GetComponent<Image>().sprite));
        Assert.All(new[] { 4, 30 }, n => Assert.Same(tints[3], Car(n).GetComponent<Image>().sprite));

        // A "LevNo" of 32 is past all 30 stages, so every car shows the open tint.
        PlayerPrefs.SetInt("LevNo", 32);
        LoadCarousel(1);
        Assert.All(swipe.allLevObjs, car => Assert.Same(tints[2], car.GetComponent<Image>().sprite));
    }

    // Swipes turn the carousel one stage each way; the stage in slot 29 loads when open,
    // with the loading screen, from SwipeLevels.LoadGame or its own card's menuSr.LoadScene.
    [Fact]
    public void SwipesTurnTheCarouselAndTheFrontStageLoadsWhenOpen()
    {
        PlayerPrefs.SetInt("LevNo", 28);
        LoadCarousel(1);
        // A swipe from 300 to 100 turns the carousel forward. The slot-29 animator is enabled,
        // child 0 is hidden, and the animation event then brings CAR2 to the front.
        Swipe(300, 100);
        Assert.Equal(new[] { "Button5", "Button4", "Button3" }, new[] { 27, 28, 29 }.Select(i => Slot(i).runtimeAnimatorController.name));
        Assert.True(Slot(29).enabled);
        Assert.False(panel.transform.GetChild(0).gameObject.activeSelf);
        Car(1).SendMessage("onAnimComp");
        Assert.Equal("CAR2", panel.transform.GetChild(29).name);

        // The reverse swipe brings CAR1 back to slot 29.
        Swipe(100, 300);
        Assert.Equal(new[] { "Button2", "Button1", "Button" }, new[] { 27, 28, 29 }.Select(i => Slot(i).runtimeAnimatorController.name));
        Car(2).SendMessage("onAnimComp");
        Assert.Equal("CAR1", panel.transform.GetChild(29).name);
        // CAR2 is no longer in front, so its LoadScene stays in scene 2; only the front card CAR1
        // loads, as level 0, with the overlay shown.
        Car(2).GetComponent<menuSr>().LoadScene();
        Assert.Equal(2, Application.loadedLevel);
        Car(1).GetComponent<menuSr>().LoadScene();
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(0, LevelManager.currentLevel);
        Assert.True(overlay.activeSelf);

        // With "LevNo" 28, stage 28 at the front is still locked, so LoadGame loads nothing and
        // the overlay stays hidden.
        LoadCarousel(28);
        swipe.LoadGame();
        Assert.Equal(2, Application.loadedLevel);
        Assert.False(overlay.activeSelf);

        // Stage 27 is open, so it loads as level 26.
        LoadCarousel(27);
        swipe.LoadGame();
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(26, LevelManager.currentLevel);
        Assert.True(overlay.activeSelf);
    }

    // The loading page fills its images one by one every 0.2 s, then empties them and
    // starts again; the page behind it is hidden.
    [Fact]
    public void LoadingImagesFillInTurnAndStartAgain()
    {
        FillLod fill = null;
        Host.Build(() =>
        {
            fill = Add<FillLod>("LoadingPage");
            fill.lodingImg = Enumerable.Range(0, 3).Select(i => Add<Image>("Dot" + i)).ToArray();
            foreach (Image dot in fill.lodingImg) dot.fillAmount = 0f;
            fill.backPage = Obj("LevelPage");
        });
        // Each 0.2 s frame fills one more dot. The fourth step holds all three full, and the next
        // one empties them and relights only the first.
        float[][] expected = { new[] { 1f, 0, 0 }, new[] { 1f, 1, 0 }, new[] { 1f, 1, 1 }, new[] { 1f, 1, 1 }, new[] { 1f, 0, 0 }, new[] { 1f, 1, 0 } };
        foreach (float[] step in expected)
        {
            Host.Frame(0.2f);
            Assert.Equal(step, fill.lodingImg.Select(i => i.fillAmount));
        }
        Assert.False(fill.backPage.activeSelf);
    }
}
