/*
 * Contest subclass adding second-phase duration and points-to-win fields.
 */
using UnityEngine;


public class KimFight : Contest
{ 
	public int contestDurationPhase2;
	public int pointsToWinPhase2;

	void Start ()
	{
	}

	void Update () 
	{
    }    



}
