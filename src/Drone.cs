/*
 * Runs a timed drone challenge that seated players wear down. init rolls maximum health from the
 * scout level, or saveInit restores it from a save. addPlayer and removePlayer seat players and
 * switch the animations. Update advances a live timer and calls doDamage once per second, which
 * only hurts the drone while active is set. Reaching zero health first leads to Win, which pays
 * fame and money; running out of time leads to Loss, which takes fame, and both free the players
 * and tiles and destroy the object. The Drone2x type has a second seat on the second tile with its
 * own animation set.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Drone : SlotObject {

	public Image greenHighlight;
	public Image redHighlight;
	public GameObject inactiveAnimation;
	public GameObject topLayerAnimation;
	public GameObject bottomLayerAnimation;

	public GameObject inactiveAnimation2;
	public GameObject topLayerAnimation2;
	public GameObject bottomLayerAnimation2;

	public Image healthBar;
	public Text timeLeft;

	public float maxHealth;
	public float health;
	public float _liveTimer;
	/// <summary>
	/// Seconds the challenge lasts; _liveTimer counts up toward this value.
	/// </summary>
	private float _timeToLive = 60;
	private float _timeBetweenDmg = 1f;
	private float _dmgTimer;

	private Player player;
	private bool active;

	public Challenge.ChallengeType challengeType;
	private GameObject playerSlot2;
	/// <summary>
	/// World position of the second seat, kept so FixedUpdate can hold the second player there.
	/// </summary>
	private Vector3 slot2; 

	// Use this for initialization
	void Start () {

	}

    public void init() {
		int _drones;
		maxHealth = 0;
		// A Drone2x challenge rolls the health range twice and sums the results. At scout level 3,
		// for example, its maximum lands between 1900 and 3000 instead of between 950 and 1500.
		if(this.challengeType == Challenge.ChallengeType.Drone2x) {
			_drones = 2;
		} else {
			_drones = 1;
		}
		for(int i =0; i<_drones; i++) {
	        switch (Game.current.scoutLevel) {
	            case 1:
	                maxHealth += Random.Range(300f, 600f); break;
	            case 2:
	                maxHealth += Random.Range(450f, 1000f); break;
	            case 3:
	                maxHealth += Random.Range(950f, 1500f); break;
	           	case 4:
	                maxHealth += Random.Range(1450f, 2100f); break;
	          	case 5:
	                maxHealth += Random.Range(2050f, 2700f); break;
	            case 6:
	                maxHealth += Random.Range(2650f, 3500f); break;
	            case 7:
	                maxHealth += Random.Range(3450f, 4100f); break;
	            case 8:
	                maxHealth += Random.Range(4050f, 5000f); break;
	            // Any scout level outside 1 to 8 uses the level 1 range.
	            default:
					maxHealth += Random.Range(300f, 600f); break;
	        }
	    }
		if(Tutorial.enabled) {
			// The tutorial overrides the roll with a fixed 40 health.
			this.maxHealth = 40;
		}
		this.timeLeft.text = _timeToLive.ToString();
		this.health = maxHealth;
    }

    public void saveInit(float _health, float _maxHealth, float liveTimer) {
        this.health = _health;
        this.maxHealth = _maxHealth;
        // The bar fills as damage accumulates: 300 health left of 1200 gives a fill of 0.75.
        this.healthBar.fillAmount = 1 - (this.health / this.maxHealth);
        // The restored timer is advanced by one extra second.
        this._liveTimer = liveTimer+1;
    }

	public override void addPlayer (GameObject player) {
		if(this.challengeType == Challenge.ChallengeType.Drone2x) {
			// If one player is already seated and the second seat is free, the newcomer takes the
			// second tile and is moved to the playerPos2 offset. If that seat is taken, the player
			// goes to the first tile.
			if(players.Count == 1) {
				if(playerSlot2 == null) { 
					playerSlot2 = player;
					player.GetComponent<Player>().placedOnTile = this.tilesUsedByObject[1].gameObject;
					this.tilesUsedByObject[1].playerAtTile = player;
					topLayerAnimation2.SetActive(true);
					bottomLayerAnimation2.SetActive(true);
					inactiveAnimation2.SetActive(false);
					slot2 = new Vector3(this.transform.position.x + playerPos2.x, this.transform.position.y + playerPos2.y, 0);
					playerSlot2.transform.position = slot2;
				} else {
					player.GetComponent<Player>().placedOnTile = this.tilesUsedByObject[0].gameObject;
					this.tilesUsedByObject[0].playerAtTile = player;
					inactiveAnimation.SetActive(false);
					topLayerAnimation.SetActive(true);
					bottomLayerAnimation.SetActive(true);
				}
			} else {
				// The Drone2x branches switch the animation objects directly and do not call
				// activateAnimation, so they leave active unchanged.
				player.GetComponent<Player>().placedOnTile = this.tilesUsedByObject[0].gameObject;
				this.tilesUsedByObject[0].playerAtTile = player;
				inactiveAnimation.SetActive(false);
				topLayerAnimation.SetActive(true);
				bottomLayerAnimation.SetActive(true);
			}
		} else {
			activateAnimation();
		}
		this.players.Add(player);
	}

	public override void removePlayer (GameObject player) {
		if(this.challengeType == Challenge.ChallengeType.Drone2x) {
			// Frees the second seat only for the player stored in it. Anyone else is treated as
			// the first-seat occupant.
			if(playerSlot2 == player) {
				topLayerAnimation2.SetActive(false);
				bottomLayerAnimation2.SetActive(false);
				inactiveAnimation2.SetActive(true);
				playerSlot2 = null;
			} else {
				inactiveAnimation.SetActive(true);
				topLayerAnimation.SetActive(false);
				bottomLayerAnimation.SetActive(false);
			}
		} else {
			deactivateAnimation();
		}
		this.players.Remove(player);
		// Once nobody is left, the challenge sound started in use stops.
		if(players.Count <= 0) {
			SoundController.controller.stopSound("UseChallenge");
		}
	}

	void Update() {
		// Both timers freeze while the game is paused or while the tutorial is waiting for the
		// drone to be placed.
		if(GameController.controller.gamePaused || (Tutorial.enabled && Tutorial.controller.currentTutorialEvent == Tutorial.TutorialEvent.WaitForDronePlaced)) {
			return;
		}
		
		_liveTimer += Time.deltaTime;
		// Loss destroys the drone, so no damage is done after it.
		if(_liveTimer >= _timeToLive) {
			Loss();
			return;
		}

		_dmgTimer += Time.deltaTime;
		if(_dmgTimer >= _timeBetweenDmg) {
			// The remaining-time label refreshes only on damage ticks and is rounded, so 12.4
			// seconds lived shows 48.
			timeLeft.text = (_timeToLive - _liveTimer).ToString("F0");
			doDamage();
			// Reset to zero rather than reduced by the interval, so any overshoot past one second
			// is dropped.
			_dmgTimer = 0;
		}
	}

	void FixedUpdate() {
		//keeps the second player in place, this only matters when drones are saved and loaded from file
		if(playerSlot2 != null && playerSlot2.transform.position != slot2) { 
			playerSlot2.transform.position = slot2;
		}
	}

	private void doDamage() {
		if(active) {
			//each player does damage separately, since both players dont have to be present
			foreach (GameObject _p in players) {
                Player _player = _p.GetComponent<Player>();
                //determine playerskill level
                int _skill = 0;
                foreach (KeyValuePair<Utils.GameType, int> _skillPair in _player.playerInfo.skills) {
                    if (_skillPair.Value > _skill) {
                        _skill = _skillPair.Value;
                    }
                }
                //skill damage modifier
				int _skillMod = _skill;
                if(_player.playerInfo.energy <= 40) { //no energy, skill mod is decreased dramatically
                    // This is integer division: at 40 energy or less, a skill of 25 deals 2 per
                    // tick instead of 25.
                    _skillMod = (_skill / 10);
                }
				health -= _skillMod;
				if(health <= 0) {
					Win();
					// Win destroys the drone and clears its tiles, so the loop stops instead of
					// applying further damage.
					break;
				}
				healthBar.fillAmount = 1-(health/maxHealth);
			}
		}
	}

	//Drone has died without health depletion, this day has been lost :( 
	//no money won
	private void Loss() {
		//sound stuff here
		SoundController.controller.stopSound("UseChallenge");
		SoundController.controller.playSound("ChallengeFail");
		int _winFameReward = 0;
		// The penalty follows the first unlock found in the order Asia, America, Europe,
		// Australia. A save with Asia unlocked loses 25 fame.
		if(Game.current.unlocks[Utils.Unlocks.Asia]) {
			_winFameReward = 25;
		} else if(Game.current.unlocks[Utils.Unlocks.America]) {
			_winFameReward = 20;
		} else if(Game.current.unlocks[Utils.Unlocks.Europe]) {
			_winFameReward = 15;
		} else if(Game.current.unlocks[Utils.Unlocks.Australia]) {
			_winFameReward = 10;
		} else {
			_winFameReward = 5;
		}


        Vector3 _pos = this.transform.position;
		GameController.spawnFloatingNumber(new Vector3(_pos.x + 5f, _pos.y + 5f), SpriteLoader.loader.getFont("FameFont"), "-" + _winFameReward);
		Bank.bank.takeFame(_winFameReward);
		//take fame
		removePlayersFromDrone();
		// Clears each occupied tile's reference and hides its upgrade canvas before the list is
		// emptied and the object destroyed.
		foreach(Tile t in tilesUsedByObject) {
			t.objectInSlot = null;
			t.upgradeCanvas.SetActive(false);
        }
		tilesUsedByObject.Clear();
		if(Tutorial.enabled) {
			// In the tutorial, a lost drone is replaced by a new challenge.
			ChallengeUI.controller.spawnChallenge();
          }
		Destroy(this.gameObject);
	}

	//Drone has died with 0 health, this day has been won! 
	private void Win() {
		//sound stuff here
		SoundController.controller.stopSound("UseChallenge");
		SoundController.controller.playSound("ChallengeWin");

		int _winFameReward = 0;
		int _winMoneyReward = 0;
		// Rewards follow the same unlock order as Loss. With Europe as the highest unlock, a win
		// pays 30 fame and 45 money.
		if(Game.current.unlocks[Utils.Unlocks.Asia]) {
			_winFameReward = 50;
			_winMoneyReward = 100;
		} else if(Game.current.unlocks[Utils.Unlocks.America]) {
			_winFameReward = 40;
			_winMoneyReward = 70;
		} else if(Game.current.unlocks[Utils.Unlocks.Europe]) {
			_winFameReward = 30;
			_winMoneyReward = 45;
		} else if(Game.current.unlocks[Utils.Unlocks.Australia]) {
			_winFameReward = 20;
			_winMoneyReward = 30;
		} else {
			_winFameReward = 10;
			_winMoneyReward = 20;
		}


        Vector3 _pos = this.transform.position;
		GameController.spawnFloatingNumber(new Vector3(_pos.x + 5f, _pos.y + 5f), SpriteLoader.loader.getFont("FameFont"), "+" + _winFameReward);
		GameController.spawnFloatingMoney(new Vector3(_pos.x -5f, _pos.y), _winMoneyReward);
		Bank.bank.giveFame(_winFameReward);
		Bank.bank.giveMoney(_winMoneyReward);
		//give fame
		removePlayersFromDrone();
		foreach(Tile t in tilesUsedByObject) {
			t.objectInSlot = null;
			t.upgradeCanvas.SetActive(false);
        }
		tilesUsedByObject.Clear();
		if(Tutorial.enabled) {
			Tutorial.controller.challengeWin();
		}
		BonusUI.controller.checkAndShowUnlocks(false);
		Destroy(this.gameObject);
	}

	private void removePlayersFromDrone() {
		foreach (GameObject p in players) {
			// Reuses the player field for each seated player in turn, returning each one to
			// standing and detaching it from this object.
			player = p.GetComponent<Player>();
			player.setAnimationState(Player.AnimationState.Standing);
			player.playerAtObject = null;
			player.removedFromSlot();
		}
	}

	public override void exitObject() {
		disableHighlights();
	}

	public override void collide() {
		highlightGreen();
	}

	public override void use(Player _player) {
		// Starts the challenge sound that removePlayer, Loss and Win stop.
		SoundController.controller.playSound("UseChallenge");
		player = _player;
	}

	public override void highlightGreen() {
		greenHighlight.enabled = true;
		redHighlight.enabled = false;			
	}
	public override void highlightRed() {
		greenHighlight.enabled = false;
		redHighlight.enabled = true;			
	}
	public override void disableHighlights() {
		greenHighlight.enabled = false;
		redHighlight.enabled = false;
	}


	//visual separation from moving the actual items
	public override void activateAnimation() {
		// Sets active, which gates doDamage, together with the first seat's animations.
		active = true;
		inactiveAnimation.SetActive(false);
		topLayerAnimation.SetActive(true);
		bottomLayerAnimation.SetActive(true);
	}

	public override void deactivateAnimation() {
		active = false;
		inactiveAnimation.SetActive(true);
		topLayerAnimation.SetActive(false);
		bottomLayerAnimation.SetActive(false);
	}

override public void startDrag() {
		GetComponent<SpriteRenderer>().sortingLayerName = "FrontItem";
		GetComponent<SpriteRenderer>().sortingOrder = 100;
		// The animation object is raised along with the body. For Drone2x the second inactive
		// animation follows too, but only when animation is present.
		if(animation != null) {
			animation.GetComponent<SpriteRenderer>().sortingLayerName = "FrontItem";
			animation.GetComponent<SpriteRenderer>().sortingOrder = 100;
			if(this.challengeType == Challenge.ChallengeType.Drone2x) {
				inactiveAnimation2.GetComponent<SpriteRenderer>().sortingLayerName = "FrontItem";
				inactiveAnimation2.GetComponent<SpriteRenderer>().sortingOrder = 100;		
			}
		}
}
	override public void stopDrag() {
		GetComponent<SpriteRenderer>().sortingLayerName = "Default";
		GetComponent<SpriteRenderer>().sortingOrder = 4;
		if(animation != null) {
			animation.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
			// After a drop the animation sits at order 5, one above the body's 4, so it stays
			// drawn on top.
			animation.GetComponent<SpriteRenderer>().sortingOrder = 5;
			if(this.challengeType == Challenge.ChallengeType.Drone2x) { 
				inactiveAnimation2.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
				inactiveAnimation2.GetComponent<SpriteRenderer>().sortingOrder = 5;
			}
		}
}
}
