/*
 * Holds the run's score and the lasting totals in static fields; RecordRun reloads the stored
 * totals, adds this run, keeps the larger high score and saves at once.
 */
using UnityEngine;

public class GazzaEndless {

	public static int iScore;
	public static int iHighScore;
	public static int iTotalMetresRun;
	public static int iTotalGamesPlayed;

	// Adds the run that ended to the lasting figures kept in PlayerPrefs.
	public static void RecordRun () {

		// A key never set reads as 0, so the first run starts every total from zero.
		iHighScore = PlayerPrefs.GetInt("HighScore");
		iTotalMetresRun = PlayerPrefs.GetInt("TotalMetresRun") + iScore;
		iTotalGamesPlayed = PlayerPrefs.GetInt("TotalGamesPlayed") + 1;

		if (iScore > iHighScore) 
		{
			iHighScore = iScore;
		}

		PlayerPrefs.SetInt("HighScore", iHighScore);
		PlayerPrefs.SetInt("TotalMetresRun", iTotalMetresRun);
		PlayerPrefs.SetInt("TotalGamesPlayed", iTotalGamesPlayed);
		PlayerPrefs.Save();
	}
}
