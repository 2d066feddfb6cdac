using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
    internal sealed partial class t : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class u : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            public override bool MoveNext()
            {
                if (_state == 1)
                {
                    return false;
                }

                if (_state >= 2 && _state <= 17)
                {
                    RestoreAfterMiss(_state - 1);
                    YieldDefault(1);
                    return false;
                }

                ef = eg;
                if (ef >= 1 && ef <= 16)
                {
                    int position = eh.training1Positions[ef - 1];
                    if (eh.training1FirstSelection)
                    {
                        eh.soundRollUp.Play();
                        eh.RotateTile(ef, position);
                        eh.training1CurrentSelection = position;
                        eh.training1FirstSelection = false;
                        eh.training1LastTileSelected = ef;
                        SetCanTile(ef, false);
                    }
                    else if (eh.training1CurrentSelection == position)
                    {
                        eh.RotateTile(ef, position);
                        eh.training1CurrentSelection = 0;
                        eh.training1FirstSelection = true;
                        SetCanTile(ef, false);
                        eh.training1PairsCompleted = eh.training1PairsCompleted + 1;
                        eh.StartCoroutine_Auto(eh.CheckForWinTraining1());
                    }
                    else
                    {
                        eh.soundRollDown.Play();
                        eh.RotateTile(ef, position);
                        SetCanTile(ef, false);
                        eh.canPlayTraining1 = false;
                        return Yield(ef + 1, new WaitForSeconds(1f));
                    }
                }

                YieldDefault(1);
                return false;
            }

            private void RestoreAfterMiss(int tile)
            {
                eh.RotateTile(tile, 0);
                eh.RotateTile(eh.training1LastTileSelected, 0);
                eh.EnableTile(eh.training1LastTileSelected);
                eh.training1CurrentSelection = 0;
                eh.training1FirstSelection = true;
                SetCanTile(tile, true);
                eh.canPlayTraining1 = true;
                eh.StartCoroutine_Auto(eh.CheckForLoseTraining1());
            }

            private void SetCanTile(int tile, bool value)
            {
                switch (tile)
                {
                    case 1: eh.canTile1 = value; break;
                    case 2: eh.canTile2 = value; break;
                    case 3: eh.canTile3 = value; break;
                    case 4: eh.canTile4 = value; break;
                    case 5: eh.canTile5 = value; break;
                    case 6: eh.canTile6 = value; break;
                    case 7: eh.canTile7 = value; break;
                    case 8: eh.canTile8 = value; break;
                    case 9: eh.canTile9 = value; break;
                    case 10: eh.canTile10 = value; break;
                    case 11: eh.canTile11 = value; break;
                    case 12: eh.canTile12 = value; break;
                    case 13: eh.canTile13 = value; break;
                    case 14: eh.canTile14 = value; break;
                    case 15: eh.canTile15 = value; break;
                    case 16: eh.canTile16 = value; break;
                }
            }
        }
    }

    [Serializable]
    internal sealed class v : Boo.Lang.GenericGenerator<object>
    {
        internal Transform transformToRotate;

        internal int tile;

        internal int frame;

        public v(Transform thisTransform, int tileToRotate, int frameToUse)
        {
            transformToRotate = thisTransform;
            tile = tileToRotate;
            frame = frameToUse;
        }

        public override System.Collections.Generic.IEnumerator<object> GetEnumerator()
        {
            return new w(transformToRotate, tile, frame);
        }

        [Serializable]
        internal sealed class w : Boo.Lang.GenericGeneratorEnumerator<object>, IEnumerator
        {
            internal int step;

            internal Transform transformToRotate;

            internal int tile;

            internal int frame;

            public w(Transform thisTransform, int tileToRotate, int frameToUse)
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

                if (_state != 2)
                {
                    step = 0;
                }

                if (step < 30)
                {
                    if (step == 15)
                    {
                        ((scriptAnimation)(GameObject.FindGameObjectWithTag(RuntimeServices.op_Addition("tile", (object)(tile))).GetComponent(typeof(scriptAnimation)))).SetFrame(frame);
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

    [Serializable]
    internal sealed class aa : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal GameManager owner;

        public aa(GameManager self_)
        {
            owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new ab(owner);
        }

        [Serializable]
        internal sealed class ab : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal GameManager owner;

            public ab(GameManager self_)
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
                        ((scriptAnimation)(GameObject.FindGameObjectWithTag("t1lose").GetComponent(typeof(scriptAnimation)))).SetFrame(owner.training1NumberOfMisses);
                        owner.StartCoroutine_Auto(owner.FadeOut(GameObject.FindGameObjectWithTag("t1thunder").transform, 0.4f));
                        return Yield(3, new WaitForSeconds(1f));

                    case 3:
                        owner.StartCoroutine_Auto(owner.FadeInTo(GameObject.FindGameObjectWithTag("t1ending").transform, 0.8f, 0.75f));
                        return YieldDefault(4);

                    case 4:
                        if (PlayerPrefs.GetInt("hasAds", 1) == 1)
                        {
                            AdMobAndroid.displayInterstital();
                            owner.canRequestNewBig = true;
                        }
                        owner.StartCoroutine_Auto(owner.MoveObject(GameObject.FindGameObjectWithTag("t1.loseboard").transform, new Vector3(-800, 0, -7), new Vector3(0, 0, -7), 0.5f));
                        YieldDefault(1);
                        return false;

                    case 5:
                        ((scriptAnimation)(GameObject.FindGameObjectWithTag("t1lose").GetComponent(typeof(scriptAnimation)))).SetFrame(owner.training1NumberOfMisses);
                        owner.StartCoroutine_Auto(owner.FadeOut(GameObject.FindGameObjectWithTag("t1thunder").transform, 0.4f));
                        YieldDefault(1);
                        return false;
                }

                owner.training1NumberOfMisses = owner.training1NumberOfMisses + 1;
                if (owner.training1NumberOfMisses == 3)
                {
                    owner.canPlayTraining1 = false;
                    owner.StartCoroutine_Auto(owner.FadeIn(GameObject.FindGameObjectWithTag("t1thunder").transform, 0.4f));
                    return YieldDefault(2);
                }

                owner.StartCoroutine_Auto(owner.FadeIn(GameObject.FindGameObjectWithTag("t1thunder").transform, 0.4f));
                return YieldDefault(5);
            }
        }
    }
}
