// The game's scenes, built in code as the editor's scenes would hold them: objects, the scripts of src/
// on them and their fields wired. Sprites and sounds are blank placeholders that carry only a name.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every builder only creates and wires objects; Host.Load runs it, then awakes, starts and updates
/// whatever came out active.
/// </summary>
public static class Scenes
{
    public const float StageTime = 60;

    // Scene 0 is the menu, 1 to 15 the stages; with reset, the menu wipes progress as a developer's tool.
    public static void Register(bool reset = false)
    {
        // Host keeps one builder per index and each load runs it anew, so scenes always start from
        // fresh objects; reset is captured, so the wipe objects return on every menu load, not
        // just the first.
        Host.Register(0, () => Menu(reset));
        for (int i = 1; i <= 15; i++)
        {
            // Copied per pass: the lambdas would otherwise share i and all build stage 16.
            int index = i;
            Host.Register(index, () => Stage(index));
        }
    }

    static void Menu(bool reset)
    {
        var music = Make("Music");
        music.AddComponent<Music>().audioa = Sound(music, "music");
        Make("Quit").AddComponent<Quit>();
        var play = Make("Play");
        play.AddComponent<PlayInMenu>().Audio = Sound(play, "tap");
        var howTo = Make("HowTo");
        // The how-to page and the Off toggle start hidden, so their scripts are not awoken until
        // something activates them.
        var page = Make("HowToPage", false);
        var noAds = Make("NoAds");
        var adRewarded = Make("AdRewarded");
        var on = Make("On");
        var off = Make("Off", false);

        // HOWto, on the button, and OFFhowTo, on the page, get the same objects one for one; only
        // field names differ, such as OffHowTo against HowTo and AdRewarded against AdReward.
        var openPage = howTo.AddComponent<HOWto>();
        openPage.OffHowTo = page;
        openPage.ButtonPLay = play;
        openPage.NoADS = noAds;
        openPage.List = Sound(howTo, "page");
        openPage.HowTOButton = howTo;
        openPage.AdRewarded = adRewarded;
        openPage.ONsound = on;
        openPage.OFFsound = off;
        var closePage = page.AddComponent<OFFhowTo>();
        closePage.HowTo = page;
        closePage.ButtonPLay = play;
        closePage.NoADS = noAds;
        closePage.List = Sound(page, "page");
        closePage.HowTOButton = howTo;
        closePage.AdReward = adRewarded;
        closePage.ONsound = on;
        closePage.OFFsound = off;

        // CheckNoAds is handed its own object, which also carries both purchase scripts.
        noAds.AddComponent<CheckNoAds>().NoAds = noAds;
        noAds.AddComponent<PurchaseManager>();
        noAds.AddComponent<Purchaser>();
        adRewarded.AddComponent<AdRewarded>();
        var soundOff = on.AddComponent<On>();
        soundOff.Off = off;
        soundOff.Onn = on;
        var soundOn = off.AddComponent<Off>();
        soundOn.of = off;
        soundOn.on = on;
        var coins = Make("Coins");
        coins.AddComponent<Text>();
        coins.AddComponent<CoinInMenu>();

        if (reset)
        {
            var wipe = Make("ResetProgress");
            wipe.AddComponent<SAVEreset>();
            wipe.AddComponent<Lockk>();
            wipe.AddComponent<NullNoAds>();
        }
    }

    /// <summary>
    /// The objects are the same for every index, which reaches only SlideNextStage.index and the
    /// lock test.
    /// </summary>
    static void Stage(int index)
    {
        // From index 11 up, Play is made hidden and Lock runs at the end.
        bool locked = index >= 11;
        // Four named sprites: Score starts on 0, each tree gets 1 to 3, ButtonPlay and
        // RestartLevel take all four and FallRestart2 only 0.
        var trees = Enumerable.Range(0, 4).Select(n => new Sprite { name = "trees" + n }).ToArray();

        // Named Player so the hit and show commands find it; its Collider is the argument
        // OnTriggerEnter receives.
        var player = Make("Player");
        player.AddComponent<Collider>();
        var move = player.AddComponent<MoveWhile>();
        // Movement starts off; the same MoveWhile goes to ButtonPlay, TimerReload, FallRestart2
        // and MoveInTrigger.
        move.enabled = false;
        // Play is nested under a Canvas under the ball, so hiding the ball hides Play too; Find
        // still matches it by its own name.
        var play = Make("Play", !locked, Make("Canvas", true, player));
        var camera = Make("Camera");
        // The camera starts 5 up and 10 back from the ball, which sits at the origin.
        camera.transform.position = new Vector3(0, 5, -10);
        var follow = camera.AddComponent<MoveCamera>();
        follow.Camera = camera.transform;
        follow.Target = player.transform;
        var position = Make("Position");
        // Both turn triggers start hidden and hold the ball; MoveInTrigger and ButtonPlay also get
        // them.
        var left = Make("LeftTrigger_Povorot", false);
        left.AddComponent<Levo_Povorot_Shara>().shar = player;
        var right = Make("RightTrigger_Povorot", false);
        right.AddComponent<Pravo_Povorot_Shara>().shar = player;
        var logo = Make("Logo");

        // SlideExStage and Reset get only this object; LockSlideStage, ButtonPlay and FallRestart2
        // get both it and its SlideNextStage, and TimerReload, RestartLevel and the lock scripts
        // only the component.
        var next = Make("NextLevel");
        var slideNext = next.AddComponent<SlideNextStage>();
        slideNext.index = index;
        var lockNext = next.AddComponent<LockSlideStage>();
        lockNext.SlideNextStage = next;
        lockNext.SlideNextStag = slideNext;
        Tap(next);
        var ex = Make("ExLevel");
        ex.AddComponent<SlideExStage>().SlideNextStage = next;
        Tap(ex);
        var reload = Make("Reload", false);
        var reset = reload.AddComponent<Reset>();
        reset.SlideNextStage = next;
        reset.Sound = Clip("reload");
        // The source gets no clip: the clip sits in Reset.Sound, the same split used by Tap, Fall
        // and Finish.
        Sound(reload);

        var score = Make("Score");
        score.AddComponent<Image>().sprite = trees[0];
        var indexScore = score.AddComponent<IndexScore>();
        var reward = Make("ScoresReward");
        reward.AddComponent<Image>();
        var meter = Make("CoinOMeter");
        meter.AddComponent<Text>();
        var coinSprite = Make("CoinSprite");
        // One CoinNow, on its own object, shared by all 25 coins.
        var coinNow = Make("CoinNow").AddComponent<CoinNow>();

        var timer = Make("Timer");
        timer.AddComponent<Text>();
        var timeUp = Make("TimeUpSound");
        var timeUpSound = timeUp.AddComponent<TimeUpSound>();
        timeUpSound.Audio = Sound(timeUp, "time up");
        // TimeUpSound and ShowAd start disabled: they still awake, but get no Start or Update
        // while disabled.
        timeUpSound.enabled = false;
        var adCounter = Make("AdCounter");
        var counter = adCounter.AddComponent<AdCOUNTER>();
        adCounter.AddComponent<ShowAd>().enabled = false;

        var button = play.AddComponent<ButtonPlay>();
        Sound(play);
        play.AddComponent<Image>();
        play.AddComponent<ScorTexttt>().spritee = new Sprite { name = "play" };
        button.MoveWhile = move;
        button.Play = play;
        button.Reload = reload;
        button.NextLevel = next;
        button.ExLevel = ex;
        button.LeftTrigger_Povorot = left;
        button.RightTrigger_Povorot = right;
        button.Score = score;
        button.Logo = logo;
        button.TimerObject = timer;
        // TimerObject and Objecttime both take the timer; FallRestart2 is wired the same way.
        button.Objecttime = timer;
        button.CoinOMeter = meter;
        button.CoinSprite = coinSprite;
        button.SlideNextStage = slideNext;
        button.StageExSlide = ex;
        button.PlaySound = Clip("play");
        button.TimeGlobal = StageTime;
        button.ScoresReward = reward;
        button.IndexScore = indexScore;
        (button.sprite0, button.sprite1, button.sprite2, button.sprite3) = (trees[0], trees[1], trees[2], trees[3]);

        // TimerReload gets ButtonPlay, the slide, the movement and the ad counter; FallRestart2
        // shares that AdCOUNTER.
        var countdown = timer.AddComponent<TimerReload>();
        countdown.ButtonPlay = button;
        countdown.SlideNextStage = slideNext;
        countdown.MoveWhile = move;
        countdown.SpriteTimer = timer;
        countdown.TimeUpSound = timeUpSound;
        countdown.AdCounter = counter;

        // Kept in an array because FallRestart2 needs all three trees once the loop is done.
        var treeObjects = new GameObject[3];
        for (int n = 1; n <= 3; n++)
        {
            // Named Tree1 to Tree3, the names hit takes.
            var tree = treeObjects[n - 1] = Make("Tree" + n);
            var taken = tree.AddComponent<TreeCollider>();
            taken.ScoreText = score;
            (taken.sprite0, taken.sprite1, taken.sprite2) = (trees[1], trees[2], trees[3]);
            taken.sound = Sound(tree, "tree");
            taken.particlee = tree.AddComponent<ParticleSystem>();
            taken.ScoreIndex = indexScore;
            taken.rotSpeed = 1;
        }
        var coinsBack = Make("CoinActive").AddComponent<CoinActive>();
        for (int n = 1; n <= 25; n++)
        {
            var coin = Make("Coin" + n);
            var plus = coin.AddComponent<CoinPlus>();
            plus.CoinOMeter = meter;
            plus.CoinNow = coinNow;
            plus.CoinAudio = Sound(coin, "coin");
            plus.CoinParticle = coin.AddComponent<ParticleSystem>();
            coin.AddComponent<RotCoin>().rotSpeed = 2;
            // CoinActive is filled by reflection into public fields coin1 to coin25; GetField
            // gives null for a missing name, so renaming those fields or raising the count makes
            // SetValue throw.
            typeof(CoinActive).GetField("coin" + n).SetValue(coinsBack, coin);
        }

        var fallen = Make("Fall");
        // FallRestart2 takes much of ButtonPlay's set plus the ball, the start Position, the three
        // trees and the ad counter.
        var fall = fallen.AddComponent<FallRestart2>();
        Sound(fallen);
        fall.SlideNextStag = slideNext;
        fall.Player = player;
        fall.Position = position;
        fall.MoveWhile = move;
        fall.Logo = logo;
        fall.SlideNext = next;
        fall.Play = play;
        fall.SlideEx = ex;
        fall.ScoreText = score;
        fall.CoinOMeter = meter;
        fall.CoinSprite = coinSprite;
        (fall.Tree1, fall.Tree2, fall.Tree3) = (treeObjects[0], treeObjects[1], treeObjects[2]);
        fall.TimerObject = timer;
        fall.Objecttime = timer;
        fall.ScoresReward = reward;
        fall.AdCounter = counter;
        fall.index = indexScore;
        fall.sprite0 = trees[0];
        fall.Sound = Clip("fall");

        var finish = Make("Finish");
        // Finish carries RestartLevel, wired to the score index, the reward image, the timer and
        // the coin objects, and MoveInTrigger, which gets the movement and both turn triggers.
        var restart = finish.AddComponent<RestartLevel>();
        Sound(finish);
        restart.ButtonRestart = reload;
        restart.TimerObject = timer;
        restart.IndexOfStage = slideNext;
        restart.IndexScore = indexScore;
        restart.SpriteTree = reward;
        (restart.sprite0, restart.sprite1, restart.sprite2, restart.sprite3) = (trees[0], trees[1], trees[2], trees[3]);
        restart.Sound = Clip("finish");
        restart.CoinOMeter = meter;
        restart.CoinSprite = coinSprite;
        var stop = finish.AddComponent<MoveInTrigger>();
        stop.MoveWhile = move;
        stop.Povorot_Levo = left;
        stop.Povorot_Pravo = right;

        // Runs last, since Lock is handed objects made above.
        if (locked) Lock(index, play, slideNext, meter, timer, score);
    }

    // Stages 11 to 15: Play stays hidden until the stage is bought.
    static void Lock(int index, GameObject play, SlideNextStage slideNext, GameObject meter, GameObject timer, GameObject score)
    {
        // YES and NO start hidden; Lock11 and Yes both get them and the Lock button, and No gets
        // the same three.
        var lockButton = Make("Lock");
        var yesButton = Make("YES", false);
        var noButton = Make("NO", false);
        // Unlock and StartVisible start disabled on Unlocker; UpdateCheck on the same object is
        // given Unlocker itself, the Lock button and the slide.
        var unlocker = Make("Unlocker");
        var unlock = unlocker.AddComponent<Unlock>();
        unlock.ButtonPlay = play;
        unlock.SlideNextStage = slideNext;
        unlock.enabled = false;
        var visible = unlocker.AddComponent<StartVisible>();
        visible.ButtonStart = play;
        visible.enabled = false;
        var check = unlocker.AddComponent<UpdateCheck>();
        check.GameObject = unlocker;
        check.Lock = lockButton;
        check.SlideNextStage = slideNext;

        var ask = lockButton.AddComponent<Lock11>();
        ask.NoSound = Sound(lockButton, "no");
        ask.YesSound = Sound(lockButton, "yes");
        ask.SlideNextStage = slideNext;
        ask.ButtonPlay = play;
        ask.Lock = lockButton;
        ask.GameObject = unlocker;
        ask.CoinOMeter = meter;
        ask.Timer = timer;
        ask.ScoreText = score;
        ask.YES = yesButton;
        ask.NO = noButton;

        var yes = yesButton.AddComponent<Yes>();
        // Yes is disabled as well as on a hidden object, so it gets no Start or Update until both
        // change.
        yes.enabled = false;
        yes.UnlockSound = Sound(yesButton, "unlock");
        yes.SlideNextStage = slideNext;
        yes.ButtonPlay = play;
        yes.Lock = lockButton;
        yes.GameObject = unlocker;
        yes.CoinOMeter = meter;
        yes.Timer = timer;
        yes.ScoreText = score;
        yes.YES = yesButton;
        yes.NO = noButton;

        var no = noButton.AddComponent<No>();
        no.YES = yesButton;
        no.NO = noButton;
        no.Lock = lockButton;
        no.Audio = Sound(noButton, "tap");
    }

    /// <summary>
    /// Creates and registers the object; during a scene build SetActive and AddComponent awake
    /// nothing, and Host awakes the active ones once the builder returns.
    /// </summary>
    static GameObject Make(string name, bool active = true, GameObject parent = null)
    {
        var gameObject = new GameObject(name);
        if (parent != null) gameObject.transform.SetParent(parent.transform);
        gameObject.SetActive(active);
        return gameObject;
    }

    static AudioClip Clip(string name) => new AudioClip { name = name };

    /// <summary>
    /// Adds a source; given a name it gets its own clip, else it stays empty.
    /// </summary>
    static AudioSource Sound(GameObject gameObject, string clip = null)
    {
        var source = gameObject.AddComponent<AudioSource>();
        if (clip != null) source.clip = Clip(clip);
        return source;
    }

    /// <summary>
    /// For slide buttons: PlaySoundOnTap holds the tap clip, next to a source with none.
    /// </summary>
    static void Tap(GameObject button)
    {
        button.AddComponent<PlaySoundOnTap>().Sound = Clip("tap");
        Sound(button);
    }
}
