// Scene builders for the tutorial match: the main menu's button that starts it (tutorielgameplay), and the
// tutorial's panel in the stadium scene (Tutorial: its messages and the hints its steps stop the game for).
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>The main menu's tutorial match (one over, Eagle XI v Falcon XI, at the stadium of "Game") and its
    /// batting practice button.</summary>
    static void TutorialAndPracticeMenu(GameObject root, mainmenuActions menu)
    {
        tutorielgameplay tutorial = Kit.Add<tutorielgameplay>(Kit.Obj("tutorielgameplay", root));
        tutorial.myFlag = Sprites(1);
        tutorial.myOppFlag = Sprites(1);
        Kit.Leave(tutorial, "detailObj");
        Kit.Button("startTutorielMatch", root, tutorial.startTutorielMatch);
        PracticeMenu(root);
    }

    /// <summary>
    /// The tutorial's panel over the match canvas (Tutorial, which hides itself outside a tutorial match): the
    /// message with its next button, and the hints a step shows while the game waits, each a button that does what
    /// it points at and closes the panel: the hand on the lofted-shot button, the swipe arrow, the hand on the run
    /// button.
    /// </summary>
    static void TutorialPanel(GameManager manager)
    {
        GameObject panel = manager.tutorial_panel = Kit.Obj("TutorialPanel", manager.mainCanvas.gameObject, false);
        Tutorial tutorial = Kit.Add<Tutorial>(panel);
        tutorial._gameManager = manager;
        tutorial.Bowlmarker = manager.bowlmarker;
        tutorial.Ball = manager.ball;
        tutorial.taptoplay = manager.playBtn;
        tutorial.tut_info = Kit.Part<Text>("tutorialMessage", panel);
        tutorial.Box = Kit.Obj("tutorialBox", panel);
        Kit.Button("nextScreen", tutorial.Box, tutorial.nextScreen);
        tutorial.hand = Kit.Button("tutorialHand", panel, () => { panel.SetActive(false); manager.accorNormal(); }, false).gameObject;
        tutorial.Arrow = Kit.Button("sweepArrow", panel, () => { panel.SetActive(false); tutorial.sweepArrow(); }, false).gameObject;
        Kit.Add<Image>(tutorial.Arrow);
        tutorial.Arrow_Sprites = Sprites(5);
        tutorial.sweepHand = Kit.Obj("sweepHand", tutorial.Arrow);
        Kit.Add<Animator>(tutorial.sweepHand);
        tutorial.run_hand = Kit.Button("runHand", panel, () => { panel.SetActive(false); manager.startRun(); }, false).gameObject;
    }
}
