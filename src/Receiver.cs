/*
 * Test writes any string it is given to the Unity console.
 */
using UnityEngine;


public class Receiver : MonoBehaviour
{
	
	public Receiver ()
	{
	}
	
	public void Test (string str)
	{
		Debug.Log (str);
	}
}
