using UnityEngine;

/// <summary>
/// Fades the overlay from half alpha to zero, then destroys it and sets fedinFedOut, which unlocks
/// the buttons.
/// </summary>
public class FedInFedOut : MonoBehaviour {
	Color color1;
	public float speed;
	// Use this for initialization
	void Start () {
		GuiEventManager.instance.fedinFedOut=false;
		color1 = guiTexture.color;
		color1.a = .5f;
	}
	
	// Update is called once per frame
	void Update () {
		// MoveTowards reaches exactly zero, so the equality check below is reached.
		color1.a = Mathf.MoveTowards(color1.a,0,speed);
		guiTexture.color = color1;
		if(guiTexture.color.a == 0)
		{
			GuiEventManager.instance.fedinFedOut=true;
			Destroy(gameObject);
		}

	}
}
