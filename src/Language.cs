/*
 * Stores every piece of game text as a string per language, keyed by the Texts enum, and returns
 * strings from whichever dictionary is currently selected. setupTexts must run first. It fills the
 * English, Russian, Chinese, portoguese and Polish dictionaries with literal strings and points
 * currentLanguage at the English one. After that, setLanguage swaps that reference, getText reads
 * through it, and testLanguage reports the first Texts member a given dictionary has no entry for.
 * All state is static, so every caller shares one selection and one set of dictionaries for the
 * life of the program.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Controls how the language is presened to the player
/// </summary>
public class Language
{
	/// <summary>
	/// Languages the player can pick. setLanguage maps each member to its own dictionary field.
	/// Members take implicit values from declaration order, English 0 through Spanish 5. If these
	/// values are ever stored as numbers, inserting or reordering members would make a stored
	/// number select a different language.
	/// </summary>
	public enum Languages
	{
		/// <summary>
		/// English is value 0, which is also the default of any unassigned Languages field.
		/// setupTexts also selects the English dictionary at its end, so both starting points
		/// agree.
		/// </summary>
		English,
		Chinese,
		Polish,
		Portoguese,
		Russian,
		Spanish
	}

	/// <summary>
	/// Keys for every translatable line; each language dictionary maps them to strings. Values run
	/// from None = 0 to EndText = 168 in declaration order, and the blank lines between groups add
	/// nothing, giving 169 members. testLanguage requires 168 of them in a dictionary, every member
	/// except None. A new member needs an entry in every dictionary setupTexts fills, or getText
	/// throws for that key whenever a language without it is selected.
	/// </summary>
	public enum Texts
	{
		/// <summary>
		/// None is value 0, the default of an unassigned Texts field. getText returns an empty
		/// string for it without any dictionary lookup, and testLanguage skips it, so no dictionary
		/// ever needs a None entry.
		/// </summary>
		None,
		/// <summary>
		/// Values 1 to 11. The number at the end of each name only orders the lines of the opening
		/// exchange. Nothing in this class loops over them by number, so each key is fetched by
		/// name.
		/// </summary>
		TutorialStartDialogue1,
		TutorialStartDialogue2,
		TutorialStartDialogue3,
		TutorialStartDialogue4,
		TutorialStartDialogue5,
		TutorialStartDialogue6,
		TutorialStartDialogue7,
		TutorialStartDialogue8,
		TutorialStartDialogue9,
		TutorialStartDialogue10,
		TutorialStartDialogue11,
		/// <summary>
		/// Values 12 to 48. The number after the name groups lines into one exchange, and the
		/// number after the underscore is the line within it. Groups hold from one line (for
		/// example 2_1) up to six (15_1 to 15_6).
		/// </summary>
		NubbyDialogue1_1,
		NubbyDialogue1_2,
		NubbyDialogue1_3,
		NubbyDialogue2_1,
		NubbyDialogue3_1,
		NubbyDialogue4_1,
		NubbyDialogue4_2,
		NubbyDialogue4_3,
		NubbyDialogue5_1,
		NubbyDialogue6_1,
		NubbyDialogue6_2,
		NubbyDialogue6_3,
		NubbyDialogue7_1,
		NubbyDialogue7_2,
		NubbyDialogue7_3,
		NubbyDialogue8_1,
		NubbyDialogue9_1,
		NubbyDialogue9_2,
		NubbyDialogue9_3,
		NubbyDialogue10_1,
		NubbyDialogue11_1,
		NubbyDialogue12_1,
		NubbyDialogue13_1,
		NubbyDialogue14_1,
		NubbyDialogue14_2,
		NubbyDialogue14_3,
		NubbyDialogue15_1,
		NubbyDialogue15_2,
		NubbyDialogue15_3,
		NubbyDialogue15_4,
		NubbyDialogue15_5,
		NubbyDialogue15_6,
		NubbyDialogue16_1,
		NubbyDialogue16_2,
		NubbyDialogue16_3,
		NubbyDialogue17_1,
		NubbyDialogue17_2,
		/// <summary>
		/// Championship0_1 is value 49, and this group runs to Championship0_5 at 53. The blank
		/// line after it does not affect numbering, so Championship1_1 follows directly as 54.
		/// </summary>
		Championship0_1,
		Championship0_2,
		Championship0_3,
		Championship0_4,
		Championship0_5,

		Championship1_1,
		Championship1_2,
		Championship1_3,
		Championship1_4,
		Championship1_5,

		/// <summary>
		/// This group has only four lines, 59 to 62, so Championship3_1 after it is 63. Group sizes
		/// from Championship0 to Championship6 are five, five, four, five, five, five and four.
		/// Every language block in setupTexts sets exactly those keys.
		/// </summary>
		Championship2_1,
		Championship2_2,
		Championship2_3,
		Championship2_4,

		Championship3_1,
		Championship3_2,
		Championship3_3,
		Championship3_4,
		Championship3_5,

		Championship4_1,
		Championship4_2,
		Championship4_3,
		Championship4_4,
		Championship4_5,

		Championship5_1,
		Championship5_2,
		Championship5_3,
		Championship5_4,
		Championship5_5,

		/// <summary>
		/// Last championship group, 78 to 81, followed directly by KimScene1_1 at 82. Assigning a
		/// Championship6_5 anywhere would not compile, because no such member exists.
		/// </summary>
		Championship6_1,
		Championship6_2,
		Championship6_3,
		Championship6_4,
		/// <summary>
		/// KimScene values run from 82 to 99, in groups of one to four lines. Speaker labels are
		/// not separate keys: each language writes its label as a prefix inside the string.
		/// </summary>
		KimScene1_1,
		KimScene1_2,
		KimScene1_3,
		KimScene2_1,
		KimScene2_2,
		KimScene2_3,
		KimScene2_4,
		KimScene3_1,
		KimScene3_2,
		KimScene3_3,
		KimScene4_1,
		KimScene4_2,
		KimScene4_3,
		KimScene4_4,
		KimScene5_1,
		KimScene5_2,
		KimScene5_3,
		KimScene6_1,
		/// <summary>
		/// HouseHalfway1 to HouseHalfway9 are values 100 to 108. Each line of the nine-line
		/// exchange is its own key, so a caller steps through it with one getText call per line.
		/// </summary>
		HouseHalfway1,
		HouseHalfway2,
		HouseHalfway3,
		HouseHalfway4,
		HouseHalfway5,
		HouseHalfway6,
		HouseHalfway7,
		HouseHalfway8,
		HouseHalfway9,
		/// <summary>
		/// HouseWin1 to HouseWin3 are 109 to 111 and HouseLose1 is 112. HouseWin1 and HouseLose1
		/// hold the same text in most blocks. They remain separate keys, so either can be reworded
		/// without touching the other.
		/// </summary>
		HouseWin1,
		HouseWin2,
		HouseWin3,
		HouseLose1,

		/// <summary>
		/// After the blank line, ToolTipChallenge1 is 113 and ToolTipIntro is 123. setupTexts
		/// assigns ToolTipIntro before the others. That is harmless, because dictionary entries are
		/// found by key, not by the order they were added.
		/// </summary>
		ToolTipChallenge1,
		ToolTipChallenge2,
		ToolTipWorldMap1,
		ToolTipContestOpen1,
		ToolTipContestOpen2,
		ToolTipContestOpen3,
		ToolTipItemShop,
		ToolTipTrashCan,
		ToolTipPlayerRoster,
		ToolTipAchievements,
		ToolTipIntro,
		/// <summary>
		/// QuitterStart through QuitSuccess2 are 124 to 150. Many of these values are sentence
		/// pieces that start or end with a space, or stop mid-sentence. No joining happens in this
		/// class, so any caller that combines them with other text gets exactly the spacing each
		/// language wrote.
		/// </summary>
		QuitterStart,
		SwatStart1,
		SwatStart2,
		QuitterLose1,
		QuitterLose2,
		QuitterLose3,
		Injury1,
		Injury2,
		Injury3,
		Trial1,
		Trial2,
		Trial3,
		SwatFree1,
		SwatFree2,
		SwatJail1,
		SwatJail2,
		SwatSurvive,
		SwatDeath1,
		SwatDeath2,
		SwatWin1,
		SwatWin2,
		QuitStays1,
		QuitStays2,
		QuitLeaves1,
		QuitLeaves2,
		QuitSuccess1,
		QuitSuccess2,
		/// <summary>
		/// MiniGamesWon is 151 and the Medals keys are 152 to 167. The numbers in the Medals names
		/// are never parsed or compared by code here; choosing which key to show for a medal count
		/// is up to the caller.
		/// </summary>
		MiniGamesWon,
		Medals3_1,
		Medals6_1,
		Medals8_1,
		Medals10_1,
		Medals11_1,
		Medals14_1,
		Medals14_2,
		Medals17_1,
		Medals19_1,
		Medals19_2,
		Medals21_1,
		Medals23_1,
		Medals23_2,
		Medals25_1,
		Medals30_1,
		Medals35_1,
		/// <summary>
		/// EndText is the last member, value 168. testLanguage examines it last, so a dictionary
		/// without it passes every earlier check and only then reports EndText.
		/// </summary>
		EndText
	}
	
	/// <summary>
	/// The dictionary getText reads from. It is null until setupTexts or setLanguage assigns it. It
	/// always refers to one of the per-language fields below, never a copy of one. So anything
	/// later written into that field's dictionary shows up in getText at once.
	/// </summary>
	private static Dictionary<Language.Texts,string> currentLanguage;
	/// <summary>
	/// One dictionary per language. Each is created empty when the class is first touched and is
	/// filled only by setupTexts. Nothing in this class removes entries or clears a dictionary, so
	/// once filled, entries stay for the rest of the run.
	/// </summary>
	private static Dictionary<Language.Texts,string> english = new Dictionary<Language.Texts, string>();
	private static Dictionary<Language.Texts,string> russian = new Dictionary<Language.Texts, string>();
	private static Dictionary<Language.Texts,string> chinese = new Dictionary<Language.Texts, string>();
	private static Dictionary<Language.Texts,string> portoguese = new Dictionary<Language.Texts, string>();
	private static Dictionary<Language.Texts,string> polish = new Dictionary<Language.Texts, string>();
	private static Dictionary<Language.Texts,string> spanish = new Dictionary<Language.Texts, string>();
	
	/// <summary>
	/// Fills the English, Russian, Chinese, portoguese and Polish dictionaries, then selects
	/// English. Every entry is written with the indexer, which adds a key or overwrites an existing
	/// value. So calling this twice leaves the same contents instead of throwing on duplicates. It
	/// does, however, reset the selection to English and undo an earlier setLanguage. It must run
	/// before getText is asked for any key other than None.
	/// </summary>
	public static void setupTexts()
	{
		// English block. Long lines are split with + across source lines. The pieces join into one
		// string, so the split point never shows in the game. It can fall anywhere, even inside a
		// word or a markup tag, as some entries below do.
		english[Texts.TutorialStartDialogue1] = "Not bad. Ever considered coaching your own team? I know a good leader when I see " +
			"one.";
		// Short lines like this one and the "..." below appear again in every language block. Each
		// dictionary needs its own entry even when the text is identical, because testLanguage and
		// getText look only at one dictionary at a time.
		english[Texts.TutorialStartDialogue2] = "Why the strange name?";
		english[Texts.TutorialStartDialogue3] = "...";
		english[Texts.TutorialStartDialogue4] = "NO HANDS SON!";
		english[Texts.TutorialStartDialogue5] = "But you can call me Nubby. *wink*";
		english[Texts.TutorialStartDialogue6] = "I once played for the North Korean team, the greatest eSports organization to " +
			"grace the planet.";
		english[Texts.TutorialStartDialogue7] = "I was good... too good.";
		english[Texts.TutorialStartDialogue8] = "But no one gets to be better than Team Captain Kim.";
		english[Texts.TutorialStartDialogue9] = "Anyway, let's head back to your place and I'll teach you a few things.";
		english[Texts.TutorialStartDialogue10] = "Come ride in my van... I have candy.";
		english[Texts.TutorialStartDialogue11] = "Just kidding.  No, but really, don't tell your parents I'll be hiding out in " +
			"your room for a while.";

		// Tutorial dialogue. Markup of the form <color=#hex>word</color> is Unity rich text. It
		// colours the word only in text components with rich text enabled; elsewhere the tags
		// appear as literal characters. A tag without its closing half would colour the rest of
		// the string.
		english[Texts.NubbyDialogue1_1] = "I already convinced Rick to join the team. He's not the best, but he’ll do for now.";
		english[Texts.NubbyDialogue1_2] = "Ricks got quite the bod, he definitely has earning potential.";
		// The closing tag is split as "</" plus "color>". Once joined it is an ordinary </color>,
		// so the colour stops right after the word, exactly as with an unsplit tag.
		english[Texts.NubbyDialogue1_3] = "Drop Rick onto the computer so he can stream online and make <color=#39D629>money</" +
			"color>...";
		english[Texts.NubbyDialogue2_1] = "Wow, people seem to like Rick!  But streaming too long will raise his <color=#FF4848>ego" +
			"</color>";
		// Within these lines each game term keeps one colour code: one code wraps money, another
		// ego, another skill, stats and medals, and another fame. The other language blocks reuse
		// the same codes around their own words. So recolouring a term means editing every
		// occurrence in every block; no shared constant exists.
		english[Texts.NubbyDialogue3_1] = "Trolls like to attack people with a big <color=#FF4848>ego</color>.  You should take " +
			"him offline and put him on a training station for now.";
		english[Texts.NubbyDialogue4_1] = "Training stations allow players to gain <color=#A16DF7>skill</color> faster than " +
			"playing online.";
		english[Texts.NubbyDialogue4_2] = "But...  without an audience, their <color=#FF4848>ego</color> may drop too low.  This " +
			"can cause players to quit gaming altogether...";
		english[Texts.NubbyDialogue4_3] = "Maintaining a stable <color=#FF4848>ego</color> is important.";
		english[Texts.NubbyDialogue5_1] = "Looks like Rick is getting tired. Put him in bed.";
		english[Texts.NubbyDialogue6_1] = "While Rick’s asleep, let’s take a look at his <color=#A16DF7>stats</color>.";
		english[Texts.NubbyDialogue6_2] = "Rick seems to be best suited for FPS games.";
		english[Texts.NubbyDialogue6_3] = "He can still play other games, but he has the highest potential in FPS.";
		english[Texts.NubbyDialogue7_1] = "Exciting!  Your first VR challenger.";
		english[Texts.NubbyDialogue7_2] = "Opposing teams will challenge your players in virtual reality matches.";
		english[Texts.NubbyDialogue7_3] = "Win challenges to earn <color=#39D629>money</color> and <color=#5AB3FE>fame</color>. " +
			"But losing or denying will hurt your reputation.";
		english[Texts.NubbyDialogue8_1] = "Put Rick into the challenge.";
		english[Texts.NubbyDialogue9_1] = "Good work.";
		english[Texts.NubbyDialogue9_2] = "Winning challenges boosts your <color=#5AB3FE>fame</color>.";
		english[Texts.NubbyDialogue9_3] = "By gaining higher levels of <color=#5AB3FE>fame</color>, you will earn more <color=" +
			"#39D629>money</color> while streaming.";
		english[Texts.NubbyDialogue10_1] = "Let’s hire more gamers.";
		english[Texts.NubbyDialogue11_1] = "Scouting level increases with more <color=#5AB3FE>fame</color>, allowing you to find " +
			"better gamers.";
		// Written all in capitals and stating a two-minute refresh. The figure is only text:
		// nothing in this class reads it or ties it to any timer. A different real refresh
		// interval would need this line edited in each language by hand.
		english[Texts.NubbyDialogue12_1] = "NEW PLAYER CANDIDATES ARE REFRESHED EVERY 2 MINUTES IF YOU AREN'T SATISFIED WITH YOUR " +
			"CURRENT CANDIDATES.";
		// The fame figure here is display text too. No code in this class compares fame with it,
		// so the number and any real threshold can drift apart unless both are edited together.
		english[Texts.NubbyDialogue13_1] = "I'll talk to you again after you've earned 30 <color=#5AB3FE>fame</color>. Keep " +
			"winning challenges to get there.";
		english[Texts.NubbyDialogue14_1] = "You’re a quick learner.";
		english[Texts.NubbyDialogue14_2] = "Looks like you have enough <color=#A16DF7>medals</color> to enter the Regional " +
			"Championship.";
		english[Texts.NubbyDialogue14_3] = "I'm going back to my van to take a nap.  I’ll let you take over now, good luck!";

		// Championship dialogue. "\n\n" inside a string is two line breaks, so the last line of
		// each group shows its closing sentence as a separate paragraph. Several lines end in "--"
		// to cut the speaker off mid-word. The dashes are ordinary characters to this class.
		english[Texts.Championship0_1] = "Welcome to the ELO Hell Championship, I’m your host, and here with me is HeadShotKilla!";
		english[Texts.Championship0_2] = "He’s been studying Art History at Bilnn College for 7 years and hopes to be graduating " +
			"with an associates degree soon.";
		// This continuation line is indented differently from its neighbours. Indentation of a
		// continued literal has no effect on the resulting string.
		english[Texts.Championship0_3] = "So HeadShotKilla, tell us in previous years what’s prevented you from winning the " +
		"championship, and why you’ll win it tonight!";
		english[Texts.Championship0_4] = "Well first off, I can tell you that I shouldn’t be here. I’m pretty much stuck with " +
			"teammates that don’t know what they’re doing, h--";
		english[Texts.Championship0_5] = "Sounds believable. I’m getting word now that we’re ready to start the tournament! " +
			"\n\n Best of luck to all of our competitors!";

		english[Texts.Championship1_1] = "Welcome to the Bronze Cup Championship, I’m your host! I’m here with RiCHY RiCHE$, a " +
			"household name!";
		english[Texts.Championship1_2] = "So RiCHY RiCHE$, tell us why you’re motivated to be here.";
		english[Texts.Championship1_3] = "I am Nigerian Prince.";
		english[Texts.Championship1_4] = "Unforeseen circumstances have locked my bank account.  Please send 70 dollar to---";
		english[Texts.Championship1_5] = "Okay great! I’m getting word now that we are ready to start the tournament! \n\n Good luck to all of our competitors!";

		english[Texts.Championship2_1] = "Welcome to the Silver Cup Championship! I’m your host, and here with me is " +
			"XxDarkNeoxX.";
		english[Texts.Championship2_2] = "So, xXxDarkNeoxXx, how do you view your opponent coming into this match?";
		english[Texts.Championship2_3] = "2 EZ";
		english[Texts.Championship2_4] = "I love the enthusiasm! I’m getting word now that we are ready to start the tournament! " +
			"\n\n Good luck to all of our competitors!";

		english[Texts.Championship3_1] = "Welcome to the Gold Cup Championship! I’m your host, and here with me are teammates " +
		    "Leech and Smurf.";
		english[Texts.Championship3_2] = "So tell me Leech and Smurf, were there any advantages of training together?";
		english[Texts.Championship3_3] = "It was easy, my boyfriend and I play all the time, we’re pretty much equal.";
		english[Texts.Championship3_4] = "Also, he understands what's wrong with this industry today.  It’s been dominated by " +
			"cis whit --";
		english[Texts.Championship3_5] = "Very progressive! I’m getting word now that we are ready to start the tournament! " +
			"\n\n Good luck to all of our competitors!";

		english[Texts.Championship4_1] = "Welcome to the Platinum Cup Championship! I’m your host, and here with me is " +
			"XtraCheese.";
		english[Texts.Championship4_2] = "You’ve come a long way, XtraCheese, what’s kept you motivated in your training?";
		english[Texts.Championship4_3] = "AMERICA’S THE GREATEST COUNTRY ON THE PLANET!";
		english[Texts.Championship4_4] = "BUILD THE WALL! USA! USA! U--";
		english[Texts.Championship4_5] = "Inspiring! I’m getting word now that we are ready to start the tournament! \n\n Good " +
			"luck to all of our competitors!";

		english[Texts.Championship5_1] = "Welcome to the Nuclear Cup Championship!";
		english[Texts.Championship5_2] = "I’m your host, and here with me is Prodigy, one of the greatest gamers in the world.";
		english[Texts.Championship5_3] = "What advice can you give to aspiring young gamers?";
		english[Texts.Championship5_4] = "All apples must be eaten before 2pm.";
		english[Texts.Championship5_5] = "Amazing! I’m getting word now that we are ready to start the tournament! \n\n Good " +
			"luck to all of our competitors!";

		// Four lines, matching Championship6_1 to Championship6_4 in the enum. This group has no
		// "\n\n" closing line like the earlier ones; each line is still its own key.
		english[Texts.Championship6_1] = "Welcome to the World Championship, hosted by North Korea!";
		english[Texts.Championship6_2] = "I’m your host, and here to ask a few questions to the Great Leader, Kim J---";
		english[Texts.Championship6_3] = "...no, please! wait!";
		english[Texts.Championship6_4] = "No one questions our Great Leader! Arrest him!";

		// These NubbyDialogue15 to 17 entries are set after the championship lines even though the
		// enum declares them earlier. Assignment order never matters to a dictionary; all that
		// counts is that each key is set by the end of setupTexts.
		english[Texts.NubbyDialogue15_1] = "We did it!  Sadly your entire team was arrested for this great accomplishment, they " +
			"will be subjected to slave labor for the rest of their lives.";
		english[Texts.NubbyDialogue15_2] = "The good news, we got Kim's power chair so I can control all computers at once.  We " +
			"also scored this sweet new house with all the prize winnings!";
		english[Texts.NubbyDialogue15_3] = "But, No one has ever defeated The Great Leader.";
		english[Texts.NubbyDialogue15_4] = "His generals will seek revenge soon. This is our only chance, we must establish " +
			"world peace before this happens.";
		english[Texts.NubbyDialogue15_5] = "We will launch a missile with free and discounted game keys to North Korea as a " +
			"message of love and friendship.";
		// The spaces around "\n\n" are kept as written, so the second paragraph begins with a
		// leading space. Any trimming would have to happen where the text is shown, not here.
		english[Texts.NubbyDialogue15_6] = "North Korea still uses dial up internet, so our time is limited.  \n\n We must hurry " +
			"to earn enough money before his generals strike.";
		english[Texts.NubbyDialogue16_1] = "Now you will pay.";
		english[Texts.NubbyDialogue16_2] = "His actions per minute are OVER 9000!";
		english[Texts.NubbyDialogue16_3] = "TROLLS, DESTROY HIM!";
		english[Texts.NubbyDialogue17_1] = "We did it!  We will liberate the people of North Korea!";
		english[Texts.NubbyDialogue17_2] = "World peace is only a button press away!";

		// KimScene lines carry the speaker name inside the string, followed by a colon and one or
		// two spaces. Translations write their own labels, so labels are localised with the text
		// and no code adds or strips them.
		english[Texts.KimScene1_1] = "*phone ringing*";
		english[Texts.KimScene1_2] = "GENERAL: A formidable challenge is developing in the West.  How should we respond Great " +
			"Leader?";
		english[Texts.KimScene1_3] = "KIM: ...Release the trolls.";

		english[Texts.KimScene2_1] = "GENERAL:  More urgent news Great Leader...";
		english[Texts.KimScene2_2] = "GENERAL:  They are progressing faster than we expected.  What should we do?";
		english[Texts.KimScene2_3] = "KIM:  ...";
		english[Texts.KimScene2_4] = "KIM:  Just wait.";

		english[Texts.KimScene3_1] = "GENERAL:  Great leader! Our intelligence has just reported that Nubby is responsible for " +
			"their rapid acceleration through the ranks.";
		english[Texts.KimScene3_2] = "KIM:  How sure are we?";
		english[Texts.KimScene3_3] = "GENERAL:  One of their players 360 no-scoped XxDarkNeoxX in the final match of the Silver " +
			"Cup Championship.";

		english[Texts.KimScene4_1] = "GENERAL:  These are the finest keyboard warriors North Korea has to offer.  They will " +
			"serve you well Dear Leader.";
		english[Texts.KimScene4_2] = "*breaks nail*";
		english[Texts.KimScene4_3] = "GENERAL:  Any form of weakness dishonors your name.  Therefore...";
		english[Texts.KimScene4_4] = "GENERAL:  We must prune the unripened fruit to ensure a bountiful harvest.";

		english[Texts.KimScene5_1] = "MR. PRESIDENT:  You played good, very good, and for it, you've won bigly.  You might " +
			"possibly be the greatest eSports team on the planet.";
		english[Texts.KimScene5_2] = "MR. PRESIDENT:  No one has ever beaten North Korea, but America wishes you the best of " +
			"luck.";
		english[Texts.KimScene5_3] = "MR. PRESIDENT:  If you do win, expect them to retaliate.";

		english[Texts.KimScene6_1] = "REPORTER:  The rookie All-Star team will be moving on to face North Korea in the world " +
			"championship.  They may be the first team in history to dethrone the world leader in eSports.";

		// HouseHalfway lines continue the label-in-text style. The speaker changes on the last
		// line, purely through the prefix written in that string.
		english[Texts.HouseHalfway1] = "GENERAL:  You think defeating Kim is impressive?  It’s time you learn something before " +
			"we wipe you off the face of the planet.";
		english[Texts.HouseHalfway2] = "GENERAL:  Kim was never the great one... You were.";
		english[Texts.HouseHalfway3] = "GENERAL:  We knew controlling you would be impossible, so you were swapped at birth.";
		english[Texts.HouseHalfway4] = "GENERAL:  You were forced to live with a family in the poorest province of North Korea, " +
			"so you could never have a chance at gaming!";
		english[Texts.HouseHalfway5] = "GENERAL:  But somehow eSports called to your royal bloodline, and you found a way...";
		english[Texts.HouseHalfway6] = "GENERAL:  So...";
		english[Texts.HouseHalfway7] = "GENERAL:  WE REMOVED YOUR HANDS!";
		english[Texts.HouseHalfway8] = "GENERAL:  Muahahahahahahah!!!";
		english[Texts.HouseHalfway9] = "NUBBY:  NOOOOOOOOO!!!!";

		// HouseWin1 here and HouseLose1 below hold the same sound-effect text. They are still
		// separate entries, so changing one leaves the other as it is.
		english[Texts.HouseWin1] = "*engine rumbling*";
		english[Texts.HouseWin2] = "SUPER NUBBY:  Dammit, we should have just gifted the keys.";
		english[Texts.HouseWin3] = "ALIEN:  Filthy casuals.";

		english[Texts.HouseLose1] = "*engine rumbling*";

		// Tooltip texts, written in capitals. The one-minute figure in ToolTipChallenge1 below is
		// display text and is not read as a duration anywhere in this class.
		english[Texts.ToolTipIntro] = "CLICK THE EXCLAMATION MARK TO START A MINI GAME.";
		english[Texts.ToolTipChallenge1] = "YOU HAVE ONE MINUTE TO COMPLETE THE CHALLENGE.";
		english[Texts.ToolTipChallenge2] = "FILL UP THE METER BEFORE TIME EXPIRES TO WIN THE CHALLENGE";
		english[Texts.ToolTipWorldMap1] = "EARN MEDALS WITHIN THE AREA TO QUALIFY FOR THAT REGIONS CHAMPIONSHIP.";
		english[Texts.ToolTipContestOpen1] = "SEND YOUR BEST PLAYERS TO MAXIMIZE WIN POTENTIAL.";
		english[Texts.ToolTipContestOpen2] = "START THE CONTEST AND WAIT FOR YOUR PLAYERS TO FINISH.";
		english[Texts.ToolTipContestOpen3] = "PLAYERS WITH BETTER SKILLS HAVE A HIGHER CHANCE OF WINNING A TOURNAMENT";
		english[Texts.ToolTipItemShop] = "ITEM ATTRIBUTES ARE DISPLAYED HERE.";
		english[Texts.ToolTipTrashCan] = "IF YOU DONT HAVE ENOUGH MONEY, YOU CAN SELL ITEMS OR FIRE PLAYERS HERE.";
		english[Texts.ToolTipPlayerRoster] = "MONITOR THE STATS OF ALL PLAYERS PAST AND PRESENT HERE";
		english[Texts.ToolTipAchievements] = "ALL ACHIEVEMENTS ARE DISPLAYED HERE";

		// QuitterStart begins with a space and has no subject, so it forms a whole sentence only
		// when text is placed in front of it. The fragment keys that follow use the same scheme:
		// sentences are cut where other text goes and padded with spaces at the cut. The
		// translations below cut at their own points with their own spacing.
		english[Texts.QuitterStart] = " claims that gaming has destroyed all meaningful relationships in their life.  \n\n They want to quit, " +
			"but this is bad for your business. Try to pressure them into staying by begging and crying";
		// SwatStart1 ends with a space and SwatStart2 starts with one. Text placed between them
		// therefore gets single spaces on both sides without the caller adding any.
		english[Texts.SwatStart1] = "The arrogance of ";
		english[Texts.SwatStart2] = " has put you at risk.  North Korea work camp laborers have been data mining and narrowed in on your " +
			"home address.  \n\n They are attempting to SWAT you, block their hackers by pressing the yellow button.";
		// QuitterLose1 to QuitterLose3 are three pieces. The first ends with a comma and a space;
		// the second starts with a space and ends with one. That leaves two gaps: one between the
		// first and second pieces, and one between the second and third.
		english[Texts.QuitterLose1] = "You should try taking acting classes, ";
		english[Texts.QuitterLose2] = " didn't believe your tears were real.  \n\n You must bribe ";
		english[Texts.QuitterLose3] = "'s psychiatrist to lie about how important gaming is for their mental well being.  \n\n How much are you willing to risk with a bribe?";
		// Unlike most English fragments, the Injury and Trial values start with a verb and no
		// leading space. Text joined in front of them needs its own trailing space, or the words
		// run together.
		english[Texts.Injury1] = "has been hit by a stray bullet from an untrained officer. They are now on life support, how much of their hospital bills do you want to pay?";
		english[Texts.Injury2] = "was potentially blinded by flash bang. They are now on life support, how much of their hospital bills do you want to pay?";
		english[Texts.Injury3] = "had a panic attack after the SWAT team kicked down the door. They are now on life support, how much of their hospital bills do you want to pay?";
		english[Texts.Trial1] = "was arrested for performance enhancing drugs. They are now on trial, how much of their attorney fees do you want to pay?";
		english[Texts.Trial2] = "was arrested for illegal pornography. They are now on trial, how much of their attorney fees do you want to pay?";
		english[Texts.Trial3] = "was arrested for a stockpile of pirated software. They are now on trial, how much of their attorney fees do you want to pay?";

		// SwatFree1 ends with two spaces, while SwatFree2 starts with a lowercase word and no
		// space. Anything joined between them lands after the double space and directly against
		// the second piece.
		english[Texts.SwatFree1] = "Your scum bag lawyer convinced the judge another person did it.  ";
		english[Texts.SwatFree2] = "wont be serving any time in prison.  \n\n A few nights in county lockup was enough motivation to drop their " +
			"ego to a safe level.";
		english[Texts.SwatJail1] = "Maybe you should consider hiring a better lawyer next time. ";
		english[Texts.SwatJail2] = " was convicted of all charges, and given multiple life sentences.  \n\n The only game they will be " +
			"playing now is dont drop the soap.";
		
		// A double space follows the "\n\n", so this value's second paragraph starts with two
		// spaces when displayed as is.
		english[Texts.SwatSurvive] = " was cured of all ailments.  A near death experience showed them what an eternity without gaming looks like.  \n\n  They were " +
			"humbled by this and their ego is now at a safe level.";
		// SwatDeath1 ends with a comma and a space, and SwatDeath2 starts with a space: the same
		// two-piece scheme as the other fragment pairs.
		english[Texts.SwatDeath1] = "By skimping out on doctor bills, ";
		english[Texts.SwatDeath2] = " died as a result of malpractice.  Next time consider paying for a professional.  \n\n A PleaseFundMe was set up to " +
			"pay for all funeral costs.";
		// SwatWin1 ends with "\n\n " and SwatWin2 starts with a space. Joined with text between
		// them, that text opens a new paragraph. Joined with nothing between them, the second
		// paragraph would start with two spaces.
		english[Texts.SwatWin1] = "Victory! The North Korean hackers accidentally sent a SWAT team to the wrong address.   Maybe they should " +
			"stick to gold farming in MMOs. \n\n ";
		english[Texts.SwatWin2] = " had a reality check after the close call, their ego dropped to a safe level.";
		// QuitStays1 ends with a trailing space and QuitStays2 starts with one. Each is half a
		// sentence, so neither reads correctly on its own.
		english[Texts.QuitStays1] = "Looks like the shrink has problems of his own.  He willingly took your bribe and convinced ";
		english[Texts.QuitStays2] = " that quitting your team could potentially cause severe mental withdrawals. \n\n Fear of " +
			"psychosis has risen their ego to a safe level.";
		english[Texts.QuitLeaves1] = "Not only are your leadership skills horrible, but you cant even buy your way out of " +
			"a bad situation. \n\n The psychiatrist took your money and threatened to report you to police. \n\n ";
		english[Texts.QuitLeaves2] = " decided that hugging trees is more entertaining than pwning people online. You will " +
			"never see them again.";
		// QuitSuccess2 is built from three literals joined into one string, with "\n\n" marking
		// the only paragraph break.
		english[Texts.QuitSuccess1] = "Victory! You are a persuasive coach, ";
		english[Texts.QuitSuccess2] = " now realizes gaming is the most important thing in life. \n\n They gave up all hopes of " +
			"experiencing new things outside of your gamer house. You successfully motivated " +
			"them and their ego has risen to a safe level.";
		
		
		// Ends with a space, so anything appended follows after one space. For example, appending
		// the number 3 displays the label, a space and 3.
		english[Texts.MiniGamesWon] = "MINI GAMES WON ";
		// Medal-count dialogue. Some values below are stage directions between asterisks; to this
		// class they are ordinary text with no special handling.
		english[Texts.Medals3_1] = "Only 3 more medals until you unlock the Bronze Cup Championship.";
		english[Texts.Medals6_1] = "Good luck in the Bronze Cup Championship.  I’ll keep your bed warm while you’re gone. *wink*";
		english[Texts.Medals8_1] = "It’s starting to stink in my van, can I shower in your parents sprinkler system tonight?";
		english[Texts.Medals10_1] = "Sometimes at night, I think I see North Korean spies creeping around in the bushes. I’m scared, please don’t let them take me back!";
		english[Texts.Medals11_1] = "Good luck in the Silver Cup Championship! I remember my time there, Sydney is a great place to catch a tan… and.. something else. *cries*";
		english[Texts.Medals14_1] = "*heavy breathing*";
		english[Texts.Medals14_2] = "Looks like you have a new fan!";
		english[Texts.Medals17_1] = "Check your privilege before entering the Gold Cup Championship, just because you identify as a gamer doesn’t actually make you one us.";
		english[Texts.Medals19_1] = "*muffled voice* Quit while you still have a chance.";
		english[Texts.Medals19_2] = "Ignore these trolls.  Like my uncle always said, don’t quit until you're sore.";
		english[Texts.Medals21_1] = "Get ready to be deported after I destroy you in the Platinum Cup Championship noob!  USA!  USA!  USA!";
		english[Texts.Medals23_1] = "*muffled voice* This is your final warning,  quit now or suffer for life when you and all of your family are cast down to bronze tier.";
		english[Texts.Medals23_2] = "Ok, now this is getting a little scary.";
		english[Texts.Medals25_1] = "If you win the Nuclear Cup Championship, you’ll finally be able to take on the ultimate challenge in North Korea. Good luck!";
		english[Texts.Medals30_1] = "You’re close to dominating the entire world of eSports,  I feel like our time together is nearing an end. *cries*";
		english[Texts.Medals35_1] = "Wow you truly are the greatest. I have nothing else to teach you. I'll be in my van if you need me, all alone, might even leave the door unlocked...";

		// EndText, the last key in enum order. Any string here satisfies testLanguage, whatever it
		// says.
		english[Texts.EndText] = "Thank you for playing, brought to you by Lantern Row Studio.";

		// Russian block, filled with the same keys as English. getFontForLanguage returns the same
		// font name for Russian as for English, so these characters display only if that font
		// asset contains them; nothing here checks that.
		russian[Texts.TutorialStartDialogue1] = "Не плохо. Из тебя получился бы хороший тренер. У меня нюх на таких как ты.";
		russian[Texts.TutorialStartDialogue2] = "Знаешь как меня зовут?!";
		russian[Texts.TutorialStartDialogue3] = "...";
		russian[Texts.TutorialStartDialogue4] = "БЕЗРУКОФФ!";
		russian[Texts.TutorialStartDialogue5] = "Но ты можешь звать меня Нубби. *подмигивание*";
		russian[Texts.TutorialStartDialogue6] = "Я как-то разок играл в сборной Северной Кореи, лучшей команды и не найти.";
		russian[Texts.TutorialStartDialogue7] = "Но я был хорош… слишком хорош.";
		russian[Texts.TutorialStartDialogue8] = "На свете нет лучшей команды чем команда Капитана Ким-а.";
		russian[Texts.TutorialStartDialogue9] = "Ладно, давай вернемся к тебе и я тебе дам пару мастер классов.";
		russian[Texts.TutorialStartDialogue10] = "Давай ко мне в тачку... у меня там сладости.";
		russian[Texts.TutorialStartDialogue11] = "Ладно шучу. А теперь серьёзно, Я поживу у тебя маленько, ты только своим не говори.";

		// Russian tutorial dialogue keeps the same colour codes around the translated terms, so a
		// term looks the same colour in either language.
		russian[Texts.NubbyDialogue1_1] = "Я уже договорился с Риком, он теперь с нами в команде. Ты встретишь игроков и получше, но надо же с чегото начинать.";
		russian[Texts.NubbyDialogue1_2] = "А он хорош, не так ли? Удачно я его под забором нашо… а неважно.";
		russian[Texts.NubbyDialogue1_3] = "Посади его за комп, он будет стримить и зарабатывать <color=#39D629>деньги</color>...";
		russian[Texts.NubbyDialogue2_1] = "Опаньки, а людям он нравиться! Но вот только если его вовремя не остановить его <color=#FF4848>эго</color> будет расти.";
		russian[Texts.NubbyDialogue3_1] = "Тролли любят стримеров с высоким <color=#FF4848>эго</color>.  Отправь его потренироваться. Хорош стримить.";
		russian[Texts.NubbyDialogue4_1] = "Тренировочные помещения способствуют росту <color=#A16DF7>навыка</color> быстрее чем во время стрима.";
		russian[Texts.NubbyDialogue4_2] = "Но вот только без зрителей, его <color=#FF4848>эго</color> может пасть до минимальной отметки и игроки могут потерять интерес.";
		russian[Texts.NubbyDialogue4_3] = "Следить за уровнем <color=#FF4848>эго</color> своих подопечных крайне важно.";
		russian[Texts.NubbyDialogue5_1] = "Рик измотался, уложи-ка его спать.";
		russian[Texts.NubbyDialogue6_1] = "Пока он спит посмотрим на его <color=#A16DF7>статистику</color>.";
		russian[Texts.NubbyDialogue6_2] = "Похоже что он лучше всего проявляет себя в шутерах.";
		russian[Texts.NubbyDialogue6_3] = "Это конечно не единственное во что он может играть, но всё таки шутаны это его тема.";
		russian[Texts.NubbyDialogue7_1] = "Ух ты! Первое испытание в виртуальной реальности!";
		russian[Texts.NubbyDialogue7_2] = "Команда противника будет соревноваться с тобой в виртуальной реальности!";
		russian[Texts.NubbyDialogue7_3] = "В случае победы ты получишь <color=#39D629>денег</color> и <color=#5AB3FE>очки славы</color>. В случае проигрыша твоя репутация пострадает.";
		russian[Texts.NubbyDialogue8_1] = "Давай испытаем Рика!";
		russian[Texts.NubbyDialogue9_1] = "Отличная работа!";
		russian[Texts.NubbyDialogue9_2] = "И так, победы дают тебе <color=#5AB3FE>очки славы</color>.";
		russian[Texts.NubbyDialogue9_3] = "Будучи знаменитым, при большом количестве <color=#5AB3FE>очков славы</color>, ты будешь зарабатывать больше <color=#39D629>денег</color> на стримах.";
		russian[Texts.NubbyDialogue10_1] = "А не пополнить ли нам  команду новыми игроками?";
		russian[Texts.NubbyDialogue11_1] = "Уровень скаутинга повышается вместе с <color=#5AB3FE>очками славы</color>, и позволяет нанимать игроков получше";
		russian[Texts.NubbyDialogue12_1] = "Списки игроков обновляются каждые две минуты.";
		russian[Texts.NubbyDialogue13_1] = "Попробуй набрать 30 <color=#5AB3FE>очков славы</color>. и потом поговорим. Поучаствуй  пока в нескольких соревнованиях.";
		russian[Texts.NubbyDialogue14_1] = "Ты быстро учишься!";
		russian[Texts.NubbyDialogue14_2] = "Похоже что у тебя достаточно <color=#A16DF7>медалей</color> чтобы пройти в Региональный Чемпионат.";
		russian[Texts.NubbyDialogue14_3] = "Я думаю ты дальше сам справишься, а я пойду посплю в своей тачке.";

		// Russian championship lines. Some continuations are not indented, which does not affect
		// the joined string.
		russian[Texts.Championship0_1] = "Добро пожаловать в Чемпионат ЭЛО ХЭЛ, я ваш ведущий, Фрик, и рядом с мной " +
			"находится ХэдШотКилла! ";
		russian[Texts.Championship0_2] = "Он семь лет изучал искусствоведение в Колледже Билна и в скором времени надеется его " +
			"благополучно закончить.";
		russian[Texts.Championship0_3] = "ХэдШотКилла, расскажи нам, что мешало тебе выиграть до сих пор и почему ты думаешь " +
		"что ты выиграешь сегодня?";
		russian[Texts.Championship0_4] = "Во первых, я не должен тут быть, я застрял в команде с игроками которые не понимают" +
			" что делают, а во вто--";
		// Like the English closing lines, this one puts its final sentence after "\n\n" as a
		// separate paragraph.
		russian[Texts.Championship0_5] = "Невероятно! Мне сообщают что мы готовы начать. \n\n Удачи всем участникам!";

		russian[Texts.Championship1_1] = "Добро пожаловать на Чемпионат Бронзового Кубка, я ваш ведущий Фрик! Сейчас рядом со " +
		"мной RiCHY RiCHE$, вы его и так знаете.";
		russian[Texts.Championship1_2] = "RiCHY RiCHE$, расскажите нам, почему вы так уверены в победе?";
		russian[Texts.Championship1_3] = "Я Нигерийский Принц.";
		russian[Texts.Championship1_4] = "Мой банковский счет был заблокирован при непредвиденных обстоятельствах. Пожалуйста пришлите мне 70 долла--";
		russian[Texts.Championship1_5] = "А тем временем мне сообщают что мы готовы начать. \n\n Удачи всем участникам!";

		russian[Texts.Championship2_1] = "Добро пожаловать на Чемпионат Серебряного Кубка, я ваш ведущий Фрик! Сейчас рядом " +
		"со мной ХхДаркНэохХ.";
		russian[Texts.Championship2_2] = "И так, ХхДаркНэохХ, что вы можете сказать о предстоящей игре против своих соперников?";
		russian[Texts.Championship2_3] = "ГГ ИЗИ";
		russian[Texts.Championship2_4] = "Мне нравится ваш настрой! Мне сообщают что мы готовы начать. \n\n Удачи всем участникам!";

		russian[Texts.Championship3_1] = "Добро пожаловать на Чемпионат Золотого Кубка, я ваш ведущий Фрик! Сейчас рядом со " +
		"мной игроки Лич и Смурф.";
		russian[Texts.Championship3_2] = "Расскажите ребята, каковы преимущества совместной тренировки?";
		russian[Texts.Championship3_3] = "Это очень классно, мой парень и я проводим за играми одинаковое время, у нас " +
			"одинаковые права.";
		russian[Texts.Championship3_4] = "Также хочу сказать что мой парень понимает что не так в индустрии сегодня, " +
			"ущемляются права женщи--";
		russian[Texts.Championship3_5] = "Очень интересно! А мы готовы начать. \n\n Удачи всем участникам!";

		russian[Texts.Championship4_1] = "Добро пожаловать на Чемпионат Платинового Кубка, я ваш ведущий Фрик! Сейчас рядом " +
		"со мной эХтраСыр.";
		russian[Texts.Championship4_2] = "Ты проделал долгий путь чтобы попасть сюда эХтраСыр, что тебя мотивировало все это " +
			"время?";
		russian[Texts.Championship4_3] = "АМЕРИКА САМАЯ ВЕЛИКАЯ ИЗ ДЕРЖАВ!";
		russian[Texts.Championship4_4] = "СТРОЙ СТЕНУ США! СТРОЙ СТЕНУ США! США! СШ--";
		russian[Texts.Championship4_5] = "Крайне патриотично! Мне сообщают что мы готовы начать. \n\n Удачи всем участникам!";

		russian[Texts.Championship5_1] = "Добро пожаловать на Чемпионат Ядерного Кубка!";
		russian[Texts.Championship5_2] = "Я ваш ведущий Фрик! Сейчас рядом со мной Prodigy, один из самых лучших игроков " +
		    "планеты.";
		russian[Texts.Championship5_3] = "Какой совет ты можешь дать новичкам?";
		russian[Texts.Championship5_4] = "Становится веганами только после 2 часов дня.";
		russian[Texts.Championship5_5] = "Вот это да! Мне сообщают что мы готовы начать. \n\n Удачи всем участникам!";

		russian[Texts.Championship6_1] = "Добро пожаловать на Чемпионат Мировой Лиги,";
		russian[Texts.Championship6_2] = "Я ваш ведущий Фрик! Сейчас я задам пару вопросов Великому Вождю, Ки...";
		russian[Texts.Championship6_3] = "...о нет, прошу! Подождите!";
		russian[Texts.Championship6_4] = "Никто не смеет задавать вопросы Великому Вождю!";

		russian[Texts.NubbyDialogue15_1] = "Мы сделали это! Вот только жаль что вся твоя команда была арестована, всему причиной - " +
		    "их успех. Никого казнить не будут, мертвый раб - не эффективный раб.";
		russian[Texts.NubbyDialogue15_2] = "Мы захватили Трон Силы Ким-а и теперь мы можем контролировать все компьютеры " +
		    "одновременно. Мы также получили доступ к этому дому с трофеями! ";
		russian[Texts.NubbyDialogue15_3] = "До этого момента никто и никогда не побеждал Великого Вождя";
		russian[Texts.NubbyDialogue15_4] = "Его генералы в скором времени захотят отомстить! Мы не должны упустить возможность " +
		    "установить мир пока ещё не поздно!";
		russian[Texts.NubbyDialogue15_5] = "Мы отправим ракету наполненную бесплатными игровыми ключами чтобы показать им нашу " +
		    "любовь и благие намерения.";
		russian[Texts.NubbyDialogue15_6] = "Северная Корея все еще пользуется допотопным интернетом по телефонной линии, у нас " +
		    "есть немного времени.  \n\n Мы должны успеть заработать достаточно очков до того как его генералы начнут атаку.";
		russian[Texts.NubbyDialogue16_1] = "Время мстить!";
		russian[Texts.NubbyDialogue16_2] = "Его действия в минуту ПРЕВЫШАЮТ 9000 ЕДИНИЦ!!!";
		russian[Texts.NubbyDialogue16_3] = "ТРОЛЛИ, УНИЧТОЖЬТЕ ЕГО!!";
		russian[Texts.NubbyDialogue17_1] = "Мы это сделали! Мы освободили народ Северной Кореи!";
		russian[Texts.NubbyDialogue17_2] = "От мира во всем мире нас отделяет только эта кнопка.";

		// Russian KimScene lines write the speaker labels in Russian inside each string, matching
		// the English label-in-text style.
		russian[Texts.KimScene1_1] = "*телефон звонит*";
		russian[Texts.KimScene1_2] = "ГЕНЕРАЛ: Великий Вождь! На западе чтото планируется. Какова будет наша реакция?";
		russian[Texts.KimScene1_3] = "КИМ: ...Выпустите троллей.";

		russian[Texts.KimScene2_1] = "ГЕНЕРАЛ: Великий Вождь, все очень сложно, тролли оказались не эффективны.";
		russian[Texts.KimScene2_2] = "ГЕНЕРАЛ: Мы такого не ожидали. Что нам делать?";
		russian[Texts.KimScene2_3] = "КИМ: ...";
		russian[Texts.KimScene2_4] = "КИМ: Ждать.";

		russian[Texts.KimScene3_1] = "ГЕНЕРАЛ: Великий Вождь! Наша разведка сообщила нам что Нубби ответственен за высокую успеваемость свое" +
			"й команды.";
		russian[Texts.KimScene3_2] = "КИМ: Насколько достоверна данная информация?";
		russian[Texts.KimScene3_3] = "ГЕНЕРАЛ: Один из его игроков захэдшотил 360 без прицела ХхДаркНеохх в последнем раунде Чемпионата Сере" +
			"бряного Кубка. ";

		russian[Texts.KimScene4_1] = "ГЕНЕРАЛ: Великий Вождь, позвольте представить Вам самых достойных клавиатурных воинов Северной Кореи. " +
			"Они будут сражаться на виртуальных полях во благо Нашей Республики!";
		russian[Texts.KimScene4_2] = " *хруст сустава*";
		russian[Texts.KimScene4_3] = "ГЕНЕРАЛ: Любое проявление слабости обесчестит нас… Так что...";
		russian[Texts.KimScene4_4] = "ГЕНЕРАЛ: ...нужно очистить нашу страну от всякого сорняка во благо урожая. ";

		russian[Texts.KimScene5_1] = "Президент: Вы справились хорошо, очень хорошо! Вы наверняка можете стать лучшей командой eSports на планете.";
		russian[Texts.KimScene5_2] = "Президент: На данный момент никто не смог одеожать победу над Северной Кореей. Америка желает Вам удачи! ";
		russian[Texts.KimScene5_3] = "Президент: Но помните, в случае вашей победы, ожидайте ответные меры.";

		russian[Texts.KimScene6_1] = "Корреспондент: Новички All-Star будут сражаться в поединке с Северной Кореей на арене Мирового Чемпионата. Смогут" +
			" ли они свергнуть Короля eSports?";

		russian[Texts.HouseHalfway1] = "ГЕНЕРАЛ: Ты думаешь нас впечатлить своей победой над Ким-ом? Давай я тебе кое о чем расскажу перед тем ка" +
			"к мы сотрем тебя с лица этой планеты.";
		russian[Texts.HouseHalfway2] = "ГЕНЕРАЛ: Ким никогда не был так хорош... как ты...";
		russian[Texts.HouseHalfway3] = "ГЕНЕРАЛ: О том что ты не был подвластен мозговому контролю мы узнали сразу. Мы тебя подменили при рождении и" +
			" отправили куда подальше.";
		russian[Texts.HouseHalfway4] = "ГЕНЕРАЛ: Ты должен был прожить в самой бедной провинции Северной Кореи и никогда не сесть за комп. ";
		russian[Texts.HouseHalfway5] = "ГЕНЕРАЛ: Но все таки тебе это не помешало попасть в eSports. Видно это в твоей крови.";
		russian[Texts.HouseHalfway6] = "ГЕНЕРАЛ: Так что...";
		russian[Texts.HouseHalfway7] = "ГЕНЕРАЛ: МЫ лишили ТЕБЯ РУК!";
		russian[Texts.HouseHalfway8] = "ГЕНЕРАЛ: Бухахахахахаха!!";
		russian[Texts.HouseHalfway9] = "НУББИ: НЕЕЕЕЕЕЕЕЕЕЕЕТ!!!";

		russian[Texts.HouseWin1] = "*двигатель работает*";
		russian[Texts.HouseWin2] = "СУПЕР НУББИ: Вот блин, все таки нужно было переслать цифровые ключи!";
		russian[Texts.HouseWin3] = "ПРИШЕЛЕЦ: Попросили бы нас, мы сделали бы покруче. Как в том фильме с Уилл Смитом.";

		russian[Texts.HouseLose1] = "*двигатель работает*";

		// Russian tooltip texts, kept in capitals like the English ones.
		russian[Texts.ToolTipIntro] = "НАЖМИТЕ НА ВОСКЛИЦАТЕЛЬНЫЙ ЗНАК ЧТОБЫ НАЧАТЬ МИНИ-ИГРУ";
		russian[Texts.ToolTipChallenge1] = "НА ВЫПОЛНЕНИЕ ДАННОГО ИСПЫТАНИЯ ПРЕДОСТАВЛЯЕТСЯ ОДНА МИНУТА";
		russian[Texts.ToolTipChallenge2] = "ЗАПОЛНИ ШКАЛУ ДО ОКОНЧАНИЯ ВРЕМЕНИ.";
		russian[Texts.ToolTipWorldMap1] = "ДЛЯ ДАЛЬНЕЙШЕЙ КВАЛИФИКАЦИИ ПОЛУЧИ ВСЕ МЕДАЛИ В ДАННОМ РЕГИОНЕ";
		russian[Texts.ToolTipContestOpen1] = "ДЛЯ БОЛЕЕ ВЫСОКОГО ШАНСА НА ПОБЕДУ ОТПРАВЬ СВОИХ ЛУЧШИХ ИГРОКОВ";
		russian[Texts.ToolTipContestOpen2] = "НАЧНИ СОСТЯЗАНИЕ И ЖДИ ИТОГИ";
		russian[Texts.ToolTipContestOpen3] = "ИГРОКИ С ЛУЧШИМ НАВЫКАМ ИМЕЮТ ВЫСШИЙ ШАНС ВЫИГРЫШНОГО ТУРНИРА";
		russian[Texts.ToolTipItemShop] = "ТУТ МОЖНО УВИДЕТЬ ХАРАКТЕРИСТИКИ ИГРОКОВ";
		russian[Texts.ToolTipTrashCan] = "ПРИ НЕХВАТКЕ ДЕНЕГ МОЖНО ПРОДАТЬ НЕКОТОРЫЕ ВЕЩИ ИЛИ УВОЛИТЬ ИГРОКОВ";
		russian[Texts.ToolTipPlayerRoster] = "ТУТ МОЖНО СЛЕДИТЬ ЗА ДАННЫМИ СВОИХ ИГРОКОВ";
		russian[Texts.ToolTipAchievements] = "ТУТ МОЖНО СЛЕДИТЬ ЗА СВОИМИ ДОСТИЖЕНИЯМИ";

		// Russian fragment keys. Each language cuts these sentences at its own points and with its
		// own spacing. So the same joining order gives different spacing per language; compare the
		// leading and trailing spaces here with the English values.
		russian[Texts.QuitterStart] = " считает что игры уничтожили все самое важное в их жизни.  \n\n Они желают уйти, тебе это не выгодно. Тка что... можно попробовать повлиять на их решение плачем и молитвами остаться.";
		russian[Texts.SwatStart1] = "Высокомерие ";
		russian[Texts.SwatStart2] = " поставила под угрозу вопрос безопасности. Работники Северной Кореи вычислили твой домашний адрес.  \n\n Они попытаются СВАТ-нуть тебя, помешай их хакерам нажимая на желтую кнопку.";
		russian[Texts.QuitterLose1] = "считает что тебе не помешали бы уроки актёрского мастерства. ";
		russian[Texts.QuitterLose2] = " В твои слёзы сложно поверить.   \n\n ";
		russian[Texts.QuitterLose3] = "Есть обходной путь,  можно заплатить за ложные данные психиатра. Он может доказать РАЙАНу как для тебя ментально важно играть в видео игры.  \n\n Сколько ты готов заплатить чтобы остаться?";
		russian[Texts.Injury1] = "был ранен из пистолета неопытного полицейского.";
		russian[Texts.Injury2] = "был ослеплен светошумовой гранатой. ";
		russian[Texts.Injury3] = "начал паниковать как только Спецназ выбил дверь квартиры.";
		russian[Texts.Trial1] = "арестовали за хранение наркотических веществ.";
		russian[Texts.Trial2] = "арестовали за хранение нелегальной порнушки.";
		russian[Texts.Trial3] = "арестовали за хранение пиратского софта.";
		russian[Texts.SwatFree1] = "Адвокат-подонок удачно перевел вину на другого человека.  ";
		russian[Texts.SwatFree2] = "не дали срок в тюрьме.  \n\n А вот пара ночей в обезьяннике было достаточно чтобы опустить  их эго на допустимый уровень.";
		russian[Texts.SwatJail1] = "Было бы здорово в следующий раз не скупится на адвокате. ";
		russian[Texts.SwatJail2] = " был признан виновным и получил несколько пожизненных сроков.  \n\n Единственная игра в которую он теперь будет играть это “не урони мыло";
		
		russian[Texts.SwatSurvive] = " излечили от все зависимостей. Опыт близ смерти показал им какова жизнь без видеоигр.  \n\n  Они смирились и теперь их эго на допустимом уровне.";
		russian[Texts.SwatDeath1] = "Как результат скупости и экономии на медицинском обслуживания ";
		russian[Texts.SwatDeath2] = " помер дома у любителя травника-экстрасенса из Чайна Тауна. В следующий раз не стоит экономить на докторах.  \n\n Неизвестные запустили кампанию по сбору средств на похороны.";
		russian[Texts.SwatWin1] = "Успех! Северная Корея послала ОМОН не по тому адресу.\n\n ";
		russian[Texts.SwatWin2] = " осознал что его смерть миновала и его эго снова на допустимом уровне.";
		russian[Texts.QuitStays1] = "Мозгоправ охотно вцепился в взятку и убедил";
		russian[Texts.QuitStays2] = "-а что выход из команды сулит серьезными последствиями. \n\n Страх психических расстройств поднял их эго на допустимый уровень.";
		russian[Texts.QuitLeaves1] = "Не только у тебя проблемы с лидерством, у тебя даже нету денег чтобы откупиться от проблем.. \n\n Мозгоправ взял деньги и пригрозил сообщить о тебе в полицию.. \n\n ";
		russian[Texts.QuitLeaves2] = " решил что обнимать деревья куда круче чем скорить киллы в играх. Вы его больше не увидите.";
		russian[Texts.QuitSuccess1] = "Победа! Вы прекрасный тренер! ";
		russian[Texts.QuitSuccess2] = " теперь понимает что игры это самое важное что есть в жизни. Команда пожертвовала опытом неизведанного ради того чтобы быть запертыми дома круглые сутки. У них достаточно мотивировации теперь и эго на безопасном уровне.";
		
		
		// Russian MiniGamesWon also ends with a space, so an appended count is spaced the same way
		// as in English.
		russian[Texts.MiniGamesWon] = "игры выиграны ";
		russian[Texts.Medals3_1] = "Еще осталось 3 медали до открытия Чемпионата Бронзового Кубка";
		russian[Texts.Medals6_1] = "Удачи тебе на Бронзовом кубке, я буду греть твою постельку в твое отсутствие *подмигивание*";
		russian[Texts.Medals8_1] = "У меня в тачке начинает вонять, твои родители не будут против если ночью я использую разбрызгиватели чтобы искупаться?";
		russian[Texts.Medals10_1] = "Иногда мне кажется что из кустов за мной следят шпионы Северной Кореи. Я слышу шорохи! Не позволь им забрать меня опять.";
		russian[Texts.Medals11_1] = "Удачи на Серебряном Кубке. В Австралии круто, вот только один раз ко мне змея забралась в унитаз и я поздно об этом узнал...";
		russian[Texts.Medals14_1] = "Анонимный звонок: *тяжелое дыхание*";
		russian[Texts.Medals14_2] = "У кого-то появился тайный подражатель!";
		russian[Texts.Medals17_1] = "Ты уверен что ты не ошибся местом? Тут все таки Золотой Кубок а не интернет клуб!";
		russian[Texts.Medals19_1] = "Анонимный звонок: *приглушенный голос*: Лучше брось все это сейчас пока еще не поздно!";
		russian[Texts.Medals19_2] = "Игнорируй троллей. Как говорил мой дядя, не тыкай то что не тонет и никогда не сдавайся!";
		russian[Texts.Medals21_1] = "Будь готов к проигрышу нубас а также и к депортации сразу после. Платиновый Кубок МОЙ!!! Я РОЖДЕН В США! Я РОЖДЕН В США! СШААААА!";
		russian[Texts.Medals23_1] = "Анонимный звонок: *приглушенный голос*: Шутки вздумал играть? Уходи сейчас пока тебя и твою семью не понизили до бронзы или не кинули в Эло Хэлл.";
		russian[Texts.Medals23_2] = "Даже мне не по себе от такой угрозы.";
		russian[Texts.Medals25_1] = "Если ты победишь в Ядерной Лиги ты встретишься лицом к лицу с самим Королем eSports. Удачи!";
		russian[Texts.Medals30_1] = "Ты близок к доминации над eSports как никогда! Наше время вместе истекает! Обними меня!";
		russian[Texts.Medals35_1] = "Вау ты действительно величайший. Мне больше нечего научить тебя. Прощай!";
		
		// Russian EndText keeps the English sentence. testLanguage counts any string as present,
		// whatever its language.
		russian[Texts.EndText] = "Thank you for playing, brought to you by Lantern Row Studio.";

		
		// Block for the chinese dictionary, same keys. Written Chinese uses no spaces between
		// words, so most fragments here carry no leading or trailing spaces. Text joined with them
		// sits directly against the characters.
		chinese[Texts.TutorialStartDialogue1] = "不错！想过训练自己的团队么？当我看到别人的时候，我就知道是不是一个好领导。";
		chinese[Texts.TutorialStartDialogue2] = "为什么是这么奇怪的名字？";
		chinese[Texts.TutorialStartDialogue3] = "...";
		chinese[Texts.TutorialStartDialogue4] = "无手娃!";
		chinese[Texts.TutorialStartDialogue5] = "不过你可以叫我大块头. *眨眼*";
		chinese[Texts.TutorialStartDialogue6] = "我曾经为朝鲜对战斗过，那是维护星球最伟大的护卫组织";
		chinese[Texts.TutorialStartDialogue7] = "我非常好。。。太好了";
		chinese[Texts.TutorialStartDialogue8] = "但是没有人会比Kim队长更好了。";
		chinese[Texts.TutorialStartDialogue9] = "不管怎么说，让我们先返回你的地方，然后我教给你一些新东西";
		chinese[Texts.TutorialStartDialogue10] = "到我的车里来。。。我有糖";
		chinese[Texts.TutorialStartDialogue11] = "开玩笑啦。不过，认真的，千万别告诉你爸妈我要在你的房间里躲藏一会";

		chinese[Texts.NubbyDialogue1_1] = "我已经说服Rick加入到队伍里了。他不是最棒的，但是他会先做着";
		chinese[Texts.NubbyDialogue1_2] = "Rick确实非常合适，毫无疑问他很有潜力,";
		chinese[Texts.NubbyDialogue1_3] = "把Rick扔到电脑前，这样他就可以上网赚钱...啦";
		chinese[Texts.NubbyDialogue2_1] = "哇，人们好像很喜欢Rick！但是播放太长会让他变得很<COLOR=#FF4848>自负</COLOR>吧";
		chinese[Texts.NubbyDialogue3_1] = "怪物们喜欢攻击那些很<COLOR=#FF4848>自负</COLOR>的人。你应该让他下线，暂时先把他放到训练营中。";
		chinese[Texts.NubbyDialogue4_1] = "训练营相比在网上玩，能够让游戏者得更迅速的获得技能。";
		chinese[Texts.NubbyDialogue4_2] = "但是。。。没有观众，他们的<color=#FF4848>自我价值</color>可能会落太低，这也会让游戏者集体退出游戏";
		chinese[Texts.NubbyDialogue4_3] = "保持一个稳定的<color=#FF4848>自我价值</color>是非常重要的";
		chinese[Texts.NubbyDialogue5_1] = "看起来Rick有点疲倦了，把他放床上吧";
		chinese[Texts.NubbyDialogue6_1] = "趁Rick睡觉这会，我们来看看他的 <color=#A16DF7>状态</color>.";
		chinese[Texts.NubbyDialogue6_2] = "Rick 看起来最适合FPS游戏.";
		chinese[Texts.NubbyDialogue6_3] = "他还可以玩其他游戏，但是他玩FPS游戏潜力最大";
		chinese[Texts.NubbyDialogue7_1] = "太激动了！你的第一个VR挑战";
		chinese[Texts.NubbyDialogue7_2] = "会有一个对抗队跟你来场虚拟的挑战";
		chinese[Texts.NubbyDialogue7_3] = "应对挑战来赚取 钱 和<color=#5AB3FE>名声</color>. 但是如果失败了或者拒绝应战会损害你的名声。";
		chinese[Texts.NubbyDialogue8_1] = "让Rick迎接挑战";
		chinese[Texts.NubbyDialogue9_1] = "太棒了。";
		chinese[Texts.NubbyDialogue9_2] = "赢了会大大提升你的 <color=#5AB3FE>名声</color>.";
		chinese[Texts.NubbyDialogue9_3] = "如果获取了更高级别的<color=#5AB3FE>名声</color>, 你在播放的时候会赚钱更多的 钱";
		chinese[Texts.NubbyDialogue10_1] = "让我们再雇一些游戏玩家";
		chinese[Texts.NubbyDialogue11_1] = "侦查级别会随着<color=#5AB3FE>名声</color>增长，也允许你找到更好的玩家 ";
		chinese[Texts.NubbyDialogue12_1] = "如果你对当前候选玩家不满意，每两分钟会更新一次新的候选玩家名单";
		chinese[Texts.NubbyDialogue13_1] = "等你赚取30点<color=#5AB3FE>名声</color>的时候，我会再跟你讲话的。继续作战吧";
		chinese[Texts.NubbyDialogue14_1] = "你学的太快了！";
		chinese[Texts.NubbyDialogue14_2] = "看起来你已经有足够的<color=#A16DF7>奖牌</color>让你进入区域冠军了";
		chinese[Texts.NubbyDialogue14_3] = "我先回我车上休息一下。你来掌控吧，好运！";

		// Chinese championship lines keep "\n\n" in the same closing lines as English, so
		// paragraph layout matches across languages.
		chinese[Texts.Championship0_1] = "欢迎到ELO地狱冠军，我是你的主人，和我一起的是HeadshotKilla";
		chinese[Texts.Championship0_2] = "他已经在比林（Bilnn）大学学习了7年了，希望他能够很快毕业拿到副学位.";
		chinese[Texts.Championship0_3] = "所以，HeadShotKilla，告诉我们是什么障碍让你没能在过去的几年拿到冠军，而今天晚上怎么" +
			"你就能夺冠呢!";
		chinese[Texts.Championship0_4] = "呃，首先，我要告诉你，我本不应该沦落到这个地步的。我也是无法摆脱那些不知道自己在做什" +
			"么的队友，被他们困住了。";
		chinese[Texts.Championship0_5] = "听起来算情有可原吧。我得到消息我们已经准备就绪挑战锦标赛了！\n\n 希望我们的竞争对手都好运啦 !";

		chinese[Texts.Championship1_1] = "欢迎来到铜杯锦标赛! 我是你们的主持人！ 和我一起的还有家喻户晓的RiCHY RiCHE$, ";
		chinese[Texts.Championship1_2] = "那，RiCHY RiCHE$， 告诉我们是什么吸引你到这里来呢？.";
		chinese[Texts.Championship1_3] = "我是尼日利亚的王子";
		chinese[Texts.Championship1_4] = "不明情况，我的银行账户被锁了。可以转70刀到---";
		chinese[Texts.Championship1_5] = "好的非常棒！我得到消息我们已经准备就绪挑战锦标赛了！\n\n 那就祝我们的竞争对手都好运吧 ！";

		chinese[Texts.Championship2_1] = "欢迎来到银牌杯银牌锦标赛！我是你们的主持人，和我一起的还有XxDarkNeoxX ";
		chinese[Texts.Championship2_2] = "那，xXxDarkNeoxXx，你怎么来评价在这场比赛中的这些对手呢？";
		chinese[Texts.Championship2_3] = "2 EZ";
		chinese[Texts.Championship2_4] = "我喜欢激情！我得到消息我们已经准备就绪挑战锦标赛了！\n\n 那就祝我们的竞争对手都好运吧 ！";

		chinese[Texts.Championship3_1] = "欢迎来到金杯锦标赛！我是你们的主持人，和我一起的还有Leech和Smurf两位队友";
		chinese[Texts.Championship3_2] = "那Leech 和 Smurf，跟我讲讲，一起训练有没有什么好处？ ";
		chinese[Texts.Championship3_3] = "这很容易，我男朋友和我一直都一起作战，我们几乎是平等的";
		chinese[Texts.Championship3_4] = "同样，他明白这个行业今天有什么问题。它已经被独联体控制--";
		chinese[Texts.Championship3_5] = "进展很迅速！我得到消息我们已经准备就绪挑战锦标赛了！\n\n 那就祝我们的竞争对手都好运吧 ！";

		chinese[Texts.Championship4_1] = "欢迎来到铂金杯冠军赛！我是你们的主持人，和我一起的是XtraCheese.";
		chinese[Texts.Championship4_2] = " XtraCheese,远道而来，是什么让你在你的训练中保持激情？";
		chinese[Texts.Championship4_3] = "美国是这个星球上最伟大的国家！";
		chinese[Texts.Championship4_4] = "建造城墙！美国！美国！美--";
		chinese[Texts.Championship4_5] = "太鼓舞人心啦！我得到消息我们已经准备就绪挑战锦标赛了！\n\n 那就祝我们的竞争对手都好运吧 ！";

		chinese[Texts.Championship5_1] = "欢迎来到原子能冠军杯！";
		chinese[Texts.Championship5_2] = "我是你的主持人，和我一起的是Prodigy，世界上最伟大的游戏人.";
		chinese[Texts.Championship5_3] = "你有什么建议可以提给我们的年轻玩家给他们一些激励吗？";
		chinese[Texts.Championship5_4] = "所有的苹果必须在下午两点前吃完。";
		chinese[Texts.Championship5_5] = "太棒了！我得到消息我们已经准备就绪挑战锦标赛了！\n\n 那就祝我们的竞争对手都好运吧 ！";

		chinese[Texts.Championship6_1] = "欢迎来到由朝鲜举办的世界杯！ ";
		chinese[Texts.Championship6_2] = "我是你们的主持人。那我先提问一些问题给我们伟大的领导，Kim J---";
		chinese[Texts.Championship6_3] = "。。。先别！等一下！";
		chinese[Texts.Championship6_4] = "没有人能够质疑我们伟大的领导！";

		// Chinese lines for the later Nubby dialogue, set like the other blocks after the
		// championship group.
		chinese[Texts.NubbyDialogue15_1] = "我们已经做到了！太惨了，你们整个队伍因为这个伟大的任务而被捕了，他们会被判处以终生的劳工";
		chinese[Texts.NubbyDialogue15_2] = "好消息是，我们已经得到Kim的权利椅子，所以我能够一次性控制所有的电脑，我们也将这个美好的新房子作为我们的所有的奖金";
		chinese[Texts.NubbyDialogue15_3] = "但是没有人曾经打败过我们伟大的领导";
		chinese[Texts.NubbyDialogue15_4] = "他的将军们会很快来寻仇。这是我们唯一的机会，我们必须在这发生之前创建好世界和平";
		chinese[Texts.NubbyDialogue15_5] = "我们会发射一个导弹，带有免费和有折扣的游戏键，给他们传递爱和友谊的信息";
		chinese[Texts.NubbyDialogue15_6] = "朝鲜现在还在使用拨号网络呢，所以我们的时间非常有限。\n\n 我们必须在他们的将军开始策划的时候赚够一定的钱。";
		chinese[Texts.NubbyDialogue16_1] = "现在你可以支付了";
		chinese[Texts.NubbyDialogue16_2] = "他每分钟的动作超过9000！";
		chinese[Texts.NubbyDialogue16_3] = "TROLLS ，毁灭他！";
		chinese[Texts.NubbyDialogue17_1] = "我们做到啦！我们将会解放朝鲜人民";
		chinese[Texts.NubbyDialogue17_2] = "世界和平，仅仅是按下一个按钮的距离了！";

		// Chinese KimScene lines use full-width colons after the speaker labels. The colon is
		// simply part of each string.
		chinese[Texts.KimScene1_1] = "* 电话在响";
		chinese[Texts.KimScene1_2] = "将军：在西方有一个艰巨的挑战在崛起。我们怎么恢复大领导呢？";
		chinese[Texts.KimScene1_3] = "KIM：……释放trolls";

		chinese[Texts.KimScene2_1] = "将军：还有更紧急的消息，大领导……";
		chinese[Texts.KimScene2_2] = "将军：他们行动的比我们预料的速度要快。我们怎么办？";
		chinese[Texts.KimScene2_3] = "KIM：……";
		chinese[Texts.KimScene2_4] = "KIM：那就等。";

		chinese[Texts.KimScene3_1] = "将军：大领导！我们的情报局刚刚报道，Nubby是他们通过等级加速的负责人";
		chinese[Texts.KimScene3_2] = "KIM：可信度多大？";
		chinese[Texts.KimScene3_3] = "将军：他们的一个玩家在银牌杯锦标赛的最后比赛中360度扫射XxDarkNeoxX ";

		chinese[Texts.KimScene4_1] = "将军：这是朝鲜提供的最优秀的键盘勇士，他们会奋力效忠您的，敬爱的领导";
		chinese[Texts.KimScene4_2] = "*breaks nail* ";
		chinese[Texts.KimScene4_3] = "总统先生：任何形式的弱点都会让您蒙羞，所以……";
		chinese[Texts.KimScene4_4] = "将军：我们必须除去那些稚嫩的果子来确保有个大丰收";

		chinese[Texts.KimScene5_1] = "总统先生：你们打的不错，非常不错，就为这个，你们就已经非常成功了。你们可能是这个星球" +
			"上最伟大的eSports队伍了。";
		chinese[Texts.KimScene5_2] = "总统先生：没有人打败过朝鲜，但是美国祝你有最好的运气！";
		chinese[Texts.KimScene5_3] = "总统先生：如果你胜出，那就期待他们的复仇吧。";

		chinese[Texts.KimScene6_1] = "记者：在世界杯中，新手全明星队将会被调整到对抗朝鲜队。他们是历史上在eSports中第一个" +
			"罢黜世界领袖的队伍。";

		chinese[Texts.HouseHalfway1] = "将军：你认为打败Kim非常威风？在让你从这个星球上消失之前，现在是时候让你学点东西" +
			"了，";
		chinese[Texts.HouseHalfway2] = "将军：Kim从来不是最伟大的那个……你才是。";
		chinese[Texts.HouseHalfway3] = "将军：完美知道控制你是不可能的，所以你在出生的时候就被调包了。";
		chinese[Texts.HouseHalfway4] = "将军：你曾经被迫生活在朝鲜最贫穷的省份，所以你根本就没有机会打游戏";
		chinese[Texts.HouseHalfway5] = "将军：但是eSports想到你的皇室血统，所以你还是找到一条路……";
		chinese[Texts.HouseHalfway6] = "将军：所以……";
		chinese[Texts.HouseHalfway7] = "将军：我们除去了你的双手！";
		chinese[Texts.HouseHalfway8] = "将军：哇哈哈哈哈哈";
		chinese[Texts.HouseHalfway9] = "NUBBY:  不！！！！！";

		chinese[Texts.HouseWin1] = "*引擎轰鸣*";
		chinese[Texts.HouseWin2] = "超级NUBBY ：糟糕，我们应该把要是送给他们的。";
		chinese[Texts.HouseWin3] = " ALIEN ：肮脏的临时工";

		chinese[Texts.HouseLose1] = "*引擎轰鸣*";

		// Chinese tooltip texts; capitals do not apply to these characters.
		chinese[Texts.ToolTipIntro] = "点击惊叹号开始一个迷你游戏";
		chinese[Texts.ToolTipChallenge1] = "你有一分钟完成挑战";
		chinese[Texts.ToolTipChallenge2] = "在超时前填满仪表来赢取这次挑战";
		chinese[Texts.ToolTipWorldMap1] = "在这个区域赚取更多的奖牌以获取入区域锦标赛的资格";
		chinese[Texts.ToolTipContestOpen1] = "派遣你最好的玩手来最大可能的赢取比赛";
		chinese[Texts.ToolTipContestOpen2] = "开始比赛！等你的玩手结束比赛";
		chinese[Texts.ToolTipContestOpen3] = "玩手有更好的技术才有更多胜算赢取锦标赛";
		chinese[Texts.ToolTipItemShop] = "物件属性在这里显示";
		chinese[Texts.ToolTipTrashCan] = "如果你没有足够的钱，你可以在这里卖物件或者烧玩手";
		chinese[Texts.ToolTipPlayerRoster] = "监视所有玩手的状态，并且显示在这里";
		chinese[Texts.ToolTipAchievements] = "所有的成绩会在这里显示";

		// Chinese fragment keys, mostly without padding spaces. Some are single lines split with +
		// like the English ones.
		chinese[Texts.QuitterStart] = "声称赌博已经毁坏了他们生命中有意义的关系。\n\n他们想要退出，但是这对你的生意很不利。" +
			"哭着求他们，让他们感到压力而留下来";
		chinese[Texts.SwatStart1] = "自大";
		chinese[Texts.SwatStart2] = "已经使你处于危险之中。朝鲜的工作营的劳工们已经人肉了很久，并且已经锁定要你的家庭住址" +
			"了。\n\n 他们试图包围你，按黄色的按钮可以拦截他们的黑客";
		chinese[Texts.QuitterLose1] = "你应该去试试表演课";
		chinese[Texts.QuitterLose2] = "不相信你的眼泪是真的。\n\n 你得收买";
		chinese[Texts.QuitterLose3] = "的精神被医生，不能让他告诉他们赌博对他们的健康是非常重要的。\n\n 你想冒险收买他么？";
		chinese[Texts.Injury1] = "一个没有被训练过的军官用流弹击中了<player name> ";
		chinese[Texts.Injury2] = "可能是被闪光弹给闪瞎的";
		chinese[Texts.Injury3] = "重击小组一脚踹开大门的时候，他的病情惊恐发作";
		chinese[Texts.Trial1] = "因为兴奋剂被捕";
		chinese[Texts.Trial2] = "因为违法色情被被捕";
		chinese[Texts.Trial3] = "因为大量盗版软件而被捕";
		chinese[Texts.SwatFree1] = "你的人渣律师说服法官是另外一个做的";
		chinese[Texts.SwatFree2] = "不会在监狱服刑的。\n\n 就在县拘留所待几个晚上就能让他们的自我价值降到一个安全水平了";
		chinese[Texts.SwatJail1] = "可能你需要考虑下次雇个好律师";
		chinese[Texts.SwatJail2] = "他被说服了缴纳所有的罚款，并且接受终身徒刑。\n\n 他们将要玩的唯一一个游戏就是别再犯错";
		
		chinese[Texts.SwatSurvive] = "所有的小病都被治愈了。一次濒临死亡的体验让他们看到没有赌博的永生是什么样子的。 \n\n 他们因此而变得谦逊，他们的自负也降到一定的安全级别了";
		chinese[Texts.SwatDeath1] = "通过医生的账单淘汰出局";
		chinese[Texts.SwatDeath2] = "死于治疗不当。下次考虑把赌博作为职业吧 \n\n 一个捐款项目被创建起用来筹集资金付葬礼的花销";
		chinese[Texts.SwatWin1] = "Victory！朝鲜的黑客意外的派遣了一个SWAT队伍到了错误的地址。可能他们应该坚持在MMO游戏" +
			"中淘金";
		chinese[Texts.SwatWin2] = "死里逃生之后，他做了个现实检查，他们的自负水平降到一个安全级别了。";
		chinese[Texts.QuitStays1] = "看起来Shrink有自己的问题。他非常高兴的被说服，并且拿了你的贿赂";
		chinese[Texts.QuitStays2] = "放弃你的团队可能潜在导致一些严重的精神透支。\n\n 对精神错乱的恐惧把他们的自负水平提升到一个安全级别";
		chinese[Texts.QuitLeaves1] = "不止你的领导能力差到恐怖，即使你有钱都不能让你摆脱这个糟糕的状况。\n\n 精神病医生不仅拿了你的钱，" +
			"还威胁说要把你报告给警察。 ";
		chinese[Texts.QuitLeaves2] = "他决定我即使是把抱树作为消遣，都是比把人典当到网上更有趣。你将永远不会再看到他们。";
		chinese[Texts.QuitSuccess1] = "Victory！你真是个有说服力的教练";
		chinese[Texts.QuitSuccess2] = "现在意识到赌博是生命中最重要的事情。\n\n 在你的玩家房子外面，他们放弃了所有体验新事物的" +
			"希望。你成功的说服了他们，他们的自我价值水平也升到了一个安全的级别";
		
		chinese[Texts.MiniGamesWon] = "迷你游戏赢了";
		chinese[Texts.Medals3_1] = "再拿3个奖牌，你就可以解锁铜杯锦标赛";
		chinese[Texts.Medals6_1] = "在铜杯锦标赛中好运！你不在的这段时间里我会给你暖被窝的。*wink* ";
		chinese[Texts.Medals8_1] = "我的车里开始有臭味了，我今晚可以用你父母的自动灭火洒水装置洗个澡么？";
		chinese[Texts.Medals10_1] = "有时候在晚上，我觉得我看到朝鲜的间谍在灌木丛中爬行。我非常害怕，请别让他们把我带回去！";
		chinese[Texts.Medals11_1] = "在银牌杯锦标赛中好运！我很怀念我在那里的日子，想要晒黑，悉尼是一个非常棒的地方，还有……其他的。*cries*";
		// Set to an empty string. The key still exists, so testLanguage counts it as present, and
		// getText returns this empty string instead of throwing. The result looks the same as
		// asking for None.
		chinese[Texts.Medals14_1] = string.Empty;
		chinese[Texts.Medals14_2] = "看样子你有一个新的粉丝了！";
		chinese[Texts.Medals17_1] = "在你进入金杯锦标赛之前，先检查下你的权限，即使你是个玩家，并不意味着你可以成为我们的一员";
		chinese[Texts.Medals19_1] = "*muffled voice* 在你仍然还有机会的时候选择退出";
		chinese[Texts.Medals19_2] = "忽略掉这些说服你的声音。像我叔叔说的那样，你只有愤怒的时候才需要选择退出。";
		chinese[Texts.Medals21_1] = "我会在新手铂金杯冠军赛中把你毁灭掉！到时候准备好被驱逐出境吧！美国！美国！美国！";
		chinese[Texts.Medals23_1] = "*muffled voice* 这是对你最后的警告，现在退出否则当你和你家里所有的人都被抛到青铜层的时候，你就只剩下受罪了";
		chinese[Texts.Medals23_2] = "好，现在变得有的恐怖了";
		chinese[Texts.Medals25_1] = "如果你赢了原子能冠军杯，你最终就能够在朝鲜进行极限挑战了。祝你好运！";
		chinese[Texts.Medals30_1] = "你就快能够掌控整个eSports世界了，我感觉我们都在一起的世界要结束了。*cries*";
		chinese[Texts.Medals35_1] = "哇，你真的是最棒的。我没有可以教你的了。如果你需要我，随时到我车里来找我，我会一直待" +
			"在这，一个人，可能们都不会锁……";

		// Chinese EndText, again the English sentence.
		chinese[Texts.EndText] = "Thank you for playing, brought to you by Lantern Row Studio.";

		// Block for the portoguese dictionary. It is filled with the same keys and the same colour
		// codes around the translated terms.
		portoguese[Texts.TutorialStartDialogue1] = "Nada mau. Já considerou o treinamento de sua própria equipe? Conheço um bom líder" +
			" quando vejo um.";
		portoguese[Texts.TutorialStartDialogue2] = "Porquê o nome estranho?";
		portoguese[Texts.TutorialStartDialogue3] = "...";
		portoguese[Texts.TutorialStartDialogue4] = "VOCÊ NÃO TEM MÃOS!";
		portoguese[Texts.TutorialStartDialogue5] = "Mas você pode me chamar de Nubby. *piscadela*";
		portoguese[Texts.TutorialStartDialogue6] = "Uma vez joguei em uma equipe norte-coreana, a maior organização esports deste " +
			"planeta.";
		portoguese[Texts.TutorialStartDialogue7] = "Eu era bom... demasiado bom.";
		portoguese[Texts.TutorialStartDialogue8] = "Mas ninguém consegue ser melhor do que o capitão da equipe Kim.";
		portoguese[Texts.TutorialStartDialogue9] = "De qualquer forma, voltemos ao seu lugar e eu vou te ensinar algumas coisas.";
		portoguese[Texts.TutorialStartDialogue10] = "Entre no meu furgão... eu tenho doces.";
		portoguese[Texts.TutorialStartDialogue11] = "Estou só brincando. Não, mas na verdade, não diga a seus pais que me vou esconder no " +
			"seu quarto por um tempo.";

		portoguese[Texts.NubbyDialogue1_1] = "Eu já convenci Rick para se juntar ao time. Não é o melhor, mas ele vai desenrascar " +
			"por enquanto.";
		portoguese[Texts.NubbyDialogue1_2] = "Ricks tem melhorado, ele definitivamente ganhou potencial.";
		portoguese[Texts.NubbyDialogue1_3] = "Deixe Rick no computador para que ele possa transmitir on-line e criar <color=#39D629" +
			">dinheiro</color>...";
		portoguese[Texts.NubbyDialogue2_1] = "Uau, as pessoas parecem curtir Rick! Mas transmitir muito tempo aumentará seu <color" +
			"=#FF4848>ego</color>";
		portoguese[Texts.NubbyDialogue3_1] = "Os trolls gostam de atacar pessoas com um grande <color=#FF4848>ego</color>. Você deve " +
			"deixá-lo offline e colocá-lo em uma estação de treino por enquanto.";
		portoguese[Texts.NubbyDialogue4_1] = "As estações de treinamento permitem que os jogadores ganhem <color=#A16DF7>habilidade" +
			"</color> mais rápido do que jogar online.";
		portoguese[Texts.NubbyDialogue4_2] = "Mas... sem um público, seu <color=#FF4848>ego</color> pode cair muito baixo. Isso " +
			"pode fazer com que os jogadores deixem de jogar...";
		portoguese[Texts.NubbyDialogue4_3] = "Manter um <color=#FF4848>ego</color> estável é importante.";
		portoguese[Texts.NubbyDialogue5_1] = "Parece que Rick está ficando cansado. Coloque-o na cama.";
		portoguese[Texts.NubbyDialogue6_1] = "Enquanto Rick está dormindo, vamos dar uma olhada em suas <color=#A16DF7>estatísticas</" +
			"color>.";
		portoguese[Texts.NubbyDialogue6_2] = "Rick parece ser mais adequado para jogos FPS.";
		portoguese[Texts.NubbyDialogue6_3] = "Ele ainda pode jogar outros jogos, mas ele tem o maior potencial em FPS.";
		portoguese[Texts.NubbyDialogue7_1] = "Emocionante! Seu primeiro desafiante em realidade virtual.";
		portoguese[Texts.NubbyDialogue7_2] = "Equipes opostas desafiarão seus jogadores em jogos de realidade virtual.";
		portoguese[Texts.NubbyDialogue7_3] = "Ganhe desafios para ganhar <color=#39D629>dinheiro</color> e <color=#5AB3FE>fama</color>." +
			" Mas perder ou negar o desafio prejudicará sua reputação.";
		portoguese[Texts.NubbyDialogue8_1] = "Coloque Rick no desafio.";
		portoguese[Texts.NubbyDialogue9_1] = "Bom trabalho.";
		portoguese[Texts.NubbyDialogue9_2] = "Os desafios ganhos aumentam sua <color=#5AB3FE>fama</color>.";
		portoguese[Texts.NubbyDialogue9_3] = "Ao obter níveis mais altos de <color=#5AB3FE>fama</color>, você ganhará mais <color=" +
			"#39D629>dinheiro</color> ao transmitir online.";
		portoguese[Texts.NubbyDialogue10_1] = "Vamos contratar mais jogadores.";
		portoguese[Texts.NubbyDialogue11_1] = "O nível de escotismo aumenta com mais <color=#5AB3FE>fama</color>, permitindo que você " +
			"encontre melhores jogadores.";
		// Long values here are sometimes one unsplit literal and sometimes split with +; both give
		// a single string.
		portoguese[Texts.NubbyDialogue12_1] = "OS NOVOS CANDIDATOS SÃO REFRESCADOS A CADA 2 MINUTOS SE VOCÊ NÃO ESTÁ SATISFEITO COM OS SEUS CANDIDATOS ACTUAIS.";
		portoguese[Texts.NubbyDialogue13_1] = "Eu falo com você novamente depois de ganhar 50 <color=#5AB3FE>fama</color>. Continue ganhando desafios até chegar lá.";
		portoguese[Texts.NubbyDialogue14_1] = "Você aprende rápido.";
		portoguese[Texts.NubbyDialogue14_2] = "Parece que você tem <color=#A16DF7>medalhas</color> suficientes para entrar no " +
			"Campeonato Regional.";
		portoguese[Texts.NubbyDialogue14_3] = "Eu vou voltar para meu furgão para tirar uma soneca. Eu vou deixar você assumir agora, boa sorte!";

		// Portoguese championship lines keep the "\n\n" paragraph break in each group's closing
		// line.
		portoguese[Texts.Championship0_1] = "Bem-vindo ao ELO Hell Championship, sou seu anfitrião , e aqui comigo é HeadShotKilla!";
		portoguese[Texts.Championship0_2] = "Ele estuda História da Arte no colégio Blinn há 7 anos e espera se " +
			"formar com um diploma de associados em breve.";
		portoguese[Texts.Championship0_3] = "Então, HeadShotKilla, conte-nos nos anos anteriores, o que impediu que você ganhasse o " +
			"campeonato e por que você vai ganhar esta noite?";
		portoguese[Texts.Championship0_4] = "Bem, primeiro, posso dizer-lhe que não deveria estar aqui. Estou preso com colegas de " +
			"equipa que não sabem o que estão fazendo, h--";
		portoguese[Texts.Championship0_5] = "Parece credível. Estou ouvindo que estamos prontos para começar o torneio! \n\n Boa sorte para todos os concorrentes!";

		portoguese[Texts.Championship1_1] = "Bem-vindo ao Campeonato Copa de Bronze, sou seu anfitrião ! Estou aqui com RiCHY RiCHE$, um nome familiar!";
		portoguese[Texts.Championship1_2] = "Então, RiCHY RiCHE$, conte-nos por que você está motivado para estar aqui.";
		portoguese[Texts.Championship1_3] = "Sou um príncipe nigeriano.";
		portoguese[Texts.Championship1_4] = "Uma circunstância imprevista trancou minha conta bancária. Envie 70 dólares para---";
		portoguese[Texts.Championship1_5] = "Certo, ótimo! Estou ouvindo que estamos prontos para começar o torneio! \n\n Boa sorte para todos os concorrentes!";

		portoguese[Texts.Championship2_1] = "Bem-vindo ao Campeonato da Copa de Prata! Eu sou seu anfitrião , e aqui comigo é " +
			"XxDarkNeoxX.";
		portoguese[Texts.Championship2_2] = "Então, xXxDarkNeoxXx, como você vê seu oponente entrar nesta partida?";
		portoguese[Texts.Championship2_3] = "2 EZ";
		portoguese[Texts.Championship2_4] = "Adoro o entusiasmo! Estou ouvindo que estamos prontos para começar o torneio! \n\n Boa " +
			"sorte para todos os concorrentes!";

		portoguese[Texts.Championship3_1] = "Bem-vindo ao Campeonato da Copa de Ouro! Eu sou seu anfitrião , e aqui comigo estão os " +
		    "colegas de equipe Leech e Smurf.";
		portoguese[Texts.Championship3_2] = "Então me diga Leech e Smurf, havia alguma vantagem de treinar juntos?";
		portoguese[Texts.Championship3_3] = "Foi fácil, meu namorado e eu jogamos o tempo todo, somos praticamente iguais.";
		portoguese[Texts.Championship3_4] = "Além disso, ele entende o que há de errado com esta indústria hoje. Tem sido dominado " +
			"por --";
		portoguese[Texts.Championship3_5] = "Parece muito progressivo! Estou ouvindo que estamos prontos para começar o torneio! \n\n Boa sorte para todos os concorrentes!";

		portoguese[Texts.Championship4_1] = "Bem-vindo ao Campeonato da Copa de Platina! Eu sou seu anfitrião , e aqui comigo é " +
			"XtraCheese.";
		portoguese[Texts.Championship4_2] = "Você percorreu um longo caminho, XtraCheese, o que manteve você motivado em seu treinamento?";
		portoguese[Texts.Championship4_3] = "A AMERICA É O MAIOR PAÍS DO MUNDO!";
		portoguese[Texts.Championship4_4] = "CONSTRUAM A PAREDE! EUA! EUA! E--";
		portoguese[Texts.Championship4_5] = "Inspirador! Estou ouvindo que estamos prontos para começar o torneio! \n\n Boa sorte para todos os nossos concorrentes!";

		portoguese[Texts.Championship5_1] = "Bem-vindo ao Campeonato da Copa Nuclear!";
		portoguese[Texts.Championship5_2] = "Eu sou seu anfitrião , e aqui comigo é Prodigy, um dos maiores jogadores do mundo.";
		portoguese[Texts.Championship5_3] = "Que conselho quer dar aos aspirantes a jovens jogadores?";
		portoguese[Texts.Championship5_4] = "Só deve de comer maçâs antes das duas da tarde.";
		portoguese[Texts.Championship5_5] = "Surpreendente! Estou ouvindo que estamos prontos para começar o torneio! \n\n Boa sorte para todos os nossos concorrentes!";

		portoguese[Texts.Championship6_1] = "Bem-vindo ao Campeonato do Mundo, organizado pela Coréia do Norte!";
		portoguese[Texts.Championship6_2] = "Eu sou seu anfitrião , e aqui para fazer algumas perguntas ao Grande Líder, Kim J---";
		portoguese[Texts.Championship6_3] = "...não, por favor! Espera!";
		portoguese[Texts.Championship6_4] = "Ninguém questiona o nosso grande líder!";

		// Portoguese later Nubby dialogue, set after the championship lines just as in the other
		// blocks.
		portoguese[Texts.NubbyDialogue15_1] = "Conseguimos! Infelizmente todo o seu time foi preso por este grande feito, eles " +
			"serão submetidos à escravidão para o resto de suas vidas.";
		portoguese[Texts.NubbyDialogue15_2] = "As boas notícias é que nós conseguimos a cadeira de poder de Kim para que eu possa " +
			"controlar todos os computadores ao mesmo tempo. Também conseguimos esta casa fantástica!";
		portoguese[Texts.NubbyDialogue15_3] = "Mas, ninguém nunca derrotou o Grande Líder.";
		portoguese[Texts.NubbyDialogue15_4] = "Seus generais buscarão vingança em breve. Esta é a nossa única chance, devemos " +
			"estabelecer a paz mundial antes que isso aconteça.";
		portoguese[Texts.NubbyDialogue15_5] = "Vamos lançar um míssil com chaves de jogo gratuitas e com desconto para a Coréia do " +
			"Norte como uma mensagem de amor e amizade.";
		portoguese[Texts.NubbyDialogue15_6] = "A Coreia do Norte ainda usa internet dial-up, então nosso tempo é limitado.  \n\n Devemos nos apressar a ganhar dinheiro suficiente antes que os generais ataquem.";
		portoguese[Texts.NubbyDialogue16_1] = "Agora você pagará.";
		portoguese[Texts.NubbyDialogue16_2] = "Suas ações por minuto são mais de 9000!";
		portoguese[Texts.NubbyDialogue16_3] = "TROLLS, DESTRUAM-NO!";
		portoguese[Texts.NubbyDialogue17_1] = "Nós conseguimos! Libertamos o povo da Coréia do Norte!";
		portoguese[Texts.NubbyDialogue17_2] = "A paz mundial está à distância de um botão!";

		// Portoguese KimScene lines, with speaker labels inside the text as elsewhere.
		portoguese[Texts.KimScene1_1] = "*telefone tocando*";
		portoguese[Texts.KimScene1_2] = "GENERAL: um desafio formidável está se desenvolvendo no Ocidente. Como devemos responder Grande Líder?";
		portoguese[Texts.KimScene1_3] = "KIM: ...Soltem os trolls.";

		portoguese[Texts.KimScene2_1] = "GENERAL:  Notícias urgentes Great Leader...";
		portoguese[Texts.KimScene2_2] = "GENERAL:  Eles estão progredindo mais rápido do que esperávamos. O que deveríamos fazer?";
		portoguese[Texts.KimScene2_3] = "KIM:  ...";
		portoguese[Texts.KimScene2_4] = "KIM:  Espere apenas.";

		portoguese[Texts.KimScene3_1] = "GENERAL:  Grande líder! Foi-nos informado que Nubby é o responsável pela subida rápida deles " +
			"nos ranks.";
		portoguese[Texts.KimScene3_2] = "KIM:  Quão certa é essa informação?";
		portoguese[Texts.KimScene3_3] = "GENERAL:  Um dos seus jogadores, XxDarkNeoxX, está na partida final do Campeonato da Copa de Prata.";

		portoguese[Texts.KimScene4_1] = "GENERAL:  Estes são os melhores guerreiros de teclado que a Coréia do Norte tem para oferecer. " +
			"Eles vão te servir bem, Grande Líder.";
		portoguese[Texts.KimScene4_2] = "*quebra as unhas*";
		portoguese[Texts.KimScene4_3] = "GENERAL:  Qualquer forma de fraqueza desonra seu nome. Assim sendo...";
		portoguese[Texts.KimScene4_4] = "GENERAL:  Devemos podar a fruta não amadurecida para assegurar uma colheita generosa.";

		portoguese[Texts.KimScene5_1] = "SR. PRESIDENTE:  Vocês jogaram bem, muito bem, e por isso vocês ganharam muito. Vocês poderão " +
			"ser a maior equipe de eSports do planeta.";
		portoguese[Texts.KimScene5_2] = "SR. PRESIDENTE:  Nunca ninguém espancou a Coreia do Norte, mas a América te deseja sorte.";
		portoguese[Texts.KimScene5_3] = "SR. PRESIDENTE:  Se você ganhar, espere que eles retaliem.";

		portoguese[Texts.KimScene6_1] = "REPÓRTER:  A equipe novata All-Star vai enfrentar a Coréia do Norte no campeonato mundial. " +
			"Eles podem ser o primeiro time da história a destronar o líder mundial em eSports.";
		portoguese[Texts.HouseHalfway1] = "GENERAL:  Você acha que derrotar Kim é impressionante? É hora de aprender algo antes de " +
			"limpá-lo da face do planeta.";
		portoguese[Texts.HouseHalfway2] = "GENERAL:  Kim nunca foi bom... Você era.";
		portoguese[Texts.HouseHalfway3] = "GENERAL:  Sabíamos que controlar você seria impossível, então você foi trocado no nascimento.";
		portoguese[Texts.HouseHalfway4] = "GENERAL:  Você foi forçado a viver com uma família na província mais pobre da Coréia do " +
			"Norte, então você nunca poderia ter chance de jogar!";
		portoguese[Texts.HouseHalfway5] = "GENERAL:  Mas, de alguma forma, os eSports chamaram sua linhagem real, e você achou uma " +
			"maneira de jogar...";
		portoguese[Texts.HouseHalfway6] = "GENERAL:  Então...";
		portoguese[Texts.HouseHalfway7] = "GENERAL:  NÓS REMOVEMOS SUAS MÃOS!";
		portoguese[Texts.HouseHalfway8] = "GENERAL:  Muahahahahahahah!!!";
		portoguese[Texts.HouseHalfway9] = "NUBBY:  NÃOOOOOOOOO!!!!";

		// HouseWin1 and HouseLose1 are separate entries here as well, so each can be edited on its
		// own.
		portoguese[Texts.HouseWin1] = "*ruído do motor*";
		portoguese[Texts.HouseWin2] = "SUPER NUBBY:  Droga, deviamos de ter doado as chaves.";
		portoguese[Texts.HouseWin3] = "ALIEN:  Porcos casuais.";

		portoguese[Texts.HouseLose1] = "*ruído do motor**";

		// Portoguese tooltip texts in capitals.
		portoguese[Texts.ToolTipIntro] = "CLIQUE NA MARCA DE EXCLAMAÇÃO PARA COMEÇAR UM MINI JOGO.";
		portoguese[Texts.ToolTipChallenge1] = "VOCÊ TEM UM MINUTO PARA COMPLETAR O DESAFIO";
		portoguese[Texts.ToolTipChallenge2] = "ENCHA O MEDIDOR ANTES QUE O TEMPO EXPIRE PARA GANHAR O DESAFIO";
		portoguese[Texts.ToolTipWorldMap1] = "GANHE MEDALHAS DENTRO DA ÁREA PARA QUALIFICAR PARA O CAMPEONATO DAS REGIÕES.";
		portoguese[Texts.ToolTipContestOpen1] = "ENVIE SEUS MELHORES JOGADORES PARA MAXIMIZAR O POTENCIAL DA VITÓRIA.";
		portoguese[Texts.ToolTipContestOpen2] = "INICIE O CONCURSO E ESPERE QUE OS SEUS JOGADORES ACABEM.";
		portoguese[Texts.ToolTipContestOpen3] = "OS JOGADORES COM MELHORES HABILIDADES TÊM UMA MAIOR CHANCE DE VENCER UM TORNEIO";
		portoguese[Texts.ToolTipItemShop] = "ATRIBUTOS DE ITEM ESTÃO INDICADOS AQUI.";
		portoguese[Texts.ToolTipTrashCan] = "SE VOCÊ NÃO TEM DINHEIRO SUFICIENTE, VOCÊ PODE VENDER ARTIGOS OU DESPEDIR JOGADORES AQUI.";
		portoguese[Texts.ToolTipPlayerRoster] = "MONITORIZE OS ESTATUTOS DE TODOS OS JOGADORES PASSADOS E PRESENTES AQUI";
		portoguese[Texts.ToolTipAchievements] = "TODAS OS ACHIEVEMENTS ESTÃO INDICADOS AQUI";

		// Portoguese fragment keys. Unlike English, Injury and Trial values here start with a
		// space, so text joined in front of them needs no trailing space of its own.
		portoguese[Texts.QuitterStart] = " afirma que o jogo destruiu todos os relacionamentos significativos em sua " +
			"vida.  \n\n Eles querem sair, mas isso é ruim para sua empresa. Tente pressioná-los para que permaneçam implorando e chorando";
		portoguese[Texts.SwatStart1] = "A arrogância de ";
		portoguese[Texts.SwatStart2] = " colocou você em risco. Os trabalhadores da Coréia do Norte estiveram a extrair sua data e conseguiram o seu endereço.  \n\n Eles estão tentando chamar a SWAT, bloqueie seus hackers pressionando o botão amarelo.";
		portoguese[Texts.QuitterLose1] = "Você devia de ir a aulas de atuação, ";
		portoguese[Texts.QuitterLose2] = " não acreditou que suas lágrimas fossem reais.  \n\n Você deve subornar o psiquiatra de ";
		portoguese[Texts.QuitterLose3] = " para mentir sobre o quão importante é o jogo para o bem-estar mental.  \n\n Quanto você está disposto a arriscar com um suborno?";
		portoguese[Texts.Injury1] = " foi atingido por uma bala perdida de um oficial não treinado.";
		portoguese[Texts.Injury2] = " foi potencialmente cegado por um flash bang.";
		portoguese[Texts.Injury3] = " teve um ataque de pânico depois que a equipe do SWAT derrubou a porta.";
		portoguese[Texts.Trial1] = " foi preso por drogas que melhoram o seu desempenho.";
		portoguese[Texts.Trial2] = " foi preso por pornografia ilegal.";
		portoguese[Texts.Trial3] = " foi preso por um estoque de software pirateado.";

		portoguese[Texts.SwatFree1] = "Seu advogado convenceu o juiz que outra pessoa fez isso.  ";
		portoguese[Texts.SwatFree2] = " não servirá qualquer momento na prisão.  \n\n Algumas noites no bloqueio do condado foram motivação suficiente para deixar seu ego em um nível seguro.";
		portoguese[Texts.SwatJail1] = "Talvez você considere contratar um advogado melhor da próxima vez. ";
		portoguese[Texts.SwatJail2] = " foi condenado por todas as acusações e deu múltiplas penas de vida.  \n\n O único jogo que eles estarão jogando agora é não deixar cair o sabão.";
		
		portoguese[Texts.SwatSurvive] = " foi curado de todas as doenças. Uma experiência de quase morte mostrou-lhes o que uma eternidade sem jogos parece.  \n\n  Eles " +
			"foram humilhados e por isso seu ego está agora em um nível seguro.";
		portoguese[Texts.SwatDeath1] = "Ao não pagar as contas do médico, ";
		portoguese[Texts.SwatDeath2] = " morreu como resultado de uma negligência. Da próxima vez, considere pagar por um profissional.  \n\n Foi feito um post na PleaseFundMe para " +
			"pagar todos os custos do funeral.";
		portoguese[Texts.SwatWin1] = "Vitória! Os hackers da Coreia do Norte enviaram acidentalmente uma equipe SWAT para o endereço errado. Talvez eles deveriam " +
			"manter a produção de ouro em MMOs. \n\n ";
		portoguese[Texts.SwatWin2] = " teve um reality check após o acontecimento, seu ego caiu para um nível seguro.";
		portoguese[Texts.QuitStays1] = "Parece que o psiquiatra tem problemas próprios. Ele voluntariamente tomou seu suborno e convenceu ";
		portoguese[Texts.QuitStays2] = " que desistir de sua equipe poderia causar sérios levantamentos mentais. \n\n O medo da psicose aumentou seu ego para um nível seguro.";
		portoguese[Texts.QuitLeaves1] = "Não só as suas habilidades de liderança são horríveis, como você nem pode comprar sua saída de uma situação ruim. \n\n O " +
			"psiquiatra pegou seu dinheiro e ameaçou denunciá-lo à polícia. \n\n ";
		portoguese[Texts.QuitLeaves2] = " decidiu que abraçar árvores é mais divertido do que sacanar pessoas on-line. Você nunca mais os verá.";
		portoguese[Texts.QuitSuccess1] = "Vitória! Você é um treinador persuasivo, ";
		portoguese[Texts.QuitSuccess2] = " agora percebeu que o jogo é o mais importante na vida. \n\n Eles desistiram de todas " +
			"as esperanças de experimentar coisas novas fora do gaming. Você os motivou com sucesso e seu ego aumentou para um nível seguro.";
		
		
		// Portoguese MiniGamesWon ends with a space, like the English one.
		portoguese[Texts.MiniGamesWon] = "MINI JOGOS GANHOS ";
		portoguese[Texts.Medals3_1] = "Apenas mais 3 medalhas até desbloquear o Campeonato da Copa de Bronze.";
		portoguese[Texts.Medals6_1] = "Boa sorte no Campeonato da Copa de Bronze. Vou manter sua cama quente enquanto você vai *piscadela*";
		portoguese[Texts.Medals8_1] = "O meu furgão está começando a apodrecer, posso tomar banho no sistema de rega dos seus pais esta noite?";
		portoguese[Texts.Medals10_1] = "Às vezes à noite, acho que vejo espiões norcoreanos rastejando nos arbustos. Estou com medo, não deixe que eles me levem de volta!";
		portoguese[Texts.Medals11_1] = "Boa sorte no Campeonato da Copa de Prata! Lembro-me do meu tempo lá, Sydney é um ótimo lugar para pegar um bronzeado... e... outra coisa. *começa a chorar*";
		portoguese[Texts.Medals14_1] = "*respiração pesada*";
		portoguese[Texts.Medals14_2] = "parece que você tem um novo fã!";
		portoguese[Texts.Medals17_1] = "Verifique os seus privilégios antes de entrar no Campeonato da Copa de Ouro, só porque você se identifica como um jogador não faz de você um.";
		portoguese[Texts.Medals19_1] = "*voz abafada* pare enquanto você ainda tem uma chance.";
		portoguese[Texts.Medals19_2] = "Ignora os trolls.  Como sempre disse meu tio, não desista até ficar dorido.";
		portoguese[Texts.Medals21_1] = "Prepare-se para ser deportado depois de destruí-lo no Campeonato da Copa de Platina, noob!  EUA!  EUA!  EUA!";
		portoguese[Texts.Medals23_1] = "*voz abafada* Este é o seu aviso final, saia agora ou sofra as consequências, você e toda a sua família são derrubados " +
			"para bronze.";
		portoguese[Texts.Medals23_2] = "Ok, agora isso está ficando um pouco assustador.";
		portoguese[Texts.Medals25_1] = "Se você ganhar o Campeonato da Copa Nuclear, você finalmente poderá enfrentar o desafio final na Coréia do Norte. Boa sorte!";
		portoguese[Texts.Medals30_1] = "Você está perto de dominar o mundo inteiro de eSports, eu sinto que nosso tempo juntos está chegando a um fim. *começa a chorar*";
		portoguese[Texts.Medals35_1] = "Uau você realmente é o melhor. Não tenho mais nada para te ensinar. Se precisar de mim estarei no meu furgão, sozinho, posso até " +
			"deixar a porta destrancada...";

		// Portoguese EndText keeps the English sentence.
		portoguese[Texts.EndText] = "Thank you for playing, brought to you by Lantern Row Studio.";

		// Block for the polish dictionary, the last one filled before the selection is set at the
		// end of setupTexts.
		polish[Texts.TutorialStartDialogue1] = "Nieźle. Rozważałeś kiedyś trenowanie swojej własnej drużyny? Wiem jak rozpoznać dobrego przywódcę.";
		polish[Texts.TutorialStartDialogue2] = "Skąd ta dziwna nazwa?";
		polish[Texts.TutorialStartDialogue3] = "...";
		polish[Texts.TutorialStartDialogue4] = "BEZ TRZYMANKI!";
		polish[Texts.TutorialStartDialogue5] = "Ale możesz nazywać mnie Nubby. *mrugnięcie*";
		polish[Texts.TutorialStartDialogue6] = "Kiedyś grałem dla drużyny z Korei Północnej, najwspanialszej organizacji esportowej na planecie.";
		polish[Texts.TutorialStartDialogue7] = "Byłem dobry… zbyt dobry.";
		polish[Texts.TutorialStartDialogue8] = "Ale nikt nie jest lepszy niż Kapitan Drużyny Kim.";
		polish[Texts.TutorialStartDialogue9] = "W każdym razie, udajmy się z powrotem do ciebie i nauczę cię paru rzeczy.";
		polish[Texts.TutorialStartDialogue10] = "Wsiądź do mojego vanu… Mam słodycze.";
		polish[Texts.TutorialStartDialogue11] = "Żartuje. Ale poważnie, nie mów swoim rodzicom, że będę się ukrywał w twoim pokoju  " +
			"przez jakiś czas.";

		// Polish tutorial dialogue. The same colour codes mark money, ego, skill and fame as in
		// the other blocks.
		polish[Texts.NubbyDialogue1_1] = "Już przekonałem Ricka, żeby dołączył do drużyny. Nie jest najlepszy, ale na razie " +
			"wystarczy.";
		polish[Texts.NubbyDialogue1_2] = "Rick ma do tego smykałkę, na pewno jest w stanie dużo zarobić.";
		polish[Texts.NubbyDialogue1_3] = "Umieść Ricka przed komputerem, żeby mógł zacząć streamować i zarabiać <color=#39D629>" +
			"pieniądze</color>...";
		polish[Texts.NubbyDialogue2_1] = "Wow, wygląda na to, że ludzie lubią Ricka! Ale streamowanie zbyt długo zwiększy jego <color=#FF4848>ego</color>";
		polish[Texts.NubbyDialogue3_1] = "Trolle lubią atakować ludzi z dużym <color=#FF4848>ego</color>. Powinieneś wziąć go sprzed komputera i na chwilę odłożyć do stacji treningowej.";
		polish[Texts.NubbyDialogue4_1] = "Stacje treningowe pozwalają graczom zdobyć <color=#A16DF7>umiejętności</color> szybciej, niż podczas grania.";
		polish[Texts.NubbyDialogue4_2] = "Ale… bez publiczności ich <color=#FF4848>ego</color> może upaść zbyt nisko. To może sprawić, że gracze całkowicie przestaną grać...";
		polish[Texts.NubbyDialogue4_3] = "Ważne jest utrzymywanie stabilnego <color=#FF4848>ego</color>.";
		polish[Texts.NubbyDialogue5_1] = "Wygląda na to że Rick się zmęczył. Połóż go do spania.";
		polish[Texts.NubbyDialogue6_1] = "Gdy Rick śpi, popatrzmy na jego <color=#A16DF7>statystyki</color>.";
		polish[Texts.NubbyDialogue6_2] = "Wygląda na to, że Rick najlepiej nadaje się do gier FPS";
		polish[Texts.NubbyDialogue6_3] = "Nadal może grać w inne gry, ale ma największy potencjał w FPS.";
		polish[Texts.NubbyDialogue7_1] = "Ekscytujące! Twój pierwszy przeciwnik w wirtualnej rzeczywistości.";
		polish[Texts.NubbyDialogue7_2] = "Przeciwne drużyny będą rzucały wyzwania twoim graczom w meczach wirtualnej rzeczywistości.";
		polish[Texts.NubbyDialogue7_3] = "Pokonuj wyzwania aby zdobyć <color=#39D629>pieniądze</color> i <color=#5AB3FE>sławę</color>. Przegrywanie albo odrzucenie ich ucierpi na twojej reputacji. ";
		polish[Texts.NubbyDialogue8_1] = "Umieść Ricka w wyzwaniu.";
		polish[Texts.NubbyDialogue9_1] = "Dobra robota.";
		polish[Texts.NubbyDialogue9_2] = "Zwyciężanie w wyzwaniach zwiększa twoją <color=#5AB3FE>sławę</color>.";
		polish[Texts.NubbyDialogue9_3] = "Przez zdobywanie wyższych poziomów <color=#5AB3FE>sławy</color>, będziesz zarabiał więcej <color=#39D629>pieniędzy</color> podczas streamowania.";
		polish[Texts.NubbyDialogue10_1] = "Zatrudnijmy więcej graczy.";
		polish[Texts.NubbyDialogue11_1] = "Poziom zwiadów zwiększa się ze <color=#5AB3FE>sławą</color>, pozwalając ci znaleźć lepszych graczy.";
		polish[Texts.NubbyDialogue12_1] = "Nowi gracze są odświeżani co 2 minuty, jeśli nie jesteś zadowolony z obecnych kandydatów.";
		polish[Texts.NubbyDialogue13_1] = "Porozmawiamy gdy zdobędziesz 30 <color=#5AB3FE>sławy</color>. Pokonuj wyzwania aby się tam dostać.";
		polish[Texts.NubbyDialogue14_1] = "Szybko się uczysz.";
		polish[Texts.NubbyDialogue14_2] = "Wygląda na to, że masz wystarczająco dużo <color=#A16DF7>medali</color> aby wziąć udział w Mistrzostwach Regionowych. ";
		polish[Texts.NubbyDialogue14_3] = "Wracam do mojego vanu na drzemkę. Pozwolę ci teraz przejąć kontrolę, powodzenia!";

		// Polish championship lines, also closing each group with a "\n\n" paragraph.
		polish[Texts.Championship0_1] = "Witamy w Mistrzostwach ELO Hell, jestem waszym gospodarzem Freak, a wraz ze mną jest HeadShotKilla!";
		polish[Texts.Championship0_2] = "Studiował historię sztuki na Uniwersytecie Bilnn przez 7 lat i ma nadzieję ukończyć je doktoratem";
		polish[Texts.Championship0_3] = "A więc HeadShotKilla, powiedz nam co powstrzymywało cię w poprzednich latach przed wygrywaniem mistrzostw, i czemu zwyciężysz dzisiaj wieczorem!";
		polish[Texts.Championship0_4] = "Cóż, po pierwsze mogę ci powiedzieć, że nie powinienem tutaj być. Tak naprawdę tkwię tu przez ludzi z mojej drużyny, którzy nie mają pojęcia co rob--";
		polish[Texts.Championship0_5] = "Brzmi wiarygodnie. Dostałem wiadomość, że jesteśmy gotowi aby rozpocząć turniej! \n\n Powodzenia wszystkim naszym konkurentom!";

		polish[Texts.Championship1_1] = "Witamy w Mistrzostwach Brązu, jestem waszym gospodarzem, Freak, a ze mną jest RiCHYRiCHE$";
		polish[Texts.Championship1_2] = "A więc RiCHY RiCHE$, powiedz nam co zmotywowało cię do wzięcia udziału.";
		polish[Texts.Championship1_3] = "Jestem Nigeryjskim Księciem.";
		polish[Texts.Championship1_4] = "Nieprzewidziane okoliczności zablokowały moje konto bankowe. Proszę wysłać 70 dolarów, aby---";
		polish[Texts.Championship1_5] = "Okej, świetnie! Dostałem wiadomość, że jesteśmy gotowi rozpocząć turniej! \n\n Powodzenia wszystkim zawodnikom!";

		polish[Texts.Championship2_1] = "Witamy w Mistrzostwach Srebra! Jestem Freak, wasz gospodarz, a ze mną jest xXxDarkNeoxXx.";
		polish[Texts.Championship2_2] = "A więc, xXxDarkNeoxXx, co sądzisz o swoim przeciwniku?";
		polish[Texts.Championship2_3] = "Zbyt łatwo.";
		polish[Texts.Championship2_4] = "Podoba mi się twój entuzjazm! Jesteśmy już gotowi rozpocząć turniej! \n\n Powodzenia wszystkim zawodnikom!";

		polish[Texts.Championship3_1] = "Witamy w Mistrzostwach Złota! Jestem waszym gospodarzem, Freak, a ze mną są " +
			"koledzy z drużyny Leech i Smurf.";
		polish[Texts.Championship3_2] = "Więc powiedzcie mi, były jakieś korzyści ze wspólnych treningów?";
		polish[Texts.Championship3_3] = "To było proste, gram przez cały czas wraz z moim chłopakiem, jesteśmy całkiem równi.";
		polish[Texts.Championship3_4] = "Poza tym, rozumie co jest nie tak z dzisiejszym przemysłem gier. Jest " +
			"zdominowany przez--";
		polish[Texts.Championship3_5] = "Bardzo postępowe! Dostałem wiadomość, że jesteśmy gotowi rozpocząć turniej! \n\n Powodzenia wszystkim zawodnikom!";

		polish[Texts.Championship4_1] = "Witamy w Mistrzostwach Platyny! Jestem Freak i będę waszym gospodarzem, a ze mną jest " +
			"XtraCheese.";
		polish[Texts.Championship4_2] = "Przeszedłeś długą drogę, XtraCheese, co motywuje cię w twoich treningach?";
		polish[Texts.Championship4_3] = "AMERYKA TO NAJLEPSZY KRAJ NA ŚWIECIE!";
		polish[Texts.Championship4_4] = "WYBUDOWAĆ MUR! USA! USA! U--";
		polish[Texts.Championship4_5] = "Inspirujące! Dostaję wiadomość, że jesteśmy gotowi rozpocząć turniej! \n\n Powodzenia wszystkim zawodnikom!";

		polish[Texts.Championship5_1] = "Witamy w Nuklearnych Mistrzostwach!";
		polish[Texts.Championship5_2] = "Jestem waszym gospodarzem, Freak, a ze mną jest Prodigy, jeden z najlepszych " +
			"graczy na świecie.";
		polish[Texts.Championship5_3] = "Jakie rady możesz udzielić aspirującym młodym graczom?";
		polish[Texts.Championship5_4] = "Wszystkie jabłka muszą zostać zjedzone przed 14:00.";
		polish[Texts.Championship5_5] = "Niesamowite! Dostaję znak, że jesteśmy gotowi aby rozpocząć turniej! \n\n Powodzenia wszystkim naszym zawodnikom!";

		polish[Texts.Championship6_1] = "Witamy w Mistrzostwach Świata, prowadzonych przez Koreę Północną!";
		polish[Texts.Championship6_2] = "Jestem waszym gospodarzem, Freak i zadam parę pytań Wielkiemu Przywódcy, Kim J---";
		polish[Texts.Championship6_3] = " ...nie, proszę! Zaczekajcie!";
		polish[Texts.Championship6_4] = " Nikt nie kwestionuje naszego Wielkiego Przywódcy!";

		// Polish later Nubby dialogue; each value is a single long literal.
		polish[Texts.NubbyDialogue15_1] = "Zrobiliśmy to! Niestety twoja cała drużyna została aresztowania za to wielkie osiągnięcie, zostaną poddani niewolniczej pracy do końca ich życia.";
		polish[Texts.NubbyDialogue15_2] = "Dobre nowiny są takie, że mam krzesło mocy Kim’a więc mogę kontrolować wszystkie komputery naraz. Również zyskaliśmy ten piękny nowy domek za wszystkie nagrody!";
		polish[Texts.NubbyDialogue15_3] = "Ale, jeszcze nikt nie pokonał Wielkiego Przywódcy.";
		polish[Texts.NubbyDialogue15_4] = "Jego generałowie niedługo zaczną szukać zemsty. To nasza jedyna szansa, musimy ustanowić pokój na świecie zanim to się stanie.";
		polish[Texts.NubbyDialogue15_5] = "Wyślemy rakietę z darmowymi i przecenionymi kluczami do gier dla Korei Północnej jako dowód miłości i przyjaźni.";
		polish[Texts.NubbyDialogue15_6] = "Korea Północna nadal używa internetu radiowego, więc nie mamy zbyt dużo czasu.\n\n Musimy się pospieszyć aby zarobić wystarczająco dużo pieniędzy zanim jego generałowie uderzą.";
		polish[Texts.NubbyDialogue16_1] = "Teraz za to zapłacisz.";
		polish[Texts.NubbyDialogue16_2] = "Jego działania na minutę wynoszą PONAD 9000!";
		polish[Texts.NubbyDialogue16_3] = "TROLLE, ZNISZCZCIE GO!";
		polish[Texts.NubbyDialogue17_1] = "Udało się! Uwolnimy ludzi Korei Północnej!";
		polish[Texts.NubbyDialogue17_2] = "Pokój na świecie jest o jedno naciśnięcie klawisza!";

		// Polish KimScene lines, with labels inside the strings.
		polish[Texts.KimScene1_1] = "*dzwoni telefon*";
		polish[Texts.KimScene1_2] = "GENERAL: Na zachodzie pojawia się ogromne wyzwanie. Jak powinniśmy zareagować " +
			"Wielki Przywódco?";
		polish[Texts.KimScene1_3] = "KIM: ...Wypuścić trolle.";

		polish[Texts.KimScene2_1] = "GENERAL: Więcej pilnych wiadomości Wielki Przywódco...";
		polish[Texts.KimScene2_2] = "GENERAL: Postępują szybciej niż oczekiwaliśmy. Co powinniśmy zrobić?";
		polish[Texts.KimScene2_3] = "KIM:  ...";
		polish[Texts.KimScene2_4] = "KIM: Tylko czekać.";

		polish[Texts.KimScene3_1] = "GENERAL: Wielki przywódco! Nasz wywiad właśnie doniósł, że Nubby jest odpowiedzialny za ich szybkie przyspieszenie przez szeregi. ";
		polish[Texts.KimScene3_2] = "KIM: Jak pewni tego jesteśmy?";
		polish[Texts.KimScene3_3] = "GENERAL: Jeden z ich graczy trafił w głowę XxDarkNeoxX bez celowania w trakcie obrotu o 360 stopni w finałowym meczu Mistrzostw Srebra.";

		polish[Texts.KimScene4_1] = "GENERAL: To są najlepsi wojownicy klawiatury jakich Korea Północna  ma do zaoferowania. Będą służyli ci dobrze Drogi Przywódco.";
		polish[Texts.KimScene4_2] = "*łamie paznokieć*";
		polish[Texts.KimScene4_3] = "GENERAL: Każda forma słabości znieważa twoje imię. Dlatego...";
		polish[Texts.KimScene4_4] = "GENERAL: Musimy przyciąć niezrodzony owoc, aby zapewnić bogate żniwa.";

		polish[Texts.KimScene5_1] = "MR. PRESIDENT: Graliście dobrze, bardzo dobrze, i dzięki temu odnieśliście wielkie zwycięstwo. Być może jesteście najwspanialszą drużyną eSportową na planecie.";
		polish[Texts.KimScene5_2] = "MR. PRESIDENT: Nikt jeszcze nie pokonał Korei Północnej, ale Ameryka życzy ci powodzenia.";
		polish[Texts.KimScene5_3] = "MR. PRESIDENT: Jeżeli zwyciężycie, oczekujcie od nich odwetu.";

		polish[Texts.KimScene6_1] = "REPORTER: Amatorski zespół All-Star będzie kontynuował, aby zmierzyć się z Koreą Północną w Mistrzostwach Świata. Mogą być pierwszą drużyną w historii do zrzucenia z tronu światowego lidera w eSporcie.";
		polish[Texts.HouseHalfway1] = "GENERAL: Myślisz, że pokonanie Kima jest imponujące? Czas abyś się czegoś nauczył zanim zetrzemy cię z powierzchni planety.";
		polish[Texts.HouseHalfway2] = "GENERAL: Kim nigdy nie był wielki… Ty byłeś.";
		polish[Texts.HouseHalfway3] = "GENERAL: Wiedzieliśmy, że kontrolowanie cie byłoby niemożliwe, więc zostałeś podmieniony po urodzeniu.";
		polish[Texts.HouseHalfway4] = "GENERAL: Byłeś zmuszony żyć z rodziną w najbiedniejszej prowincji Korei Północnej, żebyś nigdy nie miał szansy w gamingu!";
		polish[Texts.HouseHalfway5] = "GENERAL: Ale jakimś sposobem eSport zawołał do twojej krwi i znalazłeś sposób...";
		polish[Texts.HouseHalfway6] = "GENERAL: A więc...";
		polish[Texts.HouseHalfway7] = "GENERAL:  USUNĘLIŚMY TWOJE RĘCE!";
		polish[Texts.HouseHalfway8] = "GENERAL:  Muahahahahahahah!!!";
		polish[Texts.HouseHalfway9] = "NUBBY: NIEEEEEEEEE!!!!";

		polish[Texts.HouseWin1] = "*warkot silnika*";
		polish[Texts.HouseWin2] = "SUPER NUBBY: Cholera, powinniśmy po prostu dać klucze w prezencie.";
		polish[Texts.HouseWin3] = "ALIEN: Cholerni casuale...";

		polish[Texts.HouseLose1] = "*warkot silnika*";

		// Polish tooltip texts in capitals.
		polish[Texts.ToolTipIntro] = "NACIŚNIJ WYKRZYKNIK ABY ROZPOCZĄĆ MINI-GRĘ.";
		polish[Texts.ToolTipChallenge1] = "MASZ MINUTĘ ABY WYKONAĆ WYZWANIE.";
		polish[Texts.ToolTipChallenge2] = "WYPEŁNIJ PASEK PRZED KOŃCEM CZASU ABY POKONAĆ WYZWANIE";
		polish[Texts.ToolTipWorldMap1] = "ZDOBYWAJ MEDALE W RAMACH OBSZARU ABY ZAKWALIFIKOWAĆ SIĘ DO MISTRZOSTW TEGO REGIONU.";
		polish[Texts.ToolTipContestOpen1] = "WYŚLIJ SWOICH NAJLEPSZYCH GRACZY ABY ZWIĘKSZYĆ SZANSĘ NA WYGRANĄ.";
		polish[Texts.ToolTipContestOpen2] = "ZACZNIJ ZAWODY I OCZEKUJ AŻ TWOI GRACZE JE UKOŃCZĄ.";
		polish[Texts.ToolTipContestOpen3] = "GRACZE Z WIĘKSZYMI UMIEJĘTNOŚCIAMI MAJĄ WIEKSZĄ SZANSĘ NA WYGRANĄ W TURNIEJACH.";
		polish[Texts.ToolTipItemShop] = "ATRYBUTY PRZEDMIOTÓW SĄ WYŚWIETLANE TUTAJ.";
		polish[Texts.ToolTipTrashCan] = "JEŻELI NIE MASZ WYSTARCZAJĄCO DUŻO PIENIĘDZY, TUTAJ MOŻESZ SPRZEDAĆ LUB ZWOLNIĆ GRACZY.";
		polish[Texts.ToolTipPlayerRoster] = "TUTAJ MOŻESZ MOŻESZ MONITOROWAĆ STATYSTYKI WSZYSTKICH GRACZY";
		polish[Texts.ToolTipAchievements] = "WSZYSTKIE OSIĄGNIĘCIA SĄ WYŚWIETLANE TUTAJ.";

		// Polish fragment keys. Their padding differs again: SwatStart2 begins with two spaces and
		// QuitterLose1 with one. So the spacing around joined text depends on which language is
		// selected.
		polish[Texts.QuitterStart] = " twierdzą, że gaming zniszczył wszystkie ważne relacje w ich życiu.  " +
			"\n\n Chcą wyjść, ale to jest złe dla twojego biznesu. Spróbuj nakłonić ich do zostania przez błaganie i płakanie.";
		polish[Texts.SwatStart1] = "Przez arogancję ";
		polish[Texts.SwatStart2] = "  jesteś w ryzykownej sytuacji. Pracownicy z obozów  Korei Północnej zbliżają się do dowiedzenia się " +
			"gdzie mieszkasz.  \n\n TPróbują nasłać na ciebie SWAT, zablokuj ich hakerów przez naciśnięcie żółtego przycisku.";
		polish[Texts.QuitterLose1] = " Powinieneś spróbować szkoły udawania, ";
		polish[Texts.QuitterLose2] = "Nie uwierzył, że twoje łzy były prawdziwe.  \n\n Musisz przekupić. ";
		polish[Texts.QuitterLose3] = "ich psychiatrę, aby skłamał jak istotny jest gaming dla ich psychicznego samopoczucia." +
			"  \n\n Jak dużo jesteś gotów zaryzykować z łapówką?";
		polish[Texts.Injury1] = "zostawił trafiony przez zbłkąkaną kulę od niewykwalifikowanego oficera.";
		polish[Texts.Injury2] = "został oślepiony granatem błyskowym";
		polish[Texts.Injury3] = "wpadł w panikę po tym jak drużyna SWAT wyważyła drzwi.";
		polish[Texts.Trial1] = "został aresztowany za doapalacze.";
		polish[Texts.Trial2] = "został aresztowany za nielegalną pornografię.";
		polish[Texts.Trial3] = "został aresztowany za kupę spiraconego oprogramowania.";

		polish[Texts.SwatFree1] = "Twój prawnik przekonał sędzię, że zrobiła to inna osoba.";
		polish[Texts.SwatFree2] = "nie będą spędzali czasu w więzieniu.  \n\n Parę nocy w więzieniu zmotywowało ich na tyle aby ich ego spadło do bezpiecznego poziomu.";
		polish[Texts.SwatJail1] = "Może następnym razem powinieneś rozważyć zatrudnienie lepszego prawnika. ";
		polish[Texts.SwatJail2] = " dostali wiele zarzutów i wyroków do końca życia.  \n\n Jedyna gra w którą teraz będą grali będzie nie upuść mydła.";
		
		polish[Texts.SwatSurvive] = " zostali wyleczeni z wszystkich dolegliwości. Doświadczenie bliskiej śmierci pokazało im jak wygląda wieczność bez gier.  " +
			"\n\n  Zostali przez to poniżeni, a ich ego jest teraz na bezpiecznym poziomie.";
		polish[Texts.SwatDeath1] = "Przez pomijanie rachunków za leczenie, ";
		polish[Texts.SwatDeath2] = " umarli jako skutek niedbalstwa.  Następnym razem weź pod uwagę zapłatę profesjonaliście.  " +
			"\n\n Została założona składka żeby zapłacić za wszystkie koszty pogrzebowe.";
		polish[Texts.SwatWin1] = "Zwycięstwo! Hakerzy z Korei Północnej przypadkowo nasłali drużynę SWAT na zły adres.  " +
			" Może powinni zostać przy farmieniu złota w MMO. \n\n ";
		polish[Texts.SwatWin2] = " mieli zderzenie z rzeczywistością, ich ego spadło do bezpiecznego poziomu.";
		polish[Texts.QuitStays1] = "Wygląda na to, że ma swoje własne problemy..  " +
			"Chętnie wziął twoją łapówkę i przekonał ";
		polish[Texts.QuitStays2] = " że opuszczenie twojej drużyny mogłoby im się odbić na psychice. \n\n Strach przed psychozą zwiększyło ich ego do bezpiecznego poziomu.";
		polish[Texts.QuitLeaves1] = "Nie tylko twoje umiejętności przewodzenia są okropne, ale nie jesteś w stanie nawet wykupić się ze złej sytuacji. " +
			"\n\n sychiatra wziął twoje pieniądze i zagroził doniesieniem na policje. \n\n ";
		polish[Texts.QuitLeaves2] = " zdecydowali, że przytulanie drzew jest bardziej rozrywkowe niż niszczenie ludzi online. Nigdy już ich nie zobaczysz.";
		polish[Texts.QuitSuccess1] = "Zwycięstwo! Jesteś przekonującym trenerem, ";
		polish[Texts.QuitSuccess2] = " teraz zdają sobie sprawę, że gaming to najważniejsza rzecz w życiu. " +
			"\n\n Poddali wszystkie nadzieje doświadczenia nowych rzeczy poza twoim gamer housem. Pomyślnie udało ci się ich " +
			"zmotywować i ich ego wzrosło na bezpieczny poziom.";
		
		
		// Polish MiniGamesWon, with a trailing space like the others.
		polish[Texts.MiniGamesWon] = "WYGRANE MINI-GRY ";
		polish[Texts.Medals3_1] = "Pozostały jeszcze do zdobycia 3 medale, aż zostaną odblokowane Mistrzostwa Brązu.";
		polish[Texts.Medals6_1] = "Powodzenia w Mistrzostwach Brązu. Będę grzał twoje łóżko dopóki ciebie nie będzie. *mrug*";
		polish[Texts.Medals8_1] = "Zaczyna śmierdzieć w moim vanie, czy mogę dzisiaj wieczorem wziąć prysznic w zraszaczach twoich rodziców?";
		polish[Texts.Medals10_1] = "Czasami w nocy myślę, że widzę szpiegów Korei Północnej chowających się w krzakach. Boję się, proszę nie pozwól im mnie zabrać!";
		polish[Texts.Medals11_1] = "Powodzenia w Mistrzostwach Srebra! Pamiętam jak ja tam spędziłem czas, Sydney to świetnie miejsce aby złapać opaleniznę.. I.. coś jeszcze. *płacz*";
		polish[Texts.Medals14_1] = "*ciężki oddech*";
		polish[Texts.Medals14_2] = "Wygląda na to, że masz nowego fana!";
		polish[Texts.Medals17_1] = "Sprawdź czy jesteś czegoś wart zanim weźmiesz udział w Mistrzostwach Złotego Pucharu, tylko dlatego że identyfikujesz się jako gracz nie czyni się jednym z nas.";
		polish[Texts.Medals19_1] = "*Stłumiony głos* Odejdź dopóki nadal masz szansę.";
		polish[Texts.Medals19_2] = "Zignoruj te trolle. Jak mój wujek zawsze mawiał, nie odpuszczaj dopóki nie boli.";
		polish[Texts.Medals21_1] = "Przygotuj się do deportu po tym jak cię zniszcze w Mistrzostwach Platyny, frajerze! USA! USA! USA!";
		polish[Texts.Medals23_1] = "*stłumiony głos*  To twoje ostatnie ostrzeżenie, zrezygnuj albo cierp do końca życia kiedy cała twoja rodzina zostanie zrzucona do rangi brązu.";
		polish[Texts.Medals23_2] = "Ok, teraz to robi się trochę straszne.";
		polish[Texts.Medals25_1] = "Jeżeli zwyciężysz w Nuklearnych Mistrzostwach, będziesz w końcu w stanie podjąć się ostatecznego wyzwania w Korei Północnej. Powodzenia!";
		polish[Texts.Medals30_1] = "Jesteś blisko zdominowania całego świata eSportu, czuję, że nasz czas razem dobiega końca. *Płacz*";
		polish[Texts.Medals35_1] = "Jesteś naprawdę najwspanialszy. Nie mam już czego cię uczyć. Jeżeli będziesz czegoś potrzebował to będę w swoim vanie... całkiem sam... może nawet zostawię otwartę drzwi...";

		// Polish EndText is translated. Either way the key exists, which is all testLanguage and
		// getText need.
		polish[Texts.EndText] = "Dziękujemy za granie od Lantern Row Studio.";


		// Selects English as the final step. No selection is made while the blocks above run, and
		// running setupTexts after setLanguage sets the selection back to English.
		currentLanguage = english;
	}
	
	/// <summary>
	/// Returns true only if lang has an entry for every Texts member except None. It stops at the
	/// first member without an entry, logs its name and returns false. For example, a dictionary
	/// holding everything but EndText logs "EndText is missing!" and returns false. The method only
	/// reads lang and never changes it or the selection.
	/// </summary>
	public static bool testLanguage(Dictionary<Language.Texts,string> lang)
	{
		// Enum.GetValues yields all 169 members in ascending value order, None first and EndText
		// last. So the member reported is the lowest-valued one without an entry.
		var texts = Enum.GetValues(typeof(Language.Texts));
		foreach (Texts text in texts)
		{
			// None is skipped because no dictionary holds it. A null lang throws on the first
			// ContainsKey call. Extra keys and the values themselves are never examined, so an
			// empty string counts as present.
			if (lang.ContainsKey(text) == false && text != Texts.None)
			{
				// Writes to the Unity console. Only the first absent key is logged, because the
				// method returns right after.
				Debug.Log(text + " is missing!");
				return false;
			}
		}
		// Reached only when all 168 non-None members were found.
		return true;
	}
	
	/// <summary>
	/// Points currentLanguage at the dictionary for the given language. Nothing is copied, loaded
	/// or checked. If setupTexts has not run yet, the chosen dictionary is empty and every getText
	/// call except None throws until it does.
	/// </summary>
	public static void setLanguage(Language.Languages language)
	{
		// Logs the chosen member by name, e.g. "Setting language: Polish", before the switch.
		Debug.Log("Setting language: " + language);
		// No default branch. A value outside the six members, such as (Languages)6, matches no
		// case and leaves the previous selection unchanged, including a null one.
		switch (language)
		{
			case Language.Languages.English:
				// Assigns the field's reference, so afterwards currentLanguage and english are the
				// same dictionary object. The other cases work the same way.
				currentLanguage = english;
				break;
			case Language.Languages.Chinese:
				currentLanguage = chinese;
				break;
			case Language.Languages.Polish:
				currentLanguage = polish;
				break;
			case Language.Languages.Portoguese:
				currentLanguage = portoguese;
				break;
			case Language.Languages.Russian:
				currentLanguage = russian;
				break;
			case Language.Languages.Spanish:
				currentLanguage = spanish;
				break;
		}
	}

	/// <summary>
	/// Returns a font name for the language stored in OptionsMenu.controller.settings.language.
	/// That is not necessarily the dictionary selected here, so the two can differ if setLanguage
	/// was called with another value. Every branch returns the same string, so the switch does not
	/// change the result for any language.
	/// </summary>
	public static string getFontForLanguage()
	{
		switch (OptionsMenu.controller.settings.language)
		{
			case Language.Languages.English:
				return "04B_03__";
			case Language.Languages.Russian:
				return "04B_03__";	
			// The default covers every language without a case of its own. Giving one language a
			// different font only needs a new case returning another name.
			default:
				return "04B_03__";
		}
	}
	
	/// <summary>
	/// Returns the selected language's text for a key. None is handled first; every other key is a
	/// direct dictionary lookup with no fallback to another language.
	/// </summary>
	public static string getText(Language.Texts text)
	{
		// Checked before touching currentLanguage, so asking for None works even before setupTexts
		// has run, and always gives an empty string.
		if (text == Language.Texts.None)
		{
			return string.Empty;
		}
		// Indexer lookup. It throws KeyNotFoundException when the selected dictionary has no entry
		// for the key, and NullReferenceException when no dictionary has been selected yet.
		return currentLanguage[text];
	}
}
