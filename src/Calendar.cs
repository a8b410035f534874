/*
 * Advances an in-game date kept on Game.current by one day for every ten seconds of frame time,
 * and shows it in three UI texts. Update adds Time.deltaTime to the shared dayTimer. When a day
 * has passed, forwardDay increments the zero-based day and checkForwardMonth rolls it into the
 * next month or year. Only then are the texts refreshed, so an overflowed day is never shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class Calendar : MonoBehaviour
{
	private float TIME_PER_DAY = 10.0f;
	public Text dayText;
	public Text monthText;
	public Text yearText;

	private Month month = Month.January;
	
	/// <summary>
	/// Numbering starts at 1, so an int cast gives the month number 1 to 12 that is displayed.
	/// </summary>
	public enum Month {
		January = 1,
		February,
		March,
		April,
		May,
		June,
		July,
		August,
		September,
		October,
		November,
		December
	}

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		Game.current.dayTimer += Time.deltaTime;
		// 10 seconds = 1 day
		if (Game.current.dayTimer >= TIME_PER_DAY) {
			Game.current.dayTimer = 0.0f;
			forwardDay ();
		}
	}

	void forwardDay() {
		Game.current.day++;
		checkForwardMonth ();
		string dayPrefix = string.Empty;
		// day is zero-based and shown one higher, so the padding test uses day + 1: day 8 displays
		// as 09 and day 9 as 10.
		if ((Game.current.day + 1) < 10) {
			dayPrefix = "0";
		}
		string monthPrefix = string.Empty;
		if ((int)Game.current.month < 10) {
			monthPrefix = "0";
		}
		dayText.text = dayPrefix + (Game.current.day + 1).ToString ();
		monthText.text = monthPrefix + ((int)Game.current.month).ToString ();
		yearText.text = Game.current.year.ToString ();
	}

	void checkForwardMonth() {
		switch (Game.current.month) {
		// Each case resets once the zero-based day passes the month's last index. January rolls
		// when day reaches 31, giving 31 days; February's > 27 gives a fixed 28 days.
		case Month.January:
			if (Game.current.day > 30) {
				Game.current.day = 0;
				Game.current.month++;
			}
			break;
		case Month.February:
			if (Game.current.day > 27) {
				Game.current.day = 0;
				Game.current.month++;
			}
			break;
		case Month.March:
			if (Game.current.day > 30) {
				Game.current.day = 0;
				Game.current.month++;
			}
			break;
		case Month.April:
			if (Game.current.day > 29) {
				Game.current.day = 0;
				Game.current.month++;
			}
			break;
		case Month.May:
			if (Game.current.day > 30) {
				Game.current.day = 0;
				Game.current.month++;
			}
			break;
		case Month.June:
			if (Game.current.day > 29) {
				Game.current.day = 0;
				Game.current.month++;
			}
			break;
		case Month.July:
			if (Game.current.day > 30) {
				Game.current.day = 0;
				Game.current.month++;
			}
			break;
		case Month.August:
			if (Game.current.day > 30) {
				Game.current.day = 0;
				Game.current.month++;
			}
			break;
		case Month.September:
			if (Game.current.day > 29) {
				Game.current.day = 0;
				Game.current.month++;
			}
			break;
		case Month.October:
			if (Game.current.day > 30) {
				Game.current.day = 0;
				Game.current.month++;
			}
			break;
		case Month.November:
			if (Game.current.day > 29) {
				Game.current.day = 0;
				Game.current.month++;
			}
			break;
		// December wraps to January and increments the year instead of using Month++, which would
		// step past the enum's last value.
		case Month.December:
			if (Game.current.day > 30) {
				Game.current.day = 0;
				Game.current.month = Month.January;
				Game.current.year++;
			}
			break;
		}
	}
}
