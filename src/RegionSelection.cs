/*
 * Marks each region locked or selectable from DataHandler's status, and lets clicks toggle
 * unlocked regions in GuiEventManager.Region.
 */
using UnityEngine;

public class RegionSelection : MonoBehaviour {

	public Texture2D lockedTexture;
	public Texture2D SelectedRegionTexture;
	public GameObject[] manulCollider;
	void Start () {
		if(GuiEventManager.instance.Region != null)
		{
			GuiEventManager.instance.Region.Clear();
		}
		GameObject parent = transform.root.gameObject;
		foreach(Transform child in parent.transform)
		{
			if(child.tag == "Region"){
				// The index is the name's first character, so "3East" reads 3, and only indices
				// 0..9 are reachable.
				int i= int.Parse(child.name.Substring(0,1));
				if(DataHandler.instance.regionSelection.regionStatus[i])
				{
					child.renderer.material.mainTexture = SelectedRegionTexture;
					child.GetChild(0).collider.enabled = true;
					child.renderer.enabled = false;
				}
				else
				{
					child.renderer.material.mainTexture = lockedTexture;
					child.GetChild(0).collider.enabled = false;
					child.renderer.enabled = true;
				}
			}
			}	
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(ray,out hit))
			{
				if(hit.transform.parent.renderer != null )
				{
					// The hit collider is on the region's child, so the parent's visible renderer
					// means selected. Locked regions have their colliders off and are never hit.
					if(!hit.transform.parent.renderer.enabled)
					{
					hit.transform.parent.renderer.enabled = true;
					GuiEventManager.instance.Region.Add(hit.transform.parent.name);
					}
					else
					{
					hit.transform.parent.renderer.enabled = false;
					GuiEventManager.instance.Region.Remove(hit.transform.parent.name);
					}
				}
			}
			
		}
	}
}
