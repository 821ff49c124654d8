// Each job of the game, played through the start's scenes and the stand-in's frame loop.
// One class, as the engine and the scripts keep static state.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

public class jobs
{
    /// <summary>
    /// Console output is captured here so tests can look for the sound lines that AudioSource.Play
    /// writes.
    /// </summary>
    readonly StringWriter said = new();

    /// <summary>
    /// Each test gets a fresh instance, so this clears saved values and reloads the menu; static
    /// fields of the scripts are not reset here.
    /// </summary>
    public jobs()
    {
        Console.SetOut(said);
        PlayerPrefs.saved.Clear();
        player.build();
        SceneManager.load("main");
    }

    static void run(params string[] commands) { foreach (var c in commands) player.run(c); }
    /// <summary>
    /// This takes the first object with that name in the current scene list and throws if there is
    /// none, so after a reload it finds the new objects.
    /// </summary>
    static GameObject find(string name) => SceneManager.objects.First(o => o.name == name);
    static string text(string name) => find(name).GetComponent<Text>().text;
    static GameObject[] bubbles => SceneManager.objects.Where(o => o.name == "bubble").ToArray();

    [Fact]
    public void menu_hides_the_circle_and_loads_each_scene()
    {
        var circ = find("circ");
        Assert.False(circ.activeSelf);
        run("press nextscreen");
        // A different circ object shows that nextscreen made the menu scene build again.
        Assert.NotSame(circ, find("circ"));
        run("press beachscreen");
        Assert.Equal("newbeach", SceneManager.scene);
        // Loading directly returns to the menu without running a frame.
        SceneManager.load("main");
        run("press parkscreen");
        Assert.Equal("newpark", SceneManager.scene);
    }

    [Fact]
    public void music_plays_when_the_round_wakes()
    {
        run("press parkscreen");
        Assert.Contains("sound from music", said.ToString());
    }

    [Fact]
    public void box_spawns_pushed_balloons_after_two_seconds_then_each_half_second()
    {
        // The counter is static and outlives a test, so it is preset; 1.9375 s is 31 frames, one
        // short of the first spawn.
        balloonboxscript.gmobjno = 2;
        run("press parkscreen", "wait 1.9375");
        Assert.Equal(1, balloonboxscript.gmobjno);
        Assert.Empty(bubbles);
        // Frame 32 reaches two seconds and spawns the first bubble, then 16 more frames add spawns
        // at 2.5 and 3 seconds, making three.
        run("wait 0.0625", "wait 1");
        Assert.Equal(3, bubbles.Length);
        foreach (var b in bubbles)
        {
            Assert.Equal(find("box").transform.position, b.transform.position);
            Assert.NotNull(b.GetComponent<balloonscript>());
            var v = b.GetComponent<Rigidbody>().velocity;
            Assert.All(new[] { v.x, v.y, v.z }, f => Assert.InRange(f, 0, 2));
        }
    }

    [Fact]
    public void balloon_takes_a_random_opaque_colour()
    {
        // 41 frames, 2.5625 seconds, cover the spawns at 2 and 2.5 seconds, so two balloons are
        // compared.
        run("press parkscreen", "wait 2.5625");
        var colours = bubbles.Select(b => b.GetComponent<Renderer>().material.color).ToArray();
        Assert.All(colours, c => Assert.Equal(1, c.a));
        Assert.DoesNotContain(Color.black, colours);
        Assert.NotEqual(colours[0], colours[1]);
    }

    [Fact]
    public void select_swaps_images_and_spawns_balls_then_balloons()
    {
        run("press parkscreen", "press selectball", "wait 2");
        Assert.True(find("balloonimg").activeSelf);
        Assert.False(find("ballimg").activeSelf);
        // A spawn without balloonscript is a plain ball.
        Assert.Null(bubbles.Single().GetComponent<balloonscript>());
        run("press selectballoon", "wait 0.5");
        Assert.False(find("balloonimg").activeSelf);
        Assert.NotNull(bubbles.Last().GetComponent<balloonscript>());
    }

    [Fact]
    public void tap_pops_the_bubble_it_meets()
    {
        // The ray from tap 1 0 starts one unit right of the camera and passes the bubble at 0 0 10
        // at a squared distance of 1, beyond the 0.25 limit, so it misses.
        run("press parkscreen", "wait 2", "tap 1 0");
        Assert.Single(bubbles);
        Assert.Equal(0, score.scored);
        run("tap 0 0.4");
        Assert.Empty(bubbles);
        Assert.Equal(1, PlayerPrefs.GetInt("finalscore"));
        Assert.Contains("sound from camera", said.ToString());
    }

    [Fact]
    public void play_turns_the_camera_and_pause_stops_it()
    {
        run("press parkscreen", "press play", "wait 1");
        var camera = find("camera").transform;
        // 5.3125 is 17 × 0.3125: the frame run by the press plus 16 waiting frames.
        Assert.Equal(5.3125f, camera.eulerAngles.y);
        Assert.False(find("play").activeSelf);
        Assert.True(find("pause").activeSelf);
        run("press pause", "wait 1");
        Assert.Equal(5.3125f, camera.eulerAngles.y);
        Assert.True(find("play").activeSelf);
        Assert.False(find("pause").activeSelf);
        run("press leftrotate");
        Assert.Equal(-39.6875f, camera.eulerAngles.y);
        run("press rightrotate");
        Assert.Equal(5.3125f, camera.eulerAngles.y);
    }

    [Fact]
    public void score_shows_pops_and_a_second_round_starts_at_zero()
    {
        // The score text catches up on the frame after the tap.
        run("press parkscreen", "wait 2", "tap 0 0", "wait 0.0625");
        Assert.Equal("1", text("score"));
        // Waiting 48 more seconds ends the round, and the new round's score starts from zero.
        run("wait 48", "press homebutton", "press parkscreen", "wait 0.0625");
        Assert.Equal("0", text("score"));
        run("wait 2", "tap 0 0", "wait 48");
        // The results show only the second round's single pop.
        Assert.Equal("1", text("finalscore"));
    }

    [Fact]
    public void timer_counts_down_turns_red_and_ends_the_round()
    {
        // After 35 seconds the timer reads 00:15 and is not yet red; the very next frame turns it
        // red.
        run("press parkscreen", "wait 35");
        Assert.Equal("00:15", text("timer"));
        Assert.NotEqual(Color.red, find("timer").GetComponent<Text>().color);
        run("wait 0.0625");
        Assert.Equal(Color.red, find("timer").GetComponent<Text>().color);
        run("wait 14.875");
        Assert.Equal("00:00", text("timer"));
        // The frame after 00:00 moves to the results scene.
        run("wait 0.0625");
        Assert.Equal("passscene", SceneManager.scene);
    }

    [Fact]
    public void results_show_the_final_score_and_return_to_the_menu()
    {
        SceneManager.load("passscene");
        Assert.Equal("0", text("finalscore"));
        PlayerPrefs.SetInt("finalscore", 7);
        SceneManager.load("passscene");
        Assert.Equal("7", text("finalscore"));
        // The results stay for 239 frames; the 240th, at 15 seconds, returns to the menu.
        run("wait 14.9375");
        Assert.Equal("passscene", SceneManager.scene);
        run("wait 0.0625");
        Assert.Equal("main", SceneManager.scene);
        // A fallback of 1 coming back as 0 shows that the score was written back as 0, not
        // removed.
        Assert.Equal(0, PlayerPrefs.GetInt("finalscore", 1));
    }

    [Fact]
    public void praise_fits_the_score()
    {
        // The cases sit on both sides of ten, plus one at twenty, so each of the three messages is
        // picked.
        foreach (var (final, word) in new[] { (20, "WOW, well done!"), (10, "Good Job"), (9, "Can Improve") })
        {
            PlayerPrefs.SetInt("finalscore", final);
            SceneManager.load("passscene");
            Assert.Equal(word, text("praise"));
        }
    }
}
