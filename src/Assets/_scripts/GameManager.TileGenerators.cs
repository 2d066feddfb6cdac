/*
 * Coroutine state machines for the first training game: turning a tapped tile and judging it
 * against the earlier pick, animating a tile flip, and counting misses toward a loss. Each
 * enumerator keeps its resume point in _state, where 1 means finished, and MoveNext branches on
 * it, so every yield sets the state the next call will handle. A miss waits one second, turns both
 * tiles back and starts the miss counter, while a match raises the pair count and starts the win
 * check. All three routines share the owning GameManager's fields, such as the current selection
 * and the play flag.
 */
using System;
using System.Collections;
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
    internal sealed partial class MoveTheTileGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            public override bool MoveNext()
            {
                if (_state == 1)
                {
                    return false;
                }

                // A miss yields state numberOfTile + 1, so states 2 to 17 map back to tiles 1 to
                // 16; for example a miss on tile 5 resumes in state 6, one second later, and
                // restores tile 5.
                if (_state >= 2 && _state <= 17)
                {
                    RestoreAfterMiss(_state - 1);
                    YieldDefault(1);
                    return false;
                }

                // Fresh call. Tile numbers outside 1 to 16 skip to the end and change nothing. The
                // tile's position comes from the zero-based training1Positions array, so tile 1
                // reads index 0.
                if (numberOfTile >= 1 && numberOfTile <= 16)
                {
                    int position = owner.training1Positions[numberOfTile - 1];
                    // No tile is open yet, so this one is shown and its position and number are
                    // stored for the next tap to be compared against.
                    if (owner.training1FirstSelection)
                    {
                        owner.soundRollUp.Play();
                        owner.RotateTile(numberOfTile, position);
                        owner.training1CurrentSelection = position;
                        owner.training1FirstSelection = false;
                        owner.training1LastTileSelected = numberOfTile;
                        SetCanTile(numberOfTile, false);
                    }
                    else if (owner.training1CurrentSelection == position)
                    {
                        // Positions match, so both tiles stay turned and locked, the selection
                        // resets for the next pair, and the win check runs.
                        owner.RotateTile(numberOfTile, position);
                        owner.training1CurrentSelection = 0;
                        owner.training1FirstSelection = true;
                        SetCanTile(numberOfTile, false);
                        owner.training1PairsCompleted = owner.training1PairsCompleted + 1;
                        owner.StartCoroutine_Auto(owner.CheckForWinTraining1());
                    }
                    else
                    {
                        // Mismatch: the tile is shown and locked and all play is blocked, then the
                        // routine pauses one second before RestoreAfterMiss turns it back.
                        owner.soundRollDown.Play();
                        owner.RotateTile(numberOfTile, position);
                        SetCanTile(numberOfTile, false);
                        owner.canPlayTraining1 = false;
                        return Yield(numberOfTile + 1, new WaitForSeconds(1f));
                    }
                }

                YieldDefault(1);
                return false;
            }

            /// <summary>
            /// Undoes a miss: the tapped tile and the earlier pick both turn back to position 0,
            /// the earlier pick is enabled again and the tapped tile unlocked, play resumes, and
            /// the loss check records the miss.
            /// </summary>
            private void RestoreAfterMiss(int tile)
            {
                owner.RotateTile(tile, 0);
                owner.RotateTile(owner.training1LastTileSelected, 0);
                owner.EnableTile(owner.training1LastTileSelected);
                owner.training1CurrentSelection = 0;
                owner.training1FirstSelection = true;
                SetCanTile(tile, true);
                owner.canPlayTraining1 = true;
                owner.StartCoroutine_Auto(owner.CheckForLoseTraining1());
            }

            /// <summary>
            /// Maps a tile number to its canTile flag; numbers outside 1 to 16 change nothing.
            /// </summary>
            private void SetCanTile(int tile, bool value)
            {
                switch (tile)
                {
                    case 1: owner.canTile1 = value; break;
                    case 2: owner.canTile2 = value; break;
                    case 3: owner.canTile3 = value; break;
                    case 4: owner.canTile4 = value; break;
                    case 5: owner.canTile5 = value; break;
                    case 6: owner.canTile6 = value; break;
                    case 7: owner.canTile7 = value; break;
                    case 8: owner.canTile8 = value; break;
                    case 9: owner.canTile9 = value; break;
                    case 10: owner.canTile10 = value; break;
                    case 11: owner.canTile11 = value; break;
                    case 12: owner.canTile12 = value; break;
                    case 13: owner.canTile13 = value; break;
                    case 14: owner.canTile14 = value; break;
                    case 15: owner.canTile15 = value; break;
                    case 16: owner.canTile16 = value; break;
                }
            }
        }
    }

    /// <summary>
    /// Stores the flip arguments so each GetEnumerator call starts a new animation with its own
    /// step count.
    /// </summary>
    [Serializable]
    internal sealed class RotateObjectUpGenerator : Boo.Lang.GenericGenerator<object>
    {
        internal Transform transformToRotate;

        internal int tile;

        internal int frame;

        public RotateObjectUpGenerator(Transform thisTransform, int tileToRotate, int frameToUse)
        {
            transformToRotate = thisTransform;
            tile = tileToRotate;
            frame = frameToUse;
        }

        public override System.Collections.Generic.IEnumerator<object> GetEnumerator()
        {
            return new Enumerator(transformToRotate, tile, frame);
        }

        [Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<object>, IEnumerator
        {
            /// <summary>
            /// Frames completed so far in the current flip, from 0 to 30.
            /// </summary>
            internal int step;

            internal Transform transformToRotate;

            internal int tile;

            internal int frame;

            public Enumerator(Transform thisTransform, int tileToRotate, int frameToUse)
            {
                transformToRotate = thisTransform;
                tile = tileToRotate;
                frame = frameToUse;
            }

            public override bool MoveNext()
            {
                if (_state == 1)
                {
                    return false;
                }

                // Any state other than 2 is a fresh start, so step resets; state 2 is the resume
                // after each frame.
                if (_state != 2)
                {
                    step = 0;
                }

                // Thirty frames of 6 degrees give 180 degrees. At step 15, after 90 degrees, the
                // tile's animation frame is swapped and it gets an extra 180-degree turn, so the
                // flip ends 360 degrees from where it began.
                if (step < 30)
                {
                    if (step == 15)
                    {
                        ((scriptAnimation)GameObject.FindGameObjectWithTag("tile" + tile).GetComponent(typeof(scriptAnimation))).SetFrame(frame);
                        transformToRotate.Rotate(new Vector3(0, 180, 0));
                    }

                    transformToRotate.Rotate(new Vector3(0, 6, 0));
                    step++;
                    return YieldDefault(2);
                }

                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Counts one miss per run and plays the thunder effect; the third miss leads on into the loss
    /// screen.
    /// </summary>
    [Serializable]
    internal sealed class CheckForLoseTraining1Generator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal GameManager owner;

        public CheckForLoseTraining1Generator(GameManager self_)
        {
            owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Enumerator(owner);
        }

        [Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal GameManager owner;

            public Enumerator(GameManager self_)
            {
                owner = self_;
            }

            public override bool MoveNext()
            {
                // States 2 to 4 form the loss sequence and state 5 finishes an ordinary miss; a
                // fresh call matches no case and falls through to the counter below.
                switch (_state)
                {
                    case 1:
                        return false;

                    // One frame after the thunder fades in, the t1lose animation is set to the
                    // miss count and the thunder fades out again.
                    case 2:
                        ((scriptAnimation)(GameObject.FindGameObjectWithTag("t1lose").GetComponent(typeof(scriptAnimation)))).SetFrame(owner.training1NumberOfMisses);
                        owner.StartCoroutine_Auto(owner.FadeOut(GameObject.FindGameObjectWithTag("t1thunder").transform, 0.4f));
                        return Yield(3, new WaitForSeconds(1f));

                    case 3:
                        // After the one-second wait the ending overlay fades in, and the routine
                        // resumes on the next frame.
                        owner.StartCoroutine_Auto(owner.FadeInTo(GameObject.FindGameObjectWithTag("t1ending").transform, 0.8f, 0.75f));
                        return YieldDefault(4);

                    case 4:
                        // hasAds defaults to 1, so the interstitial shows unless that preference
                        // holds another value.
                        if (PlayerPrefs.GetInt("hasAds", 1) == 1)
                        {
                            AdMobAndroid.displayInterstital();
                            owner.canRequestNewBig = true;
                        }
                        // Slides the loseboard in along x from -800 to 0, keeping z at -7.
                        owner.StartCoroutine_Auto(owner.MoveObject(GameObject.FindGameObjectWithTag("t1.loseboard").transform, new Vector3(-800, 0, -7), new Vector3(0, 0, -7), 0.5f));
                        YieldDefault(1);
                        return false;

                    case 5:
                        ((scriptAnimation)(GameObject.FindGameObjectWithTag("t1lose").GetComponent(typeof(scriptAnimation)))).SetFrame(owner.training1NumberOfMisses);
                        owner.StartCoroutine_Auto(owner.FadeOut(GameObject.FindGameObjectWithTag("t1thunder").transform, 0.4f));
                        YieldDefault(1);
                        return false;
                }

                // Only a count of exactly three starts the loss; play is blocked first so further
                // taps are ignored.
                owner.training1NumberOfMisses = owner.training1NumberOfMisses + 1;
                if (owner.training1NumberOfMisses == 3)
                {
                    owner.canPlayTraining1 = false;
                    owner.StartCoroutine_Auto(owner.FadeIn(GameObject.FindGameObjectWithTag("t1thunder").transform, 0.4f));
                    return YieldDefault(2);
                }

                // Fewer than three misses: thunder fades in, and state 5 updates the counter
                // display and fades it out on the next frame.
                owner.StartCoroutine_Auto(owner.FadeIn(GameObject.FindGameObjectWithTag("t1thunder").transform, 0.4f));
                return YieldDefault(5);
            }
        }
    }
}
