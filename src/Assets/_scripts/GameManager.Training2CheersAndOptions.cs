/*
 * Runs the second training minigame, where the player picks tiles in ascending order of the hidden
 * numbers on them. It also holds the win and cheer animations, a random thunder effect, on-screen
 * keyboard name entry, the options buttons fan-out and the treasure board. Training 2 runs in this
 * order: ResetAllTraining2 clears all state, RandomTraining2 deals a permutation into
 * training2Positions, and SetTraining2Numbers shows the tiles in play. Each tap then runs
 * SelectedTraining2Tile, which either advances training2NextCorrectNumber or flips revealed tiles
 * back through Training2TileReset. The training*CanCheer and fightCanCheer flags set by the win
 * paths are read later by SetHappyTraining to pick which cheer to play.
 */
using System;
using UnityEngine;
using System.Collections;
public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Enters training 3 as scene 4, hides the menu, starts the duck and moves the camera to that
    /// area.
    /// </summary>
    public virtual void StartTraining3()
    {
        currentScene = 4;
        HideTrainingMenu();
        UnityEngine.GameObject.FindGameObjectWithTag("duck1").GetComponent<duckScript>().StartDuck();
        // Vector3 is a struct, so this is a copy; only y is changed, and the camera moves only
        // when the copy is assigned back below, keeping x and z.
        Vector3 cameraPosition = Camera.main.transform.localPosition;
        cameraPosition.y = 3900;
        Camera.main.transform.localPosition = cameraPosition;
    }
    public virtual void ResetAllTraining2()
    {
        // The expected number restarts at 1, the lowest value RandomTraining2 deals.
        training2NextCorrectNumber = 1;
        // RandomTraining2 needs every slot at zero. A leftover value in a slot not yet filled
        // counts as already used, and a full leftover permutation (for example [2,1,3,4] at
        // difficulty 4) would reject every draw and keep that loop running.
        ResetTraining2Positions();
        // All sixteen tiles t1..t16 go back to frame 0 and are hidden; SetTraining2Numbers later
        // shows only the first training2Difficulty of them.
        UnityEngine.GameObject.FindGameObjectWithTag("t1").GetComponent<scriptAnimation>().SetFrame(0);
        UnityEngine.GameObject.FindGameObjectWithTag("t1").renderer.enabled = false;
        UnityEngine.GameObject.FindGameObjectWithTag("t2").GetComponent<scriptAnimation>().SetFrame(0);
        UnityEngine.GameObject.FindGameObjectWithTag("t2").renderer.enabled = false;
        UnityEngine.GameObject.FindGameObjectWithTag("t3").GetComponent<scriptAnimation>().SetFrame(0);
        UnityEngine.GameObject.FindGameObjectWithTag("t3").renderer.enabled = false;
        UnityEngine.GameObject.FindGameObjectWithTag("t4").GetComponent<scriptAnimation>().SetFrame(0);
        UnityEngine.GameObject.FindGameObjectWithTag("t4").renderer.enabled = false;
        UnityEngine.GameObject.FindGameObjectWithTag("t5").GetComponent<scriptAnimation>().SetFrame(0);
        UnityEngine.GameObject.FindGameObjectWithTag("t5").renderer.enabled = false;
        UnityEngine.GameObject.FindGameObjectWithTag("t6").GetComponent<scriptAnimation>().SetFrame(0);
        UnityEngine.GameObject.FindGameObjectWithTag("t6").renderer.enabled = false;
        UnityEngine.GameObject.FindGameObjectWithTag("t7").GetComponent<scriptAnimation>().SetFrame(0);
        UnityEngine.GameObject.FindGameObjectWithTag("t7").renderer.enabled = false;
        UnityEngine.GameObject.FindGameObjectWithTag("t8").GetComponent<scriptAnimation>().SetFrame(0);
        UnityEngine.GameObject.FindGameObjectWithTag("t8").renderer.enabled = false;
        UnityEngine.GameObject.FindGameObjectWithTag("t9").GetComponent<scriptAnimation>().SetFrame(0);
        UnityEngine.GameObject.FindGameObjectWithTag("t9").renderer.enabled = false;
        UnityEngine.GameObject.FindGameObjectWithTag("t10").GetComponent<scriptAnimation>().SetFrame(0);
        UnityEngine.GameObject.FindGameObjectWithTag("t10").renderer.enabled = false;
        UnityEngine.GameObject.FindGameObjectWithTag("t11").GetComponent<scriptAnimation>().SetFrame(0);
        UnityEngine.GameObject.FindGameObjectWithTag("t11").renderer.enabled = false;
        UnityEngine.GameObject.FindGameObjectWithTag("t12").GetComponent<scriptAnimation>().SetFrame(0);
        UnityEngine.GameObject.FindGameObjectWithTag("t12").renderer.enabled = false;
        UnityEngine.GameObject.FindGameObjectWithTag("t13").GetComponent<scriptAnimation>().SetFrame(0);
        UnityEngine.GameObject.FindGameObjectWithTag("t13").renderer.enabled = false;
        UnityEngine.GameObject.FindGameObjectWithTag("t14").GetComponent<scriptAnimation>().SetFrame(0);
        UnityEngine.GameObject.FindGameObjectWithTag("t14").renderer.enabled = false;
        UnityEngine.GameObject.FindGameObjectWithTag("t15").GetComponent<scriptAnimation>().SetFrame(0);
        UnityEngine.GameObject.FindGameObjectWithTag("t15").renderer.enabled = false;
        UnityEngine.GameObject.FindGameObjectWithTag("t16").GetComponent<scriptAnimation>().SetFrame(0);
        UnityEngine.GameObject.FindGameObjectWithTag("t16").renderer.enabled = false;
    }
    /// <summary>
    /// Searches only the first training2Difficulty slots. Slots not yet filled hold 0, which never
    /// matches because dealt numbers start at 1.
    /// </summary>
    public virtual bool Training2ContainThis(int value_number)
    {
        for( int i = 0; i <= training2Difficulty - 1; i++ )
        {
            if( training2Positions[i] == value_number )
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Deals by rejection sampling: the int overload of Random.Range excludes its upper bound, so
    /// draws fall in 1..training2Difficulty, and a draw already placed is discarded without
    /// advancing i. Example at difficulty 4: draws 3,3,1,4,2 give slots [3,1,4,2], and the second 3
    /// is skipped. As slots fill, repeats grow more likely, so the loop may take many draws.
    /// </summary>
    public virtual void RandomTraining2()
    {
        int i = 0;
        while( i < training2Difficulty )
        {
            // Logs every draw attempt, including rejected ones.
            Debug.Log("Here!");
            int number = UnityEngine.Random.Range(1, training2Difficulty + 1);
            bool foundNumber = Training2ContainThis(number);
            if( !foundNumber )
            {
                training2Positions[i] = number;
                i++;
            }
        }
        // Logs the final arrangement, one slot per line.
        for( int i2 = 0; i2 < training2Difficulty; i2++ )
        {
            Debug.Log(training2Positions[i2]);
        }
    }
    /// <summary>
    /// Clears a fixed 16 slots whatever the difficulty, so training2Positions must hold at least 16
    /// entries.
    /// </summary>
    public virtual void ResetTraining2Positions()
    {
        for( int i = 0; i < 16; i++ )
        {
            training2Positions[i] = 0;
        }
    }
    /// <summary>
    /// Tile tags are built as "t" plus a 1-based index, so difficulty 4 shows t1..t4 and leaves
    /// t5..t16 hidden.
    /// </summary>
    public virtual void SetTraining2Numbers()
    {
        for( int i = 0; i < training2Difficulty; i++ )
        {
            UnityEngine.GameObject.FindGameObjectWithTag("t" + (i + 1)).renderer.enabled = true;
        }
    }
    /// <summary>
    /// tileNumber is 1-based, hence index tileNumber - 1. There are three outcomes. If the tile
    /// holds the expected number, it is revealed and the count advances. If it holds a lower
    /// number, it was already revealed and the tap is ignored. If it holds a higher number, the
    /// pick is wrong and the round restarts.
    /// </summary>
    public virtual IEnumerator SelectedTraining2Tile(int tileNumber)
    {
        if( training2Positions[tileNumber - 1] == training2NextCorrectNumber )
        {
            // Advancing before the win check means the round is won when the count passes the
            // difficulty: at difficulty 4 the fourth correct pick makes it 5.
            training2NextCorrectNumber++;
            RotateTile2(tileNumber, training2Positions[tileNumber - 1]);
            if( training2NextCorrectNumber > training2Difficulty )
            {
                // training2CanCheer is later read by SetHappyTraining. t2canTouch is cleared here
                // and is set true again only by the wrong-pick branch below.
                training2CanCheer = true;
                t2canTouch = false;
                yield return new WaitForSeconds(1);
                StartCoroutine(FadeInTo(UnityEngine.GameObject.FindGameObjectWithTag("t1ending").transform, 0.8f, 0.75f));
                // Waits one frame after starting the overlay fade before sliding in the win board
                // between the two vectors given, (800,0,-7) and (0,0,-7).
                yield return 0;
                StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("t2.winboard").transform, new Vector3(800, 0, -7), new Vector3(0, 0, -7), 0.5f));
            }
        }
        else
        {
            // A lower number means a tile revealed earlier in this run, so tapping it again
            // changes nothing.
            if( training2Positions[tileNumber - 1] < training2NextCorrectNumber )
            {
                yield break;
            }
            // Input is blocked and the count goes back to 1. The wrongly picked tile still flips
            // to show its number before everything is turned back.
            t2canTouch = false;
            training2NextCorrectNumber = 1;
            RotateTile2(tileNumber, training2Positions[tileNumber - 1]);
            // The one-second wait lets the flip pass its frame swap, 15 frames in, so
            // Training2TileReset sees this tile's non-zero frame and turns it back as well.
            yield return new WaitForSeconds(1);
            Training2TileReset();
            t2canTouch = true;
        }
    }
    /// <summary>
    /// Looks up the tile by its "t" + number tag and starts the flip that ends showing frameToUse.
    /// </summary>
    public virtual void RotateTile2( int tileToRotate, int frameToUse )
    {
        StartCoroutine(RotateObjectDown(UnityEngine.GameObject.FindGameObjectWithTag("t" + tileToRotate).transform, tileToRotate, frameToUse));
    }
    /// <summary>
    /// Flips back only the tiles in play whose current frame is not 0, so tiles never revealed do
    /// not animate.
    /// </summary>
    public virtual void Training2TileReset()
    {
        for( int i = 0; i < training2Difficulty; i++ )
        {
            if( UnityEngine.GameObject.FindGameObjectWithTag("t" + (i + 1)).GetComponent<scriptAnimation>().indexOfFrameToUse != 0 )
            {
                RotateTile2(i + 1, 0);
            }
        }
    }
    /// <summary>
    /// Flips over 30 frames of 6° each, 180° in all. At step 15 the tile has turned 90° and is
    /// edge-on, so the frame swap is hidden there. The extra 180° added at that step brings the
    /// total to 180 + 180 = 360°, so the tile ends in its starting orientation showing the new
    /// frame.
    /// </summary>
    public virtual IEnumerator RotateObjectDown( Transform thisTransform, int tileToRotate, int frameToUse )
    {
        for( int i = 0; i < 30; i++ )
        {
            if( i == 15 )
            {
                UnityEngine.GameObject.FindGameObjectWithTag("t" + tileToRotate).GetComponent<scriptAnimation>().SetFrame(frameToUse);
                thisTransform.Rotate(new Vector3(180, 0, 0));
            }
            thisTransform.Rotate(new Vector3(6, 0, 0));
            yield return 0;
        }
    }
    /// <summary>
    /// Raises both Player hands and the body over 0.3 s, holds until 1.2 s after starting, then
    /// lowers them. The hands return over 0.5 s, the body over 0.3 s.
    /// </summary>
    public virtual IEnumerator SetHappyFromTraining()
    {
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("Player.hand1").transform, new Vector3(- 0.2f, 0.11f, - 1), new Vector3(- 0.2f, 0.3f, - 1), 0.3f));
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("Player.hand2").transform, new Vector3(0.2f, 0.11f, - 1), new Vector3(0.2f, 0.3f, - 1), 0.3f));
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("Player").transform, new Vector3(0, - 60, - 2), new Vector3(0, - 50, - 2), 0.3f));
        yield return new WaitForSeconds(1.2f);
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("Player.hand1").transform, new Vector3(- 0.2f, 0.3f, - 1), new Vector3(- 0.2f, 0.11f, - 1), 0.5f));
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("Player.hand2").transform, new Vector3(0.2f, 0.3f, - 1), new Vector3(0.2f, 0.11f, - 1), 0.5f));
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("Player").transform, new Vector3(0, - 50, - 2), new Vector3(0, - 60, - 2), 0.3f));
    }
    /// <summary>
    /// Training 1 is won when the completed pairs equal the fruit count. Only counts of 4, 6 and 8
    /// have a case, so any other count never reaches the win sequence. The three branches differ
    /// only in the order the two flags are set.
    /// </summary>
    public virtual IEnumerator CheckForWinTraining1()
    {
        switch( training1NumberOfFruits)
        {
            case 4 :
                if( training1PairsCompleted == 4 )
                {
                    // Setting the cheer flag and blocking play before the one-second wait keeps
                    // the player from acting on the board while the win overlay and board appear.
                    training1CanCheer = true;
                    canPlayTraining1 = false;
                    yield return new WaitForSeconds(1);
                    StartCoroutine(FadeInTo(UnityEngine.GameObject.FindGameObjectWithTag("t1ending").transform, 0.8f, 0.75f));
                    // One frame passes between starting the overlay fade and sliding in the t1 win
                    // board.
                    yield return 0;
                    StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("t1.winboard").transform, new Vector3(800, 0, -7), new Vector3(0, 0, -7), 0.5f));
                }
                break;
            case 6 :
                if( training1PairsCompleted == 6 )
                {
                    canPlayTraining1 = false;
                    training1CanCheer = true;
                    yield return new WaitForSeconds(1);
                    StartCoroutine(FadeInTo(UnityEngine.GameObject.FindGameObjectWithTag("t1ending").transform, 0.8f, 0.75f));
                    yield return 0;
                    StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("t1.winboard").transform, new Vector3(800, 0, -7), new Vector3(0, 0, -7), 0.5f));
                }
                break;
            case 8 :
                if( training1PairsCompleted == 8 )
                {
                    training1CanCheer = true;
                    canPlayTraining1 = false;
                    yield return new WaitForSeconds(1);
                    StartCoroutine(FadeInTo(UnityEngine.GameObject.FindGameObjectWithTag("t1ending").transform, 0.8f, 0.75f));
                    yield return 0;
                    StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("t1.winboard").transform, new Vector3(800, 0, -7), new Vector3(0, 0, -7), 0.5f));
                }
                break;
        }
    }
    /// <summary>
    /// Same win sequence as the other trainings, using the t3 win board. Unlike those, it clears no
    /// input flag; it only sets training3CanCheer.
    /// </summary>
    public virtual IEnumerator SetWinTraining3()
    {
        training3CanCheer = true;
        yield return new WaitForSeconds(1);
        StartCoroutine(FadeInTo(UnityEngine.GameObject.FindGameObjectWithTag("t1ending").transform, 0.8f, 0.75f));
        yield return 0;
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("t3.winboard").transform, new Vector3(800, 0, -7), new Vector3(0, 0, -7), 0.5f));
    }
    /// <summary>
    /// The flags are checked independently rather than as an else chain, so if several are set,
    /// their cheers start together.
    /// </summary>
    public virtual void SetHappyTraining()
    {
        if( training1CanCheer )
        {
            StartCoroutine(CheerTraining1());
        }
        if( training2CanCheer )
        {
            StartCoroutine(CheerTraining2());
        }
        if( training3CanCheer )
        {
            StartCoroutine(CheerTraining3());
        }
        if( fightCanCheer )
        {
            StartCoroutine(CheerFightWin());
        }
    }
    /// <summary>
    /// Each cheer raises both hands from y 0.11 to 0.3 and nudges the body from y -0.03 to -0.02,
    /// waits 1.2 s and reverses, just like SetHappyFromTraining but mirrored in x. CheerTraining2,
    /// CheerTraining3 and CheerFightWin repeat this with the t2, t3 and win tag prefixes.
    /// </summary>
    public virtual IEnumerator CheerTraining1()
    {
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("t1.hand1").transform, new Vector3(0.2f, 0.11f, - 1), new Vector3(0.2f, 0.3f, - 1), 0.3f));
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("t1.hand2").transform, new Vector3(- 0.2f, 0.11f, - 1), new Vector3(- 0.2f, 0.3f, - 1), 0.3f));
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("t1.player").transform, new Vector3(- 0.3f, - 0.03f, - 1), new Vector3(- 0.3f, - 0.02f, - 1), 0.3f));
        yield return new WaitForSeconds(1.2f);
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("t1.hand1").transform, new Vector3(0.2f, 0.3f, - 1), new Vector3(0.2f, 0.11f, - 1), 0.5f));
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("t1.hand2").transform, new Vector3(- 0.2f, 0.3f, - 1), new Vector3(- 0.2f, 0.11f, - 1), 0.5f));
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("t1.player").transform, new Vector3(- 0.3f, - 0.02f, - 1), new Vector3(- 0.3f, - 0.03f, - 1), 0.3f));
    }
    /// <summary>
    /// Same motion as CheerTraining1, applied to the objects tagged t2.
    /// </summary>
    public virtual IEnumerator CheerTraining2()
    {
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("t2.hand1").transform, new Vector3(0.2f, 0.11f, - 1), new Vector3(0.2f, 0.3f, - 1), 0.3f));
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("t2.hand2").transform, new Vector3(- 0.2f, 0.11f, - 1), new Vector3(- 0.2f, 0.3f, - 1), 0.3f));
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("t2.player").transform, new Vector3(- 0.3f, - 0.03f, - 1), new Vector3(- 0.3f, - 0.02f, - 1), 0.3f));
        yield return new WaitForSeconds(1.2f);
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("t2.hand1").transform, new Vector3(0.2f, 0.3f, - 1), new Vector3(0.2f, 0.11f, - 1), 0.5f));
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("t2.hand2").transform, new Vector3(- 0.2f, 0.3f, - 1), new Vector3(- 0.2f, 0.11f, - 1), 0.5f));
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("t2.player").transform, new Vector3(- 0.3f, - 0.02f, - 1), new Vector3(- 0.3f, - 0.03f, - 1), 0.3f));
    }
    /// <summary>
    /// Same motion as CheerTraining1, applied to the objects tagged t3.
    /// </summary>
    public virtual IEnumerator CheerTraining3()
    {
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("t3.hand1").transform, new Vector3(0.2f, 0.11f, - 1), new Vector3(0.2f, 0.3f, - 1), 0.3f));
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("t3.hand2").transform, new Vector3(- 0.2f, 0.11f, - 1), new Vector3(- 0.2f, 0.3f, - 1), 0.3f));
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("t3.player").transform, new Vector3(- 0.3f, - 0.03f, - 1), new Vector3(- 0.3f, - 0.02f, - 1), 0.3f));
        yield return new WaitForSeconds(1.2f);
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("t3.hand1").transform, new Vector3(0.2f, 0.3f, - 1), new Vector3(0.2f, 0.11f, - 1), 0.5f));
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("t3.hand2").transform, new Vector3(- 0.2f, 0.3f, - 1), new Vector3(- 0.2f, 0.11f, - 1), 0.5f));
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("t3.player").transform, new Vector3(- 0.3f, - 0.02f, - 1), new Vector3(- 0.3f, - 0.03f, - 1), 0.3f));
    }
    /// <summary>
    /// Same motion as CheerTraining1, applied to the win-screen objects.
    /// </summary>
    public virtual IEnumerator CheerFightWin()
    {
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("win.hand1").transform, new Vector3(0.2f, 0.11f, - 1), new Vector3(0.2f, 0.3f, - 1), 0.3f));
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("win.hand2").transform, new Vector3(- 0.2f, 0.11f, - 1), new Vector3(- 0.2f, 0.3f, - 1), 0.3f));
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("win.player").transform, new Vector3(- 0.3f, - 0.03f, - 1), new Vector3(- 0.3f, - 0.02f, - 1), 0.3f));
        yield return new WaitForSeconds(1.2f);
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("win.hand1").transform, new Vector3(0.2f, 0.3f, - 1), new Vector3(0.2f, 0.11f, - 1), 0.5f));
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("win.hand2").transform, new Vector3(- 0.2f, 0.3f, - 1), new Vector3(- 0.2f, 0.11f, - 1), 0.5f));
        StartCoroutine(MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("win.player").transform, new Vector3(- 0.3f, - 0.02f, - 1), new Vector3(- 0.3f, - 0.03f, - 1), 0.3f));
    }
    /// <summary>
    /// When canThunder is set, each call has a one-in-two chance of a strike, because the int
    /// Random.Range(0, 2) returns only 0 or 1.
    /// </summary>
    public virtual void TournamentFightMap3Weather()
    {
        if( canThunder )
        {
            int thunderNumber = UnityEngine.Random.Range(0, 2);
            if( thunderNumber == 0 )
            {
                StartCoroutine(SetThunderStorm());
            }
        }
    }
    /// <summary>
    /// Plays the thunder sound and moves the bolt to a random x from -300 to 299, since the int
    /// overload excludes its upper bound. It starts fades on two overlays and, one frame later,
    /// starts their fade-outs with the same durations.
    /// </summary>
    public virtual IEnumerator SetThunderStorm()
    {
        soundThunderSound.Play();
        Vector3 thunderLocalPos = UnityEngine.GameObject.FindGameObjectWithTag("thunder").transform.localPosition;
        thunderLocalPos.x = UnityEngine.Random.Range(- 300, 300);
        UnityEngine.GameObject.FindGameObjectWithTag("thunder").transform.localPosition = thunderLocalPos;
        StartCoroutine(FadeIn(UnityEngine.GameObject.FindGameObjectWithTag("t1thunder").transform, 0.4f));
        StartCoroutine(FadeIn(UnityEngine.GameObject.FindGameObjectWithTag("thunder2").transform, 0.3f));
        yield return 0;
        StartCoroutine(FadeOut(UnityEngine.GameObject.FindGameObjectWithTag("t1thunder").transform, 0.4f));
        StartCoroutine(FadeOut(UnityEngine.GameObject.FindGameObjectWithTag("thunder2").transform, 0.3f));
    }
    /// <summary>
    /// Opens the keyboard only on the first call, guarded by iskBoardOpen, and on every call copies
    /// its current text into the CharName text mesh, so it must be called repeatedly to show
    /// typing. Once the keyboard reports done, tempString is also cleared. iskBoardOpen is not
    /// reset here, so later calls keep reading the same keyboard.
    /// </summary>
    public virtual void ShowKeyboard()
    {
        if( !iskBoardOpen )
        {
            keyboard = TouchScreenKeyboard.Open("", TouchScreenKeyboardType.Default, false, false, false, false);
            iskBoardOpen = true;
        }
        if( keyboard.done == true )
        {
            kBoardString = keyboard.text;
            tempString = "";
        }
        else
        {
            kBoardString = keyboard.text;
        }
        CharName.GetComponent<TextMesh>().text = kBoardString;
    }
    /// <summary>
    /// Fans the four option buttons out to separate positions over one second. canShowOptions is
    /// cleared so the caller knows the next toggle should hide them.
    /// </summary>
    public virtual void ShowOptions()
    {
        canShowOptions = false;
        iTween.MoveTo(UnityEngine.GameObject.FindGameObjectWithTag("button.music"), iTween.Hash("x", - 150, "y", 290, "delay", 0, "transition", "easeInBack", "time", 1));
        iTween.MoveTo(UnityEngine.GameObject.FindGameObjectWithTag("button.sound"), iTween.Hash("x", - 165, "y", 205, "delay", 0, "transition", "easeInBack", "time", 1));
        iTween.MoveTo(UnityEngine.GameObject.FindGameObjectWithTag("button.help"), iTween.Hash("x", - 225, "y", 140, "delay", 0, "transition", "easeInBack", "time", 1));
        iTween.MoveTo(UnityEngine.GameObject.FindGameObjectWithTag("button.facebook"), iTween.Hash("x", - 315, "y", 130, "delay", 0, "transition", "easeInBack", "time", 1));
    }
    /// <summary>
    /// Sends all four buttons to the same point, (-285, 260), so they stack there, and sets
    /// canShowOptions so the next toggle shows them again.
    /// </summary>
    public virtual void HideOptions()
    {
        canShowOptions = true;
        iTween.MoveTo(UnityEngine.GameObject.FindGameObjectWithTag("button.music"), iTween.Hash("x", - 285, "y", 260, "delay", 0, "transition", "easeInBack", "time", 1));
        iTween.MoveTo(UnityEngine.GameObject.FindGameObjectWithTag("button.sound"), iTween.Hash("x", - 285, "y", 260, "delay", 0, "transition", "easeInBack", "time", 1));
        iTween.MoveTo(UnityEngine.GameObject.FindGameObjectWithTag("button.help"), iTween.Hash("x", - 285, "y", 260, "delay", 0, "transition", "easeInBack", "time", 1));
        iTween.MoveTo(UnityEngine.GameObject.FindGameObjectWithTag("button.facebook"), iTween.Hash("x", - 285, "y", 260, "delay", 0, "transition", "easeInBack", "time", 1));
    }
    /// <summary>
    /// Disables the main background, dims the screen with the same t1ending overlay used by the win
    /// screens, and slides the treasure board to x 0.
    /// </summary>
    public virtual void ShowTreasure()
    {
        DisableMainSceneBackground();
        StartCoroutine(FadeInTo(UnityEngine.GameObject.FindGameObjectWithTag("t1ending").transform, 0.8f, 0.75f));
        iTween.MoveTo(UnityEngine.GameObject.FindGameObjectWithTag("board.treasure"), iTween.Hash("x", 0, "transition", "easeInBack", "time", 1));
    }
    /// <summary>
    /// Reverses ShowTreasure: restores the background, fades the overlay out and slides the board
    /// back to x 800.
    /// </summary>
    public virtual void HideTreasure()
    {
        EnableMainSceneBackground();
        StartCoroutine(FadeOutTo(UnityEngine.GameObject.FindGameObjectWithTag("t1ending").transform, 0.8f, 0.75f));
        iTween.MoveTo(UnityEngine.GameObject.FindGameObjectWithTag("board.treasure"), iTween.Hash("x", 800, "transition", "easeInBack", "time", 1));
    }
}
