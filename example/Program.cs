/*
 * Walks the menu, vehicle, area and chase scenes in that order, as a player would. Each scene
 * starts with Host.Reset, which clears objects, logs and the scene request but keeps PlayerPrefs,
 * so the vehicle, area and level chosen earlier reach the chase. Scenes builds each screen's
 * objects, and Host.Frame and Host.Run advance time so that Start, Update, Invoke calls and
 * coroutines run before any value is read. Logs prints only the log lines added since its previous
 * call.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: plays one round on fresh PlayerPrefs as a player would, doing the Unity host's part
/// (loading each scene, pressing buttons, running frames) and printing what the game shows and saves.
/// </summary>
public static class Program
{
    /// <summary>
    /// Number of Host.Logs entries that Logs has already printed; after each print it is set to the
    /// list's count.
    /// </summary>
    static int logged;

    public static void Main()
    {
        Console.WriteLine("== Main menu");
        Host.Reset(0);
        Menu menu = Scenes.MainMenu();
        // One frame runs Start, so any label a script fills there is set before it is read.
        Host.Frame(0.02f);
        Show("level label", menu.BtnText.text);
        menu.level1();
        Show("Play asks for scene", Host.RequestedScene);

        Console.WriteLine("== Vehicle selection");
        Host.Reset(1);
        VehicleSelection vehicles = Scenes.VehicleSelection();
        Host.Frame(0.02f);
        Show("coins", vehicles.coins.text);
        vehicles.Truck();
        Show("truck: not enough coins panel", vehicles.DoNotEnoughCoinsUnLockBg.activeSelf);
        Show("truck: 5000 badge", vehicles.cost5000.activeSelf);
        vehicles.Cross();
        Show("after Cross, panel", vehicles.DoNotEnoughCoinsUnLockBg.activeSelf);
        vehicles.Van();
        Show("saved vehicle", PlayerPrefs.GetInt("vehicle"));
        Show("Van asks for scene", Host.RequestedScene);

        Console.WriteLine("== Area selection");
        Host.Reset(2);
        LevelController areas = Scenes.AreaSelection();
        Host.Frame(0.02f);
        areas.Residential();
        Show("saved area", PlayerPrefs.GetInt("Environment"));
        // The area choice does not load at once: the request is read after 0.5 s of frames and
        // again after 1.1 s in total.
        Host.Run(0.5f);
        Show("after 0.5 s, scene asked for", Host.RequestedScene ?? "none");
        Host.Run(0.6f);
        Show("after 1.1 s, scene asked for", Host.RequestedScene);
        LevelManager level = LevelManager.Instance.currentLevel;
        Show("current level", level.position + ", " + level.Time + " s");
        Logs();

        Console.WriteLine("== Chase");
        Host.Reset(2);
        Scenes.Chase chase = Scenes.ChaseScene();
        CustomController game = chase.controller;
        ATGameStart race = chase.start;
        Show("vehicle", game.vihecal.name);
        Show("skybox", RenderSettings.skybox.name);
        Show("fleeing car", game.currentEnemy.name + " at " + game.currentEnemy.transform.position);
        Show("police car at", game.vihecal.transform.position);
        string shown = null;
        // Runs frames until the pause button appears, at most 2000 of them. Whenever the set of
        // visible countdown objects changes, it prints that set and the timer.
        for (int frame = 0; frame < 2000 && !race.pauseBtn.activeSelf; frame++)
        {
            // A time scale below 0.1 shrinks deltaTime, so longer real frames keep scaled time
            // moving. At scale 0.05, a 0.5 s frame gives 0.025 s.
            Host.Frame(Time.timeScale < 0.1f ? 0.5f : 0.05f);
            string now = string.Join(" ", new[] { race.CountdownText, race.CountdownImage3, race.CountdownImage2,
                race.CountdownImage1, race.ready, race.soundGO }.Where(o => o.activeSelf).Select(o => o.name));
            if (now != shown)
                Show("time scale " + Time.timeScale, (shown = now) + ", timer " + game.timeText.text);
        }
        Show("controls", "pause " + race.pauseBtn.activeSelf + ", left " + race.left.activeSelf + ", car enabled "
            + game.vihecal.GetComponent<RCCCarControllerV2>().enabled);
        for (int second = 1; second <= 3; second++)
        {
            // Run(1, 0.05) is about 20 frames, because its loop stops once t passes 0.975.
            Host.Run(1, 0.05f);
            Show("after " + second + " s, distance", chase.distance.time.text + ", timer " + game.timeText.text
                + ", fleeing car at " + game.currentEnemy.transform.position);
        }
        Logs();

        Console.WriteLine("== The catch (car physics is not rebuilt, so the van is put at the fleeing car)");
        // Without physics the cars never touch, so the van is placed on the fleeing car.
        // Host.Collide then sends OnCollisionEnter with a zero impact velocity.
        game.vihecal.transform.position = game.currentEnemy.transform.position;
        Host.Collide(game.currentEnemy, game.vihecal);
        // About 140 frames of 0.05 s let the catch's timed steps finish before the timer, panels
        // and saved scores are read.
        Host.Run(7, 0.05f);
        Show("timer stopped at", game.timeText.text);
        Show("arrest scene shown", game.currentEnemy.GetComponent<CarChase>().ene1.activeSelf);
        Show("end panel shown", game.currentEnemy.GetComponent<CarChase>().End.activeSelf);
        Show("police car snapped to", game.vihecal.transform.position);
        Show("YourTotalScore", PlayerPrefs.GetInt("YourTotalScore"));
        Show("OpenLevels", PlayerPrefs.GetInt("OpenLevels"));
        Show("wins RNT / LNT / SNT", PlayerPrefs.GetInt("RNT") + " / " + PlayerPrefs.GetInt("LNT") + " / " + PlayerPrefs.GetInt("SNT"));
        Logs();
    }

    static void Show(string what, object value) => Console.WriteLine("  " + what + ": " + value);

    /// <summary>Prints what the game logged since the last call, each message once with its count.</summary>
    static void Logs()
    {
        // GroupBy keeps first-seen order, so repeated messages collapse into one entry with a
        // count, such as msg (x3).
        var lines = Host.Logs.Skip(logged).GroupBy(l => l).Select(g => g.Count() > 1 ? g.Key + " (x" + g.Count() + ")" : g.Key);
        Console.WriteLine("  log: " + string.Join(" | ", lines));
        logged = Host.Logs.Count;
    }
}
