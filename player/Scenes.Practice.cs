// Scene builder for the batting practice that the gameplayController cluster plays (gameplaychkBall, gameplaychkbatting,
// gameplaychkbowl, gameplaychkcameracontrol, gameplaychkWicketkeeper, gameplaygroundcollider, BoundryColliderChk,
// _Joystrick, FieldManager, FielderModel, WicketKeeperChk). No code loads it by name, so the scene is "Practice",
// reached from the main menu's Practice button. The practice settings (batting hand, bowling arm, pace) and the play
// button; the pitch, which turns gravity on at the first bounce, the outfield and the boundary ring; striker, bowler,
// keeper and nine fielders with the clips ClipHost raises for them; the swipe area (_Joystrick, which also reads the
// arrow keys and S). The practice animators carry no root motion except the fielders' run.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>The main menu's Practice button: the Loader takes the player to "Practice".</summary>
    static void PracticeMenu(GameObject root)
    {
        Kit.Button("Practice", root, () =>
        {
            Detail.setNextScene("Practice");
            Detail.loadStart();
        });
    }

    /// <summary>Fielders' places (x, z): slip, point, cover, mid-off, mid-on, midwicket, square leg, fine leg, third man.</summary>
    static readonly float[] PracticeField = { 10f, 2.5f, 4f, 24f, -9f, 26f, -24f, 9f, -24f, -9f, -8f, -26f, 4f, -24f, 24f, -22f, 26f, 20f };

    static void Practice()
    {
        GameObject root = Kit.Obj("gameplayController");
        gameplayController controller = Kit.Add<gameplayController>(root);
        controller.isrightbat = controller.isrightbowl = controller.isfastbowl = controller.isOverSide = true;
        controller.wk_anim = new RuntimeAnimatorController();
        controller.right_bat = new RuntimeAnimatorController();
        controller.left_bat = new RuntimeAnimatorController();
        controller.fast_anim_right = new RuntimeAnimatorController();
        controller.fast_anim_left = new RuntimeAnimatorController();
        controller.spin_anim_right = new RuntimeAnimatorController();
        controller.spin_anim_left = new RuntimeAnimatorController();
        controller.cameracontrol = Kit.Add<gameplaychkcameracontrol>(Kit.Obj("cameras", root));
        controller.cameracontrol.manager = controller;

        GameObject ball = controller.ball = Kit.Obj("Ball");
        Kit.Add<gameplaychkBall>(ball)._gameManager = controller;
        Kit.Add<SphereCollider>(ball).radius = 0.036f;
        Kit.Add<Rigidbody>(ball).useGravity = false;
        Kit.Add<TrailRenderer>(ball);
        controller.bowlmarker = Kit.Obj("BowlMarker");
        Kit.Add<markerMovements>(controller.bowlmarker);

        PracticeGround(controller);
        PracticeStriker(controller);
        PracticeBowler(controller);
        PracticeKeeper(controller);
        PracticeFielders(controller);
        PracticeControls(controller);
        Kit.Done();
    }

    /// <summary>The pitch (its collider goes off at the bounce, so the ball then meets the outfield), the outfield
    /// ("GrassCollider") and a ring of tall triggers just past the rope.</summary>
    static void PracticeGround(gameplayController controller)
    {
        GameObject pitch = Kit.Obj("pitch");
        BoxCollider top = pitch.AddComponent<BoxCollider>();
        top.center = new Vector3(-2.97f, -0.495f, 0f);
        top.size = new Vector3(18f, 1f, 3.2f);
        controller.ground_collider = Kit.Add<gameplaygroundcollider>(pitch);
        controller.ground_collider._gameManager = controller;
        controller.ground_collider.isPicth = true;
        Kit.Add<gameplaygroundcollider>(Outfield<BoundryColliderChk>())._gameManager = controller;
    }

    /// <summary>The striker, his bat with its colliders two levels under BatInfo, and his clips: getting ready (which
    /// shows the batting buttons) and the shot, whose swing carries the bat colliders through the ball's path.</summary>
    static void PracticeStriker(gameplayController controller)
    {
        GameObject striker = controller.striker = Kit.Obj("striker");
        Animator anim = Kit.Add<Animator>(striker);
        anim.defaultState = "Stance";
        gameplaychkbatting batting = Kit.Add<gameplaychkbatting>(striker);
        batting.gamemanager = controller;
        batting.Anim = anim;
        BatPossition holder = Kit.Add<BatPossition>(striker);
        holder.bat = Kit.Obj("bat", striker);
        BatInfo bat = Kit.Add<BatInfo>(holder.bat);
        bat._colliders = Kit.Obj("batColliders", holder.bat, false);
        foreach (string part in new[] { "batTopCol", "batMidCol", "batBotCol" })
            Kit.Obj(part, bat._colliders).AddComponent<BoxCollider>();

        ClipHost host = ClipHost.On(striker, null, "Stance");
        host.Add(new ClipHost.Clip("Ready", a => a.GetBool("Ready"), 0.5f, 0f, ClipHost.Event(0f, "readyToBat")));
        host.Add(new ClipHost.Clip("Shot", a => a.GetBool("startPlay") && a.GetFloat("shortId") != BattingAnimatorValues.WellLeft, 1f, 0f,
            ClipHost.Event(ClipHost.Swing[0], "getTiming", "verylate"), ClipHost.Event(ClipHost.Swing[1], "getTiming", "late"),
            ClipHost.Event(ClipHost.Swing[2], "getTiming", "perfect"), ClipHost.Event(ClipHost.Swing[3], "getTiming", "early"),
            ClipHost.Event(ClipHost.Swing[4], "getTiming", "veryearly")));
        host.frame = ClipHost.BatSwing;
    }

    /// <summary>The bowler at the bowling crease with the ball in his hand; his bowling clip plays in place and
    /// releases the ball (startThrow) at the end of the run-up.</summary>
    static void PracticeBowler(gameplayController controller)
    {
        GameObject bowler = controller.bowler = Kit.Obj("bowler");
        bowler.transform.position = new Vector3(-10.5f, 0f, 0.3f);
        bowler.transform.LookAt(new Vector3(0f, 0f, 0.3f));
        Kit.Add<Animator>(bowler).defaultState = "Stand";
        gameplaychkbowl bowl = Kit.Add<gameplaychkbowl>(bowler);
        bowl.manager = controller;
        bowl.Ball = controller.ball;
        PracticeHands(bowler, 2f);
        ClipHost host = ClipHost.On(bowler, null, "Stand");
        host.Add(new ClipHost.Clip("Bowl", a => a.GetBool("ready"), ClipHost.RunUp + 0.3f, 0f, ClipHost.Event(ClipHost.RunUp, "startThrow")));
    }

    static BallPossitions PracticeHands(GameObject player, float height)
    {
        BallPossitions hands = Kit.Add<BallPossitions>(player);
        hands.LeftMarker = Kit.Obj("leftHand", player);
        hands.RightMarker = Kit.Obj("rightHand", player);
        Hands(hands, height, 1f);
        return hands;
    }

    /// <summary>The keeper and his catching trigger; after a take, his gloves-adjusting state ends the ball
    /// (WicketKeeperChk resets the practice from it).</summary>
    static void PracticeKeeper(gameplayController controller)
    {
        GameObject keeper = Kit.Obj("keeper");
        Animator anim = Kit.Add<Animator>(keeper);
        anim.defaultState = "Idle";
        Kit.Add<AvatarInfo>(keeper);
        BoxCollider gloves = Kit.Add<BoxCollider>(keeper);
        gloves.isTrigger = true;
        gloves.center = new Vector3(0f, 1.73f, 0f);
        controller.wicketkeeper = Kit.Add<gameplaychkWicketkeeper>(keeper);
        controller.wicketkeeper.gameManager = controller;
        WicketKeeperChk chk = Kit.Add<WicketKeeperChk>(keeper);
        chk.gameManager = controller;
        chk.ball = controller.ball;
        chk.Anim = anim;
        ClipHost host = ClipHost.On(keeper, null, "Gloves Adjusting");
        host.Add(new ClipHost.Clip("Catch", a => a.GetBool("isCatch"), 1f, 0f));
    }

    /// <summary>Nine fielders (FieldManager, FielderModel): a kinematic body with a catching trigger round each, hands,
    /// and the walk-in, run and collect clips.</summary>
    static void PracticeFielders(gameplayController controller)
    {
        FieldManager field = controller.fieldingManager = Kit.Add<FieldManager>(Kit.Obj("FieldManager"));
        field.manager = controller;
        field.ball = controller.ball;
        field.fielders = new GameObject[9];
        for (int i = 0; i < 9; i++)
        {
            GameObject fielder = field.fielders[i] = Kit.Obj("fielder" + (i + 1));
            fielder.transform.position = new Vector3(PracticeField[i * 2], 0f, PracticeField[i * 2 + 1]);
            Animator anim = Kit.Add<Animator>(fielder);
            anim.defaultState = "Idle";
            Kit.Add<Rigidbody>(fielder).isKinematic = true;
            BoxCollider reach = Kit.Add<BoxCollider>(fielder);
            reach.isTrigger = true;
            reach.center = new Vector3(0f, 1.2f, 0f);
            reach.size = new Vector3(2.5f, 2.4f, 2.5f);
            BallPossitions hands = PracticeHands(fielder, 1.1f);
            FielderModel model = Kit.Add<FielderModel>(fielder);
            model.manager = controller;
            model.Fmanager = field;
            model.ball = controller.ball;
            model.Anim = anim;
            model._bowler = controller.bowler;
            model._keeper = controller.wicketkeeper.gameObject;
            model.rightHand = hands.RightMarker;
            model.leftHand = hands.LeftMarker;
            ClipHost host = ClipHost.On(fielder, null, "Field");
            host.Add(new ClipHost.Clip("ReadyToField", a => a.GetBool("readytofield"), 0.6f, 0f));
            host.Add(new ClipHost.Clip("Run", a => a.GetBool("run"), 0f, 6.5f) { loop = true });
            host.Add(new ClipHost.Clip("Collect", a => a.GetBool("collect"), 0.8f, 0f, ClipHost.Event(0.25f, "Collect")));
        }
    }

    /// <summary>The canvas: the practice settings (each toggle resets the practice to show it) with the play button,
    /// the batting buttons (lofted or ground shot) and the swipe area centred on the screen point a swipe starts from.</summary>
    static void PracticeControls(gameplayController controller)
    {
        GameObject canvas = Kit.Obj("Canvas");
        Kit.Add<Canvas>(canvas);
        GameObject selection = controller.selection = Kit.Obj("practiceSettings", canvas);
        PracticeSetting("rightHandBat", "Right-hand batsman", selection, v => controller.changebathand(v), controller);
        PracticeSetting("rightArmBowl", "Right-arm bowler", selection, v => controller.changebowlhand(v), controller);
        PracticeSetting("fastBowl", "Fast bowler", selection, v => controller.changefastbowl(v), controller);
        controller.taptoplay = Kit.Button("startBowl", canvas, () => { controller.taptoplay.SetActive(false); controller.startBowl(); }).gameObject;

        gameplaychkbatting batting = controller.striker.GetComponent<gameplaychkbatting>();
        controller.Batsui = Kit.Obj("batUI", canvas, false);
        controller.AccObj = new GameObject[2];
        controller.AccObj[0] = Kit.Button("setAccstate", controller.Batsui, () =>
        {
            batting.setAccstate(true);
            controller.AccObj[0].SetActive(false);
            controller.AccObj[1].SetActive(true);
        }).gameObject;
        Kit.Part<Text>("loftedText", controller.AccObj[0]).text = "Lofted shot";
        controller.AccObj[1] = Kit.Button("setAccstate", controller.Batsui, () =>
        {
            batting.setAccstate(false);
            controller.AccObj[1].SetActive(false);
            controller.AccObj[0].SetActive(true);
        }, false).gameObject;
        Kit.Part<Text>("groundText", controller.AccObj[1]).text = "Ground shot";
        controller.F_Obj = Kit.Parts<Image>("foot", controller.Batsui, 2);
        controller.def_sprite = Sprites(2);

        GameObject pad = controller.joystrick = Kit.Obj("joystrick", canvas);
        pad.transform.position = new Vector3(400f, 300f, 0f);
        _Joystrick stick = Kit.Add<_Joystrick>(pad);
        stick.gamemanager = controller;
        stick.handler = Kit.Obj("joystrickHandle", pad);
        Kit.Add<RectTransform>(stick.handler);
        stick.MoveHolder = Kit.Obj("joystrickBorder", pad);
    }

    static void PracticeSetting(string name, string label, GameObject selection, System.Action<bool> change, gameplayController controller)
    {
        Toggle toggle = Kit.Toggle(name, selection, v => { change(v); controller.resetallobj(); }, true);
        Kit.Part<Text>(name + "Label", toggle.gameObject).text = label;
    }
}
