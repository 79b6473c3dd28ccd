/*
 * Saves stringToEdit under "Player Name" on start and prints the stored value.
 */
using UnityEngine;

public class test : MonoBehaviour
{
	public string stringToEdit = "Hello World";

	private void Start()
	{
		PlayerPrefs.SetString("Player Name", this.stringToEdit);
		print(PlayerPrefs.GetString("Player Name"));
	}
}
