/*
 * Runs GameManager's short animations as hand-built generator state machines. Each nested
 * generator class keeps the GameManager, plus any argument, when its steps need them, and gives
 * every GetEnumerator call a fresh Enumerator. That Enumerator's MoveNext switches on _state: from
 * any state other than 1 or 2 it runs the default branch, which starts sound or tweens and yields
 * a wait; in state 2 it runs the closing step and ends; state 1 returns false. Scene objects are
 * found by tag at each use, and motion goes through GameManager's MoveObject, FadeIn, FadeOut and
 * SetValueOfMoney coroutines or through iTween.
 */
using System;
using Boo.Lang;
using UnityEngine;

public partial class GameManager : MonoBehaviour
{	

	/// <summary>
	/// Raises the t1 hands and nudges the t1 player, holds, then lowers them; since GetEnumerator
	/// builds a new Enumerator from the stored manager, each run has its own _state and two runs
	/// never interfere.
	/// </summary>
	[Serializable]
	internal sealed class CheerTraining1Generator : GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// Handed on to the Enumerator, whose MoveObject coroutines do the actual motion and must
		/// be started on this MonoBehaviour.
		/// </summary>
		internal GameManager manager;
		public CheerTraining1Generator(GameManager self_) => manager = self_;

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new CheerTraining1Generator.Enumerator(manager);

		[Serializable]
		internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal GameManager manager;
			public Enumerator(GameManager self_) => manager = self_;

			public override bool MoveNext()
			{
				// Two steps per run: default starts the rise and yields a 1.2 second wait, state 2
				// starts the fall and finishes, state 1 only reports that the run is over.
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// Lowering takes 0.5 seconds, slower than the 0.3 second rise, and keeps z at
					// -1 so the objects stay in the same depth layer.
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("t1.hand1").transform, new Vector3(0.2f, 0.3f, -1f), new Vector3(0.2f, 0.11f, -1f), 0.5f));
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("t1.hand2").transform, new Vector3(-0.2f, 0.3f, -1f), new Vector3(-0.2f, 0.11f, -1f), 0.5f));
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("t1.player").transform, new Vector3(-0.3f, -0.02f, -1f), new Vector3(-0.3f, -0.03f, -1f), 0.3f));
					// Parks the enumerator in state 1; the false return ends this run, and any
					// later MoveNext also returns false.
					YieldDefault(1);
					return false;
				default:
					// The three MoveObject coroutines run side by side and MoveNext does not wait
					// for them: hands go from y 0.11 to 0.3 and the player from y -0.03 to -0.02,
					// all in 0.3 seconds.
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("t1.hand1").transform, new Vector3(0.2f, 0.11f, -1f), new Vector3(0.2f, 0.3f, -1f), 0.3f));
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("t1.hand2").transform, new Vector3(-0.2f, 0.11f, -1f), new Vector3(-0.2f, 0.3f, -1f), 0.3f));
					manager.StartCoroutine_Auto(manager.MoveObject(GameObject.FindGameObjectWithTag("t1.player").transform, new Vector3(-0.3f, -0.03f, -1f), new Vector3(-0.3f, -0.02f, -1f), 0.3f));
					// Of the 1.2 seconds, 0.3 covers the rise, leaving about 0.9 seconds held up
					// before state 2 lowers everything.
					return Yield(2, new WaitForSeconds(1.2f));
				}
			}
		}
	}

	/// <summary>
	/// Same steps and offsets as CheerTraining1Generator, applied to the objects tagged t2.
	/// </summary>
	[Serializable]
	internal sealed class CheerTraining2Generator : GenericGenerator<WaitForSeconds>
	{
		internal GameManager manager;
		public CheerTraining2Generator(GameManager self_) => manager = self_;

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new CheerTraining2Generator.Enumerator(manager);

		[Serializable]
		internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal GameManager manager;
			public Enumerator(GameManager self_) => manager = self_;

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

	/// <summary>
	/// Same steps and offsets as CheerTraining1Generator, applied to the objects tagged t3.
	/// </summary>
	[Serializable]
	internal sealed class CheerTraining3Generator : GenericGenerator<WaitForSeconds>
	{
		internal GameManager manager;
		public CheerTraining3Generator(GameManager self_) => manager = self_;

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new CheerTraining3Generator.Enumerator(manager);

		[Serializable]
		internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal GameManager manager;
			public Enumerator(GameManager self_) => manager = self_;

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

	/// <summary>
	/// Same steps and offsets as CheerTraining1Generator, applied to the objects tagged win.
	/// </summary>
	[Serializable]
	internal sealed class CheerFightWinGenerator : GenericGenerator<WaitForSeconds>
	{
		internal GameManager manager;
		public CheerFightWinGenerator(GameManager self_) => manager = self_;

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new CheerFightWinGenerator.Enumerator(manager);

		[Serializable]
		internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal GameManager manager;
			public Enumerator(GameManager self_) => manager = self_;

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

	/// <summary>
	/// Plays the thunder sound, moves the thunder object to a random x, fades two thunder objects
	/// in, then starts their fade-out on the next step.
	/// </summary>
	[Serializable]
	internal sealed class SetThunderStormGenerator : GenericGenerator<object>
	{
		internal GameManager manager;
		public SetThunderStormGenerator(GameManager self_) => manager = self_;

		public override System.Collections.Generic.IEnumerator<object> GetEnumerator() => new SetThunderStormGenerator.Enumerator(manager);

		[Serializable]
		internal sealed class Enumerator : GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
		{
			internal float randomX;
			internal Vector3 thunderPosition;
			internal GameManager manager;
			public Enumerator(GameManager self_) => manager = self_;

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
					// With int arguments Random.Range leaves out the upper bound, so x is a whole
					// number from -300 to 299, stored as a float.
					randomX = UnityEngine.Random.Range(-300, 300);
					// localPosition hands back a Vector3 copy, so x is changed on the copy and the
					// whole vector written back.
					thunderPosition = GameObject.FindGameObjectWithTag("thunder").transform.localPosition;
					thunderPosition.x = randomX;
					GameObject.FindGameObjectWithTag("thunder").transform.localPosition = thunderPosition;
					// Fade-in takes 0.4 seconds here and 0.3 seconds for thunder2; the matching
					// fade-outs in state 2 use the same lengths.
					manager.StartCoroutine_Auto(manager.FadeIn(GameObject.FindGameObjectWithTag("t1thunder").transform, 0.4f));
					manager.StartCoroutine_Auto(manager.FadeIn(GameObject.FindGameObjectWithTag("thunder2").transform, 0.3f));
					// Yields null, which Unity's coroutine runner treats as waiting one frame, so
					// state 2 comes one frame later instead of after a timed wait.
					return YieldDefault(2);
				}
			}
		}
	}

	/// <summary>
	/// Spins the treasure object for 8 seconds, then pays money according to the angle where it
	/// stopped.
	/// </summary>
	[Serializable]
	internal sealed class SpinTreasureGenerator : GenericGenerator<WaitForSeconds>
	{
		internal GameManager manager;
		public SpinTreasureGenerator(GameManager self_) => manager = self_;

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new SpinTreasureGenerator.Enumerator(manager);

		[Serializable]
		internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal int targetRotation;
			internal GameManager manager;
			public Enumerator(GameManager self_) => manager = self_;

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// The final z angle picks one of eight 45 degree sectors; only the sectors
					// centred on 0, 90, 180 and 270 degrees pay, 10, 200, 50 and 500 in that
					// order. For example, a target of 1530 is 4 turns plus 90 degrees, landing in
					// the 200 sector.
					if (GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z >= 337.5f ||
					    (GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z >= 0f &&
					     GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z < 22.5f))
					{
						// A stop in a sector centred on 45, 135, 225 or 315 degrees matches none
						// of these tests and pays nothing.
						manager.StartCoroutine_Auto(manager.SetAnimationMoney(10));
					}

					if (GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z >= 67.5f &&
					    GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z < 112.5f)
					{
						manager.StartCoroutine_Auto(manager.SetAnimationMoney(200));
					}

					if (GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z >= 157.5f &&
					    GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z < 202.5f)
					{
						manager.StartCoroutine_Auto(manager.SetAnimationMoney(50));
					}

					if (GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z >= 247.5f &&
					    GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z < 292.5f)
					{
						manager.StartCoroutine_Auto(manager.SetAnimationMoney(500));
					}

					YieldDefault(1);
					return false;
				default:
					// The int overload leaves out 2160, so the spin covers four full turns plus 0
					// to 359 degrees.
					targetRotation = UnityEngine.Random.Range(1440, 2160);
					var hash = new Hash();
					hash.Add("z", targetRotation);
					hash.Add("transition", "easeInQuint");
					hash.Add("time", 8);
					// iTween turns the z angle toward the target over 8 seconds, starting slowly
					// and speeding up toward the end.
					iTween.RotateTo(GameObject.FindGameObjectWithTag("treasure"), hash);
					// Waits 8.2 seconds, the 8 second tween plus a margin, so state 2 reads the
					// angle only after the spin has stopped.
					return Yield(2, new WaitForSeconds(8.2f));
				}
			}
		}
	}

	/// <summary>
	/// Shows a rising, fading +amount text with a coin sound, then adds the amount through
	/// SetValueOfMoney.
	/// </summary>
	[Serializable]
	internal sealed class SetAnimationMoneyGenerator : GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// Copied into every Enumerator, so each run pays the amount given when the generator was
		/// built.
		/// </summary>
		internal int amountOfMoney;
		internal GameManager manager;
		public SetAnimationMoneyGenerator(int amountOfMoney, GameManager self_)
		{
			this.amountOfMoney = amountOfMoney;
			manager = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new SetAnimationMoneyGenerator.Enumerator(amountOfMoney, manager);

		[Serializable]
		internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal Vector3 textPosition;
			internal Color textColor;
			internal int amountOfMoney;
			internal GameManager manager;
			public Enumerator(int amountOfMoney, GameManager self_)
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
					((TextMesh) GameObject.FindGameObjectWithTag("text.xpAdd").GetComponent(typeof(TextMesh))).text = "+" + amountOfMoney;
					textPosition = GameObject.FindGameObjectWithTag("text.xpAdd").transform.localPosition;
					// A previous run leaves the text at y 590 and fully transparent, so its start
					// height and alpha are set again before the new tweens.
					textPosition.y = 480;
					GameObject.FindGameObjectWithTag("text.xpAdd").transform.localPosition = textPosition;
					textColor = GameObject.FindGameObjectWithTag("text.xpAdd").renderer.material.color;
					textColor.a = 1f;
					GameObject.FindGameObjectWithTag("text.xpAdd").renderer.material.color = textColor;
					var moveArgs = new Hash();
					moveArgs.Add("y", 590);
					moveArgs.Add("transition", "linear");
					moveArgs.Add("time", 2);
					moveArgs.Add("isLocal", true);
					// Moves the text in local space from y 480 to 590 at a steady speed over 2
					// seconds.
					iTween.MoveTo(GameObject.FindGameObjectWithTag("text.xpAdd"), moveArgs);
					var fadeArgs = new Hash();
					fadeArgs.Add("a", 0);
					fadeArgs.Add("transition", "linear");
					fadeArgs.Add("time", 1);
					// The fade waits 1 second and then lasts 1 second, so the text is fully gone
					// when the 2 second move ends.
					fadeArgs.Add("delay", 1);
					iTween.FadeTo(GameObject.FindGameObjectWithTag("text.xpAdd"), fadeArgs);
					// After 1 second state 2 adds the money, while the text goes on rising and
					// fading for another second.
					return Yield(2, new WaitForSeconds(1));
				}
			}
		}
	}

	/// <summary>
	/// Opens the eyes on frame 1 for 0.1 seconds, then sets frame 0; it needs no manager, as only
	/// static tag lookups are used.
	/// </summary>
	[Serializable]
	internal sealed class SetEyesGenerator : GenericGenerator<WaitForSeconds>
	{
		public SetEyesGenerator()
		{
		}
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() => new SetEyesGenerator.Enumerator();

		[Serializable]
		internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			public Enumerator()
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
