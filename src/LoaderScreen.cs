/*
 * Drives a loading screen. On start it keeps the MatchDetail object alive across scene changes,
 * asks MatchDetail which screen comes next, unloads every other loaded scene and loads the target
 * asynchronously with activation held back. A per-frame loop fills the bar. When loading is done,
 * it either activates the scene or, if the requested screen was "Game", shows a continue button
 * whose handler releases the activation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoaderScreen : MonoBehaviour
{
    private MatchDetail _detailObj;
    public Image LoadBar;
    public GameObject fadePannel;
    public bool isSimulateRun;
    public GameObject ContinueText;
    public Button ContinueBtn;
    public GameObject LoadObj;
    private AsyncOperation ao;
    bool isloadSuccess;
    private int loadDelay = 2;
    private float valueAdded = 0.5f;
    string currentLoadingScreen = string.Empty;
    WaitForSeconds delayForwhile = new WaitForSeconds(0.02f);
    void Start()
    {
        // Stays disabled until the load reaches its hold point, because continuetoNextScreen uses
        // ao, which is only set once AsynchronousLoad has run.
        ContinueBtn.enabled = false;
        _detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();

        StartCoroutine(startLoading());
    }
  
    void UnloadAllScenesExcept(string sceneName)
    {
        // Get the number of loaded scenes
        int sceneCount = SceneManager.sceneCount;

        // Loop through the loaded scenes and unload them
        for (int i = 0; i < sceneCount; i++)
        {
            Scene scene = SceneManager.GetSceneAt(i);
            if (scene.name != sceneName)
            {
                SceneManager.UnloadSceneAsync(scene);
            }
        }
    }
    IEnumerator startLoading()
    {
        GameObject.DontDestroyOnLoad(GameObject.Find("MatchDetail"));

        // WaitForSeconds runs on scaled time, so a timeScale of zero left by the previous scene
        // would stall the wait below forever.
        Time.timeScale = 1.0f;
         yield return delayForwhile;
        string nextScreen = _detailObj.getNextLoader();
        // The name is kept before the remapping below, so AsynchronousLoad can still tell that a
        // "Game" request needs the continue button.
        currentLoadingScreen = nextScreen;

        if (isSimulateRun && !_detailObj.isquickplay)
        {
            if (nextScreen == "Game")
                nextScreen = "TeamSimulation";
        }
        else
        {
            if (nextScreen == "Game")
                nextScreen = "banglore";
        }
        
        UnloadAllScenesExcept(SceneManager.GetActiveScene().name);
        StartCoroutine(AsynchronousLoad(nextScreen));


    }
  
    IEnumerator AsynchronousLoad(string scene)
    {
        Resources.UnloadUnusedAssets();
         ao = SceneManager.LoadSceneAsync(scene);
        ao.allowSceneActivation = false;
        yield return null;

        while (!ao.isDone)
        {
            if (ao.progress > 0)
            {
                // Unity holds progress at 0.9 while activation is off, so progress is rescaled to
                // 0..1. The bar shows that value times valueAdded over loadDelay (2); at progress
                // 0.45 it reads 0.5 * 0.5 / 2 = 0.125.
                float integer = Mathf.Clamp01(ao.progress / 0.9f);
                LoadBar.fillAmount = (integer * valueAdded) / loadDelay;
                if (ao.progress >= 0.9f)
                {
                    // Once the load is held, valueAdded climbs by 0.25 per frame from 0.5. After
                    // six frames it is 2.0, the bar reads 1.0 and this branch runs on every later
                    // frame.
                    if (valueAdded >= 1.98f)
                    {
                        if (currentLoadingScreen != "Game")
                        {
                            ao.allowSceneActivation = true;
                        }
                        else
                        {
                            LoadObj.SetActive(false);
                            ContinueBtn.enabled = true;
                            ContinueText.SetActive(true);
                        }
                    }
                    else
                        valueAdded += 0.25f;
                }
            }
            yield return null;
        }
    }
    public void continuetoNextScreen()
    {
        fadePannel.SetActive(true);
        ao.allowSceneActivation = true;
    }
    
   
}
