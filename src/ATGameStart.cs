/*
 * Runs the pre-race intro for a level. On start it locks the player's car and hides the pause
 * button and sound objects, then the begin coroutine picks one of ten near-identical sequences by
 * the current level's player position. Each sequence first slows the game clock while an intro
 * text shows, then restores normal speed and mutes the light effects, sounds and waypoints. It
 * then plays a 3-2-1-ready-go countdown in a second coroutine while time runs at 0.7. When that
 * window closes it sets the enemy spline speed, restores the muted objects, shows map icons, the
 * pause button and the driving buttons chosen by the saved "setting" value, and finally re-enables
 * the car controller.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Every Inspector reference below must be assigned, because the coroutines call SetActive and
/// GetComponent on them directly.
/// </summary>
public class ATGameStart : MonoBehaviour
{
    /// <summary>
    /// The three image and sound pairs are shown in descending order, 3 then 2 then 1, each for 0.7
    /// scaled seconds. Each sound object is switched on as its image appears and is not switched
    /// back off by this class.
    /// </summary>
    public GameObject CountdownImage1;
    public GameObject soundStart1;
    public GameObject CountdownImage2;
    public GameObject soundStart2;
    public GameObject CountdownImage3;
    public GameObject soundStart3;
    /// <summary>
    /// CountdownText is visible only during the slowed intro wait at the head of each sequence.
    /// soundGO is switched on as the very last step of the countdown.
    /// </summary>
    public GameObject CountdownText;
    public GameObject soundGO;
    /// <summary>
    /// The ready pair forms the fourth 0.7-second step, after image 1.
    /// </summary>
    public GameObject ready;
    public GameObject soundReady;
    /// <summary>
    /// This class only ever switches these on, once the countdown window closes, so any hidden
    /// state before that comes from the scene.
    /// </summary>
    public GameObject MapIcon1;
    public GameObject MapIcon2;
    public GameObject MapIcon3;
    public GameObject distance;
    public GameObject taxi1;
    public GameObject taxi2;
    public GameObject taxi3;
    public GameObject camera1;
    public GameObject camera2;
    public GameObject camera3;
    /// <summary>
    /// Only StartPosition1 is read here. The Position1 sequence copies its position and rotation
    /// onto FinalCam, while the other nine sequences leave the camera where it is.
    /// </summary>
    public GameObject StartPosition1;
    public GameObject StartPosition2;
    public GameObject StartPosition3;
    public GameObject StartPosition4;
    public GameObject StartPosition5;
    public GameObject StartPosition6;
    public GameObject StartPosition7;
    public GameObject StartPosition8;
    public GameObject StartPosition9;
    public GameObject StartPosition10;
    /// <summary>
    /// obj supplies the player vehicle (vihecal), currentEnemy, enemyCar1 and FinalCam. vihecal
    /// needs an RCCCarControllerV2, and both enemy objects need an SWS.splineMove; otherwise
    /// GetComponent returns null and the following member access throws.
    /// </summary>
    public CustomController obj;
    /// <summary>
    /// Only this Text's GameObject is touched, hidden right after the slowed intro wait.
    /// </summary>
    public Text CountDownTime;
    /// <summary>
    /// These are the on-screen driving buttons. They are hidden while the intro runs and shown
    /// afterwards according to PlayerPrefs "setting", with left and right appearing only when that
    /// value is 0.
    /// </summary>
    public GameObject race;
    public GameObject breaks;
    public GameObject left;
    public GameObject right;
    /// <summary>
    /// light must carry policelights1, policelights2 and LightsEffects. All three are disabled
    /// together for the countdown and re-enabled together afterwards.
    /// </summary>
    public GameObject light;
    bool checkTime;
    /// <summary>
    /// time is the backing store for GAMETIMER. Because it is static, every instance and every
    /// script using GAMETIMER share one value, and the sequence that runs resets it to 3.
    /// </summary>
    static float time;
    /// <summary>
    /// These sound objects are switched off in Start and again after the intro wait, then back on
    /// once the countdown window ends.
    /// </summary>
    public GameObject sound1,sound2,sound3;
    /// <summary>
    /// waypont is hidden during the countdown and returns together with the sounds.
    /// </summary>
    public GameObject waypont;
    /// <summary>
    /// The pause button stays hidden from Start until the countdown window closes, so it is
    /// unavailable while begin is changing Time.timeScale.
    /// </summary>
    public GameObject pauseBtn;
    int roundedRestSecods;
    int displaySeconds;
    int displayMinutes;
    string displayfraction;
   

    /// <summary>
    /// GAMETIMER is a static accessor over time. A write from any script changes the value seen
    /// everywhere, until a begin sequence overwrites it with 3.
    /// </summary>
    public static float GAMETIMER
    {
        get { return time; }
        set { time = value; }
    }

    /// <summary>
    /// Start locks the car and silences the sound objects before begin runs. StartCoroutine
    /// executes begin synchronously up to its first yield, so the chosen sequence's opening steps
    /// also happen during this call.
    /// </summary>
    public void Start()
    {
        pauseBtn.SetActive(false);
        obj.vihecal.GetComponent<RCCCarControllerV2>().enabled = false;
        sound1.SetActive(false);
        sound2.SetActive(false);
        sound3.SetActive(false);
        // If the level's position matches none of the ten cases, begin ends without yielding. The
        // car controller and pause button then stay disabled from the lines above, and nothing in
        // this class enables them.
        StartCoroutine(begin());
     
    }

    /// <summary>
    /// CountdownSequence takes four steps of 0.7 scaled seconds, 2.8 in all, and is started by
    /// begin, which sets the scale to 0.7 right after. At that scale the 2.8 seconds take 2.8 / 0.7
    /// = 4 real seconds, while begin's own 3-second wait takes about 4.3. So soundGO switches on
    /// roughly 0.2 scaled seconds before begin re-enables the controls.
    /// </summary>
    public IEnumerator CountdownSequence()
    {
        // This first step runs inside begin's StartCoroutine call, so image 3 and its sound appear
        // in the same frame the countdown is started.
        CountdownImage3.SetActive(true);
        		soundStart3.SetActive(true);
        		yield return new WaitForSeconds(0.7f);
        		CountdownImage3.SetActive(false);


        		// Image 3 is hidden before image 2 is shown, so only one countdown image is
        		// visible at a time.
        		soundStart2.SetActive(true);
        		CountdownImage2.SetActive(true);
        		yield return new WaitForSeconds(0.7f);    
       		CountdownImage2.SetActive(false);

        		// The step for image 1 follows the same hide-then-show pattern, with another 0.7
        		// scaled seconds.
        		soundStart1.SetActive(true);
        		CountdownImage1.SetActive(true);
        		yield return new WaitForSeconds(0.7f);
        		CountdownImage1.SetActive(false);


        		// ready replaces the numbers as the fourth step, using the same 0.7-second hold.
        		soundReady.SetActive(true);
        		ready.SetActive(true);
        		yield return new WaitForSeconds(0.7f);
        		ready.SetActive(false);
        		// soundGO is switched on after ready is hidden, and it is left active when the
        		// coroutine ends here.
        		soundGO.SetActive(true);



    }

    /// <summary>
    /// begin reads LevelManager.Instance.currentLevel.position once per branch. The ten branches
    /// are separate if statements, and each later test happens after the earlier branch's waits, so
    /// it sees the position at that moment. With the position unchanged, only one branch runs. The
    /// branches differ in three ways: Position1 alone moves FinalCam, pauses nothing before the
    /// countdown, and sets enemy speed 17. The others pause 1, 1.3 or 0.8 seconds and use speed 25.
    /// </summary>
    public IEnumerator begin()
    {
        Debug.Log("inCorotunie");
        // The Position1 flow runs in three phases: a slowed intro with CountdownText, a muted
        // countdown at scale 0.7, and a restore phase that ends by handing the car back.
        if(LevelManager.Instance.currentLevel.position == PlayerPosition.Position1)
        {
            // The shared timer is reset before any wait, so readers of GAMETIMER see 3 for the
            // whole intro.
            time = 3;
                // The car is disabled again here as well as in Start, so it stays locked even when
                // begin is started on its own.
                obj.vihecal.GetComponent<RCCCarControllerV2>().enabled = false;
                CountdownText.SetActive(true);
                race.SetActive(false);
                breaks.SetActive(false);
                left.SetActive(false);
                right.SetActive(false);
                pauseBtn.SetActive(false);
                // The enemy spline follower is stopped for the slowed intro and resumed right
                // after it.
                obj.currentEnemy.GetComponent<SWS.splineMove>().enabled = false;
                // WaitForSeconds counts scaled time. At a scale of 0.03 the next three-second wait
                // lasts 3 / 0.03 = 100 real seconds, unless another script changes Time.timeScale
                // in the meantime.
                Time.timeScale = 0.03f;
                yield return new WaitForSeconds(3);
                CountdownText.SetActive(false);
                // Normal speed is restored as soon as the intro wait returns, before the enemy
                // resumes and the scene is muted.
                Time.timeScale = 1;
                obj.currentEnemy.GetComponent<SWS.splineMove>().enabled = true;
                CountDownTime.gameObject.SetActive(false);
                // Only this branch places FinalCam, copying both position and rotation from
                // StartPosition1.
                obj.FinalCam.transform.position = StartPosition1.transform.position;
                obj.FinalCam.transform.rotation = StartPosition1.transform.rotation;
                // The light components are disabled here and re-enabled in the same order once the
                // countdown window closes. A missing component on light makes the .enabled access
                // throw.
                light.GetComponent<policelights1>().enabled = false;
                light.GetComponent<policelights2>().enabled = false;
                light.GetComponent<LightsEffects>().enabled = false;
                sound1.SetActive(false);
                sound2.SetActive(false);
                sound3.SetActive(false);
                waypont.SetActive(false);
                Time.timeScale = 1;
                checkTime = true;
                // The countdown coroutine runs to its first yield before the scale changes, so its
                // image-3 step starts first and its waits then run under the 0.7 scale set next.
                StartCoroutine(CountdownSequence());
                // At 0.7 this 3-second wait takes 3 / 0.7 ≈ 4.3 real seconds, which covers the
                // countdown's 4 real seconds with a little to spare.
                Time.timeScale = 0.7f;
                yield return new WaitForSeconds(3);
                // Enemy speed is set only once the countdown window closes. Position1 uses 17, and
                // all nine other branches use 25.
                obj.enemyCar1.GetComponent<SWS.splineMove>().speed = 17;
                Time.timeScale = 1;
                waypont.SetActive(true);
                sound1.SetActive(true);
                sound2.SetActive(true);
                sound3.SetActive(true);
                light.GetComponent<policelights1>().enabled = true;
                light.GetComponent<policelights2>().enabled = true;
                light.GetComponent<LightsEffects>().enabled = true;

                // Map icons, the distance display and the pause button appear once, here, after
                // the countdown.
                MapIcon1.SetActive(true);
                MapIcon2.SetActive(true);
                MapIcon3.SetActive(true);
                distance.SetActive(true);
                pauseBtn.SetActive(true);
                // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a fresh install
                // shows all four buttons. A value of 1, or any other value, shows only race and
                // breaks, leaving left and right hidden from the start of the branch.
                if (PlayerPrefs.GetInt("setting") == 0)
                {
                    race.SetActive(true);
                    breaks.SetActive(true);
                    left.SetActive(true);
                    right.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("setting") == 1)
                {
                    race.SetActive(true);
                    breaks.SetActive(true);
                }
                else
                {
                    
                    race.SetActive(true);
                    breaks.SetActive(true);
                }

                // Enabling the car controller is the final step, so driving becomes possible only
                // after the HUD, sounds and lights are restored.
                obj.vihecal.GetComponent<RCCCarControllerV2>().enabled = true;
        }

        // Position2 follows the Position1 flow, but leaves FinalCam untouched, adds a one-second
        // pause before the countdown, and sets enemy speed 25.
        if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position2)
        {
            time = 3;
                obj.vihecal.GetComponent<RCCCarControllerV2>().enabled = false;
                CountdownText.SetActive(true);
                race.SetActive(false);
                breaks.SetActive(false);
                left.SetActive(false);
                right.SetActive(false);
                pauseBtn.SetActive(false);
                obj.currentEnemy.GetComponent<SWS.splineMove>().enabled = false;
                Time.timeScale = 0.03f;
                yield return new WaitForSeconds(3);
                CountdownText.SetActive(false);
                Time.timeScale = 1;
                obj.currentEnemy.GetComponent<SWS.splineMove>().enabled = true;
                CountDownTime.gameObject.SetActive(false);
                light.GetComponent<policelights1>().enabled = false;
                light.GetComponent<policelights2>().enabled = false;
                light.GetComponent<LightsEffects>().enabled = false;
                sound1.SetActive(false);
                sound2.SetActive(false);
                sound3.SetActive(false);
                waypont.SetActive(false);
                Time.timeScale = 1;
                // This pause runs at scale 1, so it lasts one real second between muting the scene
                // and showing image 3.
                yield return new WaitForSeconds(1);
                checkTime = true;
                StartCoroutine(CountdownSequence());
                Time.timeScale = 0.7f;
                yield return new WaitForSeconds(3);
                // With speed 25, the enemy moves faster along its spline than in Position1, where
                // the value is 17.
                obj.enemyCar1.GetComponent<SWS.splineMove>().speed = 25;
                Time.timeScale = 1;
                waypont.SetActive(true);
                sound1.SetActive(true);
                sound2.SetActive(true);
                sound3.SetActive(true);
                light.GetComponent<policelights1>().enabled = true;
                light.GetComponent<policelights2>().enabled = true;
                light.GetComponent<LightsEffects>().enabled = true;

                MapIcon1.SetActive(true);
                MapIcon2.SetActive(true);
                MapIcon3.SetActive(true);
                distance.SetActive(true);
                pauseBtn.SetActive(true);
                // The same "setting" rule applies: 0 shows all four buttons, and any other value
                // shows race and breaks only.
                if (PlayerPrefs.GetInt("setting") == 0)
                {
                    race.SetActive(true);
                    breaks.SetActive(true);
                    left.SetActive(true);
                    right.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("setting") == 1)
                {
                    race.SetActive(true);
                    breaks.SetActive(true);
                }
                else
                {
                    
                    race.SetActive(true);
                    breaks.SetActive(true);
                }

                // Control is handed back only after this branch's restore phase, as in Position1.
                obj.vihecal.GetComponent<RCCCarControllerV2>().enabled = true;
        }

        // Position3 follows the Position2 flow with the longest pre-countdown pause of the ten
        // branches.
        if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position3)
        {
            time = 3;
                obj.vihecal.GetComponent<RCCCarControllerV2>().enabled = false;
                Debug.Log("in 3");
                CountdownText.SetActive(true);
                race.SetActive(false);
                breaks.SetActive(false);
                left.SetActive(false);
                right.SetActive(false);
                pauseBtn.SetActive(false);
                obj.currentEnemy.GetComponent<SWS.splineMove>().enabled = false;
                Time.timeScale = 0.03f;
                yield return new WaitForSeconds(3);
                CountdownText.SetActive(false);
                Time.timeScale = 1;
                obj.currentEnemy.GetComponent<SWS.splineMove>().enabled = true;
                CountDownTime.gameObject.SetActive(false);
                light.GetComponent<policelights1>().enabled = false;
                light.GetComponent<policelights2>().enabled = false;
                light.GetComponent<LightsEffects>().enabled = false;
                sound1.SetActive(false);
                sound2.SetActive(false);
                sound3.SetActive(false);
                waypont.SetActive(false);
                Time.timeScale = 1;
                // At scale 1 this pause is 1.3 real seconds. Assuming no other script touches the
                // scale, the whole intro is about 100 + 1.3 + 4.3 ≈ 105.6 real seconds.
                yield return new WaitForSeconds(1.3f);
                checkTime = true;
                StartCoroutine(CountdownSequence());
                Time.timeScale = 0.7f;
                yield return new WaitForSeconds(3);
                // Speed 25 is applied at the same point as in the other branches, after the
                // 0.7-scale wait.
                obj.enemyCar1.GetComponent<SWS.splineMove>().speed = 25;
                Time.timeScale = 1;
                waypont.SetActive(true);
                sound1.SetActive(true);
                sound2.SetActive(true);
                sound3.SetActive(true);
                light.GetComponent<policelights1>().enabled = true;
                light.GetComponent<policelights2>().enabled = true;
                light.GetComponent<LightsEffects>().enabled = true;

                MapIcon1.SetActive(true);
                MapIcon2.SetActive(true);
                MapIcon3.SetActive(true);
                distance.SetActive(true);
                pauseBtn.SetActive(true);
                // This branch uses the same layout rule: left and right appear only for a
                // "setting" of 0.
                if (PlayerPrefs.GetInt("setting") == 0)
                {
                    race.SetActive(true);
                    breaks.SetActive(true);
                    left.SetActive(true);
                    right.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("setting") == 1)
                {
                    race.SetActive(true);
                    breaks.SetActive(true);
                }
                else
                {
                    
                    race.SetActive(true);
                    breaks.SetActive(true);
                }

                obj.vihecal.GetComponent<RCCCarControllerV2>().enabled = true;
        }

        // Position4 follows the Position2 flow with a shorter 0.8-second pause before the
        // countdown.
        if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position4)
        {
            time = 3;
                obj.vihecal.GetComponent<RCCCarControllerV2>().enabled = false;
                Debug.Log("in 4");
                CountdownText.SetActive(true);
                race.SetActive(false);
                breaks.SetActive(false);
                left.SetActive(false);
                right.SetActive(false);
                pauseBtn.SetActive(false);
                obj.currentEnemy.GetComponent<SWS.splineMove>().enabled = false;
                Time.timeScale = 0.03f;
                yield return new WaitForSeconds(3);
                CountdownText.SetActive(false);
                Time.timeScale = 1;
                obj.currentEnemy.GetComponent<SWS.splineMove>().enabled = true;
                CountDownTime.gameObject.SetActive(false);
                light.GetComponent<policelights1>().enabled = false;
                light.GetComponent<policelights2>().enabled = false;
                light.GetComponent<LightsEffects>().enabled = false;
                sound1.SetActive(false);
                sound2.SetActive(false);
                sound3.SetActive(false);
                waypont.SetActive(false);
                Time.timeScale = 1;
                // The 0.8-second pause shortens the gap between the muted scene and image 3
                // compared with Position2's one second.
                yield return new WaitForSeconds(0.8f);
                checkTime = true;
                StartCoroutine(CountdownSequence());
                Time.timeScale = 0.7f;
                yield return new WaitForSeconds(3);
                obj.enemyCar1.GetComponent<SWS.splineMove>().speed = 25;
                Time.timeScale = 1;
                waypont.SetActive(true);
                sound1.SetActive(true);
                sound2.SetActive(true);
                sound3.SetActive(true);
                light.GetComponent<policelights1>().enabled = true;
                light.GetComponent<policelights2>().enabled = true;
                light.GetComponent<LightsEffects>().enabled = true;

                MapIcon1.SetActive(true);
                MapIcon2.SetActive(true);
                MapIcon3.SetActive(true);
                distance.SetActive(true);
                pauseBtn.SetActive(true);
                // The button layout is chosen from "setting" exactly as in the earlier branches.
                if (PlayerPrefs.GetInt("setting") == 0)
                {
                    race.SetActive(true);
                    breaks.SetActive(true);
                    left.SetActive(true);
                    right.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("setting") == 1)
                {
                    race.SetActive(true);
                    breaks.SetActive(true);
                }
                else
                {
                    
                    race.SetActive(true);
                    breaks.SetActive(true);
                }

                obj.vihecal.GetComponent<RCCCarControllerV2>().enabled = true;
        }
        // Position5 is identical to Position2, including its one-second pause and speed 25.
        if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position5)
        {
            time = 3;
                obj.vihecal.GetComponent<RCCCarControllerV2>().enabled = false;
                Debug.Log("in 5");
                CountdownText.SetActive(true);
                race.SetActive(false);
                breaks.SetActive(false);
                left.SetActive(false);
                right.SetActive(false);
                pauseBtn.SetActive(false);
                obj.currentEnemy.GetComponent<SWS.splineMove>().enabled = false;
                Time.timeScale = 0.03f;
                yield return new WaitForSeconds(3);
                CountdownText.SetActive(false);
                Time.timeScale = 1;
                obj.currentEnemy.GetComponent<SWS.splineMove>().enabled = true;
                CountDownTime.gameObject.SetActive(false);
                light.GetComponent<policelights1>().enabled = false;
                light.GetComponent<policelights2>().enabled = false;
                light.GetComponent<LightsEffects>().enabled = false;
                sound1.SetActive(false);
                sound2.SetActive(false);
                sound3.SetActive(false);
                waypont.SetActive(false);
                Time.timeScale = 1;
                // This one-second pause at scale 1 matches Position2's.
                yield return new WaitForSeconds(1);
                checkTime = true;
                StartCoroutine(CountdownSequence());
                Time.timeScale = 0.7f;
                yield return new WaitForSeconds(3);
                obj.enemyCar1.GetComponent<SWS.splineMove>().speed = 25;
                Time.timeScale = 1;
                waypont.SetActive(true);
                sound1.SetActive(true);
                sound2.SetActive(true);
                sound3.SetActive(true);
                light.GetComponent<policelights1>().enabled = true;
                light.GetComponent<policelights2>().enabled = true;
                light.GetComponent<LightsEffects>().enabled = true;

                MapIcon1.SetActive(true);
                MapIcon2.SetActive(true);
                MapIcon3.SetActive(true);
                distance.SetActive(true);
                pauseBtn.SetActive(true);
                // Left and right appear only when "setting" is 0, as elsewhere.
                if (PlayerPrefs.GetInt("setting") == 0)
                {
                    race.SetActive(true);
                    breaks.SetActive(true);
                    left.SetActive(true);
                    right.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("setting") == 1)
                {
                    race.SetActive(true);
                    breaks.SetActive(true);
                }
                else
                {
                    
                    race.SetActive(true);
                    breaks.SetActive(true);
                }

                obj.vihecal.GetComponent<RCCCarControllerV2>().enabled = true;
        }
        // Position6 matches Position4, with a 0.8-second pause and speed 25.
        if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position6)
        {
            time = 3;
                obj.vihecal.GetComponent<RCCCarControllerV2>().enabled = false;
                Debug.Log("in 6");
                CountdownText.SetActive(true);
                race.SetActive(false);
                breaks.SetActive(false);
                left.SetActive(false);
                right.SetActive(false);
                pauseBtn.SetActive(false);
                obj.currentEnemy.GetComponent<SWS.splineMove>().enabled = false;
                Time.timeScale = 0.03f;
                yield return new WaitForSeconds(3);
                CountdownText.SetActive(false);
                Time.timeScale = 1;
                obj.currentEnemy.GetComponent<SWS.splineMove>().enabled = true;
                CountDownTime.gameObject.SetActive(false);
                light.GetComponent<policelights1>().enabled = false;
                light.GetComponent<policelights2>().enabled = false;
                light.GetComponent<LightsEffects>().enabled = false;
                sound1.SetActive(false);
                sound2.SetActive(false);
                sound3.SetActive(false);
                waypont.SetActive(false);
                Time.timeScale = 1;
                // This pause runs at scale 1, so it lasts 0.8 real seconds.
                yield return new WaitForSeconds(0.8f);
                checkTime = true;
                StartCoroutine(CountdownSequence());
                Time.timeScale = 0.7f;
                yield return new WaitForSeconds(3);
                obj.enemyCar1.GetComponent<SWS.splineMove>().speed = 25;
                Time.timeScale = 1;
                waypont.SetActive(true);
                sound1.SetActive(true);
                sound2.SetActive(true);
                sound3.SetActive(true);
                light.GetComponent<policelights1>().enabled = true;
                light.GetComponent<policelights2>().enabled = true;
                light.GetComponent<LightsEffects>().enabled = true;

                MapIcon1.SetActive(true);
                MapIcon2.SetActive(true);
                MapIcon3.SetActive(true);
                distance.SetActive(true);
                pauseBtn.SetActive(true);
                // The button layout uses the same three-way "setting" check.
                if (PlayerPrefs.GetInt("setting") == 0)
                {
                    race.SetActive(true);
                    breaks.SetActive(true);
                    left.SetActive(true);
                    right.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("setting") == 1)
                {
                    race.SetActive(true);
                    breaks.SetActive(true);
                }
                else
                {
                    
                    race.SetActive(true);
                    breaks.SetActive(true);
                }

                obj.vihecal.GetComponent<RCCCarControllerV2>().enabled = true;
        }
        // Position7 matches Position4 and Position6.
        if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position7)
        {
            time = 3;
                obj.vihecal.GetComponent<RCCCarControllerV2>().enabled = false;
                Debug.Log("in 7");
                CountdownText.SetActive(true);
                race.SetActive(false);
                breaks.SetActive(false);
                left.SetActive(false);
                right.SetActive(false);
                pauseBtn.SetActive(false);
                obj.currentEnemy.GetComponent<SWS.splineMove>().enabled = false;
                Time.timeScale = 0.03f;
                yield return new WaitForSeconds(3);
                CountdownText.SetActive(false);
                Time.timeScale = 1;
                obj.currentEnemy.GetComponent<SWS.splineMove>().enabled = true;
                CountDownTime.gameObject.SetActive(false);
                light.GetComponent<policelights1>().enabled = false;
                light.GetComponent<policelights2>().enabled = false;
                light.GetComponent<LightsEffects>().enabled = false;
                sound1.SetActive(false);
                sound2.SetActive(false);
                sound3.SetActive(false);
                waypont.SetActive(false);
                Time.timeScale = 1;
                // The same 0.8-second pause at normal speed precedes the countdown.
                yield return new WaitForSeconds(0.8f);
                checkTime = true;
                StartCoroutine(CountdownSequence());
                Time.timeScale = 0.7f;
                yield return new WaitForSeconds(3);
                obj.enemyCar1.GetComponent<SWS.splineMove>().speed = 25;
                Time.timeScale = 1;
                waypont.SetActive(true);
                sound1.SetActive(true);
                sound2.SetActive(true);
                sound3.SetActive(true);
                light.GetComponent<policelights1>().enabled = true;
                light.GetComponent<policelights2>().enabled = true;
                light.GetComponent<LightsEffects>().enabled = true;

                MapIcon1.SetActive(true);
                MapIcon2.SetActive(true);
                MapIcon3.SetActive(true);
                distance.SetActive(true);
                pauseBtn.SetActive(true);
                // Left and right stay hidden unless "setting" is 0.
                if (PlayerPrefs.GetInt("setting") == 0)
                {
                    race.SetActive(true);
                    breaks.SetActive(true);
                    left.SetActive(true);
                    right.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("setting") == 1)
                {
                    race.SetActive(true);
                    breaks.SetActive(true);
                }
                else
                {
                    
                    race.SetActive(true);
                    breaks.SetActive(true);
                }

                obj.vihecal.GetComponent<RCCCarControllerV2>().enabled = true;
        }
        // Position8 matches Position4, with a 0.8-second pause and speed 25.
        if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position8)
        {
            time = 3;
                obj.vihecal.GetComponent<RCCCarControllerV2>().enabled = false;
                Debug.Log("in 8");
                CountdownText.SetActive(true);
                race.SetActive(false);
                breaks.SetActive(false);
                left.SetActive(false);
                right.SetActive(false);
                pauseBtn.SetActive(false);
                obj.currentEnemy.GetComponent<SWS.splineMove>().enabled = false;
                Time.timeScale = 0.03f;
                yield return new WaitForSeconds(3);
                CountdownText.SetActive(false);
                Time.timeScale = 1;
                obj.currentEnemy.GetComponent<SWS.splineMove>().enabled = true;
                CountDownTime.gameObject.SetActive(false);
                light.GetComponent<policelights1>().enabled = false;
                light.GetComponent<policelights2>().enabled = false;
                light.GetComponent<LightsEffects>().enabled = false;
                sound1.SetActive(false);
                sound2.SetActive(false);
                sound3.SetActive(false);
                waypont.SetActive(false);
                Time.timeScale = 1;
                // The countdown starts 0.8 real seconds after normal speed returns.
                yield return new WaitForSeconds(0.8f);
                checkTime = true;
                StartCoroutine(CountdownSequence());
                Time.timeScale = 0.7f;
                yield return new WaitForSeconds(3);
                obj.enemyCar1.GetComponent<SWS.splineMove>().speed = 25;
                Time.timeScale = 1;
                waypont.SetActive(true);
                sound1.SetActive(true);
                sound2.SetActive(true);
                sound3.SetActive(true);
                light.GetComponent<policelights1>().enabled = true;
                light.GetComponent<policelights2>().enabled = true;
                light.GetComponent<LightsEffects>().enabled = true;

                MapIcon1.SetActive(true);
                MapIcon2.SetActive(true);
                MapIcon3.SetActive(true);
                distance.SetActive(true);
                pauseBtn.SetActive(true);
                // The layout is chosen from "setting" as in every branch.
                if (PlayerPrefs.GetInt("setting") == 0)
                {
                    race.SetActive(true);
                    breaks.SetActive(true);
                    left.SetActive(true);
                    right.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("setting") == 1)
                {
                    race.SetActive(true);
                    breaks.SetActive(true);
                }
                else
                {
                    
                    race.SetActive(true);
                    breaks.SetActive(true);
                }

                obj.vihecal.GetComponent<RCCCarControllerV2>().enabled = true;
        }
        // Position9 matches Position4, with a 0.8-second pause and speed 25.
        if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position9)
        {
            time = 3;
                obj.vihecal.GetComponent<RCCCarControllerV2>().enabled = false;
                Debug.Log("in 9");
                CountdownText.SetActive(true);
                race.SetActive(false);
                breaks.SetActive(false);
                left.SetActive(false);
                right.SetActive(false);
                pauseBtn.SetActive(false);
                obj.currentEnemy.GetComponent<SWS.splineMove>().enabled = false;
                Time.timeScale = 0.03f;
                yield return new WaitForSeconds(3);
                CountdownText.SetActive(false);
                Time.timeScale = 1;
                obj.currentEnemy.GetComponent<SWS.splineMove>().enabled = true;
                CountDownTime.gameObject.SetActive(false);
                light.GetComponent<policelights1>().enabled = false;
                light.GetComponent<policelights2>().enabled = false;
                light.GetComponent<LightsEffects>().enabled = false;
                sound1.SetActive(false);
                sound2.SetActive(false);
                sound3.SetActive(false);
                waypont.SetActive(false);
                Time.timeScale = 1;
                // The same 0.8-second gap applies before image 3.
                yield return new WaitForSeconds(0.8f);
                checkTime = true;
                StartCoroutine(CountdownSequence());
                Time.timeScale = 0.7f;
                yield return new WaitForSeconds(3);
                obj.enemyCar1.GetComponent<SWS.splineMove>().speed = 25;
                Time.timeScale = 1;
                waypont.SetActive(true);
                sound1.SetActive(true);
                sound2.SetActive(true);
                sound3.SetActive(true);
                light.GetComponent<policelights1>().enabled = true;
                light.GetComponent<policelights2>().enabled = true;
                light.GetComponent<LightsEffects>().enabled = true;

                MapIcon1.SetActive(true);
                MapIcon2.SetActive(true);
                MapIcon3.SetActive(true);
                distance.SetActive(true);
                pauseBtn.SetActive(true);
                // Only a "setting" of 0 adds the left and right buttons.
                if (PlayerPrefs.GetInt("setting") == 0)
                {
                    race.SetActive(true);
                    breaks.SetActive(true);
                    left.SetActive(true);
                    right.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("setting") == 1)
                {
                    race.SetActive(true);
                    breaks.SetActive(true);
                }
                else
                {
                    
                    race.SetActive(true);
                    breaks.SetActive(true);
                }

                obj.vihecal.GetComponent<RCCCarControllerV2>().enabled = true;
        }
        // Position10 is the last branch tested and matches Position4.
        if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position10)
        {
            time = 3;
                obj.vihecal.GetComponent<RCCCarControllerV2>().enabled = false;
                Debug.Log("in 10");
                CountdownText.SetActive(true);
                race.SetActive(false);
                breaks.SetActive(false);
                left.SetActive(false);
                right.SetActive(false);
                pauseBtn.SetActive(false);
                obj.currentEnemy.GetComponent<SWS.splineMove>().enabled = false;
                Time.timeScale = 0.03f;
                yield return new WaitForSeconds(3);
                CountdownText.SetActive(false);
                Time.timeScale = 1;
                obj.currentEnemy.GetComponent<SWS.splineMove>().enabled = true;
                CountDownTime.gameObject.SetActive(false);
                light.GetComponent<policelights1>().enabled = false;
                light.GetComponent<policelights2>().enabled = false;
                light.GetComponent<LightsEffects>().enabled = false;
                sound1.SetActive(false);
                sound2.SetActive(false);
                sound3.SetActive(false);
                waypont.SetActive(false);
                Time.timeScale = 1;
                // After this 0.8-second pause the countdown and the 0.7-scale window follow as in
                // every branch.
                yield return new WaitForSeconds(0.8f);
                checkTime = true;
                StartCoroutine(CountdownSequence());
                Time.timeScale = 0.7f;
                yield return new WaitForSeconds(3);
                obj.enemyCar1.GetComponent<SWS.splineMove>().speed = 25;
                Time.timeScale = 1;
                waypont.SetActive(true);
                sound1.SetActive(true);
                sound2.SetActive(true);
                sound3.SetActive(true);
                light.GetComponent<policelights1>().enabled = true;
                light.GetComponent<policelights2>().enabled = true;
                light.GetComponent<LightsEffects>().enabled = true;

                MapIcon1.SetActive(true);
                MapIcon2.SetActive(true);
                MapIcon3.SetActive(true);
                distance.SetActive(true);
                pauseBtn.SetActive(true);
                // The button layout rule is the same as in the other nine branches.
                if (PlayerPrefs.GetInt("setting") == 0)
                {
                    race.SetActive(true);
                    breaks.SetActive(true);
                    left.SetActive(true);
                    right.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("setting") == 1)
                {
                    race.SetActive(true);
                    breaks.SetActive(true);
                }
                else
                {
                    
                    race.SetActive(true);
                    breaks.SetActive(true);
                }

                // When this branch finishes, begin ends, and nothing in this class starts it
                // again.
                obj.vihecal.GetComponent<RCCCarControllerV2>().enabled = true;
        }
    }
    /// <summary>
    /// There is no per-frame work here; all timing comes from the coroutines started in Start.
    /// </summary>
    void Update()
    {
        
    }
}
