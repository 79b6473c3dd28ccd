/*
 * Creates a copy of GuiEventManager's ball prefab only while oldPrefab is unset, then stores it
 * there so later starts skip it.
 */
using UnityEngine;

public class BallGEnerator : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(GuiEventManager.instance.oldPrefab ==null)
		{
			GuiEventManager.instance.oldPrefab= (GameObject)Instantiate(GuiEventManager.instance.ball,GuiEventManager.instance.ball.transform.position,Quaternion.identity);
		}
	}
}
