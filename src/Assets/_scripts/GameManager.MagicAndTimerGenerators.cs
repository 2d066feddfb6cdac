/*
 * Holds GameManager's thunder spell, enemy electrocution flash, training-1 countdown end and tile
 * move as coroutines, each written as a generator class with a nested enumerator that keeps its
 * own state. Unity drives each MoveNext call once the coroutine is started with
 * StartCoroutine_Auto. The _state field picks the step to run: the default branch runs on the
 * first call, case 2 runs after the first yield, and case 1 ends the sequence. The thunder
 * coroutine starts the electrocution coroutine, and all of them read and change fields on the
 * shared GameManager owner.
 */
using System;
using System.Collections.Generic;
using Boo.Lang;

public partial class GameManager : UnityEngine.MonoBehaviour
{

    [Serializable]
    internal sealed class UseMagicThunderGenerator : Boo.Lang.GenericGenerator<object>
    {
        /// <summary>
        /// The GameManager whose counters, sounds and coroutine helpers the spell uses; it is
        /// passed on to every enumerator made by GetEnumerator.
        /// </summary>
        internal GameManager owner;

        public UseMagicThunderGenerator(GameManager self_)
        {
            owner = self_;
        }

        /// <summary>
        /// Each call returns a new enumerator that starts from the first step, so enumerating twice
        /// casts the spell twice.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<object> GetEnumerator()
        {
            return new Enumerator(owner);
        }

        [Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Kept as a field so the material colour read before the yield belongs to this
            /// enumerator's state.
            /// </summary>
            internal UnityEngine.Color thunderColor;

            internal GameManager owner;

            public Enumerator(GameManager self_)
            {
                owner = self_;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        {
                            // Runs one frame after the cast, because the first step yields null,
                            // which Unity treats as wait one frame. Both flash objects then fade
                            // out at slightly different speeds.
                            owner.StartCoroutine_Auto(owner.FadeOut(UnityEngine.GameObject.FindGameObjectWithTag("t1thunder").transform, 0.4f));
                            owner.StartCoroutine_Auto(owner.FadeOut(UnityEngine.GameObject.FindGameObjectWithTag("thunder").transform, 0.5f));
                            // The charge is spent only here, after the flash, and the new count is
                            // shown in two formats, for example "x2" on the display and "2" on the
                            // label.
                            owner.currentMagicThunder--;
                            ((UnityEngine.TextMesh) UnityEngine.GameObject.FindGameObjectWithTag("display.mThunder").GetComponent(typeof(UnityEngine.TextMesh))).text = "x" + owner.currentMagicThunder;
                            ((UnityEngine.TextMesh) UnityEngine.GameObject.FindGameObjectWithTag("text.mThunder").GetComponent(typeof(UnityEngine.TextMesh))).text = "" + owner.currentMagicThunder;
                            // Save writes the new count to disk at once, so it is kept even if the
                            // game closes before the next save.
                            UnityEngine.PlayerPrefs.SetInt("currentMagicThunder", owner.currentMagicThunder);
                            UnityEngine.PlayerPrefs.Save();
                            owner.enemyHealth = 1;
                            if (owner.enemyHealth <= 0)
                            {
                                ((UnityEngine.TextMesh) UnityEngine.GameObject.FindGameObjectWithTag("text.enemyHealthShow").GetComponent(typeof(UnityEngine.TextMesh))).text = "1";
                                owner.enemyHealth = 1;
                            }
                            else
                            {
                                ((UnityEngine.TextMesh) UnityEngine.GameObject.FindGameObjectWithTag("text.enemyHealthShow").GetComponent(typeof(UnityEngine.TextMesh))).text = "" + owner.enemyHealth;
                            }
                            // Moves to the finished state; returning false ends the coroutine.
                            YieldDefault(1);
                            return false;
                        }
                    default:
                        // Nothing is cast when there are no charges, the player is dead or the
                        // enemy is already beaten.
                        if (owner.currentMagicThunder <= 0 || owner.currentGameHealth <= 0 || owner.enemyHealth <= 0)
                        {
                            // The power board slides back to local x = 0 over 0.5 seconds only
                            // when the charges reach exactly zero. It does not move when the
                            // player or the enemy health is what blocked the cast.
                            if (owner.currentMagicThunder == 0)
                            {
                                Boo.Lang.Hash ht = new Boo.Lang.Hash();
                                ht.Add("time", 0.5f);
                                ht.Add("x", 0);
                                ht.Add("isLocal", true);
                                iTween.MoveTo(UnityEngine.GameObject.FindGameObjectWithTag("power.board"), ht);
                            }
                            YieldDefault(1);
                            return false;
                        }
                        owner.soundThunderClap.Play();
                        thunderColor = UnityEngine.GameObject.FindGameObjectWithTag("t1thunder").renderer.material.color;
                        // Alpha is set to 1 on a copy and then assigned back, because changing the
                        // alpha of the colour struct alone does not update the material.
                        thunderColor.a = 1;
                        UnityEngine.GameObject.FindGameObjectWithTag("t1thunder").renderer.material.color = thunderColor;
                        owner.StartCoroutine_Auto(owner.FadeIn(UnityEngine.GameObject.FindGameObjectWithTag("thunder").transform, 0.3f));
                        owner.StartCoroutine_Auto(owner.SetEnemyElectrocuted());
                        // Yields null with state 2, so the cleanup in case 2 runs on the next
                        // frame.
                        return YieldDefault(2);
                }
            }
        }
    }

    /// <summary>
    /// Shows the enemy electrocuted for 0.3 seconds. It sets frame 0 on the body and both hands,
    /// waits, and then sets the frame for the current level.
    /// </summary>
    [Serializable]
    internal sealed class SetEnemyElectrocutedGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal GameManager owner;

        public SetEnemyElectrocutedGenerator(GameManager self_)
        {
            owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new Enumerator(owner);
        }

        [Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal GameManager owner;

            public Enumerator(GameManager self_)
            {
                owner = self_;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    // After the wait, currentLevel is used as the frame index. For example, level
                    // 3 sets frame 3 on all three parts.
                    case 2:
                        ((scriptAnimation) UnityEngine.GameObject.FindGameObjectWithTag("Enemy").GetComponent(typeof(scriptAnimation))).SetFrame(owner.currentLevel);
                        ((scriptAnimation) UnityEngine.GameObject.FindGameObjectWithTag("Enemy.hand1").GetComponent(typeof(scriptAnimation))).SetFrame(owner.currentLevel);
                        ((scriptAnimation) UnityEngine.GameObject.FindGameObjectWithTag("Enemy.hand2").GetComponent(typeof(scriptAnimation))).SetFrame(owner.currentLevel);
                        YieldDefault(1);
                        return false;
                    default:
                        ((scriptAnimation) UnityEngine.GameObject.FindGameObjectWithTag("Enemy").GetComponent(typeof(scriptAnimation))).SetFrame(0);
                        ((scriptAnimation) UnityEngine.GameObject.FindGameObjectWithTag("Enemy.hand1").GetComponent(typeof(scriptAnimation))).SetFrame(0);
                        ((scriptAnimation) UnityEngine.GameObject.FindGameObjectWithTag("Enemy.hand2").GetComponent(typeof(scriptAnimation))).SetFrame(0);
                        // Yields a 0.3 second WaitForSeconds and moves to state 2, so the frame is
                        // restored when Unity resumes the coroutine.
                        return Yield(2, new UnityEngine.WaitForSeconds(0.3f));
                }
            }
        }
    }

    /// <summary>
    /// Ends the training-1 countdown. It resets the timer to 5 and stops counting right away, then
    /// after one second lets the player play, hides the counter and turns all tiles to unknown.
    /// </summary>
    [Serializable]
    internal sealed class SetCanPlayTraining1Generator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal GameManager owner;

        public SetCanPlayTraining1Generator(GameManager self_)
        {
            owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new Enumerator(owner);
        }

        [Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal GameManager owner;

            public Enumerator(GameManager self_)
            {
                owner = self_;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // Play is allowed only after the one-second wait, so input stays blocked
                        // while the last count is on screen.
                        owner.canPlayTraining1 = true;
                        UnityEngine.GameObject.FindGameObjectWithTag("timeCounter.training1").renderer.enabled = false;
                        UnityEngine.GameObject.FindGameObjectWithTag("timetext.training1").renderer.enabled = false;
                        owner.ChangeAllTilesToUnknow();
                        YieldDefault(1);
                        return false;
                    default:
                        // The timer is reset and counting is stopped before the wait, so the
                        // counting logic does not run past zero during that second.
                        owner.timeTraining1 = 5;
                        owner.canCountTimeTraining1 = false;
                        return Yield(2, new UnityEngine.WaitForSeconds(1f));
                }
            }
        }
    }

    [Serializable]
    internal sealed partial class MoveTheTileGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        /// <summary>
        /// The tile number is stored on the generator and copied into each enumerator, so every
        /// enumeration works on the same tile.
        /// </summary>
        internal int numberOfTile;

        internal GameManager owner;

        /// <summary>
        /// Takes the tile number first and the owner second, in the same order as the Enumerator
        /// constructor called from GetEnumerator.
        /// </summary>
        public MoveTheTileGenerator(int numberOfTile, GameManager self_)
        {
            this.numberOfTile = numberOfTile;
            owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new Enumerator(numberOfTile, owner);
        }

        [Serializable]
        internal sealed partial class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int numberOfTile;

            internal GameManager owner;

            public Enumerator(int numberOfTile, GameManager self_)
            {
                this.numberOfTile = numberOfTile;
                owner = self_;
            }
        }
    }
}
