/*
 * Runs the training mini-games. The first is a 16-tile matching game: MoveTheTile takes each tap,
 * flips the tile with RotateTile and RotateObjectUp, and compares the revealed value with the
 * previous pick. A match goes to CheckForWinTraining1 and a miss goes to CheckForLoseTraining1,
 * which shows the lose board after the third miss. Shared fields carry state between taps: the
 * first-pick flag, the current value, the last tile, the per-tile canTile flags and
 * canPlayTraining1. The Back coroutines return the camera to scene 0, snap the end boards off
 * screen and play the reward sequence once. StartTraining2 sets up the second training and moves
 * the camera to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
 
public partial class GameManager : MonoBehaviour {
    /// <summary>
    /// Handles a tap on tile numberOfTile, which counts from 1 to 16 and reads training1Positions
    /// at index numberOfTile - 1. A first pick reveals the tile and remembers its value. A second
    /// pick either keeps both tiles face up when the values match, or shows the tile for one second
    /// and then turns both back. Because the mismatch path yields, this must run through
    /// StartCoroutine for the delay and the reset to happen.
    /// </summary>
    public virtual IEnumerator MoveTheTile(int numberOfTile) {
        // A slot holding 0 is skipped: 0 is also the frame the mismatch path uses to turn tiles
        // face down, so such a slot has nothing to reveal. A numberOfTile of 0 would read index -1
        // here.
        if (training1Positions[numberOfTile - 1] == 0) yield break;
        // Each trailing "else if (numberOfTile == n)" below binds to the tile-number test, because
        // every inner selection chain already ends with its own else. The sixteen branches are
        // therefore mutually exclusive, and all sixteen follow the same three-way pattern.
        if (numberOfTile == 1) if (training1FirstSelection) {
            soundRollUp.Play();
            // On a first pick, the tile flips to show the frame equal to its stored value. For
            // example, if training1Positions[0] is 5, tile 1 shows frame 5 and
            // training1CurrentSelection becomes 5, the value the next pick is compared against.
            RotateTile(1, training1Positions[0]);
            training1CurrentSelection = training1Positions[0];
            training1FirstSelection = false;
            // The tile number is remembered so a later mismatch knows which earlier tile to turn
            // back and re-enable.
            training1LastTileSelected = 1;
            // Clearing the tile's flag marks it as taken. It stays cleared if the pair later
            // matches, so matched tiles remain face up and unavailable.
            canTile1 = false;
        } else if (training1CurrentSelection == training1Positions[0]) {
            RotateTile(1, training1Positions[0]);
            // Resetting the selection to 0 and the first-pick flag to true starts a new pair. The
            // next tap is then treated as a first pick again.
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile1 = false;
            // The pair count is increased before the win check starts, so that coroutine sees the
            // pair just completed.
            training1PairsCompleted++;
            StartCoroutine(CheckForWinTraining1());
        } else {
            soundRollDown.Play();
            RotateTile(1, training1Positions[0]);
            canTile1 = false;
            // Play is blocked for the one-second wait, so no third tile can be revealed while the
            // two wrong tiles are still showing.
            canPlayTraining1 = false;
            yield return new WaitForSeconds(1);
            // Both tiles are turned back before the earlier tile's flag is restored through
            // EnableTile, and the current tile's own flag is restored below.
            RotateTile(1, 0);
            RotateTile(training1LastTileSelected, 0);
            EnableTile(training1LastTileSelected);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile1 = true;
            canPlayTraining1 = true;
            // Every mismatch starts the miss check, which raises training1NumberOfMisses and may
            // end the game.
            StartCoroutine(CheckForLoseTraining1());
        }
        else if (numberOfTile == 2) if (training1FirstSelection) {
            soundRollUp.Play();
            RotateTile(2, training1Positions[1]);
            training1CurrentSelection = training1Positions[1];
            training1FirstSelection = false;
            training1LastTileSelected = 2;
            canTile2 = false;
        } else if (training1CurrentSelection == training1Positions[1]) {
            RotateTile(2, training1Positions[1]);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile2 = false;
            training1PairsCompleted++;
            StartCoroutine(CheckForWinTraining1());
        } else {
            soundRollDown.Play();
            RotateTile(2, training1Positions[1]);
            canTile2 = false;
            canPlayTraining1 = false;
            yield return new WaitForSeconds(1);
            RotateTile(2, 0);
            RotateTile(training1LastTileSelected, 0);
            EnableTile(training1LastTileSelected);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile2 = true;
            canPlayTraining1 = true;
            StartCoroutine(CheckForLoseTraining1());
        }
        else if (numberOfTile == 3) if (training1FirstSelection) {
            soundRollUp.Play();
            RotateTile(3, training1Positions[2]);
            training1CurrentSelection = training1Positions[2];
            training1FirstSelection = false;
            training1LastTileSelected = 3;
            canTile3 = false;
        } else if (training1CurrentSelection == training1Positions[2]) {
            RotateTile(3, training1Positions[2]);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile3 = false;
            training1PairsCompleted++;
            StartCoroutine(CheckForWinTraining1());
        } else {
            soundRollDown.Play();
            RotateTile(3, training1Positions[2]);
            canTile3 = false;
            canPlayTraining1 = false;
            yield return new WaitForSeconds(1);
            RotateTile(3, 0);
            RotateTile(training1LastTileSelected, 0);
            EnableTile(training1LastTileSelected);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile3 = true;
            canPlayTraining1 = true;
            StartCoroutine(CheckForLoseTraining1());
        }
        else if (numberOfTile == 4) if (training1FirstSelection) {
            soundRollUp.Play();
            RotateTile(4, training1Positions[3]);
            training1CurrentSelection = training1Positions[3];
            training1FirstSelection = false;
            training1LastTileSelected = 4;
            canTile4 = false;
        } else if (training1CurrentSelection == training1Positions[3]) {
            RotateTile(4, training1Positions[3]);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            // In this branch the pair count is raised before the flag is cleared. The order
            // differs from the other branches but has no effect, since neither statement reads the
            // other.
            training1PairsCompleted++;
            canTile4 = false;
            StartCoroutine(CheckForWinTraining1());
        } else {
            soundRollDown.Play();
            RotateTile(4, training1Positions[3]);
            canTile4 = false;
            canPlayTraining1 = false;
            yield return new WaitForSeconds(1);
            RotateTile(4, 0);
            RotateTile(training1LastTileSelected, 0);
            EnableTile(training1LastTileSelected);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile4 = true;
            canPlayTraining1 = true;
            StartCoroutine(CheckForLoseTraining1());
        }
        else if (numberOfTile == 5) if (training1FirstSelection) {
            soundRollUp.Play();
            RotateTile(5, training1Positions[4]);
            training1CurrentSelection = training1Positions[4];
            training1FirstSelection = false;
            training1LastTileSelected = 5;
            canTile5 = false;
        } else if (training1CurrentSelection == training1Positions[4]) {
            RotateTile(5, training1Positions[4]);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile5 = false;
            training1PairsCompleted++;
            StartCoroutine(CheckForWinTraining1());
        } else {
            soundRollDown.Play();
            RotateTile(5, training1Positions[4]);
            canTile5 = false;
            canPlayTraining1 = false;
            yield return new WaitForSeconds(1);
            RotateTile(5, 0);
            RotateTile(training1LastTileSelected, 0);
            EnableTile(training1LastTileSelected);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile5 = true;
            canPlayTraining1 = true;
            StartCoroutine(CheckForLoseTraining1());
        }
        else if (numberOfTile == 6) if (training1FirstSelection) {
            soundRollUp.Play();
            RotateTile(6, training1Positions[5]);
            training1CurrentSelection = training1Positions[5];
            training1FirstSelection = false;
            training1LastTileSelected = 6;
            canTile6 = false;
        } else if (training1CurrentSelection == training1Positions[5]) {
            RotateTile(6, training1Positions[5]);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile6 = false;
            training1PairsCompleted++;
            StartCoroutine(CheckForWinTraining1());
        } else {
            soundRollDown.Play();
            RotateTile(6, training1Positions[5]);
            canTile6 = false;
            canPlayTraining1 = false;
            yield return new WaitForSeconds(1);
            RotateTile(6, 0);
            RotateTile(training1LastTileSelected, 0);
            EnableTile(training1LastTileSelected);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile6 = true;
            canPlayTraining1 = true;
            StartCoroutine(CheckForLoseTraining1());
        }
        else if (numberOfTile == 7) if (training1FirstSelection) {
            soundRollUp.Play();
            RotateTile(7, training1Positions[6]);
            training1CurrentSelection = training1Positions[6];
            training1FirstSelection = false;
            training1LastTileSelected = 7;
            canTile7 = false;
        } else if (training1CurrentSelection == training1Positions[6]) {
            RotateTile(7, training1Positions[6]);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            training1PairsCompleted++;
            canTile7 = false;
            StartCoroutine(CheckForWinTraining1());
        } else {
            soundRollDown.Play();
            RotateTile(7, training1Positions[6]);
            canTile7 = false;
            canPlayTraining1 = false;
            yield return new WaitForSeconds(1);
            RotateTile(7, 0);
            RotateTile(training1LastTileSelected, 0);
            EnableTile(training1LastTileSelected);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile7 = true;
            canPlayTraining1 = true;
            StartCoroutine(CheckForLoseTraining1());
        }
        else if (numberOfTile == 8) if (training1FirstSelection) {
            soundRollUp.Play();
            RotateTile(8, training1Positions[7]);
            training1CurrentSelection = training1Positions[7];
            training1FirstSelection = false;
            training1LastTileSelected = 8;
            canTile8 = false;
        } else if (training1CurrentSelection == training1Positions[7]) {
            RotateTile(8, training1Positions[7]);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile8 = false;
            training1PairsCompleted++;
            StartCoroutine(CheckForWinTraining1());
        } else {
            soundRollDown.Play();
            RotateTile(8, training1Positions[7]);
            canTile8 = false;
            canPlayTraining1 = false;
            yield return new WaitForSeconds(1);
            RotateTile(8, 0);
            RotateTile(training1LastTileSelected, 0);
            EnableTile(training1LastTileSelected);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile8 = true;
            canPlayTraining1 = true;
            StartCoroutine(CheckForLoseTraining1());
        }
        else if (numberOfTile == 9) if (training1FirstSelection) {
            soundRollUp.Play();
            RotateTile(9, training1Positions[8]);
            training1CurrentSelection = training1Positions[8];
            training1FirstSelection = false;
            training1LastTileSelected = 9;
            canTile9 = false;
        } else if (training1CurrentSelection == training1Positions[8]) {
            RotateTile(9, training1Positions[8]);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile9 = false;
            training1PairsCompleted++;
            StartCoroutine(CheckForWinTraining1());
        } else {
            soundRollDown.Play();
            RotateTile(9, training1Positions[8]);
            canTile9 = false;
            canPlayTraining1 = false;
            yield return new WaitForSeconds(1);
            RotateTile(9, 0);
            RotateTile(training1LastTileSelected, 0);
            EnableTile(training1LastTileSelected);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile9 = true;
            canPlayTraining1 = true;
            StartCoroutine(CheckForLoseTraining1());
        }
        else if (numberOfTile == 10) if (training1FirstSelection) {
            soundRollUp.Play();
            RotateTile(10, training1Positions[9]);
            training1CurrentSelection = training1Positions[9];
            training1FirstSelection = false;
            training1LastTileSelected = 10;
            canTile10 = false;
        } else if (training1CurrentSelection == training1Positions[9]) {
            RotateTile(10, training1Positions[9]);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile10 = false;
            training1PairsCompleted++;
            StartCoroutine(CheckForWinTraining1());
        } else {
            soundRollDown.Play();
            RotateTile(10, training1Positions[9]);
            canTile10 = false;
            canPlayTraining1 = false;
            yield return new WaitForSeconds(1);
            RotateTile(10, 0);
            RotateTile(training1LastTileSelected, 0);
            EnableTile(training1LastTileSelected);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile10 = true;
            canPlayTraining1 = true;
            StartCoroutine(CheckForLoseTraining1());
        }
        else if (numberOfTile == 11) if (training1FirstSelection) {
            soundRollUp.Play();
            RotateTile(11, training1Positions[10]);
            training1CurrentSelection = training1Positions[10];
            training1FirstSelection = false;
            training1LastTileSelected = 11;
            canTile11 = false;
        } else if (training1CurrentSelection == training1Positions[10]) {
            RotateTile(11, training1Positions[10]);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile11 = false;
            training1PairsCompleted++;
            StartCoroutine(CheckForWinTraining1());
        } else {
            soundRollDown.Play();
            RotateTile(11, training1Positions[10]);
            canTile11 = false;
            canPlayTraining1 = false;
            yield return new WaitForSeconds(1);
            RotateTile(11, 0);
            RotateTile(training1LastTileSelected, 0);
            EnableTile(training1LastTileSelected);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile11 = true;
            canPlayTraining1 = true;
            StartCoroutine(CheckForLoseTraining1());
        }
        else if (numberOfTile == 12) if (training1FirstSelection) {
            soundRollUp.Play();
            RotateTile(12, training1Positions[11]);
            training1CurrentSelection = training1Positions[11];
            training1FirstSelection = false;
            training1LastTileSelected = 12;
            canTile12 = false;
        } else if (training1CurrentSelection == training1Positions[11]) {
            RotateTile(12, training1Positions[11]);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            training1PairsCompleted++;
            canTile12 = false;
            StartCoroutine(CheckForWinTraining1());
        } else {
            soundRollDown.Play();
            RotateTile(12, training1Positions[11]);
            canTile12 = false;
            canPlayTraining1 = false;
            yield return new WaitForSeconds(1);
            RotateTile(12, 0);
            RotateTile(training1LastTileSelected, 0);
            EnableTile(training1LastTileSelected);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile12 = true;
            canPlayTraining1 = true;
            StartCoroutine(CheckForLoseTraining1());
        }
        else if (numberOfTile == 13) if (training1FirstSelection) {
            soundRollUp.Play();
            RotateTile(13, training1Positions[12]);
            training1CurrentSelection = training1Positions[12];
            training1FirstSelection = false;
            training1LastTileSelected = 13;
            canTile13 = false;
        } else if (training1CurrentSelection == training1Positions[12]) {
            RotateTile(13, training1Positions[12]);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            training1PairsCompleted++;
            canTile13 = false;
            StartCoroutine(CheckForWinTraining1());
        } else {
            soundRollDown.Play();
            RotateTile(13, training1Positions[12]);
            canTile13 = false;
            canPlayTraining1 = false;
            yield return new WaitForSeconds(1);
            RotateTile(13, 0);
            RotateTile(training1LastTileSelected, 0);
            EnableTile(training1LastTileSelected);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile13 = true;
            canPlayTraining1 = true;
            StartCoroutine(CheckForLoseTraining1());
        }
        else if (numberOfTile == 14) if (training1FirstSelection) {
            soundRollUp.Play();
            RotateTile(14, training1Positions[13]);
            training1CurrentSelection = training1Positions[13];
            training1FirstSelection = false;
            training1LastTileSelected = 14;
            canTile14 = false;
        } else if (training1CurrentSelection == training1Positions[13]) {
            RotateTile(14, training1Positions[13]);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            training1PairsCompleted++;
            canTile14 = false;
            StartCoroutine(CheckForWinTraining1());
        } else {
            soundRollDown.Play();
            RotateTile(14, training1Positions[13]);
            canTile14 = false;
            canPlayTraining1 = false;
            yield return new WaitForSeconds(1);
            RotateTile(14, 0);
            RotateTile(training1LastTileSelected, 0);
            EnableTile(training1LastTileSelected);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile14 = true;
            canPlayTraining1 = true;
            StartCoroutine(CheckForLoseTraining1());
        }
        else if (numberOfTile == 15) if (training1FirstSelection) {
            soundRollUp.Play();
            RotateTile(15, training1Positions[14]);
            training1CurrentSelection = training1Positions[14];
            training1FirstSelection = false;
            training1LastTileSelected = 15;
            canTile15 = false;
        } else if (training1CurrentSelection == training1Positions[14]) {
            RotateTile(15, training1Positions[14]);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            training1PairsCompleted++;
            canTile15 = false;
            StartCoroutine(CheckForWinTraining1());
        } else {
            soundRollDown.Play();
            RotateTile(15, training1Positions[14]);
            canTile15 = false;
            canPlayTraining1 = false;
            yield return new WaitForSeconds(1);
            RotateTile(15, 0);
            RotateTile(training1LastTileSelected, 0);
            EnableTile(training1LastTileSelected);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile15 = true;
            canPlayTraining1 = true;
            StartCoroutine(CheckForLoseTraining1());
        }
        else if (numberOfTile == 16) if (training1FirstSelection) {
            soundRollUp.Play();
            RotateTile(16, training1Positions[15]);
            training1CurrentSelection = training1Positions[15];
            training1FirstSelection = false;
            training1LastTileSelected = 16;
            canTile16 = false;
        } else if (training1CurrentSelection == training1Positions[15]) {
            RotateTile(16, training1Positions[15]);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            training1PairsCompleted++;
            canTile16 = false;
            StartCoroutine(CheckForWinTraining1());
        } else {
            soundRollDown.Play();
            RotateTile(16, training1Positions[15]);
            canTile16 = false;
            canPlayTraining1 = false;
            yield return new WaitForSeconds(1);
            RotateTile(16, 0);
            RotateTile(training1LastTileSelected, 0);
            EnableTile(training1LastTileSelected);
            training1CurrentSelection = 0;
            training1FirstSelection = true;
            canTile16 = true;
            canPlayTraining1 = true;
            // The last tile's mismatch path also ends in the miss check. A numberOfTile above 16
            // matches no branch but has already read training1Positions on the first line.
            StartCoroutine(CheckForLoseTraining1());
        }
    }
    /// <summary>
    /// Sets the canTile flag that matches tileNumber back to true. Any number outside 1 to 16
    /// changes nothing.
    /// </summary>
    public virtual void EnableTile(int tileNumber) {
        if (tileNumber == 1) canTile1 = true; else if (tileNumber == 2) canTile2 = true; else if (tileNumber == 3) canTile3 = true; else if (tileNumber == 4) canTile4 = true; else if (tileNumber == 5) canTile5 = true; else if (tileNumber == 6) canTile6 = true; else if (tileNumber == 7) canTile7 = true; else if (tileNumber == 8) canTile8 = true; else if (tileNumber == 9) canTile9 = true; else if (tileNumber == 10) canTile10 = true; else if (tileNumber == 11) canTile11 = true; else if (tileNumber == 12) canTile12 = true; else if (tileNumber == 13) canTile13 = true; else if (tileNumber == 14) canTile14 = true; else if (tileNumber == 15) canTile15 = true; else if (tileNumber == 16) canTile16 = true;
    }
    /// <summary>
    /// Looks up the tile object by a tag built from its number, so tile 7 must carry the tag
    /// "tile7". The flip then runs as its own coroutine, so callers continue without waiting for
    /// it.
    /// </summary>
    public virtual void RotateTile(int tileToRotate, int frameToUse) {
        StartCoroutine(RotateObjectUp(GameObject.FindGameObjectWithTag("tile" + tileToRotate).transform, tileToRotate, frameToUse));
    }
    /// <summary>
    /// Spins the tile over 30 frames at 6 degrees each, 180 degrees in total. At step 15 the tile
    /// has turned 90 degrees and is edge-on; the frame is swapped there and an extra 180 degrees is
    /// added. That brings the total to 360, so the tile ends in its starting orientation showing
    /// the new frame.
    /// </summary>
    public virtual IEnumerator RotateObjectUp(Transform thisTransform, int tileToRotate, int frameToUse) {
        for (var i = 0; i < 30; i++) {
            // The frame is changed only at the midpoint, while the tile is edge-on, so the swap is
            // not visible during the spin.
            if (i == 15) {
                ((scriptAnimation)GameObject.FindGameObjectWithTag("tile" + tileToRotate).GetComponent(typeof(scriptAnimation))).SetFrame(frameToUse);
                // This extra half turn jumps the tile from 90 to 270 degrees. The remaining steps
                // then bring the front face back into view rather than the back.
                thisTransform.Rotate(new Vector3(0, 180, 0));
            }
            thisTransform.Rotate(new Vector3(0, 6, 0));
            // Yielding null advances one rendered frame per step, so the whole flip lasts 30
            // frames regardless of frame rate.
            yield return null;
        }
    }
    /// <summary>
    /// Counts one miss per call and updates the miss indicator. Only when the count equals exactly
    /// 3 does it stop play and bring in the ending overlay and the lose board. A count of 1 or 2,
    /// or any count past 3, takes the short path.
    /// </summary>
    public virtual IEnumerator CheckForLoseTraining1() {
        training1NumberOfMisses++;
        if (training1NumberOfMisses == 3) {
            // Play is blocked first so no further taps are processed while the lose sequence runs.
            canPlayTraining1 = false;
            StartCoroutine(FadeIn(GameObject.FindGameObjectWithTag("t1thunder").transform, 0.4f));
            // Waiting one frame after starting the thunder fade-in lets that coroutine begin
            // before the indicator frame changes.
            yield return null;
            ((scriptAnimation)GameObject.FindGameObjectWithTag("t1lose").GetComponent(typeof(scriptAnimation))).SetFrame(training1NumberOfMisses);
            StartCoroutine(FadeOut(GameObject.FindGameObjectWithTag("t1thunder").transform, 0.4f));
            // The one-second pause lets the thunder fade finish before the ending overlay appears.
            yield return new WaitForSeconds(1);
            StartCoroutine(FadeInTo(GameObject.FindGameObjectWithTag("t1ending").transform, 0.8f, 0.75f));
            yield return null;
            // The "hasAds" preference defaults to 1 when it has never been stored, so the
            // interstitial is shown unless the value was set to something else.
            if (PlayerPrefs.GetInt("hasAds", 1) == 1) {
                AdMobAndroid.displayInterstital();
                // This flag is raised only after an interstitial has been displayed.
                canRequestNewBig = true;
            }
            // The lose board slides in on x from -800 to 0 at a fixed z of -7. Training1Again and
            // Training1Back move it back to -800.
            StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("t1.loseboard").transform, new Vector3(-800, 0, -7), new Vector3(0, 0, -7), 0.5f));
        } else {
            StartCoroutine(FadeIn(GameObject.FindGameObjectWithTag("t1thunder").transform, 0.4f));
            yield return null;
            ((scriptAnimation)GameObject.FindGameObjectWithTag("t1lose").GetComponent(typeof(scriptAnimation))).SetFrame(training1NumberOfMisses);
            StartCoroutine(FadeOut(GameObject.FindGameObjectWithTag("t1thunder").transform, 0.4f));
        }
    }
    /// <summary>
    /// Reverses the lose screen, sliding the board back out to x -800 and fading the ending overlay
    /// with the same two values used to bring it in. It then rebuilds the board through reset, pick
    /// and randomize, in that order, and waits one second before the training timer may count
    /// again.
    /// </summary>
    public virtual IEnumerator Training1Again() {
        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("t1.loseboard").transform, new Vector3(0, 0, -7), new Vector3(-800, 0, -7), 0.5f));
        StartCoroutine(FadeOutTo(GameObject.FindGameObjectWithTag("t1ending").transform, 0.8f, 0.75f));
        ResetAllFruitStuff();
        PickFruits();
        RandomTheFruit();
        yield return new WaitForSeconds(1);
        // The timer is re-enabled only after the one-second wait, so the rebuild and the board
        // animations finish before time starts counting.
        canCountTimeTraining1 = true;
    }
    /// <summary>
    /// Returns to scene 0 by setting the camera's y to 0. The overlay, lose board and win board are
    /// snapped off screen at once rather than animated, so the training looks reset on the next
    /// visit. When training1CanCheer is set, it plays the reward sequence.
    /// </summary>
    public virtual IEnumerator Training1Back() {
        currentScene = 0;
        var cameraPosition = Camera.main.transform.localPosition;
        cameraPosition.y = 0;
        Camera.main.transform.localPosition = cameraPosition;
        var endingColor = GameObject.FindGameObjectWithTag("t1ending").renderer.material.color;
        endingColor.a = 0;
        GameObject.FindGameObjectWithTag("t1ending").renderer.material.color = endingColor;
        var loseBoardPosition = GameObject.FindGameObjectWithTag("t1.loseboard").transform.localPosition;
        loseBoardPosition.x = -800;
        GameObject.FindGameObjectWithTag("t1.loseboard").transform.localPosition = loseBoardPosition;
        var winBoardPosition = GameObject.FindGameObjectWithTag("t1.winboard").transform.localPosition;
        winBoardPosition.x = 800;
        GameObject.FindGameObjectWithTag("t1.winboard").transform.localPosition = winBoardPosition;
        // The flag is cleared before anything yields, so a second call during the 10-second
        // sequence does not pay out twice.
        if (training1CanCheer) {
            training1CanCheer = false;
            StartCoroutine(SetHappyFromTraining());
            // The money reward runs alongside the first happy animation and adds its own
            // one-second delay.
            StartCoroutine(SetMoneyFromTraining1());
            // Five happy animations start 2 seconds apart. Normal status is restored 2 seconds
            // after the last one, 10 seconds after the sequence began.
            yield return new WaitForSeconds(2);
            StartCoroutine(SetHappyFromTraining());
            yield return new WaitForSeconds(2);
            StartCoroutine(SetHappyFromTraining());
            yield return new WaitForSeconds(2);
            StartCoroutine(SetHappyFromTraining());
            yield return new WaitForSeconds(2);
            StartCoroutine(SetHappyFromTraining());
            yield return new WaitForSeconds(2);
            SetNormalStatus();
        }
    }
    /// <summary>
    /// Picks the coin reward from the fruit count after a one-second delay.
    /// UnityEngine.Random.Range with integers excludes its upper bound, so 4 fruits give 25 to 49,
    /// 6 give 60 to 89 and 8 give 110 to 149. Any other count gives no money.
    /// </summary>
    public virtual IEnumerator SetMoneyFromTraining1() {
        yield return new WaitForSeconds(1);
        if (training1NumberOfFruits == 4) {
            StartCoroutine(SetAnimationMoney(UnityEngine.Random.Range(25, 50)));
        } else if (training1NumberOfFruits == 6) {
            StartCoroutine(SetAnimationMoney(UnityEngine.Random.Range(60, 90)));
        } else if (training1NumberOfFruits == 8) {
            StartCoroutine(SetAnimationMoney(UnityEngine.Random.Range(110, 150)));
        }
    }
    /// <summary>
    /// Does the same as Training1Back for the second training. It clears the shared "t1ending"
    /// overlay but moves only the "t2.winboard" board, since there is no lose board to reset here.
    /// </summary>
    public virtual IEnumerator Training2Back() {
        currentScene = 0;
        var cameraPosition = Camera.main.transform.localPosition;
        cameraPosition.y = 0;
        Camera.main.transform.localPosition = cameraPosition;
        var endingColor = GameObject.FindGameObjectWithTag("t1ending").renderer.material.color;
        endingColor.a = 0;
        GameObject.FindGameObjectWithTag("t1ending").renderer.material.color = endingColor;
        var winBoardPosition = GameObject.FindGameObjectWithTag("t2.winboard").transform.localPosition;
        winBoardPosition.x = 800;
        GameObject.FindGameObjectWithTag("t2.winboard").transform.localPosition = winBoardPosition;
        // Like training1CanCheer, this flag is cleared before the first wait so the reward
        // sequence runs once per raise.
        if (training2CanCheer) {
            training2CanCheer = false;
            StartCoroutine(SetHappyFromTraining());
            StartCoroutine(SetMoneyFromTraining2());
            yield return new WaitForSeconds(2);
            StartCoroutine(SetHappyFromTraining());
            yield return new WaitForSeconds(2);
            StartCoroutine(SetHappyFromTraining());
            yield return new WaitForSeconds(2);
            StartCoroutine(SetHappyFromTraining());
            yield return new WaitForSeconds(2);
            StartCoroutine(SetHappyFromTraining());
            yield return new WaitForSeconds(2);
            SetNormalStatus();
        }
    }
    /// <summary>
    /// Does the same return to scene 0 for the third training, clearing the shared "t1ending"
    /// overlay and moving the "t3.winboard" board off screen to x 800.
    /// </summary>
    public virtual IEnumerator Training3Back() {
        currentScene = 0;
        var cameraPosition = Camera.main.transform.localPosition;
        cameraPosition.y = 0;
        Camera.main.transform.localPosition = cameraPosition;
        var endingColor = GameObject.FindGameObjectWithTag("t1ending").renderer.material.color;
        endingColor.a = 0;
        GameObject.FindGameObjectWithTag("t1ending").renderer.material.color = endingColor;
        var winBoardPosition = GameObject.FindGameObjectWithTag("t3.winboard").transform.localPosition;
        winBoardPosition.x = 800;
        GameObject.FindGameObjectWithTag("t3.winboard").transform.localPosition = winBoardPosition;
        // Clearing the flag first makes the cheering and the fixed payout of SetMoneyFromTraining3
        // happen once per raise.
        if (training3CanCheer) {
            training3CanCheer = false;
            StartCoroutine(SetHappyFromTraining());
            StartCoroutine(SetMoneyFromTraining3());
            yield return new WaitForSeconds(2);
            StartCoroutine(SetHappyFromTraining());
            yield return new WaitForSeconds(2);
            StartCoroutine(SetHappyFromTraining());
            yield return new WaitForSeconds(2);
            StartCoroutine(SetHappyFromTraining());
            yield return new WaitForSeconds(2);
            StartCoroutine(SetHappyFromTraining());
            yield return new WaitForSeconds(2);
            SetNormalStatus();
        }
    }
    /// <summary>
    /// Chooses the reward from training2Difficulty rather than a fruit count. Difficulty 8 gives 25
    /// to 49, 12 gives 60 to 89 and 16 gives 110 to 159, the upper bound being excluded. Any other
    /// difficulty gives nothing.
    /// </summary>
    public virtual IEnumerator SetMoneyFromTraining2() {
        yield return new WaitForSeconds(1);
        if (training2Difficulty == 8) {
            StartCoroutine(SetAnimationMoney(UnityEngine.Random.Range(25, 50)));
        } else if (training2Difficulty == 12) {
            StartCoroutine(SetAnimationMoney(UnityEngine.Random.Range(60, 90)));
        } else if (training2Difficulty == 16) {
            StartCoroutine(SetAnimationMoney(UnityEngine.Random.Range(110, 160)));
        }
    }
    /// <summary>
    /// The third training always pays exactly 100 after the same one-second delay, with no random
    /// range.
    /// </summary>
    public virtual IEnumerator SetMoneyFromTraining3() {
        yield return new WaitForSeconds(1);
        StartCoroutine(SetAnimationMoney(100));
    }
    /// <summary>
    /// Moves both hands and the player from wherever they are now to fixed resting positions over
    /// 0.3. Because the current localPosition is read as the start, this works whatever pose the
    /// happy animations left behind.
    /// </summary>
    public virtual void SetNormalStatus() {
        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("Player.hand1").transform, GameObject.FindGameObjectWithTag("Player.hand1").transform.localPosition, new Vector3(-0.15f, -0.04f, -1), 0.3f));
        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("Player.hand2").transform, GameObject.FindGameObjectWithTag("Player.hand2").transform.localPosition, new Vector3(0.15f, -0.04f, -1), 0.3f));
        StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("Player").transform, GameObject.FindGameObjectWithTag("Player").transform.localPosition, new Vector3(0, -60, -2), 0.3f));
    }
    /// <summary>
    /// Enters the second training as scene 3. The difficulty is stored before the reset, randomize
    /// and number-setting calls, so those steps can use the new value.
    /// </summary>
    public virtual IEnumerator StartTraining2(int difficulty) {
        currentScene = 3;
        HideTrainingMenu();
        training2Difficulty = difficulty;
        ResetAllTraining2();
        RandomTraining2();
        SetTraining2Numbers();
        var cameraPosition = Camera.main.transform.localPosition;
        // A camera y of 2600 frames the second training, while y 0 is the main scene used by the
        // Back methods.
        cameraPosition.y = 2600;
        Camera.main.transform.localPosition = cameraPosition;
        // Touches stay disabled for half a second after the camera move, so no tap registers
        // before the board is in place.
        yield return new WaitForSeconds(0.5f);
        t2canTouch = true;
    }
}
