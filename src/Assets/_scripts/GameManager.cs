/*
 * Drives the whole game screen: menus, the three training mini-games, the coin store, the stat
 * shop and the fight, all kept as fields that the other GameManager partial files share. Awake
 * sets the resolution and loads the save. Start schedules the repeating callbacks, builds the
 * audio sources, starts the menu music and consumes the coin products. Each frame, Update handles
 * pending ad and purchase flags and the Escape key, then touches. A touch start raycasts and
 * presses the hit button, and a touch end releases that same button and sends its tag to a
 * handler. The Show and Hide board methods slide boards in and out, set currentScene and move the
 * main buttons on or off the Ignore Raycast layer so taps do not reach them behind an open board.
 */
using UnityEngine;

[System.Serializable]
public partial class GameManager : MonoBehaviour
{

    //FILES
    public AudioClip clipMenu;
    public AudioClip clipBattle1;
    public AudioClip clipBattle2;
    public AudioClip clipSelect;
    public AudioClip clipPickup;
    public AudioClip clipPunchMiss;
    public AudioClip clipPunchHit;
    public AudioClip clipRollUp;
    public AudioClip clipRollDown;
    public AudioClip clipSucess;
    public AudioClip clipLose;
    public AudioClip clipThunderClap;
    public AudioClip clipThunderSound;
    public AudioClip clipQuack;
    public AudioClip clipCoiner;

    //BGMUSIC,FX
    private AudioSource soundMenu;
    /// <summary>
    /// These sources stay null until Start assigns them from the clips through AddAudio, so nothing
    /// may play them before Start has run.
    /// </summary>
    private AudioSource soundBattle1;
    private AudioSource soundBattle2;

    private AudioSource soundSelect;

    private AudioSource soundPickup;

    private AudioSource soundPunchMiss;
    private AudioSource soundPunchHit;

    private AudioSource soundRollUp;
    private AudioSource soundRollDown;

    private AudioSource soundSucess;
    private AudioSource soundLose;

    private AudioSource soundThunderClap;
    private AudioSource soundThunderSound;

    private AudioSource soundQuack;

    private AudioSource soundCoiner;

    private string facebook_link="https://www.facebook.com/pages/Example-Studio-Games/000000000000000";




    /// <summary>
    /// Shared across frames by the touch handling. The raycast on touch start fills it, and the
    /// touch-end code reads it again without a new raycast. The release therefore acts on whatever
    /// was hit when the finger went down, even if it has moved off since.
    /// </summary>
    private RaycastHit hit;

    //KEYBOARD
    private string kBoardString=string.Empty;

    private string tempString=string.Empty;
    private TouchScreenKeyboard keyboard;

    private bool iskBoardOpen;

    public Transform CharName;

    //STATS
    int currentCoins=200;

    /// <summary>
    /// Maximum health, which the shop raises. currentGameHealth below is the health left for
    /// fights, which a restore sets back to this value. Both are shown as "game/max".
    /// </summary>
    int currentHealth=7;

    int currentGameHealth=7;

    int currentStrength=2;
    int currentAgility=5;

    /// <summary>
    /// Read by the Escape handler in Update: 0 is the main menu, 1 the training board, 2 to 4 the
    /// trainings, 5 the coin store, 6 the stat shop and 7 the fight. The Show and Hide board
    /// methods set 5, 6 and 0.
    /// </summary>
    int currentScene=0;

    bool canShowOptions=true;

    bool musicOn=true;
    bool soundOn=true;

    int currentLevel=28;

    bool canRollTiles;

    //BATTLE
    int currentGoodHit=0;
    int currentHit=0;

    float rollSpeed=1.0f;

    int enemyHealth=0;
    int enemyStrength=0;

    int currentMagicPunch=0;
    int currentMagicDefense=0;
    int currentMagicThunder=0;

    bool canPunch;

    bool fightCanCheer=false;

    bool powersOpen=true;

    bool hasMagicPunch;
    bool hasMagicDefense;


    bool itsWinner=false;





    private int trainingSelection;

    //TRAINING1
    private bool canCountTimeTraining1=false;

    /// <summary>
    /// Update starts SetCanPlayTraining1 on every frame in which this value is 0, not just once.
    /// </summary>
    private int timeTraining1=5;

    private int training1NumberOfFruits=6;

    private UnityScript.Lang.Array training1CurrentFruits=new UnityScript.Lang.Array();
    /// <summary>
    /// Sized 16 to match the tile tags tile1 to tile16. training2Positions below matches the tags
    /// t1 to t16.
    /// </summary>
    private int[] training1Positions = new int[16];

    private bool canPlayTraining1=false;

    private int training1NumberOfMisses=0;
    private bool training1FirstSelection=true;
    private int training1CurrentSelection;
    private int training1LastTileSelected;

    private bool training1CanCheer;

    private int training1PairsCompleted=0;


    /// <summary>
    /// One gate per tile tag. A touch on tileN starts MoveTheTile(N) only while canPlayTraining1
    /// and the matching flag are both true.
    /// </summary>
    bool canTile1 = true;
    bool canTile2 = true;
    bool canTile3 = true;
    bool canTile4 = true;

    bool canTile5 = true;
    bool canTile6 = true;
    bool canTile7 = true;
    bool canTile8 = true;

    bool canTile9 = true;
    bool canTile10 = true;
    bool canTile11 = true;
    bool canTile12 = true;

    bool canTile13 = true;
    bool canTile14 = true;
    bool canTile15 = true;
    bool canTile16 = true;

    //TRAINING2
    private int training2Difficulty=0;
    /// <summary>
    /// Gates every t1 to t16 touch of the second training at once.
    /// </summary>
    private bool t2canTouch=false;
    private int[] training2Positions = new int[16];
    private int training2NextCorrectNumber = 1;
    private bool training2CanCheer;

    //TRAINING3
    private bool training3CanCheer;

    bool canThunder=false;



    //BUYERS
    public GameObject buyer1;
    public GameObject buyer2;
    public GameObject buyer3;
    public GameObject buyer4;
    /// <summary>
    /// When set, the next Update requests one interstitial and clears the flag, so each setting
    /// produces exactly one request.
    /// </summary>
    private bool canRequestNewBig=false;

    public virtual void Awake ()
	{
		// Screens 480 px wide or narrower get 360x600 full screen, and wider ones get 720x1200.
		if (Screen.width <= 480) {
			Screen.SetResolution (360, 600, true);
		} else {
			Screen.SetResolution (720, 1200, true);
		}
        Application.targetFrameRate=60;
		// The save is loaded in Awake so the stored values are in place before this object's Start
		// and first Update.
		GetSaveGame ();
	}

	// Use this for initialization
	public virtual void Start () {
        training1Positions[0]=0;
        training1Positions[1]=0;
        training1Positions[2]=0;
        training1Positions[3]=0;
        training1Positions[4]=0;
        training1Positions[5]=0;
        training1Positions[6]=0;
        training1Positions[7]=0;
        training1Positions[8]=0;
        training1Positions[9]=0;
        training1Positions[10]=0;
        training1Positions[11]=0;
        training1Positions[12]=0;
        training1Positions[13]=0;
        training1Positions[14]=0;
        training1Positions[15]=0;

        training2Positions[0]=0;
        training2Positions[1]=0;
        training2Positions[2]=0;
        training2Positions[3]=0;
        training2Positions[4]=0;
        training2Positions[5]=0;
        training2Positions[6]=0;
        training2Positions[7]=0;
        training2Positions[8]=0;
        training2Positions[9]=0;
        training2Positions[10]=0;
        training2Positions[11]=0;
        training2Positions[12]=0;
        training2Positions[13]=0;
        training2Positions[14]=0;
        training2Positions[15]=0;

        // These methods are scheduled by name: each runs at once (delay 0) and then every 1, 2, 5
        // and 5 seconds. Renaming any of them breaks its schedule without a compile error.
        InvokeRepeating("CounterTraining1",0,1);
        InvokeRepeating("SetHappyTraining",0,2.0f);
        InvokeRepeating("TournamentFightMap3Weather",0,5);
        InvokeRepeating("SetPlayerEyes",0,5);

        soundMenu=AddAudio(clipMenu,true,false,0.7f);
        soundBattle1=AddAudio(clipBattle1,true,false,0.7f);
        soundBattle2=AddAudio(clipBattle2,true,false,0.7f);
        soundSelect=AddAudio(clipSelect,false,false,0.7f);
        soundPickup=AddAudio(clipPickup,false,false,0.7f);
        soundPunchMiss=AddAudio(clipPunchMiss,false,false,1.0f);
        soundPunchHit=AddAudio(clipPunchHit,false,false,0.7f);
        soundRollUp=AddAudio(clipRollUp,false,false,0.7f);
        soundRollDown=AddAudio(clipRollDown,false,false,0.7f);
        soundSucess=AddAudio(clipSucess,false,false,0.7f);
        soundLose=AddAudio(clipLose,false,false,0.7f);

        soundThunderClap=AddAudio(clipThunderClap,false,false,0.7f);
        soundThunderSound=AddAudio(clipThunderSound,false,false,0.7f);

        soundQuack=AddAudio(clipQuack,false,false,0.7f);

        soundCoiner=AddAudio(clipCoiner,false,false,0.7f);
        

        soundMenu.Play();

        // A missing "FirstTime" key counts as 1, so a fresh install slides the intro tutorial into
        // view.
        if(PlayerPrefs.GetInt("FirstTime",1) == 1)
        {
            iTween.MoveTo(GameObject.FindGameObjectWithTag("tutorial1.intro"),iTween.Hash("time",0.5f,"x",0));
        }

        //CLEAR all items in google
        GoogleIAB.consumeProduct("coin6000");
        // These are the same four product IDs that InAppBillingScript queries. Consuming them at
        // every start lets each one be bought again.
        GoogleIAB.consumeProduct("coin20000");
        GoogleIAB.consumeProduct("coin45000");
        GoogleIAB.consumeProduct("coin6000_noads");
        

		
	}
	
	// Update is called once per frame
	public virtual void Update () {

        // This is the consumer of canRequestNewBig. Clearing the flag right after the request
        // keeps it from repeating every frame.
        if(canRequestNewBig)
        {
            AdMobAndroid.requestInterstital("ca-app-pub-0000000000000000/0000000000");
            canRequestNewBig=false;
        }
        



        // InAppBillingScript enables a buyer's renderer when the matching product is bought. The
        // matching SetBuy method then runs on every frame in which that renderer stays enabled.
        if(buyer1.renderer.enabled)
        { 
            SetBuy1();
        }

        if(buyer2.renderer.enabled)
        {
            SetBuy2();
        }

        if(buyer3.renderer.enabled)
        {
            SetBuy3();
        }

        if(buyer4.renderer.enabled)
        {
            SetBuy4();
        }



		// On Android, the hardware back key arrives as Escape, so this switch is the back
		// navigation for each screen. Case 7, the fight, does nothing.
		if (Input.GetKeyUp (KeyCode.Escape)) {  
            switch(currentScene)
            {
                // MAIN MENU
                case 0:
                {
                    Application.Quit();
                }
                break;

                // TRAINING BOARD
                case 1:
                {
                    ToMainScene ();
                }
                break;

                // TRAINING 1
                case 2:
                {
                    ToTrainingScene ();
                }
                break;
                 
                // TRAINING 2
                case 3:
                {
                    ToTrainingScene ();
                }
                break;

                // TRAINING 3
                case 4:
                {
                    ToTrainingScene ();
                }
                break;

                // STORE WINDOW
                case 5:
                {
                    HideStoreScene();
                }
                break;

                // SHOP WINDOWS
                case 6:
                {
                   HideShopScene();
                }
                break;

                // FIGHT MAIN
                case 7:
                {
                    
                }
                break;


                
            }


		}


		// The R and T keys start the same coroutines as the champion flow and the winner.button
		// tag.
		if (Input.GetKeyUp(KeyCode.R))
		{
            StartCoroutine(SetChampion());
		}

         if (Input.GetKeyUp(KeyCode.T))
        {
            StartCoroutine(SetButtonWinner());
        }

        if(timeTraining1 == 0)
        {
            StartCoroutine(SetCanPlayTraining1());
        }
        

		// A touch start casts a ray up to 300 units from the main camera. Only colliders carrying
		// a scriptButton react, and a pressed button grows through ButtonPressed. Only duck1 and
		// Punch act at touch start; every other tag waits for the release below.
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				var ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
				
				if (Physics.Raycast (ray, out hit, 300.0f)) {
                        if(hit.transform.GetComponent<scriptButton>() != null)
                        {
                            hit.transform.GetComponent<scriptButton>().ButtonPressed();

						    switch(hit.transform.tag) {
                                case "duck1":{
                                    HitTheDuck();
                                    break;
                                }
                                case "Punch":{
                                    
                                    // A punch coroutine starts only while canPunch is true.
                                    if(canPunch) {
                                        StartCoroutine(GivePunch());
                                    }
                                    break;
                                }
                            }
                        }
				}
			}
		}
		if (Input.touchCount > 0) {
			// The release needs the stored hit to still have a transform with a scriptButton. Its
			// tag then chooses exactly one action.
			if (Input.GetTouch (0).phase == TouchPhase.Ended && hit.transform != null && hit.transform.GetComponent<scriptButton>() != null) {
				
					hit.transform.GetComponent<scriptButton>().ButtonUnPressed();
					
				switch (hit.transform.tag) {
                    case "button.options":{
                        soundSelect.Play();
						// canShowOptions chooses between opening and closing the options, and
						// neither branch here changes it.
						if (canShowOptions) {
							ShowOptions();
						} else {
							HideOptions();
						}
						break;
					}
                    case "button.music":{
                        soundSelect.Play();
						ToggleMusic();
						break;
					}
                    case "button.sound":{
                        soundSelect.Play();
						ToggleSound();
						break;
					}
					case "button.help":{
                        soundSelect.Play();
						iTween.MoveTo(GameObject.FindGameObjectWithTag("tutorial1.intro"),iTween.Hash("time",0.5f,"x",0));
						break;
					}
                    case "button.facebook":{
                        soundSelect.Play();
                        Application.OpenURL(facebook_link);
                        break;
                    }
					
					
					case "moreCoin":{
                        soundSelect.Play();
						ShowStoreScene();
						break;
					}
					
					case "button.training":{
						soundSelect.Play();
						ToTrainingScene();
						break;
					}
					case "button.goBack":{
						soundSelect.Play();
						ToMainScene();
						
						break;
					}
					case "button.closeShop":{
						soundSelect.Play();
						HideStoreScene();
						break;
					}

					case "button.training1":{
						soundSelect.Play();
                        ShowTrainingMenu(1);
                        
						break;
					}
					case "button.training2":{
						soundSelect.Play();
                        ShowTrainingMenu(2);
						break;
					}
					case "button.training3":{
						soundSelect.Play();
						ShowTrainingMenu(3);
						break;
					}
					case "button.t1cancel":{
						soundSelect.Play();
						HideTrainingMenu();
						break;
					}
					case "button.t2cancel":{
						soundSelect.Play();
						HideTrainingMenu();
						break;
					}
					case "button.t3cancel":{
						soundSelect.Play();
						HideTrainingMenu();
						break;
					}



					// The three difficulties differ only in the argument: 4, 6 and 8 for the first
					// training, and 8, 12 and 16 for the second.
					case "button.t1easy":{
						soundSelect.Play();
						StartCoroutine(StartTraining1(4));
						break;
					}
					case "button.t1normal":{
						soundSelect.Play();
						StartCoroutine(StartTraining1(6));
						break;
					}
					case "button.t1hard":{
						soundSelect.Play();
						StartCoroutine(StartTraining1(8));
						break;
					}


					case "button.t2easy":{
						soundSelect.Play();
						StartCoroutine(StartTraining2(8));
						break;
					}
					case "button.t2normal":{
						soundSelect.Play();
						StartCoroutine(StartTraining2(12));
						break;
					}
					case "button.t2hard":{
						soundSelect.Play();
						StartCoroutine(StartTraining2(16));
						break;
					}


					case "button.play":{
						
						soundSelect.Play();
						SetPreTournament();
						
						break;
					}
                    


					// The tile number passed to MoveTheTile is taken from the tag: "tile1" passes
					// 1, up to "tile16", which passes 16.
					case "tile1":{
						if(canPlayTraining1 && canTile1){StartCoroutine(MoveTheTile(1));}
						break;
					}
					case "tile2":{
						if(canPlayTraining1 && canTile2){StartCoroutine(MoveTheTile(2));}
						break;
					}
					case "tile3":{
						if(canPlayTraining1 && canTile3){StartCoroutine(MoveTheTile(3));}
						break;
					}
					case "tile4":{
						if(canPlayTraining1 && canTile4){StartCoroutine(MoveTheTile(4));}
						break;
					}


					case "tile5":{
						if(canPlayTraining1 && canTile5){StartCoroutine(MoveTheTile(5));}
						break;
					}
					case "tile6":{
						if(canPlayTraining1 && canTile6){StartCoroutine(MoveTheTile(6));}
						break;
					}
					case "tile7":{
						if(canPlayTraining1 && canTile7){StartCoroutine(MoveTheTile(7));}
						break;
					}
					case "tile8":{
						if(canPlayTraining1 && canTile8){StartCoroutine(MoveTheTile(8));}
						break;
					}



					case "tile9":{
						if(canPlayTraining1 && canTile9){StartCoroutine(MoveTheTile(9));}
						break;
					}
					case "tile10":{
						if(canPlayTraining1 && canTile10){StartCoroutine(MoveTheTile(10));}
						break;
					}
					case "tile11":{
						if(canPlayTraining1 && canTile11){StartCoroutine(MoveTheTile(11));}
						break;
					}
					case "tile12":{
						if(canPlayTraining1 && canTile12){StartCoroutine(MoveTheTile(12));}
						break;
					}


					case "tile13":{
						if(canPlayTraining1 && canTile13){StartCoroutine(MoveTheTile(13));}
						break;
					}
					case "tile14":{
						if(canPlayTraining1 && canTile14){StartCoroutine(MoveTheTile(14));}
						break;
					}
					case "tile15":{
						if(canPlayTraining1 && canTile15){StartCoroutine(MoveTheTile(15));}
						break;
					}
					case "tile16":{
						if(canPlayTraining1 && canTile16){StartCoroutine(MoveTheTile(16));}
						break;
					}


					// The tags "t1" to "t16" are tiles of the second training and are separate
					// from the button.t1... tags. Each passes its number to SelectedTraining2Tile.
					case "t1":{
						if(t2canTouch){StartCoroutine(SelectedTraining2Tile(1));}
						break;
					}
					case "t2":{
						if(t2canTouch){StartCoroutine(SelectedTraining2Tile(2));}
						break;
					}
					case "t3":{
						if(t2canTouch){StartCoroutine(SelectedTraining2Tile(3));}
						break;
					}
					case "t4":{
						if(t2canTouch){StartCoroutine(SelectedTraining2Tile(4));}
						break;
					}


					case "t5":{
						if(t2canTouch){StartCoroutine(SelectedTraining2Tile(5));}
						break;
					}
					case "t6":{
						if(t2canTouch){StartCoroutine(SelectedTraining2Tile(6));}
						break;
					}
					case "t7":{
						if(t2canTouch){StartCoroutine(SelectedTraining2Tile(7));}
						break;
					}
					case "t8":{
						if(t2canTouch){StartCoroutine(SelectedTraining2Tile(8));}
						break;
					}



					case "t9":{
						if(t2canTouch){StartCoroutine(SelectedTraining2Tile(9));}
						break;
					}
					case "t10":{
						if(t2canTouch){StartCoroutine(SelectedTraining2Tile(10));}
						break;
					}
					case "t11":{
						if(t2canTouch){StartCoroutine(SelectedTraining2Tile(11));}
						break;
					}
					case "t12":{
						if(t2canTouch){StartCoroutine(SelectedTraining2Tile(12));}
						break;
					}


					case "t13":{
						if(t2canTouch){StartCoroutine(SelectedTraining2Tile(13));}
						break;
					}
					case "t14":{
						if(t2canTouch){StartCoroutine(SelectedTraining2Tile(14));}
						break;
					}
					case "t15":{
						if(t2canTouch){StartCoroutine(SelectedTraining2Tile(15));}
						break;
					}
					case "t16":{
						if(t2canTouch){StartCoroutine(SelectedTraining2Tile(16));}
						break;
					}


						



					case "button.t1again":{
                        soundSelect.Play();

						StartCoroutine(Training1Again());
						break;
					}
					case "button.t1back":{
                        soundSelect.Play();

						StartCoroutine(Training1Back());
						break;
					}

					// The cheers button of the first training leaves it the same way as its back
					// button.
					case "button.t1cheers":{
						soundSelect.Play();
						StartCoroutine(Training1Back());
						break;
					}

					case "button.t2cheers":{
						soundSelect.Play();
						StartCoroutine(Training2Back());
						break;
					}

					case "button.t3cheers":{
						soundSelect.Play();
						StartCoroutine(Training3Back());
						break;
					}




					case "button.treasure":{
						soundSelect.Play();
						ShowTreasure();
						break;
					}


					case "button.treasureCancel":{
						soundSelect.Play();
						HideTreasure();
						break;
					}

					case "button.spin":{
						soundSelect.Play();
						StartCoroutine(SpinTreasure());
						break;
					}

					case "button.playDuck":{
						soundSelect.Play();

						StartTraining3();
						break;
					}

					

                    case "moreStats":{
                        soundSelect.Play();

						ShowShopScene();
						break;
					}

					case "skill.close":{
						soundSelect.Play();
						HideShopScene();
						break;
					}


                    // The buy buttons pass 1 to 5 to TryToBuyItem without playing the select
                    // sound.
                    case "button.buy1":{
                        TryToBuyItem(1);
                        break;
                    }

                    case "button.buy2":{
                        TryToBuyItem(2);
                        break;
                    }

                    case "button.buy3":{
                        TryToBuyItem(3);
                        break;
                    }

                    case "button.buy4":{
                        TryToBuyItem(4);
                        break;
                    }

                    case "button.buy5":{
                        TryToBuyItem(5);
                        break;
                    }
					
					// The skill tags pass their number, 1 to 7, to GetSkill.
					case "skill.1":{
                        StartCoroutine(GetSkill(1));
						
						break;
					}
					case "skill.2":{
						StartCoroutine(GetSkill(2));
						break;
					}
					case "skill.3":{
						StartCoroutine(GetSkill(3));
						break;
					}
					case "skill.4":{
						StartCoroutine(GetSkill(4));
						break;
					}
					case "skill.5":{
						StartCoroutine(GetSkill(5));
						break;
					}
					case "skill.6":{
						StartCoroutine(GetSkill(6));
						break;
					}
					case "skill.7":{
						StartCoroutine(GetSkill(7));
						break;
					}
					
					
					
					
					
					
					case "button.fight":{
						soundSelect.Play();
                        
                        // A missing "FirstFight" key counts as 1, so the first fight attempt shows
                        // the fight tutorial. tutorial.fightPlay clears the key and starts the
                        // tournament.
                        if(PlayerPrefs.GetInt("FirstFight",1) == 1)
                        {
                            iTween.MoveTo(GameObject.FindGameObjectWithTag("tutorial.fight"),iTween.Hash("time",0.5f,"x",0));
                        }
                        else
                        {

                            // Zero health opens the restore board. Health at or below a quarter of
                            // the maximum, using integer division, opens the low-health warning.
                            // For example, with a maximum of 7 the limit is 7/4 = 1, so 1 warns
                            // and 2 fights directly.
                            if(currentGameHealth == 0)
                            {
                                ShowNeedToRestoreBoard();
                            }
                            else if(currentGameHealth <= (currentHealth/4))
                            {
                                ShowNeedToRestore2Board();
                            }
                            else
                            {
                                SetTournament();
                            }
                        }




						break;
					}



					
					case "win.Button":{
						soundSelect.Play();
						PressWin();
						break;
					}
					case "lose.Button":{
						soundSelect.Play();
						PressLose();
						break;
					}
					
					
					case "button.mo":{
						OpenPowers();
						break;
					}
					case "button.mt":{

						StartCoroutine(UseMagicThunder());
						break;
					}
					case "button.mp":{
						UseMagicPunch();
						break;
					}
					case "button.md":{
						UseMagicDefense();
						break;
					}


					
					
					
					case "button.cheat":{
						// Adds 5000 coins, shows and saves the new total, then consumes the four
						// products as Start does.
						currentCoins += 5000;
                        
                        ((TextMesh)GameObject.FindGameObjectWithTag ("display.XP").GetComponent(typeof(TextMesh))).text=""+currentCoins;
                        PlayerPrefs.SetInt("Coins",currentCoins);
                        PlayerPrefs.Save();
                        soundSelect.Play();
                        //CLEAR all items in google
                        GoogleIAB.consumeProduct("coin6000");
                        GoogleIAB.consumeProduct("coin20000");
                        GoogleIAB.consumeProduct("coin45000");
                        GoogleIAB.consumeProduct("coin6000_noads");
						break;
					}
					case "button.restore":{
						// A restore starts only when fight health is below the maximum; at full
						// health the tap does nothing.
						if(currentGameHealth < currentHealth)
						{
							StartCoroutine(SetRestore());
						}
						break;
					}

					// The play button on the low-health board closes the warning and starts the
					// tournament anyway.
					case "board.play":{
						HideNeedToRestore2Board();
						SetTournament();
						break;
					}

                    case "board.low.cancel":{
						HideNeedToRestore2Board();
						break;
					}

					case "board.restore.cancel":{
						HideNeedToRestoreBoard();
						break;
					}
					
					
					
					case "winner.button":{

                        StartCoroutine(SetButtonWinner());
						break;
					}

                    case "tutorial1.cancel":{

                        CancelTutorial1();

                        break;
                    }

                    case "tutorial1.more":{
                        MoreTutorial(1);
                        break;
                    }

                    case "tutorial2.more":{
                        MoreTutorial(2);
                        break;
                    }

                    case "tutorial3.more":{
                        MoreTutorial(3);
                        break;
                    }

                    case "tutorial.fightPlay":{

                        PlayerPrefs.SetInt("FirstFight",0);
						PlayerPrefs.Save();

                        iTween.MoveTo(GameObject.FindGameObjectWithTag("tutorial.fight"),iTween.Hash("time",0.5f,"x",800));
						SetTournament();

                        break;
                    }

                    case "power.cancel":{
                        // Slides the power board out to local x 800, the same move ShowShopScene
                        // and ShowStoreScene make.
                        iTween.MoveTo(GameObject.FindGameObjectWithTag("power.board"),iTween.Hash("time",0.5f,"x",800, "isLocal",true));
                        
                        break;
                    }
					
						
				}

                
				
			}
		}
	}

    /// <summary>
    /// Opens the stat shop, which is the object tagged boardStore. It closes the power board and
    /// the tutorial, sets scene 6 and fades in the t1ending backdrop. The board's y is reset to -55
    /// before a 0.5 s linear slide to x 0. The main buttons move to layer 2, Unity's Ignore Raycast
    /// layer, which the default raycast in Update skips, so they cannot be tapped behind the board.
    /// </summary>
    public virtual void ShowShopScene ()
    {
        iTween.MoveTo(GameObject.FindGameObjectWithTag("power.board"),iTween.Hash("time",0.5f,"x",800,"isLocal",true));
        CancelTutorial1();
        currentScene=6;
        StartCoroutine(FadeInTo(GameObject.FindGameObjectWithTag("t1ending").transform,0.3f,0.5f));
        Vector3 boardPosition=GameObject.FindGameObjectWithTag("boardStore").transform.localPosition;
        boardPosition.y=-55;
        GameObject.FindGameObjectWithTag("boardStore").transform.localPosition=boardPosition;
        iTween.MoveTo(GameObject.FindGameObjectWithTag("boardStore"),iTween.Hash("x",0,"transition","linear","time",0.5f));

        GameObject.FindGameObjectWithTag("button.play").layer=2;
        GameObject.FindGameObjectWithTag("button.training").layer=2;
        GameObject.FindGameObjectWithTag("moreCoin").layer=2;

    }
    /// <summary>
    /// Reverses ShowShopScene. It sets scene 0, fades the backdrop out, slides boardStore to x -800
    /// and returns the main buttons to the Default layer 0 so the raycast reaches them again.
    /// </summary>
    public virtual void HideShopScene ()
    {
        currentScene=0;
        StartCoroutine(FadeOutTo(GameObject.FindGameObjectWithTag("t1ending").transform,0.3f,0.5f));
        Vector3 boardPosition=GameObject.FindGameObjectWithTag("boardStore").transform.localPosition;
        boardPosition.y=-55;
        GameObject.FindGameObjectWithTag("boardStore").transform.localPosition=boardPosition;
        iTween.MoveTo(GameObject.FindGameObjectWithTag("boardStore"),iTween.Hash("x",-800,"transition","linear","time",0.5f));

        GameObject.FindGameObjectWithTag("button.play").layer=0;
        GameObject.FindGameObjectWithTag("button.training").layer=0;
        GameObject.FindGameObjectWithTag("moreCoin").layer=0;
    }


    /// <summary>
    /// Opens the coin store, which is the object tagged boardShop. It follows the same steps as
    /// ShowShopScene, but sets scene 5 and resets y to 0.
    /// </summary>
    public virtual void ShowStoreScene ()
    {
        iTween.MoveTo(GameObject.FindGameObjectWithTag("power.board"),iTween.Hash("time",0.5f,"x",800,"isLocal",true));
        CancelTutorial1();
        currentScene=5;
        StartCoroutine(FadeInTo(GameObject.FindGameObjectWithTag("t1ending").transform,0.3f,0.5f));
        Vector3 boardPosition=GameObject.FindGameObjectWithTag("boardShop").transform.localPosition;
        boardPosition.y=0;
        GameObject.FindGameObjectWithTag("boardShop").transform.localPosition=boardPosition;
        iTween.MoveTo(GameObject.FindGameObjectWithTag("boardShop"),iTween.Hash("x",0,"transition","linear","time",0.5f));

        GameObject.FindGameObjectWithTag("button.play").layer=2;
        GameObject.FindGameObjectWithTag("button.training").layer=2;
        GameObject.FindGameObjectWithTag("moreCoin").layer=2;
    }

    /// <summary>
    /// Reverses ShowStoreScene: it sets scene 0, slides boardShop to x -800 and makes the main
    /// buttons tappable again.
    /// </summary>
    public virtual void HideStoreScene ()
    {
        currentScene=0;
        StartCoroutine(FadeOutTo(GameObject.FindGameObjectWithTag("t1ending").transform,0.3f,0.5f));
        Vector3 boardPosition=GameObject.FindGameObjectWithTag("boardShop").transform.localPosition;
        boardPosition.y=0;
        GameObject.FindGameObjectWithTag("boardShop").transform.localPosition=boardPosition;
        iTween.MoveTo(GameObject.FindGameObjectWithTag("boardShop"),iTween.Hash("x",-800,"transition","linear","time",0.5f));

        GameObject.FindGameObjectWithTag("button.play").layer=0;
        GameObject.FindGameObjectWithTag("button.training").layer=0;
        GameObject.FindGameObjectWithTag("moreCoin").layer=0;
    }
}
