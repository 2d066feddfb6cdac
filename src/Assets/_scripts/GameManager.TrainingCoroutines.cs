/*
 * Runs the timed sequences for the training mini-games as Unity coroutines, and each of them is
 * started from elsewhere with StartCoroutine_Auto. The training 1 and training 2 routines check
 * for a win or a miss, block input through flags such as canPlayTraining1 and t2canTouch, then
 * fade in the shared "t1ending" overlay and slide a win board in from x = 800. The SetCamera
 * routines undo that: they put the camera back at y = 0, hide the overlay, park the boards off
 * screen and, if the matching CanCheer flag is set, pay out the reward once.
 */
using System;
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Only fruit counts of 4, 6 and 8 are checked, and a round is won when training1PairsCompleted
	/// equals that count; for example, 6 fruits with 6 pairs starts the ending. With any other
	/// count this does nothing. The flags are set before the 1 s wait, so play stops while the wait
	/// runs.
	/// </summary>
	public virtual System.Collections.Generic.IEnumerator<WaitForSeconds> SetOwned()
	{
		if (training1NumberOfFruits == 4)
		{
			if (training1PairsCompleted == 4)
			{
				training1CanCheer = true;
				canPlayTraining1 = false;
				yield return new WaitForSeconds(1f);
				StartCoroutine_Auto(FadeInTo(GameObject.FindGameObjectWithTag("t1ending").transform, 0.8f, 0.75f));
				yield return null;
				StartCoroutine_Auto(MoveObject(GameObject.FindGameObjectWithTag("t1.winboard").transform, new Vector3(800f, 0f, -7f), new Vector3(0f, 0f, -7f), 0.5f));
			}
		}
		else if (training1NumberOfFruits == 6)
		{
			if (training1PairsCompleted == 6)
			{
				canPlayTraining1 = false;
				training1CanCheer = true;
				yield return new WaitForSeconds(1f);
				StartCoroutine_Auto(FadeInTo(GameObject.FindGameObjectWithTag("t1ending").transform, 0.8f, 0.75f));
				yield return null;
				StartCoroutine_Auto(MoveObject(GameObject.FindGameObjectWithTag("t1.winboard").transform, new Vector3(800f, 0f, -7f), new Vector3(0f, 0f, -7f), 0.5f));
			}
		}
		else if (training1NumberOfFruits == 8)
		{
			if (training1PairsCompleted == 8)
			{
				training1CanCheer = true;
				canPlayTraining1 = false;
				yield return new WaitForSeconds(1f);
				StartCoroutine_Auto(FadeInTo(GameObject.FindGameObjectWithTag("t1ending").transform, 0.8f, 0.75f));
				yield return null;
				StartCoroutine_Auto(MoveObject(GameObject.FindGameObjectWithTag("t1.winboard").transform, new Vector3(800f, 0f, -7f), new Vector3(0f, 0f, -7f), 0.5f));
			}
		}
	}
    
	/// <summary>
	/// Flips a tile over 30 frames at 6° each, swapping its frame halfway through. Steps 0–14 turn
	/// it 90°, so it is edge-on. The 180° jump at step 15 and another 90° over steps 15–29 give
	/// 360° in all. The tile ends in its starting orientation but shows the new frame.
	/// </summary>
	public virtual System.Collections.Generic.IEnumerator<object> RotateTile1Anim(Transform thisTransform, int tileToRotate, int frameToUse)
	{
		for (int step = 0; step < 30; step++)
		{
			if (step == 15)
			{
				GameObject.FindGameObjectWithTag("t" + tileToRotate).GetComponent<scriptAnimation>().SetFrame(frameToUse);
				thisTransform.Rotate(new Vector3(180f, 0f, 0f));
			}
			thisTransform.Rotate(new Vector3(6f, 0f, 0f));
			yield return null;
		}
	}
    
	/// <summary>
	/// Returns to scene 0 and puts back the overlay alpha and both board positions that the
	/// training 1 ending changed.
	/// </summary>
	public virtual System.Collections.Generic.IEnumerator<WaitForSeconds> SetCamera1()
	{
		currentScene = 0;
		Vector3 cameraPosition = Camera.main.transform.localPosition;
		cameraPosition.y = 0;
		Camera.main.transform.localPosition = cameraPosition;
		Color color = GameObject.FindGameObjectWithTag("t1ending").renderer.material.color;
		color.a = 0;
		GameObject.FindGameObjectWithTag("t1ending").renderer.material.color = color;
		Vector3 loseBoardPosition = GameObject.FindGameObjectWithTag("t1.loseboard").transform.localPosition;
		loseBoardPosition.x = -800;
		GameObject.FindGameObjectWithTag("t1.loseboard").transform.localPosition = loseBoardPosition;
		Vector3 winBoardPosition = GameObject.FindGameObjectWithTag("t1.winboard").transform.localPosition;
		winBoardPosition.x = 800;
		GameObject.FindGameObjectWithTag("t1.winboard").transform.localPosition = winBoardPosition;
		// The flag is cleared before the first yield, so a second call during the 10 s sequence
		// will not pay again. Money is given once, and SetHappyFromTraining is started five times,
		// 2 s apart, before the status goes back to normal.
		if (training1CanCheer)
		{
			training1CanCheer = false;
			StartCoroutine_Auto(SetHappyFromTraining());
			StartCoroutine_Auto(SetMoneyFromTraining1());
			yield return new WaitForSeconds(2f);
			StartCoroutine_Auto(SetHappyFromTraining());
			yield return new WaitForSeconds(2f);
			StartCoroutine_Auto(SetHappyFromTraining());
			yield return new WaitForSeconds(2f);
			StartCoroutine_Auto(SetHappyFromTraining());
			yield return new WaitForSeconds(2f);
			StartCoroutine_Auto(SetHappyFromTraining());
			yield return new WaitForSeconds(2f);
			SetNormalStatus();
		}
	}

	/// <summary>
	/// Does the same as SetCamera1 for training 2, but only the t2 win board is parked. It also
	/// clears the overlay that TouchTile2 fades in.
	/// </summary>
	public virtual System.Collections.Generic.IEnumerator<WaitForSeconds> SetCamera2()
	{
		currentScene = 0;
		Vector3 cameraPosition = Camera.main.transform.localPosition;
		cameraPosition.y = 0;
		Camera.main.transform.localPosition = cameraPosition;
		Color color = GameObject.FindGameObjectWithTag("t1ending").renderer.material.color;
		color.a = 0;
		GameObject.FindGameObjectWithTag("t1ending").renderer.material.color = color;
		Vector3 winBoardPosition = GameObject.FindGameObjectWithTag("t2.winboard").transform.localPosition;
		winBoardPosition.x = 800;
		GameObject.FindGameObjectWithTag("t2.winboard").transform.localPosition = winBoardPosition;
		if (training2CanCheer)
		{
			training2CanCheer = false;
			StartCoroutine_Auto(SetHappyFromTraining());
			StartCoroutine_Auto(SetMoneyFromTraining2());
			yield return new WaitForSeconds(2f);
			StartCoroutine_Auto(SetHappyFromTraining());
			yield return new WaitForSeconds(2f);
			StartCoroutine_Auto(SetHappyFromTraining());
			yield return new WaitForSeconds(2f);
			StartCoroutine_Auto(SetHappyFromTraining());
			yield return new WaitForSeconds(2f);
			StartCoroutine_Auto(SetHappyFromTraining());
			yield return new WaitForSeconds(2f);
			SetNormalStatus();
		}
	}

	/// <summary>
	/// Does the same as SetCamera2 for training 3, using the t3 win board, training3CanCheer and
	/// the training 3 money reward.
	/// </summary>
	public virtual System.Collections.Generic.IEnumerator<WaitForSeconds> SetCamera3()
	{
		currentScene = 0;
		Vector3 cameraPosition = Camera.main.transform.localPosition;
		cameraPosition.y = 0;
		Camera.main.transform.localPosition = cameraPosition;
		Color color = GameObject.FindGameObjectWithTag("t1ending").renderer.material.color;
		color.a = 0;
		GameObject.FindGameObjectWithTag("t1ending").renderer.material.color = color;
		Vector3 winBoardPosition = GameObject.FindGameObjectWithTag("t3.winboard").transform.localPosition;
		winBoardPosition.x = 800;
		GameObject.FindGameObjectWithTag("t3.winboard").transform.localPosition = winBoardPosition;
		if (training3CanCheer)
		{
			training3CanCheer = false;
			StartCoroutine_Auto(SetHappyFromTraining());
			StartCoroutine_Auto(SetMoneyFromTraining3());
			yield return new WaitForSeconds(2f);
			StartCoroutine_Auto(SetHappyFromTraining());
			yield return new WaitForSeconds(2f);
			StartCoroutine_Auto(SetHappyFromTraining());
			yield return new WaitForSeconds(2f);
			StartCoroutine_Auto(SetHappyFromTraining());
			yield return new WaitForSeconds(2f);
			StartCoroutine_Auto(SetHappyFromTraining());
			yield return new WaitForSeconds(2f);
			SetNormalStatus();
		}
	}

	/// <summary>
	/// Restarts training 1 after a loss by sliding the lose board out to x = -800, fading the
	/// overlay out and dealing new fruit. The timer starts again only after 1 s, once those 0.5 s
	/// animations have finished.
	/// </summary>
	public virtual System.Collections.Generic.IEnumerator<WaitForSeconds> doT1onlyOnce()
	{
		StartCoroutine_Auto(MoveObject(GameObject.FindGameObjectWithTag("t1.loseboard").transform, new Vector3(0f, 0f, -7f), new Vector3(-800f, 0f, -7f), 0.5f));
		StartCoroutine_Auto(FadeOutTo(GameObject.FindGameObjectWithTag("t1ending").transform, 0.8f, 0.75f));
		ResetAllFruitStuff();
		PickFruits();
		RandomTheFruit();
		yield return new WaitForSeconds(1f);
		canCountTimeTraining1 = true;
	}

	/// <summary>
	/// Opens training 2 at camera height 2600. Touches stay blocked until 0.5 s have passed.
	/// </summary>
	public virtual System.Collections.Generic.IEnumerator<WaitForSeconds> T2SetUpCondition(int difficulty)
	{
		currentScene = 3;
		HideTrainingMenu();
		// The difficulty is also the highest number the player must reach: TouchTile2 declares a
		// win when training2NextCorrectNumber goes past it.
		training2Difficulty = difficulty;
		ResetAllTraining2();
		RandomTraining2();
		SetTraining2Numbers();
		Vector3 cameraPosition = Camera.main.transform.localPosition;
		cameraPosition.y = 2600;
		Camera.main.transform.localPosition = cameraPosition;
		yield return new WaitForSeconds(0.5f);
		t2canTouch = true;
	}

	/// <summary>
	/// tileNumber is 1-based and is read at index tileNumber - 1 of training2Positions.
	/// </summary>
	public virtual System.Collections.Generic.IEnumerator<WaitForSeconds> TouchTile2(int tileNumber)
	{
		if (training2Positions[tileNumber - 1] == training2NextCorrectNumber)
		{
			training2NextCorrectNumber++;
			RotateTile2(tileNumber, training2Positions[tileNumber - 1]);
			// With difficulty 3, touching the numbers 1, 2 and 3 in order brings the next expected
			// number to 4, which is greater than 3, so the round is won.
			if (training2NextCorrectNumber > training2Difficulty)
			{
				training2CanCheer = true;
				t2canTouch = false;
				yield return new WaitForSeconds(1f);
				StartCoroutine_Auto(FadeInTo(GameObject.FindGameObjectWithTag("t1ending").transform, 0.8f, 0.75f));
				yield return null;
				StartCoroutine_Auto(MoveObject(GameObject.FindGameObjectWithTag("t2.winboard").transform, new Vector3(800f, 0f, -7f), new Vector3(0f, 0f, -7f), 0.5f));
			}
		}
		else if (training2Positions[tileNumber - 1] >= training2NextCorrectNumber)
		{
			t2canTouch = false;
			training2NextCorrectNumber = 1;
			RotateTile2(tileNumber, training2Positions[tileNumber - 1]);
			yield return new WaitForSeconds(1f);
			Training2TileReset();
			t2canTouch = true;
		}
	}

	/// <summary>
	/// Lifts both hands and the body over 0.3 s and holds them until 1.2 s after the start. The
	/// hands are then lowered over 0.5 s and the body over 0.3 s, using the same start and end
	/// points reversed.
	/// </summary>
	public virtual System.Collections.Generic.IEnumerator<WaitForSeconds> ShowPlayerBody()
	{
		StartCoroutine_Auto(MoveObject(GameObject.FindGameObjectWithTag("Player.hand1").transform, new Vector3(-0.2f, 0.11f, -1f), new Vector3(-0.2f, 0.3f, -1f), 0.3f));
		StartCoroutine_Auto(MoveObject(GameObject.FindGameObjectWithTag("Player.hand2").transform, new Vector3(0.2f, 0.11f, -1f), new Vector3(0.2f, 0.3f, -1f), 0.3f));
		StartCoroutine_Auto(MoveObject(GameObject.FindGameObjectWithTag("Player").transform, new Vector3(0f, -60f, -2f), new Vector3(0f, -50f, -2f), 0.3f));
		yield return new WaitForSeconds(1.2f);
		StartCoroutine_Auto(MoveObject(GameObject.FindGameObjectWithTag("Player.hand1").transform, new Vector3(-0.2f, 0.3f, -1f), new Vector3(-0.2f, 0.11f, -1f), 0.5f));
		StartCoroutine_Auto(MoveObject(GameObject.FindGameObjectWithTag("Player.hand2").transform, new Vector3(0.2f, 0.3f, -1f), new Vector3(0.2f, 0.11f, -1f), 0.5f));
		StartCoroutine_Auto(MoveObject(GameObject.FindGameObjectWithTag("Player").transform, new Vector3(0f, -50f, -2f), new Vector3(0f, -60f, -2f), 0.3f));
	}
}
