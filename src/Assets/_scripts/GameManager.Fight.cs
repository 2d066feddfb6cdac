using UnityEngine;
using Boo.Lang;

public partial class GameManager : MonoBehaviour
{
	public virtual void  SetLose()
	{
		if (typeof(AdMobAndroid) != null && PlayerPrefs.GetInt("hasAds", 1) == 1) {
			AdMobAndroid.displayInterstital();
			canRequestNewBig = true;
		}
		soundBattle1.Pause();
		soundBattle2.Pause();
		GameObject loseBoard;
		loseBoard = GameObject.FindGameObjectWithTag("lose.Board");
		Hash args1;
		args1 = new Hash();
		args1.Add("x", 0);
		args1.Add("time", 0.5f);
		iTween.MoveTo(loseBoard, args1);
	}
	
	public virtual void  SetWin()
	{
		soundBattle1.Pause();
		soundBattle2.Pause();
		fightCanCheer = true;
		GameObject winBoard;
		winBoard = GameObject.FindGameObjectWithTag("win.Board");
		Hash args2;
		args2 = new Hash();
		args2.Add("x", 0);
		args2.Add("time", 0.5f);
		iTween.MoveTo(winBoard, args2);
	}
	
	public virtual void  GetPunchHit()
	{
		soundPunchHit.Play();
		if (hasMagicPunch)
			((TextMesh)GameObject.FindGameObjectWithTag("text.heroHit").GetComponent(typeof(TextMesh))).text = "Super Hit!";
		else
			((TextMesh)GameObject.FindGameObjectWithTag("text.heroHit").GetComponent(typeof(TextMesh))).text = "Hit!";
		int newY;
		newY = 195;
		Vector3 tempPos1;
		tempPos1 = GameObject.FindGameObjectWithTag("text.heroHit").transform.localPosition;
		tempPos1.y = newY;
		GameObject.FindGameObjectWithTag("text.heroHit").transform.localPosition = tempPos1;
		int newAlpha1;
		newAlpha1 = 1;
		Color tempColor1;
		tempColor1 = GameObject.FindGameObjectWithTag("text.heroHit").renderer.material.color;
		tempColor1.a = newAlpha1;
		GameObject.FindGameObjectWithTag("text.heroHit").renderer.material.color = tempColor1;
		Hash args10;
		args10 = new Hash();
		args10.Add("y", 250);
		args10.Add("transition", "linear");
		args10.Add("time", 1);
		args10.Add("isLocal", true);
		Hash args11;
		args11 = new Hash();
		args11.Add("a", 0);
		args11.Add("transition", "linear");
		args11.Add("time", 1);
		args11.Add("isLocal", true);
		iTween.MoveTo(GameObject.FindGameObjectWithTag("text.heroHit"), args10);
		iTween.FadeTo(GameObject.FindGameObjectWithTag("text.heroHit"), args11);
		if (hasMagicPunch) {
			int newAlpha2;
			newAlpha2 = 1;
			Color tempColor2;
			tempColor2 = GameObject.FindGameObjectWithTag("punch.hit2").renderer.material.color;
			tempColor2.a = newAlpha2;
			GameObject.FindGameObjectWithTag("punch.hit2").renderer.material.color = tempColor2;
			Hash args12;
			args12 = new Hash();
			args12.Add("a", 0);
			args12.Add("transition", "linear");
			args12.Add("time", 0.5f);
			args12.Add("isLocal", true);
			iTween.FadeTo(GameObject.FindGameObjectWithTag("punch.hit2"), args12);
		}
		int newX;
		newX = 95;
		Vector3 tempPos2;
		tempPos2 = GameObject.FindGameObjectWithTag("punch.hit").transform.localPosition;
		tempPos2.x = newX;
		GameObject.FindGameObjectWithTag("punch.hit").transform.localPosition = tempPos2;
		newY = 95;
		Vector3 tempPos3;
		tempPos3 = GameObject.FindGameObjectWithTag("punch.hit").transform.localPosition;
		tempPos3.y = newY;
		GameObject.FindGameObjectWithTag("punch.hit").transform.localPosition = tempPos3;
		int newAlpha3;
		newAlpha3 = 1;
		Color tempColor3;
		tempColor3 = GameObject.FindGameObjectWithTag("punch.hit").renderer.material.color;
		tempColor3.a = newAlpha3;
		GameObject.FindGameObjectWithTag("punch.hit").renderer.material.color = tempColor3;
		Hash args13;
		args13 = new Hash();
		args13.Add("a", 0);
		args13.Add("transition", "linear");
		args13.Add("time", 0.5f);
		args13.Add("isLocal", true);
		iTween.FadeTo(GameObject.FindGameObjectWithTag("punch.hit"), args13);
		Hash args14;
		args14 = new Hash();
		args14.Add("z", - 10);
		args14.Add("transition", "linear");
		args14.Add("time", 0.25f);
		args14.Add("isLocal", true);
		iTween.RotateTo(GameObject.FindGameObjectWithTag("Enemy"), args14);
		Hash args15;
		args15 = new Hash();
		args15.Add("z", 0);
		args15.Add("transition", "linear");
		args15.Add("time", 0.25f);
		args15.Add("delay", 0.25f);
		args15.Add("isLocal", true);
		iTween.RotateTo(GameObject.FindGameObjectWithTag("Enemy"), args15);
		if (hasMagicPunch) {
			((scriptAnimation)GameObject.FindGameObjectWithTag("Hero.hand1").GetComponent(typeof(scriptAnimation))).SetFrame(0);
			((scriptAnimation)GameObject.FindGameObjectWithTag("Hero.hand2").GetComponent(typeof(scriptAnimation))).SetFrame(0);
			hasMagicPunch = false;
			enemyHealth -= currentStrength * 2;
		}
		else
			enemyHealth -= currentStrength;
		if (enemyHealth <= 0) {
			((fightStanceScript)GameObject.FindGameObjectWithTag("Enemy").GetComponent(typeof(fightStanceScript))).canStance = false;
			iTween.Stop(GameObject.FindGameObjectWithTag("Enemy"));
			((TextMesh)GameObject.FindGameObjectWithTag("text.enemyHealthShow").GetComponent(typeof(TextMesh))).text = "0";
			Hash args16;
			args16 = new Hash();
			args16.Add("z", - 85);
			args16.Add("time", 1);
			args16.Add("isLocal", true);
			iTween.RotateTo(GameObject.FindGameObjectWithTag("Enemy"), args16);
			Hash args17;
			args17 = new Hash();
			args17.Add("y", - 115);
			args17.Add("time", 1);
			args17.Add("isLocal", true);
			iTween.MoveTo(GameObject.FindGameObjectWithTag("Enemy"), args17);
		}
		else
			((TextMesh)GameObject.FindGameObjectWithTag("text.enemyHealthShow").GetComponent(typeof(TextMesh))).text = "" + enemyHealth;
	}
	
	public virtual void  GetPunchMiss()
	{
		soundPunchMiss.Play();
		((TextMesh)GameObject.FindGameObjectWithTag("text.heroHit").GetComponent(typeof(TextMesh))).text = "Miss!";
		int newY;
		newY = 195;
		Vector3 tempPos4;
		tempPos4 = GameObject.FindGameObjectWithTag("text.heroHit").transform.localPosition;
		tempPos4.y = newY;
		GameObject.FindGameObjectWithTag("text.heroHit").transform.localPosition = tempPos4;
		int newAlpha4;
		newAlpha4 = 1;
		Color tempColor4;
		tempColor4 = GameObject.FindGameObjectWithTag("text.heroHit").renderer.material.color;
		tempColor4.a = newAlpha4;
		GameObject.FindGameObjectWithTag("text.heroHit").renderer.material.color = tempColor4;
		Hash args18;
		args18 = new Hash();
		args18.Add("y", 250);
		args18.Add("transition", "linear");
		args18.Add("time", 1);
		args18.Add("isLocal", true);
		Hash args19;
		args19 = new Hash();
		args19.Add("a", 0);
		args19.Add("transition", "linear");
		args19.Add("time", 1);
		args19.Add("isLocal", true);
		iTween.MoveTo(GameObject.FindGameObjectWithTag("text.heroHit"), args18);
		iTween.FadeTo(GameObject.FindGameObjectWithTag("text.heroHit"), args19);
	}
	
	public virtual void  GetEnemyPunchHit()
	{
		soundPunchHit.Play();
		if (hasMagicDefense)
			((TextMesh)GameObject.FindGameObjectWithTag("text.enemyHit").GetComponent(typeof(TextMesh))).text = "Resist!";
		else
			((TextMesh)GameObject.FindGameObjectWithTag("text.enemyHit").GetComponent(typeof(TextMesh))).text = "Hit!";
		int newY;
		newY = 195;
		Vector3 tempPos5;
		tempPos5 = GameObject.FindGameObjectWithTag("text.enemyHit").transform.localPosition;
		tempPos5.y = newY;
		GameObject.FindGameObjectWithTag("text.enemyHit").transform.localPosition = tempPos5;
		int newAlpha5;
		newAlpha5 = 1;
		Color tempColor5;
		tempColor5 = GameObject.FindGameObjectWithTag("text.enemyHit").renderer.material.color;
		tempColor5.a = newAlpha5;
		GameObject.FindGameObjectWithTag("text.enemyHit").renderer.material.color = tempColor5;
		Hash args20;
		args20 = new Hash();
		args20.Add("y", 250);
		args20.Add("transition", "linear");
		args20.Add("time", 1);
		args20.Add("isLocal", true);
		Hash args21;
		args21 = new Hash();
		args21.Add("a", 0);
		args21.Add("transition", "linear");
		args21.Add("time", 1);
		args21.Add("isLocal", true);
		iTween.MoveTo(GameObject.FindGameObjectWithTag("text.enemyHit"), args20);
		iTween.FadeTo(GameObject.FindGameObjectWithTag("text.enemyHit"), args21);
		int newX;
		newX = - 110;
		Vector3 tempPos6;
		tempPos6 = GameObject.FindGameObjectWithTag("punch.hit").transform.localPosition;
		tempPos6.x = newX;
		GameObject.FindGameObjectWithTag("punch.hit").transform.localPosition = tempPos6;
		newY = 95;
		Vector3 tempPos7;
		tempPos7 = GameObject.FindGameObjectWithTag("punch.hit").transform.localPosition;
		tempPos7.y = newY;
		GameObject.FindGameObjectWithTag("punch.hit").transform.localPosition = tempPos7;
		int newAlpha6;
		newAlpha6 = 1;
		Color tempColor6;
		tempColor6 = GameObject.FindGameObjectWithTag("punch.hit").renderer.material.color;
		tempColor6.a = newAlpha6;
		GameObject.FindGameObjectWithTag("punch.hit").renderer.material.color = tempColor6;
		Hash args22;
		args22 = new Hash();
		args22.Add("a", 0);
		args22.Add("transition", "linear");
		args22.Add("time", 0.5f);
		args22.Add("isLocal", true);
		iTween.FadeTo(GameObject.FindGameObjectWithTag("punch.hit"), args22);
		Hash args23;
		args23 = new Hash();
		args23.Add("z", 10);
		args23.Add("transition", "linear");
		args23.Add("time", 0.25f);
		args23.Add("isLocal", true);
		iTween.RotateTo(GameObject.FindGameObjectWithTag("Hero"), args23);
		Hash args24;
		args24 = new Hash();
		args24.Add("z", 0);
		args24.Add("transition", "linear");
		args24.Add("time", 0.25f);
		args24.Add("delay", 0.25f);
		args24.Add("isLocal", true);
		iTween.RotateTo(GameObject.FindGameObjectWithTag("Hero"), args24);
		if (hasMagicDefense) {
			hasMagicDefense = false;
			currentGameHealth -= 0;
			((scriptAnimation)GameObject.FindGameObjectWithTag("Hero").GetComponent(typeof(scriptAnimation))).SetFrame(0);
		}
		else
			currentGameHealth -= enemyStrength;
		((TextMesh)GameObject.FindGameObjectWithTag("display.GameHealth").GetComponent(typeof(TextMesh))).text = "" + currentGameHealth + "/" + currentHealth;
		if (currentGameHealth <= 0) {
			currentGameHealth = 0;
			((TextMesh)GameObject.FindGameObjectWithTag("display.GameHealth").GetComponent(typeof(TextMesh))).text = "" + currentGameHealth + "/" + currentHealth;
			((fightStanceScript)GameObject.FindGameObjectWithTag("Hero").GetComponent(typeof(fightStanceScript))).canStance = false;
			iTween.Stop(GameObject.FindGameObjectWithTag("Hero"));
			((TextMesh)GameObject.FindGameObjectWithTag("text.heroHealthShow").GetComponent(typeof(TextMesh))).text = "0";
			Hash args25;
			args25 = new Hash();
			args25.Add("z", - 85);
			args25.Add("time", 1);
			args25.Add("isLocal", true);
			iTween.RotateTo(GameObject.FindGameObjectWithTag("Hero"), args25);
			Hash args26;
			args26 = new Hash();
			args26.Add("y", - 115);
			args26.Add("time", 1);
			args26.Add("isLocal", true);
			iTween.MoveTo(GameObject.FindGameObjectWithTag("Hero"), args26);
		}
		else
			((TextMesh)GameObject.FindGameObjectWithTag("text.heroHealthShow").GetComponent(typeof(TextMesh))).text = "" + currentGameHealth;
		PlayerPrefs.SetInt("GameHealth", currentGameHealth);
		PlayerPrefs.Save();
	}
	
	public virtual void  GetEnemyPunchMiss()
	{
		soundPunchMiss.Play();
		((TextMesh)GameObject.FindGameObjectWithTag("text.enemyHit").GetComponent(typeof(TextMesh))).text = "Miss!";
		int newY;
		newY = 195;
		Vector3 tempPos8;
		tempPos8 = GameObject.FindGameObjectWithTag("text.enemyHit").transform.localPosition;
		tempPos8.y = newY;
		GameObject.FindGameObjectWithTag("text.enemyHit").transform.localPosition = tempPos8;
		int newAlpha7;
		newAlpha7 = 1;
		Color tempColor7;
		tempColor7 = GameObject.FindGameObjectWithTag("text.enemyHit").renderer.material.color;
		tempColor7.a = newAlpha7;
		GameObject.FindGameObjectWithTag("text.enemyHit").renderer.material.color = tempColor7;
		Hash args27;
		args27 = new Hash();
		args27.Add("y", 250);
		args27.Add("transition", "linear");
		args27.Add("time", 1);
		args27.Add("isLocal", true);
		Hash args28;
		args28 = new Hash();
		args28.Add("a", 0);
		args28.Add("transition", "linear");
		args28.Add("time", 1);
		args28.Add("isLocal", true);
		iTween.MoveTo(GameObject.FindGameObjectWithTag("text.enemyHit"), args27);
		iTween.FadeTo(GameObject.FindGameObjectWithTag("text.enemyHit"), args28);
	}
	
	public virtual void  PressWin()
	{
		Hash args29;
		args29 = new Hash();
		args29.Add("time", 0.5f);
		args29.Add("x", 800);
		args29.Add("isLocal", true);
		iTween.MoveTo(GameObject.FindGameObjectWithTag("power.board"), args29);
		canThunder = false;
		soundMenu.Play();
		int newY;
		newY = 5200;
		Vector3 tempPos9;
		tempPos9 = Camera.main.transform.localPosition;
		tempPos9.y = newY;
		Camera.main.transform.localPosition = tempPos9;
		newY = 0;
		Vector3 tempPos10;
		tempPos10 = GameObject.FindGameObjectWithTag("Enemy").transform.localPosition;
		tempPos10.y = newY;
		GameObject.FindGameObjectWithTag("Enemy").transform.localPosition = tempPos10;
		int newZ;
		newZ = 0;
		Quaternion tempRot1;
		tempRot1 = GameObject.FindGameObjectWithTag("Enemy").transform.rotation;
		tempRot1.z = newZ;
		GameObject.FindGameObjectWithTag("Enemy").transform.rotation = tempRot1;
		int newX;
		newX = 800;
		Vector3 tempPos11;
		tempPos11 = GameObject.FindGameObjectWithTag("win.Board").transform.localPosition;
		tempPos11.x = newX;
		GameObject.FindGameObjectWithTag("win.Board").transform.localPosition = tempPos11;
		fightCanCheer = false;
	}
	
	public virtual void  PressLose()
	{
		Hash args30;
		args30 = new Hash();
		args30.Add("time", 0.5f);
		args30.Add("x", 800);
		args30.Add("isLocal", true);
		iTween.MoveTo(GameObject.FindGameObjectWithTag("power.board"), args30);
		canThunder = false;
		soundMenu.Play();
		int newY;
		newY = 5200;
		Vector3 tempPos12;
		tempPos12 = Camera.main.transform.localPosition;
		tempPos12.y = newY;
		Camera.main.transform.localPosition = tempPos12;
		newY = 0;
		Vector3 tempPos13;
		tempPos13 = GameObject.FindGameObjectWithTag("Hero").transform.localPosition;
		tempPos13.y = newY;
		GameObject.FindGameObjectWithTag("Hero").transform.localPosition = tempPos13;
		int newZ;
		newZ = 0;
		Quaternion tempRot2;
		tempRot2 = GameObject.FindGameObjectWithTag("Hero").transform.rotation;
		tempRot2.z = newZ;
		GameObject.FindGameObjectWithTag("Hero").transform.rotation = tempRot2;
		int newX;
		newX = - 800;
		Vector3 tempPos14;
		tempPos14 = GameObject.FindGameObjectWithTag("lose.Board").transform.localPosition;
		tempPos14.x = newX;
		GameObject.FindGameObjectWithTag("lose.Board").transform.localPosition = tempPos14;
	}
	
	public virtual void  OpenPowers()
	{
		if (powersOpen) {
			powersOpen = false;
			Hash args31;
			args31 = new Hash();
			args31.Add("time", 0.5f);
			args31.Add("y", 390);
			args31.Add("isLocal", true);
			iTween.MoveTo(GameObject.FindGameObjectWithTag("button.mp"), args31);
			Hash args32;
			args32 = new Hash();
			args32.Add("time", 0.5f);
			args32.Add("y", 390);
			args32.Add("isLocal", true);
			iTween.MoveTo(GameObject.FindGameObjectWithTag("button.md"), args32);
			Hash args33;
			args33 = new Hash();
			args33.Add("time", 0.5f);
			args33.Add("y", 390);
			args33.Add("isLocal", true);
			iTween.MoveTo(GameObject.FindGameObjectWithTag("button.mt"), args33);
		}
		else {
			powersOpen = true;
			Hash args34;
			args34 = new Hash();
			args34.Add("time", 0.5f);
			args34.Add("y", 295);
			args34.Add("isLocal", true);
			iTween.MoveTo(GameObject.FindGameObjectWithTag("button.mp"), args34);
			Hash args35;
			args35 = new Hash();
			args35.Add("time", 0.5f);
			args35.Add("y", 200);
			args35.Add("isLocal", true);
			iTween.MoveTo(GameObject.FindGameObjectWithTag("button.md"), args35);
			Hash args36;
			args36 = new Hash();
			args36.Add("time", 0.5f);
			args36.Add("y", 105);
			args36.Add("isLocal", true);
			iTween.MoveTo(GameObject.FindGameObjectWithTag("button.mt"), args36);
		}
	}
}
