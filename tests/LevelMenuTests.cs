/*
 * Checks LevelMenu's stage-picker paging. The saved "LevNo" selects the first page shown, NextLev
 * and PrevLev move one page and stop at the ends, the arrow at an end is hidden, and with no
 * sign-in the name text greets a guest.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelMenuTests : SceneTest
{
    // The picker opens on the page of the saved stage; the arrows step and hide at the ends.
    [Fact]
    public void OpensSavedPageAndArrowsStepBetweenTheEnds()
    {
        // With "LevNo" 11 the test expects page index 2 to open, with the Left object shown.
        PlayerPrefs.SetInt("LevNo", 11);
        LevelMenu menu = null;
        GameObject[] pages = null;
        Load(2, () =>
        {
            pages = Enumerable.Range(0, 8).Select(i => Obj("Page" + i)).ToArray();
            menu = Add<LevelMenu>("LevelMenu");
            menu.levelmenu = pages;
            menu.Nextbtn = Obj("Next");
            menu.Prevbtn = Obj("Prev");
            menu.LeftObj = Obj("Left", false);
            menu.loginname = Add<Text>("Name");
        });
        Host.Frame();

        Assert.Equal(new[] { 2 }, Enumerable.Range(0, 8).Where(i => pages[i].activeSelf));
        Assert.True(menu.LeftObj.activeSelf);
        Assert.Equal("Welcome Guest", menu.loginname.text);

        // Six presses from page 2 would pass the last page; paging stops at page 7 and Next hides.
        for (int i = 0; i < 6; i++) menu.NextLev();
        Assert.Equal(new[] { 7 }, Enumerable.Range(0, 8).Where(i => pages[i].activeSelf));
        Assert.False(menu.Nextbtn.activeSelf);

        // Eight presses back stop at page 0; Prev hides and Next shows again.
        for (int i = 0; i < 8; i++) menu.PrevLev();
        Assert.Equal(new[] { 0 }, Enumerable.Range(0, 8).Where(i => pages[i].activeSelf));
        Assert.False(menu.Prevbtn.activeSelf);
        Assert.True(menu.Nextbtn.activeSelf);
    }
}
