/*
 * Drives the game through Game.Start and Game.Frame with console output captured, then checks
 * screen lines and the static slot strings in Statics. Output returns every written line. Run
 * first plays the two lines that press the menu's Start button and load the run, then keeps only
 * screens, so index i is the screen after the test's line i. Shown reads the word after a label.
 * Physics2D's ignore sets are never cleared in the shown code, so they carry from one test to the
 * next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Each test starts the game at the menu, as the example does, and plays typed lines, one a frame.
public class GameTests {
    // All that the lines make the game write, from its start.
    static List<string> Output(params string[] lines) {
        StringWriter written = new StringWriter();
        // Game writes only through Console, so redirecting it captures both the screens and any
        // script messages.
        Console.SetOut(written);
        Game.Start();
        foreach (string line in lines) {
            Game.Frame(line);
        }
        // Blank lines are dropped.
        return new List<string>(written.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
    }

    // The screen after each line, in a run started from the menu's Start button.
    static List<string> Run(params string[] lines) {
        // The first screen is "scene 0", because the requested scene loads only in the next frame.
        // The empty line's frame loads scene 1 and gives the second screen. GetRange(2, ...)
        // therefore starts at the screen after the test's first line.
        List<string> screens = Output(new[] { "Menu.changeScene", "" }.Concat(lines).ToArray()).FindAll(line => line.StartsWith("scene"));
        return screens.GetRange(2, lines.Length);
    }

    // The word after name on a screen: a joint's speed, a light's colour.
    static string Shown(string screen, string name) {
        string[] words = screen.Split(' ');
        return words[Array.IndexOf(words, name) + 1];
    }

    static string[] Press(string key) {
        // One press spans two frames: down on one line, up on the next.
        return new[] { "+" + key, "-" + key };
    }

    [Fact]
    public void StartButtonEmptiesTheSlotsAndLoadsTheRun() {
        Statics.Q = "1 !";
        Statics.F = "2";
        List<string> output = Output("Menu.changeScene", "");
        // The menu script is expected to write "tested" before the first screen.
        Assert.Equal(new[] { "tested", "scene 0" }, output.GetRange(0, 2));
        Assert.StartsWith("scene 1 ", output[2]);
        Assert.All(new[] { Statics.Q, Statics.W, Statics.E, Statics.R, Statics.T, Statics.A, Statics.S, Statics.D, Statics.F }, slot => Assert.Equal("p", slot));
    }

    [Fact]
    public void EachJointTurnsWithItsTwoKeysWhileTheyAreDown() {
        string[][] joints = {
            new[] { "Rarm", "Alpha1", "Alpha2" }, new[] { "Larm", "Alpha3", "Alpha4" }, new[] { "Lthigh", "Alpha5", "Alpha6" },
            new[] { "Lshin", "Alpha7", "Alpha8" }, new[] { "Rthigh", "Alpha9", "Alpha0" }, new[] { "Rshin", "Minus", "Equals" }
        };
        foreach (string[] joint in joints) {
            List<string> screens = Run("+" + joint[1], "-" + joint[1], "+" + joint[2], "-" + joint[2]);
            // Holding the first key shows 50, release shows 0, the second key shows -50. A run
            // starts at speed 50, as the arrows test confirms.
            Assert.Equal(new[] { "50", "0", "-50", "0" }, screens.ConvertAll(screen => Shown(screen, joint[0])));
            foreach (string[] other in joints) {
                if (other != joint) {
                    Assert.All(screens, screen => Assert.Equal("0", Shown(screen, other[0])));
                }
            }
        }
    }

    [Fact]
    public void SpaceFreesTheBodyThatTheRunStartsFrozen() {
        List<string> screens = Run("", "+Space");
        Assert.Contains(" body frozen ", screens[0]);
        Assert.Contains(" body free ", screens[1]);
    }

    [Fact]
    public void ArrowsChangeTheSpeedByTenBetweenTenAndTwoHundred() {
        List<string> lines = new List<string>();
        for (int i = 0; i < 16; i++) {
            lines.AddRange(Press("UpArrow"));
        }
        lines.Add("+Alpha9");
        List<string> screens = Run(lines.ToArray());
        Assert.Equal("60", Shown(screens[0], "speed"));
        Assert.Equal("200", Shown(screens[28], "speed"));
        Assert.Equal("200", Shown(screens[31], "speed"));
        Assert.Equal("200", Shown(screens[32], "Rthigh"));

        lines.Clear();
        for (int i = 0; i < 5; i++) {
            lines.AddRange(Press("DownArrow"));
        }
        lines.Add("+Alpha2");
        screens = Run(lines.ToArray());
        // Screens 0, 2, 4, 6 and 8 are the down frames of the five presses; the fifth cannot go
        // below 10. Alpha2 then turns Rarm at -10.
        Assert.Equal(new[] { "40", "30", "20", "10", "10" }, new[] { 0, 2, 4, 6, 8 }.Select(i => Shown(screens[i], "speed")));
        Assert.Equal("-10", Shown(screens[10], "Rarm"));
    }

    [Fact]
    public void ShiftAndASlotKeyRecordTheMovesThatTheKeyThenPlaysBack() {
        List<string> screens = Run("+LeftShift +Q", "-Q -LeftShift", "+Alpha1", "", "-Alpha1", "+LeftShift", "-LeftShift",
            "+Q", "-Q", "", "");
        // Q is red while recording, on screens 0 and 4, and grey once the second Shift press on
        // screen 5 ends it. The slot then holds "1 !".
        Assert.Equal(new[] { "red", "red", "grey" }, new[] { 0, 4, 5 }.Select(i => Shown(screens[i], "Q")));
        Assert.Equal("1 !", Statics.Q);
        Assert.Equal(new[] { "green", "green", "green", "grey" }, screens.GetRange(7, 4).ConvertAll(screen => Shown(screen, "Q")));
        // During playback, Q is green for three frames and grey on the fourth. Rarm shows 0 on the
        // frame Q goes down, then 50, 50, 0.
        Assert.Equal(new[] { "0", "50", "50", "0" }, screens.GetRange(7, 4).ConvertAll(screen => Shown(screen, "Rarm")));
    }

    [Fact]
    public void ASlotKeyWhileRecordingPlaysThatSlotIntoTheRecording() {
        List<string> screens = Run("+LeftShift +Q", "-Q -LeftShift", "+Alpha1", "", "-Alpha1", "+LeftShift", "-LeftShift",
            "+LeftShift +W", "-W -LeftShift", "+Q", "-Q", "+LeftShift", "");
        // Playing Q while recording into W turns Rarm and lights Q green and W red. Slot W ends up
        // holding Q's moves as "1 ! ".
        Assert.Equal(new[] { "50", "green", "red" }, new[] { "Rarm", "Q", "W" }.Select(name => Shown(screens[9], name)));
        Assert.Equal("0", Shown(screens[10], "Rarm"));
        Assert.Equal("1 ! ", Statics.W);
    }

    [Fact]
    public void SlotsLiveOnAcrossTabAndTheStartButtonEmptiesThem() {
        List<string> screens = Run("+LeftShift +T", "-T -LeftShift", "+Alpha3", "-Alpha3", "+LeftShift", "-LeftShift", "+Tab", "-Tab",
            "+T", "-T", "", "Head>Ground", "Menu.changeScene", "");
        // After Tab, T is grey and still plays Larm 50 then 0. Head>Ground returns to the menu,
        // and the Start button then empties slot T to "p", leaving its light white.
        Assert.Equal("grey", Shown(screens[7], "T"));
        Assert.Equal(new[] { "50", "0" }, screens.GetRange(9, 2).ConvertAll(screen => Shown(screen, "Larm")));
        Assert.Equal("p", Statics.T);
        Assert.Equal("white", Shown(screens[13], "T"));
    }

    [Fact]
    public void AnEmptySlotPlaysNothingAndCleanupDropsARecording() {
        List<string> screens = Run("+A", "-A", "+UpArrow");
        // An empty slot neither lights nor moves anything, and the arrow still works afterwards,
        // raising speed to 60.
        Assert.Equal(new[] { "white", "white", "white" }, screens.ConvertAll(screen => Shown(screen, "A")));
        Assert.Equal(new[] { "0", "0" }, screens.GetRange(0, 2).ConvertAll(screen => Shown(screen, "Rarm")));
        Assert.Equal("60", Shown(screens[2], "speed"));

        screens = Run("+LeftShift +D", "-D -LeftShift", "+LeftShift", "-LeftShift", "+D", "-D", "+UpArrow");
        // A recording with no moves still plays, green then grey, and leaves the arrow working.
        Assert.Equal(new[] { "green", "grey" }, screens.GetRange(4, 2).ConvertAll(screen => Shown(screen, "D")));
        Assert.Equal("60", Shown(screens[6], "speed"));

        // Cleanup in the middle of a recording leaves slot S as "p" once the recording ends.
        Run("+LeftShift +S", "-S -LeftShift", "+Alpha5", "-Alpha5", "Head.Cleanup", "+Alpha6", "-Alpha6", "+LeftShift", "");
        Assert.Equal("p", Statics.S);
    }

    [Fact]
    public void ControlTogglesTheInstructionsAndEscapeQuits() {
        List<string> screens = Run("", "+LeftControl", "-LeftControl +RightControl", "-RightControl");
        // Instructions start off; a key-down on either Control toggles them.
        Assert.Equal(new[] { "off", "on", "off", "off" }, screens.ConvertAll(screen => Shown(screen, "instructions")));
        Assert.False(PlayerLoop.quit);
        Run("+Escape");
        Assert.True(PlayerLoop.quit);
    }

    [Fact]
    public void FinishWinsAndGroundUnderTheHeadRestarts() {
        // Torso>Finish shows scene 2 and Head>Ground shows scene 0, each one screen later.
        Assert.Equal("scene 2", Run("Torso>Finish", "")[1]);
        Assert.Equal("scene 0", Run("Head>Ground", "")[1]);
    }

    [Fact]
    public void TheTorsoIgnoresALimbAfterTheirFirstContactAndLimbsNeverTouch() {
        List<string> output = Output("Menu.changeScene", "", "Rarm>Torso", "Rarm>Torso Larm>Torso Torso>Rshin",
            "Larm>Torso Rshin>Torso Lshin>Rthigh Rarm>Larm Head>Lthigh");
        // The first Rarm>Torso, Larm>Torso and Torso>Rshin contacts pass; each later contact of
        // those pairs, in either order, is ignored. Limb-to-limb and head-to-limb pairs are
        // ignored from the start.
        Assert.Equal(new[] { "Rarm>Torso ignored", "Larm>Torso ignored", "Rshin>Torso ignored", "Lshin>Rthigh ignored", "Rarm>Larm ignored", "Head>Lthigh ignored" },
            output.FindAll(line => line.EndsWith(" ignored")));
    }

    [Fact]
    public void TheCameraFollowsTheTorsoPastZeroAndTheShoulderTurns() {
        List<string> screens = Run("Torso=-3,1", "Torso=4.5,1", "Torso=-1,0");
        // The camera stays at 0 with the torso at -3, follows it to 4.5, and keeps 4.5 when the
        // torso goes back to -1.
        Assert.Equal(new[] { "0", "4.5", "4.5" }, screens.ConvertAll(screen => Shown(screen, "camera")));
        // The shoulder grows by 0.02 a frame: the first screen follows two frames in scene 1,
        // giving 0.04.
        Assert.Equal(new[] { "0.04", "0.06", "0.08" }, screens.ConvertAll(screen => Shown(screen, "shoulder")));
    }
}
