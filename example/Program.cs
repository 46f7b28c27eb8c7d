using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: loads the home menu as the engine would, runs its frames, releases Escape twice and
/// prints what a player would see at each step. Every value printed is the scripts' own work.
/// </summary>
public static class Program
{
    static HomeScene scene = new HomeScene();

    static void Show(string step)
    {
        GameObject background = scene.backgrounds.FirstOrDefault(b => b.activeSelf);
        Console.WriteLine("== " + step);
        Console.WriteLine("  name label:   " + scene.home.userTxt.text);
        Console.WriteLine("  coins label:  " + scene.coins.cashtext.text);
        Console.WriteLine("  score board:  " + string.Join(" | ", new[] { scene.scores.scoretext1, scene.scores.scoretext2,
            scene.scores.scoretext3, scene.scores.scoretext4, scene.scores.scoretext5, scene.scores.scoretext6 }
            .Where(t => t.enabled && t.text != "").Select(t => t.text.Trim())));
        Console.WriteLine("  splash shown: " + scene.splash.splashScreen.activeSelf);
        Console.WriteLine("  exit panel:   " + (scene.home.exitMenu.activeSelf ? "shown" : "hidden")
            + (scene.home.exitMenu.activeSelf && background != null ? ", background " + background.name : ""));
        Console.WriteLine("  ads shown:    " + scene.ads.adsShown);
    }

    public static void Main()
    {
        Host.AddScene(0, "Home", scene.Build);
        Application.LoadLevel(0);
        Host.Frame();
        Show("Home menu loaded (scene 0), first frame");
        Host.Run(11f);
        Show("After 11 seconds");
        Host.ReleaseKey("escape");
        Host.Frame();
        Show("Escape released");
        Host.ReleaseKey("escape");
        Host.Frame();
        Show("Escape released again");
    }
}
