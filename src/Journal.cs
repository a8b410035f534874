/*
 * Records each contest's star count from its latest registered win, overwriting earlier counts,
 * then rechecks the all-star achievement.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

[Serializable]
public class Journal
{
	public Dictionary<Contest.ContestID, int> contestStarWins = new Dictionary<Contest.ContestID, int>();

	public Journal(){}

	public void registerStarWin(Contest.ContestID contestID, int stars)
	{
		contestStarWins [contestID] = stars;
		Achievements.checkAllStar ();
	}
}
