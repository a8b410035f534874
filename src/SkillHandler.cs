/*
 * Decides when a player's skill in a game type rises by one. It computes a gain threshold from the
 * current skill level and the combined modifiers, stores it on the player, and compares it with
 * that type's skill gain timer, within the skill cap. The first instance becomes the shared
 * controller.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillHandler : MonoBehaviour
{
	public static SkillHandler controller;
	public float skillGainSped;

	public SkillHandler()
	{
		skillGainSped = 1;

	}
	
	// Use this for initialization
	void Awake () 
	{
		if (controller == null)
		{
			controller = this;
		}
		else
		{
			Destroy (this.gameObject);
		}
	}
	
	public bool checkSkillGain(Player player, Utils.GameType gameType, float itemSkillMod)
	{
        // Example: itemSkillMod 1, egoSkillGainMod 0.5 and roomSkillMod 2 give skillMod 3. At
        // skill 45 the threshold is 25 * 3 = 75, so the timer must reach 75. The timer is not
        // reset here.
        float skillMod = (itemSkillMod + player.egoSkillGainMod) * player.roomSkillMod;

        player.playerInfo.nextGain[gameType] = getNextGain(player.playerInfo.skills[gameType], skillMod);

        if (player.playerInfo.skillGainTimers[gameType] >= player.playerInfo.nextGain[gameType])
        {
            if (player.playerInfo.skills[gameType] < player.playerInfo.skillCaps[gameType])
            {
                player.increaseSkill(gameType, 1);
                return true;
            }
            return false;
        }
        else
        {
            return false;
        }
	}
	
	/// <summary>
	/// Tiers use strict bounds below 100. Skill 90 falls in the over-80 tier (90), 91 falls in the
	/// over-90 tier (120), and 10 or less uses 10.
	/// </summary>
	private float getNextGain(float skill, float skillMod)
	{
		float gain = 0;
		if (skill >= 100) {
			gain = 140 * skillMod * skillGainSped;
		} else if (skill > 90) {
			gain = 120 * skillMod * skillGainSped;
		} else if (skill > 80) {
			gain = 90 * skillMod * skillGainSped;
		} else if (skill > 70) {
			gain = 60 * skillMod * skillGainSped;
		} else if (skill > 60) {
			gain = 45 * skillMod * skillGainSped;
		} else if (skill > 50) {
			gain = 35 * skillMod * skillGainSped;
		} else if (skill > 40) {
			gain = 25 * skillMod * skillGainSped;
		} else if (skill > 30) {
			gain = 19 * skillMod * skillGainSped;
		} else if (skill > 20) {
			gain = 15 * skillMod * skillGainSped;
		} else if (skill > 10) {
			gain = 12 * skillMod * skillGainSped;
		} else {
			gain = 10f * skillMod * skillGainSped;
		}

		return gain;
	}
	
	/// <summary>
	/// When all skills sum past 100, this lowers by one the highest unlocked skill other than
	/// gameType. On a tie, the first found in dictionary order is kept. Example: skills of 60, 30
	/// and 15, with gameType the 60, sum to 105, so the 30 becomes 29.
	/// </summary>
	private void checkSkills(Utils.GameType gameType, Player player)
	{
		int totalSkills = 0;
		int max = 0;
		Utils.GameType bestType = gameType;
		
		foreach (KeyValuePair<Utils.GameType, int> pair in player.playerInfo.skills) 
		{
			totalSkills += pair.Value;
			// A locked skill is never picked; when every other skill is locked or zero, bestType
			// stays the given type.
			if (pair.Value > max && pair.Key != gameType && player.playerInfo.skillLocked[pair.Key] == false) 
			{
				bestType = pair.Key;
				max = pair.Value;
			}
		}
		
		if (totalSkills > 100)
		{
			player.playerInfo.skills[bestType] -= 1;
		}
	}
}
