/*
 * Switches between the game's screens by moving the main camera and some interface boards to fixed
 * vertical positions and recording the active screen in currentScene. The values set here are 0
 * (main), 1 (training menu), 2 (first training game), 6 (pre-tournament) and 7 (fight); 3 and 4
 * are only checked. Camera y positions are 0, -1300, 1300, 5200 and 6500. A fight runs
 * SetTournament, then SetOpponent picks the backdrop and sets the enemy's stats from currentLevel.
 * GivePunch resolves each player attack: it saves a lower level when the enemy falls, or starts
 * the enemy's turn.
 */
using UnityEngine;
using System.Collections;


public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Clears the overlay and slides back the result boards of the training game being left, then
	/// points the camera at the training menu.
	/// </summary>
	public virtual void ToTrainingScene()
	{
		CancelTutorial1();
		
		// Color is a struct, so the alpha is changed on a copy that is then written back to the
		// material.
		Color endingColor=GameObject.FindGameObjectWithTag("t1ending").renderer.material.color;
		endingColor.a=0;
		GameObject.FindGameObjectWithTag("t1ending").renderer.material.color=endingColor;
		
		// Only the first training game has a lose board to reset; games 2 and 3 reset only their
		// win board, to x 800.
		if(currentScene==2)
		{
			Vector3 loseBoardPosition=GameObject.FindGameObjectWithTag("t1.loseboard").transform.localPosition;
			loseBoardPosition.x=(-800);
			GameObject.FindGameObjectWithTag("t1.loseboard").transform.localPosition=loseBoardPosition;
			Vector3 winBoard1Position=GameObject.FindGameObjectWithTag("t1.winboard").transform.localPosition;
			winBoard1Position.x=800;
			GameObject.FindGameObjectWithTag("t1.winboard").transform.localPosition=winBoard1Position;
		}
		if(currentScene==3)
		{
			Vector3 winBoard2Position=GameObject.FindGameObjectWithTag("t2.winboard").transform.localPosition;
			winBoard2Position.x=800;
			GameObject.FindGameObjectWithTag("t2.winboard").transform.localPosition=winBoard2Position;
		}
		if(currentScene==4)
		{
			Vector3 winBoard3Position=GameObject.FindGameObjectWithTag("t3.winboard").transform.localPosition;
			winBoard3Position.x=800;
			GameObject.FindGameObjectWithTag("t3.winboard").transform.localPosition=winBoard3Position;
		}
		
		currentScene=1;
		Vector3 cameraPosition=Camera.main.transform.localPosition;
		cameraPosition.y=-1300;
		Camera.main.transform.localPosition=cameraPosition;
	}
	
	/// <summary>
	/// Puts the status and coin displays back at y 470 and 555. SetPreTournament lifts them to 5670
	/// and 5755, which is the same 470 and 555 above its camera height of 5200.
	/// </summary>
	public virtual void ToMainScene()
	{
		Color endingColor=GameObject.FindGameObjectWithTag("t1ending").renderer.material.color;
		endingColor.a=0;
		GameObject.FindGameObjectWithTag("t1ending").renderer.material.color=endingColor;
		Vector3 statusPosition=GameObject.FindGameObjectWithTag("mainStatus").transform.localPosition;
		statusPosition.y=470;
		GameObject.FindGameObjectWithTag("mainStatus").transform.localPosition=statusPosition;
		Vector3 coinBoardPosition=GameObject.FindGameObjectWithTag("display.CoinBoard").transform.localPosition;
		coinBoardPosition.y=555;
		GameObject.FindGameObjectWithTag("display.CoinBoard").transform.localPosition=coinBoardPosition;
		// Only scenes 1 and 6 reset currentScene to 0, and only scene 1 also closes the training
		// board. Every other scene keeps its number, but the camera still moves to y 0.
		if(currentScene==1)
		{
			currentScene=0;
		
			HideTrainingMenu();
		}
		if(currentScene==6)
			currentScene=0;
		Vector3 cameraPosition=Camera.main.transform.localPosition;
		cameraPosition.y=0;
		Camera.main.transform.localPosition=cameraPosition;
	}
	
	/// <summary>
	/// Opens training board 1, 2 or 3 over the menu. It records the choice in trainingSelection so
	/// HideTrainingMenu knows which board to slide away. Any other number is still recorded but
	/// moves no board.
	/// </summary>
	public virtual void ShowTrainingMenu(int menuNumber)
	{
		DisableTrainingBackground();
		StartCoroutine_Auto(FadeInTo(GameObject.FindGameObjectWithTag("t1ending").transform,0.8f,0.75f));
		trainingSelection=menuNumber;
		switch(menuNumber)
		{
			case 1:
				iTween.MoveTo(GameObject.FindGameObjectWithTag("board.t1"),new Hashtable{{"x",0},{"transition","easeInBack"},{"time",1}});	
				break;
			case 2:
				iTween.MoveTo(GameObject.FindGameObjectWithTag("board.t2"),new Hashtable{{"x",0},{"transition","easeInBack"},{"time",1}});
				break;
			case 3:
				iTween.MoveTo(GameObject.FindGameObjectWithTag("board.t3"),new Hashtable{{"x",0},{"transition","easeInBack"},{"time",1}});
				break;
		}
	}
	
	/// <summary>
	/// Sends the selected board off screen. Boards 1 and 3 leave to x -900 and board 2 to x 900. It
	/// also fades the overlay and makes the background buttons usable again.
	/// </summary>
	public virtual void HideTrainingMenu()
	{
		EnableTrainingBackground();
		StartCoroutine_Auto(FadeOutTo(GameObject.FindGameObjectWithTag("t1ending").transform,0.8f,0.75f));
		switch(trainingSelection)
		{
			case 1:
				iTween.MoveTo(GameObject.FindGameObjectWithTag("board.t1"),new Hashtable{{"x",(-900)},{"transition","easeInBack"},{"time",1}});	
				break;
			case 2:
				iTween.MoveTo(GameObject.FindGameObjectWithTag("board.t2"),new Hashtable{{"x",900},{"transition","easeInBack"},{"time",1}});
				break;
			case 3:
				iTween.MoveTo(GameObject.FindGameObjectWithTag("board.t3"),new Hashtable{{"x",(-900)},{"transition","easeInBack"},{"time",1}});
				break;
		}
	}
	
	/// <summary>
	/// Layer 2 is Unity's built-in Ignore Raycast layer, so physics raycasts skip these four
	/// buttons while a training board covers them.
	/// </summary>
	public virtual void DisableTrainingBackground()
	{
		GameObject.FindGameObjectWithTag("button.training1").layer=2;
		GameObject.FindGameObjectWithTag("button.training2").layer=2;
		GameObject.FindGameObjectWithTag("button.training3").layer=2;
		GameObject.FindGameObjectWithTag("button.goBack").layer=2;
	}
	
	/// <summary>
	/// Puts the four buttons back on layer 0, the Default layer, so raycasts reach them again.
	/// </summary>
	public virtual void EnableTrainingBackground()
	{
		GameObject.FindGameObjectWithTag("button.training1").layer=0;
		GameObject.FindGameObjectWithTag("button.training2").layer=0;
		GameObject.FindGameObjectWithTag("button.training3").layer=0;
		GameObject.FindGameObjectWithTag("button.goBack").layer=0;
	}
	
	/// <summary>
	/// Sets currentScene to 2 and closes the menu before the game state is rebuilt. The difficulty
	/// is stored first, so the fruit setup calls that follow see the new count.
	/// </summary>
	public virtual IEnumerator   StartTraining1(int difficulty)
	{
		currentScene=2;
		HideTrainingMenu();
		training1NumberOfFruits=difficulty;
		ResetAllFruitStuff();
		PickFruits();
		RandomTheFruit();
		Vector3 cameraPosition=Camera.main.transform.localPosition;
		cameraPosition.y=1300;
		Camera.main.transform.localPosition=cameraPosition;
		// The training timer starts only one second after the camera jump, so the clock does not
		// run during that second.
		yield return new WaitForSeconds(1);
		canCountTimeTraining1=true;
	}
	
	/// <summary>
	/// Moves the status and coin displays up along with the camera. Each keeps its offset of 470
	/// and 555 above the camera at 5200.
	/// </summary>
	public virtual void SetPreTournament()
	{
		CancelTutorial1();
		currentScene=6;
		Vector3 statusPosition=GameObject.FindGameObjectWithTag("mainStatus").transform.localPosition;
		statusPosition.y=5670;
		GameObject.FindGameObjectWithTag("mainStatus").transform.localPosition=statusPosition;
		Vector3 coinBoardPosition=GameObject.FindGameObjectWithTag("display.CoinBoard").transform.localPosition;
		coinBoardPosition.y=5755;
		GameObject.FindGameObjectWithTag("display.CoinBoard").transform.localPosition=coinBoardPosition;
		Vector3 cameraPosition=Camera.main.transform.localPosition;
		cameraPosition.y=5200;
		Camera.main.transform.localPosition=cameraPosition;
	}
	
	/// <summary>
	/// SetOpponent must run before the health texts are written, because it sets enemyHealth for
	/// the current level.
	/// </summary>
	public virtual void SetTournament()
	{
		soundMenu.Pause();
		((fightStanceScript)GameObject.FindGameObjectWithTag("Hero").GetComponent(typeof(fightStanceScript))).canStance=true;
		((fightStanceScript)GameObject.FindGameObjectWithTag("Enemy").GetComponent(typeof(fightStanceScript))).canStance=true;
		currentScene=7;
		
		SetOpponent();
		
		((TextMesh)GameObject.FindGameObjectWithTag("text.enemyHealthShow").GetComponent(typeof(TextMesh))).text = (string.Empty+enemyHealth);
		((TextMesh)GameObject.FindGameObjectWithTag("text.heroHealthShow").GetComponent(typeof(TextMesh))).text = (string.Empty+currentGameHealth);
		
		// The tile roll starts only after SetOpponent has set rollSpeed for this level.
		StartCoroutine_Auto(RollTiles());
		Vector3 cameraPosition=Camera.main.transform.localPosition;
		cameraPosition.y=6500;
		Camera.main.transform.localPosition=cameraPosition;
	}
	
	public virtual void SetOpponent()
	{
		// The int overload of Random.Range excludes its upper bound, so opponent is 0 to 6. Only
		// 3, a 1-in-7 chance, gives the storm backdrop with rain and thunder.
		int opponent=Random.Range(0,7);
		
		if(opponent==3)
		{
			GameObject.FindGameObjectWithTag("backFight1").renderer.enabled=false;
			GameObject.FindGameObjectWithTag("backFight2").renderer.enabled=true;
			GameObject.FindGameObjectWithTag("clouds1").renderer.enabled=false;
			GameObject.FindGameObjectWithTag("clouds2").renderer.enabled=true;
			GameObject.FindGameObjectWithTag("rain1").renderer.enabled=true;
			GameObject.FindGameObjectWithTag("rain2").renderer.enabled=true;
			canThunder=true;
		}
		else
		{
			GameObject.FindGameObjectWithTag("backFight1").renderer.enabled=true;
			GameObject.FindGameObjectWithTag("backFight2").renderer.enabled=false;
			GameObject.FindGameObjectWithTag("clouds1").renderer.enabled=true;
			GameObject.FindGameObjectWithTag("clouds2").renderer.enabled=false;
			GameObject.FindGameObjectWithTag("rain1").renderer.enabled=false;
			GameObject.FindGameObjectWithTag("rain2").renderer.enabled=false;		
		}
		
		// Level 1 plays soundBattle2; every other level plays soundBattle1.
		if(currentLevel==1)
			soundBattle2.Play();
		else
			soundBattle1.Play();
			
			
		// Levels count down from 28, the easiest, to 1, the last. For example, 28 gives health 6,
		// strength 1 and roll 0.35, while 1 gives 100, 42 and 0.15. rollSpeed drops to 0.3 at 26,
		// 0.25 at 17, 0.2 at 9 and 0.15 at 3. A level outside 1 to 28 keeps the previous stats.
		switch(currentLevel)
		{
			case 28:
				rollSpeed=0.35f;
				enemyHealth=6;
				enemyStrength=1;
				break;
			case 27:
				rollSpeed=0.35f;
				enemyHealth=7;
				enemyStrength=1;
				break;
			case 26:
				rollSpeed=0.3f;
				enemyHealth=8;
				enemyStrength=2;
				break;
			case 25:
				rollSpeed=0.3f;
				enemyHealth=10;
				enemyStrength=2;
				break;	
				
			case 24:
				rollSpeed=0.3f;
				enemyHealth=12;
				enemyStrength=3;
				break;
				
			case 23:
				rollSpeed=0.3f;
				enemyHealth=14;
				enemyStrength=3;
				break;
			
			case 22:
				rollSpeed=0.3f;
				enemyHealth=18;
				enemyStrength=3;
				break;
				
			case 21:
				rollSpeed=0.3f;
				enemyHealth=20;
				enemyStrength=4;
				break;	
			
			case 20:
				rollSpeed=0.3f;
				enemyHealth=22;
				enemyStrength=4;
				break;
			
				
			case 19:
				rollSpeed=0.3f;
				enemyHealth=24;
				enemyStrength=5;
				break;
				
			case 18:
				rollSpeed=0.3f;
				enemyHealth=26;
				enemyStrength=5;
				break;			
			
			case 17:
				rollSpeed=0.25f;
				enemyHealth=28;
				enemyStrength=5;
				break;
				
			
			case 16:
				rollSpeed=0.25f;
				enemyHealth=32;
				enemyStrength=8;
				break;
				
			case 15:
				rollSpeed=0.25f;
				enemyHealth=34;
				enemyStrength=8;
				break;
				
			case 14:
				rollSpeed=0.25f;
				enemyHealth=36;
				enemyStrength=8;
				break;	
				
			case 13:
				rollSpeed=0.25f;
				enemyHealth=40;
				enemyStrength=10;
				break;
				
			case 12:
				rollSpeed=0.25f;
				enemyHealth=44;
				enemyStrength=12;
				break;			
			
			case 11:
				rollSpeed=0.25f;
				enemyHealth=46;
				enemyStrength=14;
				break;
				
			case 10:
				rollSpeed=0.25f;
				enemyHealth=48;
				enemyStrength=16;
				break;		
				
			case 9:
				rollSpeed=0.2f;
				enemyHealth=56;
				enemyStrength=18;
				break;
				
			case 8:
				rollSpeed=0.2f;
				enemyHealth=60;
				enemyStrength=18;
				break;
				
			case 7:
				rollSpeed=0.2f;
				enemyHealth=65;
				enemyStrength=22;
				break;
				
			case 6:
				rollSpeed=0.2f;
				enemyHealth=70;
				enemyStrength=22;
				break;
				
			case 5:
				rollSpeed=0.2f;
				enemyHealth=75;
				enemyStrength=24;
				break;
				
			case 4:
				rollSpeed=0.2f;
				enemyHealth=80;
				enemyStrength=26;
				break;		
			
			case 3:
				rollSpeed=0.15f;
				enemyHealth=85;
				enemyStrength=28;
				break;
				
			case 2:
				rollSpeed=0.15f;
				enemyHealth=90;
				enemyStrength=30;
				break;
				
			case 1:
				rollSpeed=0.15f;
				enemyHealth=100;
				enemyStrength=42;
				break;
		}
		
		((scriptAnimation)GameObject.FindGameObjectWithTag("Enemy").GetComponent(typeof(scriptAnimation))).SetFrame(currentLevel);
		((scriptAnimation)GameObject.FindGameObjectWithTag("Enemy.hand1").GetComponent(typeof(scriptAnimation))).SetFrame(currentLevel);
		((scriptAnimation)GameObject.FindGameObjectWithTag("Enemy.hand2").GetComponent(typeof(scriptAnimation))).SetFrame(currentLevel);

		
	}
	
	/// <summary>
	/// Both hand tweens are queued at once. The second has a 0.25 s delay, so it starts as the 0.25
	/// s outward move ends.
	/// </summary>
	public virtual IEnumerator   GivePunch()
	{
		canPunch=false;
		iTween.MoveTo(GameObject.FindGameObjectWithTag("Hero.hand2"),new Hashtable{{"x",0.45f},{"y",0.15f},{"isLocal",true},{"transition","linear"},{"time",0.25f}});
		iTween.MoveTo(GameObject.FindGameObjectWithTag("Hero.hand2"),new Hashtable{{"x",0.07f},{"y",-0.016f},{"isLocal",true},{"transition","linear"},{"time",0.3f},{"delay",0.25f}});
		// The punch lands only when currentHit equals currentGoodHit. Either way the tile roll
		// stops, and the result is applied 0.2 s later, followed by a 1 s wait.
		if(currentHit==currentGoodHit)
		{
			canRollTiles=false;
			yield return new WaitForSeconds(0.2f);
			GetPunchHit();
			yield return new WaitForSeconds(1);
		}
		else
		{
			canRollTiles=false;
			
			yield return new WaitForSeconds(0.2f);
			
			GetPunchMiss();
			yield return new WaitForSeconds(1);
		}
		
		// enemyHealth is checked only after GetPunchHit or GetPunchMiss has run.
		if(enemyHealth<=0)
		{
			// Beating a level lowers currentLevel by one. Beating level 1 gives 0, which marks the
			// player as winner and wraps the level back to 28. The new level is saved under the
			// "Level" key.
			currentLevel--;
			if(currentLevel<1)
			{
				itsWinner=true;
				currentLevel=28;
			}
			PlayerPrefs.SetInt("Level",currentLevel);
			PlayerPrefs.Save();
			SetLevelCorrect();
			yield return new WaitForSeconds(1.5f);
			soundSucess.Play();
			// itsWinner is cleared before SetChampion starts, so the next win takes the normal
			// SetWin path.
			if(itsWinner)
			{
			itsWinner=false;
			StartCoroutine_Auto(SetChampion());
			}
			else
				SetWin();	
	
		}
		else
			StartCoroutine_Auto(EnemyPunchTurn());
	}
	
	
	
	/// <summary>
	/// Returns from a won fight to the main screen. It resets the enemy's height and rotation z,
	/// puts the status and coin displays back at 470 and 555, and starts fading in the overlay.
	/// </summary>
	public virtual IEnumerator   SetButtonWinner()
	{
		soundMenu.Play();
		Vector3 enemyPosition=GameObject.FindGameObjectWithTag("Enemy").transform.localPosition;
		enemyPosition.y=0;
		GameObject.FindGameObjectWithTag("Enemy").transform.localPosition=enemyPosition;
		Quaternion enemyRotation=GameObject.FindGameObjectWithTag("Enemy").transform.rotation;
		enemyRotation.z=0;
		GameObject.FindGameObjectWithTag("Enemy").transform.rotation=enemyRotation;
		Vector3 statusPosition=GameObject.FindGameObjectWithTag("mainStatus").transform.localPosition;
		statusPosition.y=470;
		GameObject.FindGameObjectWithTag("mainStatus").transform.localPosition=statusPosition;
		Vector3 coinBoardPosition=GameObject.FindGameObjectWithTag("display.CoinBoard").transform.localPosition;
		coinBoardPosition.y=555;
		GameObject.FindGameObjectWithTag("display.CoinBoard").transform.localPosition=coinBoardPosition;
		StartCoroutine_Auto(FadeInTo(GameObject.FindGameObjectWithTag("t1ending").transform,0.8f,1));
		
		// The camera jumps only after the 0.8 s wait, while the overlay is being faded in. The
		// overlay is faded out again after the jump.
		yield return new WaitForSeconds(0.8f);
		currentScene=0;
		Vector3 cameraPosition=Camera.main.transform.localPosition;
		cameraPosition.y=0;
		Camera.main.transform.localPosition=cameraPosition;
		StartCoroutine_Auto(FadeOutTo(GameObject.FindGameObjectWithTag("t1ending").transform,0.8f,1));
		
		Vector3 winnerHandPosition=GameObject.FindGameObjectWithTag("winner.hand").transform.localPosition;
		winnerHandPosition.y=-0.05f;
		GameObject.FindGameObjectWithTag("winner.hand").transform.localPosition=winnerHandPosition;
	}
}
