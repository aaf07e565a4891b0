/*
 * Checks typed-out text components. Each one gets its Text and CanvasRenderer through Ui, is
 * started by a message method, and then the frames are advanced while partial strings, full
 * strings, alpha and Animator states are compared. The checks show how fast the letters appear and
 * that calls made during a running cycle change nothing until the cycle ends.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TextTests : SceneTest
{
    /// <summary>
    /// Adds Text and CanvasRenderer before the target component, so all three sit on the same
    /// object.
    /// </summary>
    static T Ui<T>(string name) where T : Component, new()
    {
        var go = Go(name);
        go.AddComponent<Text>();
        go.AddComponent<CanvasRenderer>();
        return go.AddComponent<T>();
    }

    static string TextOf(Component c) => c.GetComponent<Text>().text;

    const string Sos = "DEPLOY MILITARY MEDICS, SOS SIGNAL DETECTED!";

    [Fact]
    public void DroneTypesOneLineDropsCallsAndShowsUpdating()
    {
        var drone = Ui<DronePopuptext>("Targetinformation");
        Engine.Frame(1 / 60f);
        // SOStext shows its first letter at once at alpha 0.9 and has three letters 0.1 s later.
        // Tank, called during typing, leaves the SOS line in place.
        drone.SOStext();
        Assert.Equal("D", TextOf(drone));
        Assert.Equal(0.9f, drone.GetComponent<CanvasRenderer>().GetAlpha());
        Run(0.1f);
        Assert.Equal("DEP", TextOf(drone));
        drone.Tank();
        Run(2.2f);
        Assert.Equal(Sos, TextOf(drone));
        // About 6.4 s after the start the alpha is 0. Tank then keeps the old line for 3.5 s and
        // shows UPDATING by 3.7 s.
        Run(4.1f);
        Assert.Equal(0, drone.GetComponent<CanvasRenderer>().GetAlpha());
        drone.Tank();
        Assert.Equal(Sos, TextOf(drone));
        Run(3.5f);
        Assert.Equal(Sos, TextOf(drone));
        Run(0.2f);
        Assert.Equal("UPDATING", TextOf(drone));
        drone.Insane3();
        Assert.Equal("Y", TextOf(drone));
    }

    [Fact]
    public void PopupTypesPlaysAnimationsAndWaitsForTheCycle()
    {
        var display = Add<Animator>("DisplayText");
        var popup = Ui<TextPopUp>("Popup");
        Engine.Frame(1 / 60f);
        // The first call shows one letter and plays DisplayTextin. After 3 s at least eight
        // letters show, calls made then change nothing, and 2.5 s later a call restarts the cycle.
        popup.PopupBullseye();
        Assert.Equal(1, TextOf(popup).Length);
        Assert.Equal("DisplayTextin", display.state);
        Run(3);
        Assert.Equal("DisplayText", display.state);
        string shown = TextOf(popup);
        Assert.True(shown.Length >= 8);
        popup.PopupGoodhit();
        popup.Popup();
        Assert.Equal(shown, TextOf(popup));
        Run(2.5f);
        popup.PopupGoodhit();
        Assert.Equal("DisplayTextin", display.state);
        Assert.Equal(1, TextOf(popup).Length);
    }

    [Fact]
    public void BigBannerTypesIntoBothTextsAndDropsCallsUntilTheCycleEnds()
    {
        var big = Go("Banner").AddComponent<TextPopUpBig>();
        big.Distext1 = Ui<Animator>("Distext1").gameObject;
        big.Distext2 = Ui<CanvasRenderer>("Distext2").gameObject;
        var anim = big.Distext1.GetComponent<Animator>();
        Engine.Frame(1 / 60f);
        // After 0.05 s both texts hold the same string.
        big.Rescue11capture();
        Run(0.05f);
        Assert.Equal(TextOf(anim), TextOf(big.Distext2.transform));
        // Ant10, called during the running cycle, is dropped. After 8 s both texts are empty and
        // the animator is back in, so a new Ant10 types in full within 0.7 s.
        big.Ant10();
        Run(2);
        Assert.Equal("BigText", anim.state);
        Assert.DoesNotContain("ANTS", TextOf(anim));
        Run(6);
        Assert.Equal("", TextOf(anim) + TextOf(big.Distext2.transform));
        Assert.Equal("BigTextIn", anim.state);
        big.Ant10();
        Run(0.7f);
        Assert.Equal("10 ANTS AWARD", TextOf(anim));
        Assert.Equal("10 ANTS AWARD", TextOf(big.Distext2.transform));
    }

    [Fact]
    public void HeadlineTypesThenResets()
    {
        var anim = Add<Animator>("DisplayText2");
        var big = Ui<TextPopUpBig2>("Headline");
        Engine.Frame(1 / 60f);
        // MultiKill switches the animator at once and Insane3 is ignored. By 2.6 s the animator is
        // back and Godlike types in full within 0.6 s.
        big.MultiKill();
        Assert.Equal("BigText", anim.state);
        big.Insane3();
        Run(0.5f);
        Assert.Equal("MULTI KILL", TextOf(big));
        Run(2.1f);
        Assert.Equal("BigTextIn", anim.state);
        big.Godlike();
        Run(0.6f);
        Assert.Equal("UNSTOPPABLE!", TextOf(big));
    }

    [Fact]
    public void TextIsRetypedLetterByLetter()
    {
        var text = Add<Text>("Title");
        text.text = "HELLO";
        // The component clears the text and retypes it: "H" after one frame, three letters 0.1 s
        // later, all five within 1 s.
        text.gameObject.AddComponent<Typeouttext>();
        Engine.Frame(1 / 60f);
        Assert.Equal("H", text.text);
        Run(0.1f);
        Assert.Equal("HEL", text.text);
        Run(1);
        Assert.Equal("HELLO", text.text);
    }

    [Fact]
    public void TextIsRetypedWithClipsInItsSoundWindow()
    {
        var text = Add<Text>("Story");
        // All 300 letters are typed within 6 s, and the clip has played at least once.
        text.text = new string('A', 300);
        var clip = new AudioClip();
        text.gameObject.AddComponent<Typeouttext2>().playsoundclip = new[] { clip };
        Engine.Frame(1 / 60f);
        Assert.Equal("A", text.text);
        Run(6);
        Assert.Equal(300, text.text.Length);
        Assert.Same(clip, GameObject.Find("One shot audio").GetComponent<AudioSource>().clip);
    }
}
