using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class GameManager : MonoBehaviour
{	

	[Serializable]
	internal sealed class bd : GenericGenerator<WaitForSeconds>
	{
		internal GameManager manager;
		public bd(GameManager self_) => manager = self_;

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new bd.be(manager);

		[Serializable]
		internal sealed class be : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal GameManager manager;
			public be(GameManager self_) => manager = self_;

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("t1.hand1").transform, new Vector3(0.2f, 0.3f, -1f), new Vector3(0.2f, 0.11f, -1f), 0.5f));
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("t1.hand2").transform, new Vector3(-0.2f, 0.3f, -1f), new Vector3(-0.2f, 0.11f, -1f), 0.5f));
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("t1.player").transform, new Vector3(-0.3f, -0.02f, -1f), new Vector3(-0.3f, -0.03f, -1f), 0.3f));
					YieldDefault(1);
					return false;
				default:
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("t1.hand1").transform, new Vector3(0.2f, 0.11f, -1f), new Vector3(0.2f, 0.3f, -1f), 0.3f));
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("t1.hand2").transform, new Vector3(-0.2f, 0.11f, -1f), new Vector3(-0.2f, 0.3f, -1f), 0.3f));
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("t1.player").transform, new Vector3(-0.3f, -0.03f, -1f), new Vector3(-0.3f, -0.02f, -1f), 0.3f));
					return Yield(2, new WaitForSeconds(1.2f));
				}
			}
		}
	}

	[Serializable]
	internal sealed class bf : GenericGenerator<WaitForSeconds>
	{
		internal GameManager manager;
		public bf(GameManager self_) => manager = self_;

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new bf.bg(manager);

		[Serializable]
		internal sealed class bg : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal GameManager manager;
			public bg(GameManager self_) => manager = self_;

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("t2.hand1").transform, new Vector3(0.2f, 0.3f, -1f), new Vector3(0.2f, 0.11f, -1f), 0.5f));
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("t2.hand2").transform, new Vector3(-0.2f, 0.3f, -1f), new Vector3(-0.2f, 0.11f, -1f), 0.5f));
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("t2.player").transform, new Vector3(-0.3f, -0.02f, -1f), new Vector3(-0.3f, -0.03f, -1f), 0.3f));
					YieldDefault(1);
					return false;
				default:
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("t2.hand1").transform, new Vector3(0.2f, 0.11f, -1f), new Vector3(0.2f, 0.3f, -1f), 0.3f));
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("t2.hand2").transform, new Vector3(-0.2f, 0.11f, -1f), new Vector3(-0.2f, 0.3f, -1f), 0.3f));
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("t2.player").transform, new Vector3(-0.3f, -0.03f, -1f), new Vector3(-0.3f, -0.02f, -1f), 0.3f));
					return Yield(2, new WaitForSeconds(1.2f));
				}
			}
		}
	}

	[Serializable]
	internal sealed class bh : GenericGenerator<WaitForSeconds>
	{
		internal GameManager manager;
		public bh(GameManager self_) => manager = self_;

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new bh.bi(manager);

		[Serializable]
		internal sealed class bi : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal GameManager manager;
			public bi(GameManager self_) => manager = self_;

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("t3.hand1").transform, new Vector3(0.2f, 0.3f, -1f), new Vector3(0.2f, 0.11f, -1f), 0.5f));
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("t3.hand2").transform, new Vector3(-0.2f, 0.3f, -1f), new Vector3(-0.2f, 0.11f, -1f), 0.5f));
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("t3.player").transform, new Vector3(-0.3f, -0.02f, -1f), new Vector3(-0.3f, -0.03f, -1f), 0.3f));
					YieldDefault(1);
					return false;
				default:
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("t3.hand1").transform, new Vector3(0.2f, 0.11f, -1f), new Vector3(0.2f, 0.3f, -1f), 0.3f));
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("t3.hand2").transform, new Vector3(-0.2f, 0.11f, -1f), new Vector3(-0.2f, 0.3f, -1f), 0.3f));
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("t3.player").transform, new Vector3(-0.3f, -0.03f, -1f), new Vector3(-0.3f, -0.02f, -1f), 0.3f));
					return Yield(2, new WaitForSeconds(1.2f));
				}
			}
		}
	}

	[Serializable]
	internal sealed class bj : GenericGenerator<WaitForSeconds>
	{
		internal GameManager manager;
		public bj(GameManager self_) => manager = self_;

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new bj.bk(manager);

		[Serializable]
		internal sealed class bk : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal GameManager manager;
			public bk(GameManager self_) => manager = self_;

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("win.hand1").transform, new Vector3(0.2f, 0.3f, -1f), new Vector3(0.2f, 0.11f, -1f), 0.5f));
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("win.hand2").transform, new Vector3(-0.2f, 0.3f, -1f), new Vector3(-0.2f, 0.11f, -1f), 0.5f));
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("win.player").transform, new Vector3(-0.3f, -0.02f, -1f), new Vector3(-0.3f, -0.03f, -1f), 0.3f));
					YieldDefault(1);
					return false;
				default:
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("win.hand1").transform, new Vector3(0.2f, 0.11f, -1f), new Vector3(0.2f, 0.3f, -1f), 0.3f));
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("win.hand2").transform, new Vector3(-0.2f, 0.11f, -1f), new Vector3(-0.2f, 0.3f, -1f), 0.3f));
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("win.player").transform, new Vector3(-0.3f, -0.03f, -1f), new Vector3(-0.3f, -0.02f, -1f), 0.3f));
					return Yield(2, new WaitForSeconds(1.2f));
				}
			}
		}
	}

	[Serializable]
	internal sealed class bl : GenericGenerator<object>
	{
		internal GameManager manager;
		public bl(GameManager self_) => manager = self_;

		public override System.Collections.Generic.IEnumerator<object> GetEnumerator() => new bl.bm(manager);

		[Serializable]
		internal sealed class bm : GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
		{
			internal float randomX;
			internal float newX;
			internal Vector3 thunderPosition;
			internal GameManager manager;
			public bm(GameManager self_) => manager = self_;

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					manager.StartCoroutine_Auto(manager.FadeOut(GameObject.FindGameObjectWithTag("t1thunder").transform, 0.4f));
					manager.StartCoroutine_Auto(manager.FadeOut(GameObject.FindGameObjectWithTag("thunder2").transform, 0.3f));
					YieldDefault(1);
					return false;
				default:
					manager.soundThunderSound.Play();
					randomX = UnityEngine.Random.Range(-300, 300);
					newX = randomX;
					thunderPosition = GameObject.FindGameObjectWithTag("thunder").transform.localPosition;
					thunderPosition.x = newX;
					GameObject.FindGameObjectWithTag("thunder").transform.localPosition = thunderPosition;
					manager.StartCoroutine_Auto(manager.FadeIn(GameObject.FindGameObjectWithTag("t1thunder").transform, 0.4f));
					manager.StartCoroutine_Auto(manager.FadeIn(GameObject.FindGameObjectWithTag("thunder2").transform, 0.3f));
					return YieldDefault(2);
				}
			}
		}
	}

	[Serializable]
	internal sealed class bn : GenericGenerator<WaitForSeconds>
	{
		internal GameManager manager;
		public bn(GameManager self_) => manager = self_;

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new bn.bo(manager);

		[Serializable]
		internal sealed class bo : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal int targetRotation;
			internal GameManager manager;
			public bo(GameManager self_) => manager = self_;

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					if (GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z >= 337.5f ||
					    (!(GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z < 0f) &&
					     !(GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z >= 22.5f)))
					{
						manager.StartCoroutine_Auto(manager.SetAnimationMoney(10));
					}

					if (!(GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z < 67.5f) &&
					    !(GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z >= 112.5f))
					{
						manager.StartCoroutine_Auto(manager.SetAnimationMoney(200));
					}

					if (!(GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z < 157.5f) &&
					    !(GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z >= 202.5f))
					{
						manager.StartCoroutine_Auto(manager.SetAnimationMoney(50));
					}

					if (!(GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z < 247.5f) &&
					    !(GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z >= 292.5f))
					{
						manager.StartCoroutine_Auto(manager.SetAnimationMoney(500));
					}

					YieldDefault(1);
					return false;
				default:
					targetRotation = UnityEngine.Random.Range(1440, 2160);
					var gameObject = GameObject.FindGameObjectWithTag("treasure");
					var hash = new global::Boo.Lang.Hash();
					((System.Collections.Hashtable)hash).Add("z", targetRotation);
					((System.Collections.Hashtable)hash).Add("transition", "easeInQuint");
					((System.Collections.Hashtable)hash).Add("time", 8);
					iTween.RotateTo(gameObject, (System.Collections.Hashtable)hash);
					return Yield(2, new WaitForSeconds(8.2f));
				}
			}
		}
	}

	[Serializable]
	internal sealed class bp : GenericGenerator<WaitForSeconds>
	{
		internal int amountOfMoney;
		internal GameManager manager;
		public bp(int amountOfMoney, GameManager self_)
		{
			this.amountOfMoney = amountOfMoney;
			manager = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new bp.bq(amountOfMoney, manager);

		[Serializable]
		internal sealed class bq : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal int startY;
			internal Vector3 textPosition;
			internal float alpha;
			internal Color textColor;
			internal int amountOfMoney;
			internal GameManager manager;
			public bq(int amountOfMoney, GameManager self_)
			{
				this.amountOfMoney = amountOfMoney;
				manager = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					manager.StartCoroutine_Auto(manager.SetValueOfMoney(amountOfMoney));
					YieldDefault(1);
					return false;
				default:
					manager.soundCoiner.Play();
					((TextMesh) GameObject.FindGameObjectWithTag("text.xpAdd").GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("+", amountOfMoney);
					startY = 480;
					textPosition = GameObject.FindGameObjectWithTag("text.xpAdd").transform.localPosition;
					textPosition.y = startY;
					GameObject.FindGameObjectWithTag("text.xpAdd").transform.localPosition = textPosition;
					alpha = 1f;
					textColor = GameObject.FindGameObjectWithTag("text.xpAdd").renderer.material.color;
					textColor.a = alpha;
					GameObject.FindGameObjectWithTag("text.xpAdd").renderer.material.color = textColor;
					var gameObject = GameObject.FindGameObjectWithTag("text.xpAdd");
					var hash = new global::Boo.Lang.Hash();
					((System.Collections.Hashtable)hash).Add("y", 590);
					((System.Collections.Hashtable)hash).Add("transition", "linear");
					((System.Collections.Hashtable)hash).Add("time", 2);
					((System.Collections.Hashtable)hash).Add("isLocal", true);
					iTween.MoveTo(gameObject, (System.Collections.Hashtable)hash);
					var gameObject2 = GameObject.FindGameObjectWithTag("text.xpAdd");
					var hash2 = new global::Boo.Lang.Hash();
					((System.Collections.Hashtable)hash2).Add("a", 0);
					((System.Collections.Hashtable)hash2).Add("transition", "linear");
					((System.Collections.Hashtable)hash2).Add("time", 1);
					((System.Collections.Hashtable)hash2).Add("delay", 1);
					iTween.FadeTo(gameObject2, (System.Collections.Hashtable)hash2);
					return Yield(2, new WaitForSeconds(1));
				}
			}
		}
	}

	[Serializable]
	internal sealed class bt : GenericGenerator<WaitForSeconds>
	{
		public bt()
		{
		}
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new bt.bu();

		[Serializable]
		internal sealed class bu : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			public bu()
			{
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					((scriptAnimation) GameObject.FindGameObjectWithTag("Player.eyes").GetComponent(typeof(scriptAnimation))).SetFrame(0);
					YieldDefault(1);
					return false;
				default:
					((scriptAnimation) GameObject.FindGameObjectWithTag("Player.eyes").GetComponent(typeof(scriptAnimation))).SetFrame(1);
					return Yield(2, new WaitForSeconds(0.1f));
				}
			}
		}
	}
}
