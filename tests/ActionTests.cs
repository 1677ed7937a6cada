/*
 * Drives the game's actions and behaviours through the stub engine, one scenario per test,
 * checking fill amounts, positions and logged FSM events. Most tests first call Program.Build to
 * create the singletons the actions read. They then add the component under test to a new
 * GameObject and set its fields by hand. Text checks compare what a call writes to the console,
 * including the "name: event" lines from PlayMakerFSM.SendEvent.
 */
using System.Linq;
using HutongGames.PlayMaker;
using I2.Loc;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ActionTests : SceneTest
{
    [Fact]
    public void HpBarFillsToHpAndTheSecondBarTakesWhatIsAboveMaxHp()
    {
        Program.Build("48");
        var bar = new GameObject("PlayerHPBar").AddComponent<PlayerHPBar>();
        bar.hp = new GameObject("hp").AddComponent<Image>();
        bar.hp_2 = new GameObject("hp_2").AddComponent<Image>();
        // hp_2 starts hidden, so the test shows UpdateHp turning it on.
        bar.hp_2.gameObject.SetActive(false);
        // HP 150 against MaxHp 100: hp fills to 1, and hp_2 takes the 50 above, 50 / 100 = 0.5.
        FatKnight.Instance.HP = 150;
        bar.UpdateHp();
        Frames(0.2f);
        Assert.Equal(1, bar.hp.fillAmount);
        Assert.True(bar.hp_2.gameObject.activeSelf);
        Assert.Equal(0.5f, bar.hp_2.fillAmount, 3);
        // HP 25 gives 25 / 100 = 0.25 with nothing above MaxHp, so hp_2 is hidden again.
        FatKnight.Instance.HP = 25;
        bar.UpdateHp();
        Frames(0.2f);
        Assert.Equal(0.25f, bar.hp.fillAmount, 3);
        Assert.False(bar.hp_2.gameObject.activeSelf);
    }

    [Fact]
    public void ExpBarShowsTheLevelAndFillsToExp()
    {
        Program.Build("48");
        var bar = new GameObject("PlayerExpBar").AddComponent<PlayerExpBar>();
        bar.text = bar.gameObject.AddComponent<TextMeshProUGUI>();
        bar.image = bar.gameObject.AddComponent<Image>();
        FatKnight.Instance.level = 3;
        // exp 40 of the default maxExp 100 gives a fill of 0.4.
        FatKnight.Instance.exp = 40;
        bar.Show();
        Frames(0.2f);
        Assert.Equal("3", bar.text.text);
        Assert.Equal(0.4f, bar.image.fillAmount, 3);
    }

    [Fact]
    public void LanguagePanelOfTheCurrentLanguageOpensAndCloses()
    {
        LocalizationManager.CurrentLanguage = "Chinese (Traditional)";
        // Building the scene opens the panel of the current language, so Open is logged under that
        // language's FSM name.
        Assert.Equal("Chinese (Traditional): Open\n", Output(() => Program.Build("48")));
        Assert.Equal("Chinese (Traditional): Close\n", Output(Instance<Language_UI>.instance.CloseLanguage));
        // A language with no FSM opens nothing and logs nothing.
        LocalizationManager.CurrentLanguage = "French";
        Assert.Equal("", Output(Instance<Language_UI>.instance.OpenLanguage));
        // Set back because CurrentLanguage is static and would carry into other tests.
        LocalizationManager.CurrentLanguage = "English";
    }

    [Fact]
    public void MoveButtonMovesTheKnightWhileHeld()
    {
        Program.Build("48");
        var button = new GameObject("MoveButton").AddComponent<MoveButton>();
        button.slider = button.gameObject.AddComponent<Slider>();
        button.slider.value = 0.8f;
        // Held at 0.8, the knight gets right. Moving to 0.2 gives moveOver, then left.
        Assert.Equal("FatKnight: right\nFatKnight: moveOver\nFatKnight: left\n", Output(() =>
        {
            button.OnPointerDown(null);
            Engine.Frame();
            button.slider.value = 0.2f;
            Engine.Frame();
            button.OnPointerUp(null);
            Engine.Frame();
        }));
        // Releasing puts the slider back to 0.5. The moveOver for the release appears only in the
        // later frames.
        Assert.Equal(0.5f, button.slider.value);
        Assert.Equal("FatKnight: moveOver\n", Output(() => Frames(0.2f)));
        button.OnPointerDown(null);
        // Deactivating the button while it is held also sends moveOver.
        Assert.Equal("FatKnight: moveOver\n", Output(() => button.gameObject.SetActive(false)));
    }

    [Fact]
    public void NoRotationTurnsItsObjectBack()
    {
        var shield = new GameObject("Shield");
        shield.AddComponent<NoRotation>();
        // Any rotation, here (0, 180, 30), is set back to identity on the next frame.
        shield.transform.rotation = Quaternion.Euler(0, 180, 30);
        Engine.Frame();
        Assert.Equal(Quaternion.identity, shield.transform.rotation);
    }

    [Fact]
    public void FireworksMoveAndPlayTheirSoundWhenEnabled()
    {
        var gameObject = new GameObject("Fireworks");
        // The GameObject is inactive while the fields are set, so the audio source is in place
        // when OnEnable runs. Turning it on plays the sound and moves it from (50, 50) into x from
        // -10 to 10 and y from -5 to 5.
        gameObject.SetActive(false);
        gameObject.AddComponent<Fireworks>().audioSource = gameObject.AddComponent<AudioSource>();
        gameObject.transform.position = new Vector3(50, 50);
        Assert.Equal("Fireworks plays its sound\n", Output(() => gameObject.SetActive(true)));
        Assert.InRange(gameObject.transform.position.x, -10, 10);
        Assert.InRange(gameObject.transform.position.y, -5, 5);
    }

    [Fact]
    public void AssassinAppearsFourFromTheKnightOnTheSideWithRoom()
    {
        Program.Build("48");
        // Fsm and Owner are set by hand. y is the height the assassin appears at.
        var assassin = new AssassinAppear { Fsm = new Fsm(), Owner = new GameObject("Assassin"), y = 2 };
        float Appear(float knight)
        {
            FatKnight.Instance.transform.position = new Vector3(knight, 0);
            assassin.OnEnter();
            return assassin.Owner.transform.position.x;
        }
        // With the knight at -20, the assassin appears to the right, -20 + 4 = -16. With the
        // knight at 20, it appears to the left, 20 - 4 = 16.
        Assert.Equal(-16, Appear(-20));
        Assert.Equal(16, Appear(20));
        Assert.Equal(2, assassin.Owner.transform.position.y);
        // With the knight at 0, both sides have room, so the side is random. The range 160 to 240
        // for +4 is centred on 200, two thirds of 300 tries.
        var sides = Enumerable.Range(0, 300).Select(i => Appear(0)).ToArray();
        Assert.All(sides, x => Assert.Contains(x, new[] { -4f, 4f }));
        Assert.InRange(sides.Count(x => x == 4), 160, 240);
    }

    [Fact]
    public void OpenURLOpensItsUrl()
    {
        var action = new OpenURL { url = new FsmString { Value = "https://example.com/fatknight" } };
        // OnEnter hands url.Value to Application.OpenURL, which the stub engine logs with "Opens
        // ".
        Assert.Equal("Opens https://example.com/fatknight\n", Output(action.OnEnter));
    }

    [Fact]
    public void AddGoldAddsToTheGoldSystem()
    {
        Program.Build("48");
        // No Owner or Fsm is needed. The gold goes to the AttackManager that Build registered.
        new AddGold { amount = 5 }.OnEnter();
        Assert.Equal(5, Instance<AttackManager>.instance.goldSystem.gold);
    }

    [Fact]
    public void FatGiantBIsHitOnlyFromTheSideItsFacingAllows()
    {
        var giant = new GameObject("FatGiantB").AddComponent<FatGiantB>();
        // Unrotated, the giant can be hit from Left only. Turned 180 degrees about y, it can be
        // hit from Right only.
        Assert.True(giant.Hit(Direction.Left));
        Assert.False(giant.Hit(Direction.Right));
        giant.transform.rotation = Quaternion.Euler(0, 180, 0);
        Assert.False(giant.Hit(Direction.Left));
        Assert.True(giant.Hit(Direction.Right));
    }
}
