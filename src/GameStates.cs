/*
 * Prints the name of the selected game mode to the console once per frame; gameMode is only read
 * here, so it must be set from the Inspector or by another script.
 */
using UnityEngine;

public class GameStates : MonoBehaviour {

		public GameMode gameMode;
		public enum GameMode
		{
				Play,
				PracticeAuto,
				PracticeManual,
				Penalty,
				FreeKickAuto,
				FreeKickManual
		}

		void Update () {
				switch (gameMode) {
				case GameMode.Play:
						print ("Play");
						break;
				case GameMode.PracticeAuto:
						print ("PracticeAuto");
						break;
				case GameMode.PracticeManual:
						print ("PracticeManual");
						break;
				case GameMode.Penalty:
						print ("Penalty");
						break;
				case GameMode.FreeKickAuto:
						print ("FreeKickAuto");
						break;
				case GameMode.FreeKickManual:
						print ("FreeKickManual");
						break;

				}
		}
}
