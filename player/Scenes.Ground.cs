// The ground and live-ball part of the stadium scene: the colliders the game's code looks for, where it expects
// them (pitch and outfield, both sets of stumps and bails, the bat colliders, the batsman's legs and body, the
// boundary, fielders' catch triggers and feet, keeper and bowler triggers), the batting, running, bowling,
// side-change, retry, review and replay controls, and the clip data Unity's animator controllers would hold
// (ClipHost). Pitch geometry as the code has it: striker's stumps at x 4.23, bowler's at x -10.16, the ground's
// centre at the origin.
using System;
using System.Collections.Generic;
using RootMotion.FinalIK;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    const float BoundaryRadius = 56f;

    static partial void StadiumGround(GameObject root, GameManager manager)
    {
        Ground(manager);
        Stumps(manager);
        Batsman(manager, manager.striker, true);
        Batsman(manager, manager.nonstriker, false);
        Bowling(manager);
        Fielders(manager);
        Umpires(manager);
        BattingControls(manager);
        BowlingControls(manager);
        Reviews(manager, root);
        Commentary(manager.sounds_game);
    }

    /// <summary>The commentary lines' FMOD event paths (audio the repository does not hold): one line each.</summary>
    static void Commentary(commendrySounds sounds)
    {
        foreach (System.Reflection.FieldInfo lines in typeof(commendrySounds).GetFields())
            if (lines.FieldType == typeof(string[])) lines.SetValue(sounds, new[] { "event:/Commentary/" + lines.Name });
    }

    /// <summary>The pitch (the first bounce of a delivery), the outfield a shade lower, and the boundary ring.</summary>
    static void Ground(GameManager manager)
    {
        BoxCollider pitch = manager._groundCollider.gameObject.AddComponent<BoxCollider>();
        pitch.center = new Vector3(-2.97f, -0.495f, 0f);
        pitch.size = new Vector3(18f, 1f, 3.2f);
        GroundCollider outfield = Kit.Add<GroundCollider>(Outfield<BoundryColliders>());
        outfield._gameManager = manager;
        outfield.isPicth = false;
    }

    /// <summary>The outfield ("GrassCollider") a shade below the pitch, and a ring of tall triggers just past the
    /// rope, so a six still passes through one, each with the scene's boundary script T.</summary>
    static GameObject Outfield<T>() where T : Component
    {
        GameObject grass = Kit.Obj("GrassCollider");
        BoxCollider field = grass.AddComponent<BoxCollider>();
        field.center = new Vector3(0f, -0.5f, 0f);
        field.size = new Vector3(300f, 1f, 300f);
        GameObject boundary = Kit.Obj("boundary");
        const int segments = 48;
        for (int i = 0; i < segments; i++)
        {
            float a = i * Mathf.PI * 2f / segments;
            Vector3 outward = new Vector3(Mathf.Cos(a), 0f, Mathf.Sin(a));
            GameObject part = Kit.Obj("boundary" + (i + 1), boundary);
            part.transform.position = outward * (BoundaryRadius + 1f) + new Vector3(0f, 20f, 0f);
            part.transform.rotation = Quaternion.LookRotation(outward, Vector3.up);
            BoxCollider box = part.AddComponent<BoxCollider>();
            box.isTrigger = true;
            box.size = new Vector3(2f * Mathf.PI * (BoundaryRadius + 1f) / segments + 1f, 40f, 2f);
            Kit.Add<T>(part);
        }
        return grass;
    }

    /// <summary>Both sets of three stumps and two bails (animStump pairs them slot by slot): each piece a kinematic
    /// body with a trigger (how BallScript sees a hit) and a solid collider (off while a throw passes).</summary>
    static void Stumps(GameManager manager)
    {
        animStump set = manager.stumps.GetComponent<animStump>();
        set.animWKStump = StumpSet(manager.stumps, 4.23f, 1);
        set.animBowlStump = StumpSet(manager.stumps, -10.16f, 4);
    }

    static GameObject[] StumpSet(GameObject parent, float x, int first)
    {
        var pieces = new GameObject[5];
        for (int i = 0; i < 3; i++)
            pieces[i] = Piece("stump_" + (first + i), parent, new Vector3(x, 0.355f, (i - 1) * 0.11f), new Vector3(0.04f, 0.71f, 0.04f));
        int bail = first == 1 ? 1 : 3;
        for (int i = 0; i < 2; i++)
            pieces[3 + i] = Piece("bail_" + (bail + i), parent, new Vector3(x, 0.72f, (i - 0.5f) * 0.11f), new Vector3(0.03f, 0.03f, 0.11f));
        return pieces;
    }

    static GameObject Piece(string name, GameObject parent, Vector3 position, Vector3 size)
    {
        GameObject piece = Kit.Obj(name, parent);
        piece.transform.localPosition = position;
        Rigidbody body = piece.AddComponent<Rigidbody>();
        body.isKinematic = true;
        body.mass = 0.2f;
        piece.AddComponent<BoxCollider>().size = size;
        BoxCollider trigger = piece.AddComponent<BoxCollider>();
        trigger.size = size;
        trigger.isTrigger = true;
        return piece;
    }

    /// <summary>
    /// A batsman's bat in his hands; the striker also gets the bat colliders (two levels under BatInfo, as BallScript
    /// climbs), leg and spine colliders, and the body collider shaped to his trunk. The model stands side-on, so its
    /// local x runs down the pitch.
    /// </summary>
    static void Batsman(GameManager manager, GameObject batsman, bool isStriker)
    {
        BallPossitions hands = batsman.GetComponent<BallPossitions>();
        Hands(hands, 1.0f, 1f);
        BatPossition holder = batsman.GetComponent<BatPossition>();
        holder.rightHand = hands.RightMarker.transform;
        holder.leftHand = hands.LeftMarker.transform;
        BatInfo bat = holder.bat.GetComponent<BatInfo>();
        bat._colliders = Kit.Obj("batColliders", holder.bat, false);
        if (!isStriker) return;
        foreach (string part in new[] { "batTopCol", "batMidCol", "batBotCol" })
            Kit.Obj(part, bat._colliders).AddComponent<BoxCollider>();

        Limb("mixamorig:LeftLeg", batsman, new Vector3(-0.18f, 0.45f, 0.04f), new Vector3(0.16f, 0.9f, 0.16f));
        Limb("mixamorig:RightLeg", batsman, new Vector3(0.18f, 0.45f, 0.04f), new Vector3(0.16f, 0.9f, 0.16f));
        Limb("mixamorig:Spine", batsman, new Vector3(0f, 1.25f, 0f), new Vector3(0.3f, 0.6f, 0.22f));
        BoxCollider body = (BoxCollider)batsman.GetComponent<BattingAnimations>().bodyCollider;
        body.center = new Vector3(0f, 1.25f, 0f);
        body.size = new Vector3(0.36f, 0.7f, 0.26f);

        ClipHost host = ClipHost.On(batsman, manager, "Stance");
        host.Add(new ClipHost.Clip("Shot", a => a.GetBool("startPlay") && a.GetFloat("shortId") != BattingAnimatorValues.WellLeft, 1f, 0f,
            ClipHost.Event(ClipHost.Swing[0], "getTiming", "verylate"), ClipHost.Event(ClipHost.Swing[1], "getTiming", "late"),
            ClipHost.Event(ClipHost.Swing[2], "getTiming", "perfect"), ClipHost.Event(ClipHost.Swing[3], "getTiming", "early"),
            ClipHost.Event(ClipHost.Swing[4], "getTiming", "veryearly")));
        host.frame = ClipHost.BatSwing;
    }

    static void Limb(string name, GameObject batsman, Vector3 center, Vector3 size)
    {
        GameObject limb = Kit.Obj(name, batsman);
        limb.transform.localPosition = center;
        limb.AddComponent<BoxCollider>().size = size;
    }

    /// <summary>Hand markers where a player holds the ball; the scale makes the ball (ten times the hand, as the
    /// reset puts it in the bowler's hand) a cricket ball's size.</summary>
    static void Hands(BallPossitions hands, float height, float scale)
    {
        hands.RightMarker.transform.localPosition = new Vector3(0.25f, height, 0.3f);
        hands.LeftMarker.transform.localPosition = new Vector3(-0.25f, height, 0.3f);
        hands.RightMarker.transform.localScale = new Vector3(scale, scale, scale);
    }

    /// <summary>The ball, the bowler (run-up, release, collect and throw clips, the trigger he takes returns in)
    /// and the keeper (catching trigger, run, catch and stumping clips).</summary>
    static void Bowling(GameManager manager)
    {
        manager.ball.tag = "ball";

        Hands(manager.Bowler.GetComponent<BallPossitions>(), 2.0f, 0.2f);
        BoxCollider reach = manager.Bowler.AddComponent<BoxCollider>();
        reach.isTrigger = true;
        reach.center = new Vector3(0f, 1f, 0f);
        reach.size = new Vector3(1.6f, 2f, 1.6f);
        ClipHost bowler = ClipHost.On(manager.Bowler, manager, "Stand");
        // The run-up to the release (a spinner's is shorter) and on through the follow-through.
        bowler.Add(new ClipHost.Clip("Bowl", a => a.GetBool("ready") && manager.isFastBowl, ClipHost.RunUp + 0.3f, 0f, ClipHost.Event(ClipHost.RunUp, "startThrow")) { start = ClipHost.StartRunUp });
        bowler.Add(new ClipHost.Clip("Bowl", a => a.GetBool("ready") && !manager.isFastBowl, 1.5f, 0f, ClipHost.Event(1.2f, "startThrow")) { start = ClipHost.StartRunUp });
        bowler.Add(new ClipHost.Clip("Run", a => a.GetBool("run"), 0f, 6f) { loop = true });
        bowler.Add(new ClipHost.Clip("Collect", a => a.GetBool("Catch"), 0.7f, 0f, ClipHost.Event(0.15f, "Collect")));
        bowler.Add(new ClipHost.Clip("Throw", a => a.GetBool("isthrowBlend"), 0.9f, 0f, ClipHost.Event(0.45f, "ThrowBall")));
        bowler.Add(new ClipHost.Clip("Stumping", a => a.GetBool("stumping"), 1f, 0f, ClipHost.Event(0.35f, "stumpHitByKeeper")));
        bowler.Add(new ClipHost.Clip("Celebrate", a => a.GetBool("celeberate"), 2f, 0f, ClipHost.Event(1f, "catchCeleAnim")));

        Hands(manager.keeper.GetComponent<BallPossitions>(), 0.8f, 1f);
        BoxCollider gloves = manager.keeper.GetComponent<BoxCollider>();
        gloves.isTrigger = true;
        gloves.center = new Vector3(0f, 1.73f, 0f);
        manager.keeper.GetComponent<Animator>().defaultState = "Idle";
        ClipHost keeper = ClipHost.On(manager.keeper, manager, "Stand");
        keeper.Add(new ClipHost.Clip("Run", a => a.GetBool("isRun"), 0f, 0f) { loop = true });
        keeper.Add(new ClipHost.Clip("Catch", a => a.GetBool("isCatch"), 0.8f, 0f, ClipHost.Event(0.2f, "Collect")));
        keeper.Add(new ClipHost.Clip("Stumping", a => a.GetBool("stumpstart"), 1f, 0f, ClipHost.Event(0.35f, "stumpHitByKeeper")));
    }

    /// <summary>Nine fielders: IK solvers, a kinematic body with a catching trigger round it, feet that feel the
    /// boundary, and the walk-in, run, collect, throw and celebration clips.</summary>
    static void Fielders(GameManager manager)
    {
        foreach (GameObject fielder in manager._fieldingManager.fielders)
        {
            fielder.AddComponent<FullBodyBipedIK>();
            fielder.AddComponent<LookAtIK>();
            fielder.AddComponent<Rigidbody>().isKinematic = true;
            BoxCollider reach = fielder.AddComponent<BoxCollider>();
            reach.isTrigger = true;
            reach.center = new Vector3(0f, 1.2f, 0f);
            reach.size = new Vector3(2.5f, 2.4f, 2.5f);
            Hands(fielder.GetComponent<BallPossitions>(), 1.1f, 1f);
            FieldingAnimations f = fielder.GetComponent<FieldingAnimations>();
            f.leftleg = Foot("leftFoot", fielder, -0.15f);
            f.rightleg = Foot("rightFoot", fielder, 0.15f);
            fielder.GetComponent<Animator>().defaultState = "Idle";
            ClipHost host = ClipHost.On(fielder, manager, "Field");
            host.Add(new ClipHost.Clip("ReadyToField", a => a.GetBool("readytofield"), 0.6f, 0f));
            // Pulling up from a run carries a fielder some 20 cm on.
            host.Add(new ClipHost.Clip("Run", a => a.GetBool("run"), 0f, 6.5f) { loop = true, stop = new ClipHost.Clip("RunEnd", null, 0.3f, 0.67f) });
            host.Add(new ClipHost.Clip("Collect", a => a.GetBool("collect"), 0.8f, 0f, ClipHost.Event(0.25f, "Collect")));
            // A pick-up ends in the throw, unless the fielder celebrates a catch or stands on the boundary.
            host.Add(new ClipHost.Clip("Throw", a => a.GetBool("isThrowBlend") || a.GetBool("collect") && !a.GetBool("isCele") && !a.GetBool("hitfour"),
                1f, 0f, ClipHost.Event(0.5f, "ThrowBall")));
            host.Add(new ClipHost.Clip("Celebrate", a => a.GetBool("isCele"), 2f, 0f, ClipHost.Event(1.2f, "catchCeleAnim")));
        }
    }

    static boundrytouchColider Foot(string name, GameObject fielder, float side)
    {
        GameObject foot = Kit.Obj(name, fielder);
        foot.transform.localPosition = new Vector3(side, 0.05f, 0f);
        SphereCollider sole = foot.AddComponent<SphereCollider>();
        sole.radius = 0.1f;
        sole.isTrigger = true;
        return Kit.Add<boundrytouchColider>(foot);
    }

    /// <summary>The umpires' signals: each signal's state plays for its clip's length, and leaving it reaches
    /// umpireAnimEnd, which clears the signal and, once none is left, hands back to the GameManager.</summary>
    static void Umpires(GameManager manager)
    {
        string[] signals = { "four", "six", "wide", "warning", "out", "bye", "legbye", "freehit", "noball", "isNotOut", "isthirdump" };
        foreach (GameObject umpire in new[] { manager.mainUmp, manager.secondUmp })
        {
            Animator anim = umpire.GetComponent<Animator>();
            anim.defaultState = "Idle";
            ClipHost host = ClipHost.On(umpire, manager, "Idle");
            foreach (string signal in signals)
            {
                string state = signal;
                anim.AddStateBehaviour(state, new umpireAnimEnd
                {
                    isFour = state == "four", isSix = state == "six", isWide = state == "wide", isWarning = state == "warning",
                    isOut = state == "out", isBye = state == "bye", isLegBye = state == "legbye", isFreeHit = state == "freehit",
                    isNoBall = state == "noball", isNotOut = state == "isNotOut", isthirdump = state == "isthirdump",
                });
                host.Add(new ClipHost.Clip(state, a => a.GetBool(state), 2f, 0f));
            }
        }
    }

    /// <summary>The batting controls: the play button goes as it is pressed; the swipe area is the joystick, with its
    /// foot buttons; shot (lofted or along the ground) and run/cancel buttons; the call-outs.</summary>
    static void BattingControls(GameManager manager)
    {
        GameObject canvas = manager.mainCanvas.gameObject;
        manager.playBtn.GetComponent<Button>().onClick.AddListener(() => manager.playBtn.SetActive(false));
        // With the joystick control, the foot buttons pick the foot the stick's shot is played off (button values
        // are the foot plus one: back foot 1, front foot 2).
        Joystick stick = manager.joystick.GetComponent<Joystick>();
        manager.back_foot_btn.GetComponent<Button>().onClick.AddListener(() => stick.setFootval(1));
        manager.front_foot_btn.GetComponent<Button>().onClick.AddListener(() => stick.setFootval(2));
        manager.bat_ui = Kit.Obj("batUI", canvas, false);
        manager.set1_bat = Kit.Obj("shotControls", manager.bat_ui, false);
        manager.acc_btn = Kit.Button("accorNormal", manager.set1_bat, manager.accorNormal, false).gameObject;
        Kit.Part<Text>("accText", manager.acc_btn).text = "Ground shot";
        manager.normal_btn = Kit.Button("accorNormal", manager.set1_bat, manager.accorNormal).gameObject;
        Kit.Part<Text>("normalText", manager.normal_btn).text = "Lofted shot";
        manager.set2_bat = Kit.Obj("runControls", manager.bat_ui, false);
        manager.run_btn = Kit.Button("startRun", manager.set2_bat, manager.startRun).gameObject;
        manager.cancel_btn = Kit.Button("CancelRun", manager.set2_bat, manager.CancelRun, false).gameObject;

        Special_Effects effects = manager.EffectScript;
        effects.outEffect = Callout("outCall", canvas, "OUT");
        effects.noballEffect = Callout("noballCall", canvas, "NO BALL");
        effects.freehitEffect = Callout("freehitCall", canvas, "FREE HIT");
        effects.sixEffect = Callout("sixCall", canvas, "SIX");
        effects.fourEffect = Callout("fourCall", canvas, "FOUR");
    }

    static GameObject Callout(string name, GameObject canvas, string text)
    {
        GameObject call = Kit.Obj(name, canvas, false);
        Kit.Part<Text>(name + "Text", call).text = text;
        return call;
    }

    /// <summary>The player's bowling: the speed meter and direction arrows (UserBowlingUI, one tap for each), and the
    /// over/round the wicket arrows (bowlSideChanger).</summary>
    static void BowlingControls(GameManager manager)
    {
        GameObject ui = manager.BowlingUIBtn;
        UserBowlingUI bowling = Kit.Add<UserBowlingUI>(ui);
        bowling.manager = manager;
        Kit.Add<Button>(ui).onClick.AddListener(bowling.BowlingUIChanger);
        bowling.bowlmarker = manager.bowlmarker;
        bowling.bowlmeterObj = Kit.Obj("bowlMeter", ui);
        bowling.speedMeter = Kit.Part<Image>("speedMeter", bowling.bowlmeterObj);
        bowling.DirectionMeter = Kit.Parts<Image>("directionArrow", bowling.bowlmeterObj, 5);
        bowling.bowlSelectScreen = manager.selectBowler;
        bowling.Innin_skip = manager.ingameScoreObj.transform.Find("skipCurrentInn").gameObject;
        bowling.over_skip = manager.ingameScoreObj.transform.Find("skipcurrentOver").gameObject;

        manager.bowlSideChanger = Kit.Obj("bowlSideChanger", manager.mainCanvas.gameObject, false);
        bowlSideChanger round = SideArrow("bowlRoundTheWicket", manager, false);
        bowlSideChanger over = SideArrow("bowlOverTheWicket", manager, true);
        manager.over_Change_Arrow = round.gameObject;
        manager.other_Change_arrow = over.gameObject;
        round.otherObj = over.gameObject;
        over.otherObj = round.gameObject;
    }

    static bowlSideChanger SideArrow(string name, GameManager manager, bool isOver)
    {
        GameObject arrow = Kit.Obj(name, manager.bowlSideChanger, false);
        bowlSideChanger side = Kit.Add<bowlSideChanger>(arrow);
        side._gameManager = manager;
        side.isOverChange = isOver;
        side.bowlUI = manager.BowlingUIBtn;
        side.mybtn = Kit.Obj(name + "Mark", arrow, false);
        side.oppbtn = Kit.Obj(name + "OtherMark", arrow, false);
        Kit.Add<Button>(arrow).onClick.AddListener(side.OnMouseUpFn);
        return side;
    }

    /// <summary>After my wicket in a career match, the retry offer (watch an ad to undo it, or not; it closes on
    /// its own); the DRS review button (a countdown skips it); the third umpire's Hawk-Eye; the replay.</summary>
    static void Reviews(GameManager manager, GameObject root)
    {
        GameObject canvas = manager.mainCanvas.gameObject;
        manager.wicketReset = Kit.Obj("wicketReset", canvas, false);
        Kit.Part<Text>("wicketResetInfo", manager.wicketReset).text = "Watch an ad to continue your innings?";
        watchAdsAutoSelect offer = Kit.Add<watchAdsAutoSelect>(manager.wicketReset);
        offer.fillAmount = Kit.Part<Image>("wicketResetTimer", manager.wicketReset);
        Kit.Button("watchAdsToSkip", manager.wicketReset, manager.watchAdsToSkip);
        offer.closeBtn = Kit.Button("nowatchAds", manager.wicketReset, manager.nowatchAds);

        playerInfoCutscene cut = manager.PlayerInfoShow.GetComponent<playerInfoCutscene>();
        cut.drsBtn = Kit.Button("DRS3rdUmp", canvas, cut.DRS3rdUmp, false).gameObject;
        DRSSkipper skipper = Kit.Add<DRSSkipper>(cut.drsBtn);
        skipper.skipBtn = cut.skipBtnObj;
        skipper.drsTime = Kit.Part<Text>("drsTime", cut.drsBtn);
        manager.drsUIObj = Kit.Obj("drsDecision", canvas, false);
        Kit.Part<Text>("drsDecisionText", manager.drsUIObj).text = "Ball tracking";

        hackeye hawk = manager.hackEyeFn;
        hawk.hackeyeObj = Kit.Obj("hawkEye", canvas, false);
        Kit.Part<Text>("hawkEyeText", hawk.hackeyeObj).text = "HAWK-EYE";
        hawk._parent = Kit.Obj("hawkEyeLines", root);
        hawk.lineMaterial = new[] { new Material(), new Material(), new Material(), new Material(), new Material(), new Material() };

        RecordGamePlay replay = manager.replayManager;
        replay.ball_obj_dup = Kit.Obj("ballTrace", root);
        replay.mainUI = manager.mainCanvas;
        replay.cutScene = manager.cutscene;
        replay._parentGameControl = root;
        replay.replayCanvas = Kit.Obj("ReplayCanvas", canvas, false);
        Kit.Part<Text>("replayTitle", replay.replayCanvas).text = "REPLAY";
        Kit.Button("endReplay", replay.replayCanvas, replay.endReplay);
    }
}

/// <summary>
/// The host's part of a character's animator controller, whose clips Unity would play: while a parameter the game
/// set asks for a clip, the host plays that clip's state, carries the character forward by the clip's root motion,
/// raises the clip's animation events at their times (SendMessage to the character, as Unity's animation events do)
/// and at the clip's end returns to the resting state, so the state's StateMachineBehaviours see the exit. A clip
/// plays once each time its parameter is set; a looping clip (a run) lasts while its parameter holds and gives way
/// to any other. Nothing here decides runs, wickets or extras. Idle while a replay plays the recording back.
/// </summary>
public class ClipHost : MonoBehaviour
{
    /// <summary>A fast bowler's run-up to the release, in seconds (a spinner's takes 1.2).</summary>
    internal const float RunUp = 2f;
    /// <summary>Where the bowler lets the ball go (fast bowlers run in from x -24, spinners from x -14).</summary>
    const float ReleaseX = -9.9f;
    /// <summary>The batting swing: the bat comes into the ball's path at Swing[0] after the shot starts and out at
    /// Swing[4]; its events grade the timing of a contact by the part of the swing it falls in. A shot meets the ball
    /// best 0.25-0.38 s after it starts (the tutorial plays its shots as the ball passes x -1.5, some 0.3 s before
    /// the bat; the computer batsman's shot, from x -5.8, still finds the bat in the line).</summary>
    internal static readonly float[] Swing = { 0.05f, 0.15f, 0.25f, 0.38f, 0.72f };

    internal class Clip
    {
        internal readonly string state;
        internal readonly Func<Animator, bool> when;
        internal readonly float length, speed;
        internal readonly KeyValuePair<float, KeyValuePair<string, object>>[] events;
        internal bool loop;
        internal Action<ClipHost> start;
        // What a looping clip gives way to when its parameter drops (else the resting state).
        internal Clip stop;

        internal Clip(string state, Func<Animator, bool> when, float length, float speed, params KeyValuePair<float, KeyValuePair<string, object>>[] events)
        {
            this.state = state; this.when = when; this.length = length; this.speed = speed; this.events = events;
        }
    }

    internal static KeyValuePair<float, KeyValuePair<string, object>> Event(float at, string message, object arg = null)
    {
        return new KeyValuePair<float, KeyValuePair<string, object>>(at, new KeyValuePair<string, object>(message, arg));
    }

    readonly List<Clip> clips = new List<Clip>();
    readonly HashSet<Clip> played = new HashSet<Clip>();
    GameManager manager;
    Animator anim;
    string rest, playing;
    internal Clip current;
    internal float time, speed;
    internal Action<ClipHost> frame;

    internal static ClipHost On(GameObject character, GameManager manager, string rest)
    {
        ClipHost host = character.AddComponent<ClipHost>();
        host.manager = manager;
        host.rest = rest;
        host.anim = character.GetComponent<Animator>();
        return host;
    }

    internal void Add(Clip clip) { clips.Add(clip); }

    void Update()
    {
        if (manager != null && manager.replayManager.isstartReplay) return;
        // The game rebound the animator or gave it a new controller: its clips start over.
        if (playing != null && !anim.GetCurrentAnimatorStateInfo(0).IsName(playing))
        {
            current = null;
            playing = null;
            played.Clear();
        }
        foreach (Clip c in clips)
            if (!c.when(anim)) played.Remove(c);
        if (current != null && current.loop && !current.when(anim))
        {
            if (current.stop != null) Begin(current.stop);
            else End();
        }
        if (current == null || current.loop)
        {
            Clip next = clips.Find(c => c != current && !played.Contains(c) && (current == null || !c.loop) && c.when(anim));
            if (next != null) Begin(next);
        }
        if (current != null) Advance(Time.deltaTime);
        frame?.Invoke(this);
    }

    void Begin(Clip clip)
    {
        current = clip;
        if (!clip.loop) played.Add(clip);
        time = 0f;
        speed = clip.speed;
        anim.Play(clip.state);
        playing = clip.state;
        clip.start?.Invoke(this);
        Raise(-1f, 0f);
    }

    void Advance(float dt)
    {
        if (current == null) return;
        Vector3 ahead = transform.forward;
        ahead.y = 0f;
        if (speed != 0f && ahead.sqrMagnitude > 0f) transform.position = transform.position + ahead.normalized * (speed * dt);
        float before = time;
        time += dt;
        if (!Raise(before, time)) return;
        if (!current.loop && time >= current.length) End();
    }

    // Raises the current clip's events in (from, to]; false once an event has moved the animator off this clip.
    bool Raise(float from, float to)
    {
        Clip clip = current;
        foreach (var e in clip.events)
        {
            if (e.Key <= from || e.Key > to) continue;
            gameObject.SendMessage(e.Value.Key, e.Value.Value, SendMessageOptions.DontRequireReceiver);
            if (current != clip || playing == null || !anim.GetCurrentAnimatorStateInfo(0).IsName(playing)) return false;
        }
        return true;
    }

    void End()
    {
        current = null;
        anim.Play(rest);
        playing = rest;
    }

    /// <summary>The run-up's root motion carries the bowler from his mark to the release point by the time of the
    /// release event.</summary>
    internal static void StartRunUp(ClipHost host)
    {
        host.speed = (ReleaseX - host.transform.position.x) / host.current.events[0].Key;
    }

    /// <summary>
    /// The striker's bat: through the swing's part from Swing[0] to Swing[4] the bat colliders stand across the
    /// ball's path in front of his pads (reaching further to his off side), otherwise they are back over his
    /// shoulder. Whether they are on at all is the game's call (BatInfo.hideColliders).
    /// </summary>
    internal static void BatSwing(ClipHost host)
    {
        BatPossition holder = host.GetComponent<BatPossition>();
        Transform colliders = holder.bat.GetComponent<BatInfo>()._colliders.transform;
        bool inPath = host.current != null && host.current.state == "Shot" && host.time >= Swing[0] && host.time < Swing[4];
        float off = holder.isLeftHand ? -1f : 1f;
        Vector3 at = inPath ? new Vector3(2.45f, 0f, 0.2f * off) : new Vector3(3.5f, 2.4f, -0.8f * off);
        colliders.position = at;
        colliders.rotation = Quaternion.identity;
        float[] bottom = { 1.2f, 0.5f, 0f }, height = { 1.2f, 0.7f, 0.5f };
        for (int i = 0; i < 3; i++)
        {
            Transform part = colliders.GetChild(i);
            part.localPosition = new Vector3(0f, (bottom[i] + height[i] / 2f) / colliders.lossyScale.y, 0f);
            part.localRotation = Quaternion.identity;
            BoxCollider box = part.GetComponent<BoxCollider>();
            box.size = new Vector3(0.7f / colliders.lossyScale.x, height[i] / colliders.lossyScale.y, 1.8f / colliders.lossyScale.z);
        }
    }
}
