/*
 * Plays each scene of the game through the command reader and checks the printed lines it leaves:
 * scenes opened, sounds, ads, links and the shown state of objects. Each test starts a scene with
 * Game.Start and a script of waits, drags, clicks, taps and shows, then matches line prefixes in
 * order, reads numbers out of show lines, or counts exact lines. Tests share one engine and the
 * GameManager instance, so a test that depends on the chosen pizza or the splash state sets it
 * before starting. Later scenes that need the tray are reached through FromToppings, which builds
 * it first.
 */
using System.Linq;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The eleven jobs, each played as the player would from the start, then the rules they rest on.</summary>
public class JobTests
{
    /// <summary>
    /// Every drag comes after a wait, so the piece it moves is ready; the dropped-piece test shows
    /// that a drag made too early is refused.
    /// </summary>
    const string Mixing = "wait 2\ndrag jug 0 -1\nwait 6\ndrag flour 0 -1\nwait 7\ndrag oil 0 -1\nwait 8\ndrag sugar 0 -1\nwait 8\n"
        + "drag salt 0 -1\nwait 8\ndrag ybowl 0 -1\nwait 8\ndrag egg1 0 -1\nwait 5\ndrag machine 0 -1\nwait 6\n";
    /// <summary>
    /// The sauce has to be picked with its button and given time to appear before it can be dragged
    /// onto the pizza.
    /// </summary>
    const string Ketchup = "wait 2\nclick b_ketchp\nwait 2\ndrag ketchp 0 -1.5\nwait 10\n";

    /// <summary>
    /// Gives one tap line per topping; with eight taps the full toppings test counts eight placed
    /// items, and with one tap the refusal test counts one.
    /// </summary>
    static string Taps(int count)
    {
        return string.Concat(Enumerable.Repeat("tap -0.2 -2.3\n", count));
    }

    // The tray with its pizza is made in the toppings scene and kept from there on.
    static string FromToppings(int pizza, string scene, string commands)
    {
        // Set before the scene starts, so the tray is built for this pizza; with 1 the oven test
        // finds "sprite dough 1".
        GameManager.Instance.slct_pizza = pizza;
        // A tenth of a second lets the toppings scene run just long enough to make its tray.
        string output = Game.Start("toping", "wait 0.1");
        // Loads the wanted scene directly, skipping the next button and the loading scene, so the
        // kept tray arrives as it was made.
        SceneManager.LoadScene(scene);
        // Both outputs are joined, so InOrder can find "scene oven" or "scene final" after the
        // toppings lines.
        return output + Game.Run(commands);
    }

    [Fact]
    public void Splash_opens_the_menu_and_the_music_plays_on()
    {
        // Reset first, because an earlier test on the same engine may have changed it.
        loading.Scene_Number = 0; // as when the game is launched
        string output = Game.Start("splash", "wait 0.5\nshow loadingbar\nwait 1.5");
        SceneManager.LoadScene("mainpage");
        output += Game.Run("wait 1\nshow bg_sound");
        // Needs two separate lines that start with "scene mainpage": one when the splash opens it
        // and one from the test's own load.
        Game.InOrder(output, "scene splash", "loadingbar pos", "scene mainpage", "sound bg_sound", "scene mainpage", "bg_sound pos");
        Assert.DoesNotContain("inactive", Game.Line(output, "loadingbar pos"));
        Assert.EndsWith("playing", Game.Line(output, "bg_sound pos"));
        // The menu opens twice, yet the music starts only once.
        Assert.Equal(1, Game.Count(output, "sound bg_sound"));
        SceneManager.LoadScene("splash"); // opened again, its scene keeps one music object
        Game.Run("wait 2.5");
        // Opening the splash again must still leave exactly one music object named bg_sound.
        Assert.Single(UnityEngine.Object.FindObjectsOfType<BgSoundScript>(), b => b.name == "bg_sound");
    }

    [Fact]
    public void Main_menu_shows_banners_blinks_and_opens_the_choice_and_the_store()
    {
        string output = Game.Start("mainpage", "wait 0.8\nshow close\nwait 0.8\nshow close\nclick rateus\nclick moregames\nclick Play\nwait 2");
        Game.InOrder(output, "ad banner TopRight", "ad banner TopCcenter", "close pos 0.00 0.00 scale 1.00 1.00 rot 0.00",
            "close pos 0.00 0.00 scale 1.00 1.00 rot 0.00 inactive",
            "url https://play.google.com/store/apps/details?id=com.example.pizza.delivery.cooking.games",
            "url https://play.google.com/store/apps/developer?id=Sample+Studio", "sound click", "scene loading", "scene selection");
        // Line returns the first close line, so this checks that the first show came before the
        // blink, while InOrder found a later inactive one.
        Assert.DoesNotContain("inactive", Game.Line(output, "close pos"));
    }

    [Fact]
    public void Pizza_choice_sets_the_occasion_and_opens_the_bowl()
    {
        string output = Game.Start("selection", "click partypizza\nwait 2");
        Game.InOrder(output, "ad interstitial", "scene loading", "scene mixing");
        // Choosing partypizza leaves 2 in the shared selection that later scenes read.
        Assert.Equal(2, GameManager.Instance.slct_pizza);
    }

    [Fact]
    public void Mixing_pours_every_ingredient_in_turn_and_opens_the_rolling()
    {
        string output = Game.Start("mixing", Mixing + "show mixture\nshow next\nclick next\nwait 2");
        Game.InOrder(output, "sound s_water", "sound s_flour", "sound s_oil", "sound s_sugar", "sound s_flour", "sound s_flour",
            "sound e_brk", "sound s_mixer", "mixture pos", "next pos 3.62 -2.23", "scene loading", "scene dough");
        // Field takes the word after "alpha", so a value of 1 or more means the mixture is fully
        // shown.
        Assert.True(Game.Field(Game.Line(output, "mixture pos"), "alpha") >= 1f);
    }

    [Fact]
    public void Mixing_takes_back_a_piece_dropped_outside_the_bowl_and_no_piece_before_it_is_armed()
    {
        string output = Game.Start("mixing", "drag flour 0 -1\nwait 2\ndrag jug 3 2\nshow jug");
        // The flour is refused before any drag has armed it, and the jug dropped at 3, 2 returns
        // to its place at 3.57, -1.83.
        Game.InOrder(output, "flour can't be pressed", "jug pos 3.57 -1.83");
        Assert.DoesNotContain("sound s_water", output);
    }

    [Fact]
    public void Rolling_rolls_the_dough_out_and_opens_the_toppings()
    {
        string output = Game.Start("dough", "drag d_flour 0 -1.5\nwait 3\ndrag roler 0 -1.5 8\nwait 3\nshow d_flour\nshow next\nclick next\nwait 2");
        Game.InOrder(output, "d_flour pos -0.01 -2.22 scale 1.00 1.00", "next pos 3.65 -2.20", "ad interstitial", "scene loading", "scene toping");
    }

    [Fact]
    public void Rolling_stops_where_it_is_when_let_go_and_goes_on_from_there()
    {
        string output = Game.Start("dough", "drag d_flour 0 -1.5\nwait 3\ndrag roler 0 -1.5 2\nshow d_flour\nshow roler\ndrag roler 0 -1.5 2\nwait 1\nshow d_flour");
        string[] rolled = output.Split('\n').Where(l => l.StartsWith("d_flour pos")).ToArray();
        // rolled[0] is from the first, shorter roll and rolled[1] is from the second.
        float first = Game.Field(rolled[0], "scale"), second = Game.Field(rolled[1], "scale");
        Assert.InRange(first, 0.55f, 0.8f);
        // The second roll starts from the first one's scale, so it must be at least 0.05 larger
        // and still no more than 0.8.
        Assert.InRange(second, first + 0.05f, 0.8f);
        Assert.StartsWith("roler pos 3.44 -2.38", Game.Line(output, "roler pos"));
    }

    [Fact]
    public void Toppings_spread_the_sauce_place_eight_items_and_open_the_oven()
    {
        GameManager.Instance.slct_pizza = 1;
        string output = Game.Start("toping", Ketchup + "click b_cheese\nwait 2\nclick i_cheese\n" + Taps(8) + "wait 2\nshow dough\nshow next\nclick next\nwait 2");
        Game.InOrder(output, "sound s_ketchp", "dough pos", "next pos 4.00 1.79", "scene loading", "scene oven");
        // Nine children are expected after eight taps.
        Assert.EndsWith("children 9", Game.Line(output, "dough pos"));
        // The finished block runs once: one s_cmp for the sauce and one for the eighth topping.
        Assert.Equal(2, Game.Count(output, "sound s_cmp"));
    }

    [Fact]
    public void Toppings_place_nothing_before_the_sauce_and_the_pick_or_off_the_pizza()
    {
        GameManager.Instance.slct_pizza = 1;
        // The first tap comes before the sauce and "tap 3 2" falls off the pizza, so only the last
        // tap should add a child.
        string output = Game.Start("toping", "wait 2\nclick b_cheese\nwait 2\nshow g_cheese\n" + Taps(1) + Ketchup + "click b_cheese\nwait 2\nclick i_cheese\ntap 3 2\n" + Taps(1) + "show dough");
        // Before the sauce, the cheese stays at x 8.00.
        Assert.StartsWith("g_cheese pos 8.00", Game.Line(output, "g_cheese pos"));
        Assert.EndsWith("children 2", Game.Line(output, "dough pos"));
    }

    [Fact]
    public void Oven_bakes_the_pizza_boxes_it_and_opens_the_dressup()
    {
        string output = FromToppings(1, "oven", "wait 1\ndrag tray 2 -1\nwait 8\ndrag tray 1.5 -1.5\nwait 4\nshow dough\nshow close\nshow next\nclick next\nwait 2");
        Game.InOrder(output, "scene oven", "sound time", "close pos", "next pos 3.91 -2.46", "scene loading", "scene dressup");
        Assert.Contains("sprite dough 1", Game.Line(output, "dough pos"));
        Assert.DoesNotContain("hidden", Game.Line(output, "close pos"));
    }

    [Fact]
    public void Oven_takes_back_a_tray_dropped_short_of_it()
    {
        string output = FromToppings(1, "oven", "wait 1\ndrag tray -1 -2\nshow tray");
        // A tray dropped short goes back to -2.80, -2.30, and the oven's timer sound never plays.
        Assert.StartsWith("tray pos -2.80 -2.30", Game.Line(output, "tray pos"));
        Assert.DoesNotContain("sound time", output);
    }

    [Fact]
    public void Dressup_dresses_the_cook_and_opens_the_truck()
    {
        string output = Game.Start("dressup", "click s_b\nwait 0.5\nclick s_b\nwait 0.5\nclick c_b\nwait 0.5\nclick p_b\nwait 2\nshow shirt\nshow s_b\nshow next\nclick next\nwait 2");
        Game.InOrder(output, "shirt pos", "s_b pos", "next pos 3.89 -2.52", "ad interstitial", "scene loading", "scene truck");
        Assert.Contains("sprite s2 ", Game.Line(output, "shirt pos"));
        Assert.Contains("sprite s3 ", Game.Line(output, "s_b pos"));
    }

    [Fact]
    public void Dressup_waits_for_all_three_and_wraps_after_the_last_shirt()
    {
        // "next" is clicked before anything is worn, and six shirt clicks bring the sprite back to
        // s1.
        string output = Game.Start("dressup", "click next\n" + string.Concat(Enumerable.Repeat("click s_b\nwait 0.5\n", 6)) + "show shirt");
        Assert.Contains("next can't be pressed", output);
        Assert.Contains("sprite s1 ", Game.Line(output, "shirt pos"));
    }

    [Fact]
    public void Truck_drives_and_opens_the_party()
    {
        string output = Game.Start("truck", "wait 5");
        Game.InOrder(output, "sound s_bus", "sound s_load", "scene loading", "scene final");
    }

    [Fact]
    public void Party_shows_the_occasion_pops_the_balloons_and_goes_home()
    {
        string output = FromToppings(2, "final", "wait 9\nshow party\nshow wedding\nshow b3\nshow home\nclick home\nwait 2\nshow tray");
        // "no tray" shows that going home leaves no tray behind.
        Game.InOrder(output, "scene final", "party pos", "wedding pos", "b3 pos", "home pos -0.06 -2.17", "ad video", "scene loading", "scene mainpage", "no tray");
        Assert.DoesNotContain("inactive", Game.Line(output, "party pos"));
        Assert.EndsWith("inactive", Game.Line(output, "wedding pos"));
        Assert.EndsWith("hidden", Game.Line(output, "b3 pos"));
    }

    [Fact]
    public void Wedding_party_has_no_balloons_and_home_comes_sooner()
    {
        // Selection 1 gives the wedding party, and its checks end within four seconds.
        GameManager.Instance.slct_pizza = 1;
        string output = Game.Start("final", "wait 4\nshow home\nshow b1");
        Game.InOrder(output, "sound s_wedng", "home pos -0.06 -2.17", "no b1");
    }

    [Theory]
    [InlineData("mixing", "selection")]
    [InlineData("dough", "mixing")]
    [InlineData("toping", "dough")]
    [InlineData("oven", "toping")]
    [InlineData("dressup", "oven")]
    [InlineData("truck", "dressup")]
    public void Back_opens_the_scene_before_and_leaves_no_tray_behind(string scene, string before)
    {
        string output = Game.Start(scene, "click back\nwait 2\nshow tray");
        Game.InOrder(output, "scene " + scene, "scene loading", "scene " + before);
        // The kept tray is gone: only the toppings (which build a new one) and the oven (which finds one) have a tray.
        Assert.Equal(before == "toping" || before == "oven", output.Contains("tray pos"));
    }
}
