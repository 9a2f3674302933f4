/*
 * Drives the menu through the same entry points as the console start: Program.Kur builds a fresh
 * scene and runs Start, Program.Bas calls one public method of main and then runs 60 frames, and
 * Program.Kareler runs frames alone. Each case is set up by writing PlayerPrefs keys directly and
 * judged by reading keys back and by the active flags, labels, widths, colours and spin of scene
 * objects. Ads shown, links opened, scenes loaded and quality levels set are seen only as console
 * lines, which Yazilan captures.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so that the tests run one at a time: the engine's state is static. Each test starts
// from an empty PlayerPrefs store and the menu as the start builds it.
public class MenuTests
{
    readonly main menu;

    /// <summary>
    /// DeleteAll must come before Kur, because Start reads the saved keys: a file left by an
    /// earlier test would change what Start does, such as granting the first-start money.
    /// </summary>
    public MenuTests()
    {
        PlayerPrefs.DeleteAll();
        menu = Program.Kur();
    }

    /// <summary>
    /// Each name must be a public parameterless method declared on main itself; an unknown name
    /// fails the test with the name as message instead of being skipped.
    /// </summary>
    static void Bas(params string[] dugmeler)
    {
        foreach (string dugme in dugmeler)
        {
            Assert.True(Program.Bas(dugme), dugme);
        }
    }

    /// <summary>
    /// Captures everything written during one press, its 60 frames included, so the lines the
    /// engine and ad classes print can be asserted.
    /// </summary>
    static string Yazilan(string dugme)
    {
        TextWriter eski = Console.Out;
        StringWriter yazi = new StringWriter();
        Console.SetOut(yazi);
        // The finally puts the old writer back even when the press assertion fails, so later
        // output does not go into this discarded buffer.
        try { Bas(dugme); } finally { Console.SetOut(eski); }
        return yazi.ToString();
    }

    /// <summary>
    /// The label sits on the first child, which Program adds only to the three upgrade buttons and
    /// satin_al; on any other object GetChild(0) throws.
    /// </summary>
    static string Etiket(GameObject buton) => buton.transform.GetChild(0).GetComponent<Text>().text;
    static float Genislik(GameObject nesne) => nesne.GetComponent<RectTransform>().sizeDelta.x;
    static float Alfa(GameObject nesne) => nesne.GetComponent<Image>().color.a * 255;

    [Fact]
    public void First_start_grants_500_once_and_applies_the_saved_quality()
    {
        Assert.Equal(500, PlayerPrefs.GetInt("Money"));
        Assert.Equal(1, PlayerPrefs.GetInt("ilk"));
        Assert.Equal(1, PlayerPrefs.GetInt("Motor0alindi"));
        Assert.Equal(1, PlayerPrefs.GetInt("jump"));
        Assert.Equal(1, PlayerPrefs.GetInt("hayalet"));
        Assert.True(menu.Lowacik.gameObject.activeSelf);

        PlayerPrefs.SetInt("Money", 20);
        PlayerPrefs.SetInt("kalite", 2);
        // A second build over the same store must keep the 20 instead of granting 500 again, and
        // must show the high-quality image for kalite 2 rather than the low one.
        main ikinci = Program.Kur();
        Assert.Equal(20, PlayerPrefs.GetInt("Money"));
        Assert.Equal(2, PlayerPrefs.GetInt("kalite"));
        Assert.True(ikinci.hightacik.gameObject.activeSelf);
        Assert.False(ikinci.Lowacik.gameObject.activeSelf);
    }

    [Fact]
    public void Sound_and_music_switches_ease_their_covers()
    {
        // The width checks use 359 and 1 as thresholds, so each cover's easing must get within one
        // unit of its end in the 60 frames after a build or press.
        Program.Kareler();
        Assert.True(Genislik(menu.Seskapa.gameObject) > 359);

        Bas("Scrll");
        Assert.Equal(1, PlayerPrefs.GetInt("Ses"));
        Assert.True(Genislik(menu.Seskapa.gameObject) < 1);
        Assert.True(Genislik(menu.SoundKapa.gameObject) > 359);

        // Scrll toggles Ses, so this second press returns it to 0; with Muzik now 1, both covers
        // end in the reverse of the state checked above.
        Bas("Scrll2", "Scrll");
        Assert.Equal(1, PlayerPrefs.GetInt("Muzik"));
        Assert.Equal(0, PlayerPrefs.GetInt("Ses"));
        Assert.True(Genislik(menu.SoundKapa.gameObject) < 1);
        Assert.True(Genislik(menu.Seskapa.gameObject) > 359);
    }

    [Fact]
    public void Money_label_shows_the_saved_money()
    {
        // The key is written after Kur ran, so the label must be refreshed from it during frames,
        // not only in Start.
        PlayerPrefs.SetInt("Money", 1234);
        Program.Kareler();
        Assert.Equal("1234", menu.Money.GetComponent<Text>().text);
    }

    [Fact]
    public void Upgrade_display_follows_the_bike_shown()
    {
        PlayerPrefs.SetInt("Motor_speed_0", 3);
        PlayerPrefs.SetInt("Motor_handling_0", 2);
        PlayerPrefs.SetInt("Motor_fren_0", 1);
        Program.Kareler();
        // A label shows the next step's price or FULL: speed at 3 steps reads FULL, handling at 2
        // costs 400$, brake at 1 costs 200$, and the check after ileri shows 0 steps costing 100$.
        Assert.Equal(new[] { "FULL", "400$", "200$" }, new[] { Etiket(menu.Speed_buton), Etiket(menu.handling_buton), Etiket(menu.fren_buton) });
        // These are exact float comparisons, so the widths must come out at these values exactly,
        // not just nearby.
        Assert.Equal(new[] { 372.9f, 272.9f, 242.9f }, new[] { Genislik(menu.speed_bar), Genislik(menu.handling_bar), Genislik(menu.brake_bar) });

        Bas("ileri");
        Assert.Equal("100$", Etiket(menu.Speed_buton));
        Assert.Equal(172.9f, Genislik(menu.speed_bar));
    }

    [Fact]
    public void Gift_and_market_backdrops_pulse()
    {
        foreach (GameObject arka in new[] { menu.hediye, menu.market_arka })
        {
            float[] alfalar = new float[5];
            for (int saniye = 0; saniye < 5; saniye++)
            {
                Program.Kareler();
                alfalar[saniye] = Alfa(arka);
            }
            Assert.All(alfalar, a => Assert.InRange(a, 0, 220));
            // Each backdrop is sampled once a second for five seconds; its alpha must stay within
            // 0 to 220 and must both fall and rise between some pair of successive samples, so a
            // fixed or one-way fade fails.
            Assert.True(Enumerable.Range(1, 4).Any(i => alfalar[i] < alfalar[i - 1]) && Enumerable.Range(1, 4).Any(i => alfalar[i] > alfalar[i - 1]));
        }
    }

    [Fact]
    public void Platform_turns()
    {
        Program.Kareler();
        Assert.Equal(0.3f, menu.zemin.GetComponent<Rigidbody>().angularVelocity.y);
    }

    [Fact]
    public void Bike_shown_is_saved_when_owned_and_offered_when_not()
    {
        Program.Kareler();
        Assert.False(menu.satin_al.activeSelf);

        // For a bike not owned, the buy button appears with its name set to the bike index and its
        // label to the price: 1000$ for bike 1, 3000$ for bike 2.
        Bas("ileri");
        Assert.True(menu.satin_al.activeSelf);
        Assert.Equal("1", menu.satin_al.name);
        Assert.Equal("1000$", Etiket(menu.satin_al));

        Bas("ileri");
        Assert.Equal("2", menu.satin_al.name);
        Assert.Equal("3000$", Etiket(menu.satin_al));

        // No press is needed: frames alone hide the buy button once the bike on screen is owned
        // and save it as Motor.
        PlayerPrefs.SetInt("Motor2alindi", 1);
        Program.Kareler();
        Assert.False(menu.satin_al.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("Motor"));
    }

    [Fact]
    public void Control_mode_swaps_its_images()
    {
        Bas("Tilt");
        Assert.Equal(1, PlayerPrefs.GetInt("kontrol"));
        Assert.True(menu.tiltacik.gameObject.activeSelf && menu.Btnkapali.gameObject.activeSelf);
        Assert.False(menu.tiltkapali.gameObject.activeSelf || menu.Btnacik.gameObject.activeSelf);

        Bas("Btn");
        Assert.Equal(0, PlayerPrefs.GetInt("kontrol"));
        Assert.True(menu.Btnacik.gameObject.activeSelf && menu.tiltkapali.gameObject.activeSelf);
        Assert.False(menu.Btnkapali.gameObject.activeSelf || menu.tiltacik.gameObject.activeSelf);
    }

    [Fact]
    public void Graphics_quality_sets_level_key_and_one_image()
    {
        // Medium must print quality level 2 and save kalite 1; Hight must print level 4 and save
        // kalite 2.
        Assert.Contains("quality level 2", Yazilan("Medium"));
        Assert.Equal(1, PlayerPrefs.GetInt("kalite"));
        Assert.True(menu.mediumacik.gameObject.activeSelf && menu.Lowkapali.gameObject.activeSelf && menu.hightkapali.gameObject.activeSelf);
        Assert.False(menu.Lowacik.gameObject.activeSelf || menu.hightacik.gameObject.activeSelf);

        Assert.Contains("quality level 4", Yazilan("Hight"));
        Assert.Equal(2, PlayerPrefs.GetInt("kalite"));
        Assert.True(menu.hightacik.gameObject.activeSelf);
        Assert.False(menu.mediumacik.gameObject.activeSelf);
    }

    [Fact]
    public void Menu_panels_open_one_at_a_time()
    {
        // Opening a panel hides the one opened before, and a second Market_void press closes the
        // open market.
        Bas("Garage_void");
        Assert.True(menu.Garage.gameObject.activeSelf);

        Bas("Options_void");
        Assert.True(menu.Options.gameObject.activeSelf);
        Assert.False(menu.Garage.gameObject.activeSelf);

        Bas("Market_void");
        Assert.True(menu.Market.gameObject.activeSelf);
        Assert.False(menu.Options.gameObject.activeSelf);
        Bas("Market_void");
        Assert.False(menu.Market.gameObject.activeSelf);

        Bas("Garage_void", "sosyal_panel", "Geri");
        Assert.False(menu.Garage.gameObject.activeSelf || menu.sosyall.activeSelf);
        Assert.True(menu.Garage_btn.gameObject.activeSelf && menu.Opti_Btn.gameObject.activeSelf);
    }

    [Fact]
    public void Garage_stays_shut_for_a_bike_not_owned()
    {
        Bas("ileri", "Garage_void");
        Assert.False(menu.Garage.gameObject.activeSelf);
    }

    [Fact]
    public void Rewarded_video_buttons_show_a_video_each()
    {
        // reklamads asks for the next video right after showing one, so the ad service is loaded
        // again for every press; each of the three buttons must print, and no money is added.
        foreach (string dugme in new[] { "Nitro", "Jump", "immortal" })
        {
            Assert.Contains("rewarded video shown", Yazilan(dugme));
        }
        Assert.Equal(500, PlayerPrefs.GetInt("Money"));
    }

    [Fact]
    public void Upgrades_cost_100_200_400_and_an_exact_balance_is_enough()
    {
        foreach (string dugme in new[] { "Speed", "Handling", "Brake" })
        {
            // 700 is exactly 100 + 200 + 400, the step prices in order, so three presses must
            // leave 0 and an exact balance must be accepted.
            PlayerPrefs.SetInt("Money", 700);
            Bas(dugme, dugme, dugme);
            Assert.Equal(0, PlayerPrefs.GetInt("Money"));
        }
        Assert.Equal(new[] { 3, 3, 3 }, new[] { PlayerPrefs.GetInt("Motor_speed_0"), PlayerPrefs.GetInt("Motor_handling_0"), PlayerPrefs.GetInt("Motor_fren_0") });
        Assert.False(menu.panel_uyari.activeSelf);
    }

    [Fact]
    public void Upgrade_with_too_little_money_warns_and_changes_nothing()
    {
        foreach (string anahtar in new[] { "Motor_speed_0", "Motor_handling_0", "Motor_fren_0" })
        {
            PlayerPrefs.SetInt(anahtar, 2);
        }
        foreach (string dugme in new[] { "Speed", "Handling", "Brake" })
        {
            // At 2 steps the next costs 400, so 399 is one short: the warning opens and neither
            // money nor the step count changes.
            PlayerPrefs.SetInt("Money", 399);
            Bas(dugme);
            Assert.True(menu.panel_uyari.activeSelf, dugme);
            Assert.Equal(399, PlayerPrefs.GetInt("Money"));
            // The warning is closed before the next button, so that button's activeSelf check is
            // not passed by a panel left open.
            Bas("panel_uyari_kapat");
        }
        Assert.Equal(new[] { 2, 2, 2 }, new[] { PlayerPrefs.GetInt("Motor_speed_0"), PlayerPrefs.GetInt("Motor_handling_0"), PlayerPrefs.GetInt("Motor_fren_0") });
    }

    [Fact]
    public void Go_shows_the_go_screen_or_loads_the_solo_scene()
    {
        Bas("Go");
        Assert.True(menu.go_screen.activeSelf && menu.level[0].activeSelf);
        Assert.False(menu.sol.activeSelf || menu.sag.activeSelf);

        Bas("Single_player");
        Assert.Contains("loading scene 2", Yazilan("Go"));
    }

    [Fact]
    public void Game_modes_switch_the_screen_and_the_arrows()
    {
        Bas("Single_player");
        Assert.True(menu.sol.activeSelf && menu.sag.activeSelf && menu.arena.activeSelf);
        Assert.False(menu.garage.activeSelf || menu.go_screen.activeSelf || menu.Garage_btn.gameObject.activeSelf
            || menu.Opti_Btn.gameObject.activeSelf || menu.back.activeSelf || menu.adam.activeSelf);

        Bas("Multi_player", "ileri", "geri");
        Assert.True(menu.motor[0].activeSelf && menu.level[0].activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Level"));
    }

    [Fact]
    public void Arrows_round_bikes_and_solo_levels()
    {
        PlayerPrefs.SetInt("Motor1alindi", 1);
        // Back from bike 0 wraps to bike 2, the last of three; one more step lands on bike 1,
        // owned here, so it is saved as Motor.
        Bas("geri");
        Assert.True(menu.motor[2].activeSelf);
        Assert.False(menu.motor[0].activeSelf);
        Bas("geri");
        Assert.Equal(1, PlayerPrefs.GetInt("Motor"));
        Bas("ileri", "ileri", "ileri");
        Assert.True(menu.motor[1].activeSelf);
        Assert.Equal(1, menu.motor.Count(m => m.activeSelf));

        // In single player the arrows walk the four levels: back from level 0 wraps to 3, saved as
        // Level, and forward twice from 3 goes 0 then 1.
        Bas("Single_player", "geri");
        Assert.True(menu.level[3].activeSelf && menu.level_yazi[3].activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("Level"));
        Bas("ileri", "ileri");
        Assert.True(menu.level[1].activeSelf && menu.level_yazi[1].activeSelf);
        Assert.Equal(1, menu.level.Count(l => l.activeSelf));
        Assert.Equal(1, menu.level_yazi.Count(l => l.activeSelf));
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
    }

    [Fact]
    public void Buying_a_bike_needs_more_than_its_price()
    {
        PlayerPrefs.SetInt("Money", 1001);
        Bas("ileri", "satin_al_fonk");
        Assert.Equal(1, PlayerPrefs.GetInt("Motor1alindi"));
        Assert.Equal(1, PlayerPrefs.GetInt("Money"));
        Assert.False(menu.satin_al.activeSelf);

        // Bike 1 took 1000 of 1001, leaving 1; bike 2 is refused with exactly its 3000 price,
        // because a bike needs more money than it costs, unlike the upgrades.
        PlayerPrefs.SetInt("Money", 3000);
        Bas("ileri", "satin_al_fonk");
        Assert.True(menu.panel_uyari.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Motor2alindi"));
        Assert.Equal(3000, PlayerPrefs.GetInt("Money"));
    }

    [Fact]
    public void Buying_a_level_goes_by_the_button_name()
    {
        // The scene names the level's buy button.
        menu.satin_al.name = "level_3";
        // The level number is read from the buy button's name; level_3 takes 9000, so 9001 leaves
        // 1, while 12000 is not enough for level_4.
        PlayerPrefs.SetInt("Money", 9001);
        Bas("satin_al_level");
        Assert.Equal(1, PlayerPrefs.GetInt("Level3alindi"));
        Assert.Equal(1, PlayerPrefs.GetInt("Money"));

        menu.satin_al.name = "level_4";
        PlayerPrefs.SetInt("Money", 12000);
        Bas("satin_al_level");
        Assert.True(menu.panel_uyari.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Level4alindi"));
    }

    [Fact]
    public void Warning_panel_closes()
    {
        Bas("ileri", "satin_al_fonk");
        Assert.True(menu.panel_uyari.activeSelf);
        Bas("panel_uyari_kapat");
        Assert.False(menu.panel_uyari.activeSelf);
    }

    [Fact]
    public void Social_panel_toggles_and_policy_panel_shows()
    {
        Bas("sosyal_panel");
        Assert.True(menu.sosyall.activeSelf);
        Bas("sosyal_panel", "policy_panel");
        Assert.False(menu.sosyall.activeSelf);
        Assert.True(menu.policy.activeSelf);
    }

    [Fact]
    public void Video_link_rewards_once_and_comment_opens_it_every_time()
    {
        // The first youtube press opens a link and adds 1000 to the 500 grant; the second neither
        // opens nor pays, while comment opens every time.
        Assert.Contains("opening https://", Yazilan("youtube"));
        Assert.Equal(1500, PlayerPrefs.GetInt("Money"));
        Assert.DoesNotContain("opening", Yazilan("youtube"));
        Assert.Equal(1500, PlayerPrefs.GetInt("Money"));

        Assert.Contains("opening https://", Yazilan("comment"));
        Assert.Contains("opening https://", Yazilan("comment"));
    }
}
