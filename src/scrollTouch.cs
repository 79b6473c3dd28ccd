/*
 * Runs a horizontal shop carousel of GUITexture items. Start records each item's x position and
 * the spacing between items, hides lock overlays already cleared, and enlarges the item at ScalPos
 * while hiding the rest. Update turns a mouse drag over touchArea into a slide of one spacing left
 * or right. When an item reaches ScalPos it becomes the selected one. Selection writes
 * GuiEventManager.costindex and, unless isCoin is set, calls ItemDetailsCreation. That method
 * keeps at most one of four panels alive for the selected item.
 */
using System;
using UnityEngine;

public class scrollTouch : MonoBehaviour
{
	public GUITexture[] guiTexture;

	/// <summary>
	/// Must have at least as many slots as guiTexture. It holds each item's x when a slide starts,
	/// so targets are taken from that snapshot.
	/// </summary>
	public float[] elimentXpos;

	public Vector3 mouseStart;

	public Vector3 mouseend;

	public float flicLenth;

	public float flicTime;

	public Vector3 velocity;

	public float speed;

	public bool isMove;

	/// <summary>
	/// Only its x is read; it is the viewport x where an item counts as selected.
	/// </summary>
	public Vector3 ScalPos;

	public bool isScale;

	/// <summary>
	/// Gap between the first two items, and the distance of one slide; needs at least two items.
	/// </summary>
	private float distcoveredInSwipe;

	public GUITexture touchArea;

	/// <summary>
	/// Makes a release count only if the press also started inside touchArea.
	/// </summary>
	private bool isbeginPressed;

	public GUITexture itemdesCription;

	public Texture2D[] descriptionImage;

	private GameObject itemdetals;

	private GameObject cantby;

	public static scrollTouch instance;

	public bool isCoin;

	private void Start()
	{
		scrollTouch.instance = this;
		for (int i = 0; i < this.guiTexture.Length; i++)
		{
			this.elimentXpos[i] = this.guiTexture[i].transform.position.x;
		}
		// With items at x 0.3 and 0.5 this gives 0.2.
		this.distcoveredInSwipe = Mathf.Abs(this.guiTexture[0].transform.position.x - this.guiTexture[1].transform.position.x);
		this.isScale = true;
		// Child 0 of each item is its lock overlay; a set flag means it was unlocked earlier, so
		// the overlay stays hidden.
		for (int j = 0; j < this.guiTexture.Length; j++)
		{
			if (GuiEventManager.instance.curentLockTextureFlag[j])
			{
				this.guiTexture[j].transform.GetChild(0).guiTexture.enabled = false;
			}
		}
		if (this.isScale)
		{
			for (int k = 0; k < this.guiTexture.Length; k++)
			{
				// This uses exact equality, so the item must start exactly on ScalPos.x. After a
				// match the loop keeps going and scales every other item to zero.
				if (this.guiTexture[k].transform.position.x == this.ScalPos.x)
				{
					this.guiTexture[k].transform.localScale = new Vector3(0.06f, 0.08f, 0f);
					this.itemdesCription.texture = this.descriptionImage[k];
					GuiEventManager.costindex = k;
					if (!this.isCoin)
					{
						this.ItemDetailsCreation();
					}
					this.isScale = false;
				}
				else
				{
					this.guiTexture[k].transform.localScale = new Vector3(0f, 0f, 0f);
				}
			}
		}
	}

	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			this.mouseStart = Input.mousePosition;
			this.flicTime = 0f;
			// Subtracting tempRect.x times the screen width shifts the mouse into the offset
			// viewport before hit-testing.
			if (this.touchArea.HitTest(new Vector3(Input.mousePosition.x - ResizingViewport.instance.tempRect.x * Screen.width, Input.mousePosition.y, 0f), Camera.main))
			{
				this.isbeginPressed = true;
			}
		}
		if (Input.GetMouseButtonUp(0))
		{
			if (this.touchArea.HitTest(new Vector3(Input.mousePosition.x - ResizingViewport.instance.tempRect.x * Screen.width, Input.mousePosition.y, 0f), Camera.main) && this.isbeginPressed)
			{
				this.mouseend = Input.mousePosition;
				// Positive means a drag to the right, in pixels.
				this.flicLenth = this.mouseend.x - this.mouseStart.x;
				this.mouseend = new Vector3(0f, 0f, 0f);
				this.mouseStart = new Vector3(0f, 0f, 0f);
				// Positions are captured after the drag, so a new slide starts from where the
				// items stand now.
				for (int i = 0; i < this.guiTexture.Length; i++)
				{
					this.elimentXpos[i] = this.guiTexture[i].transform.position.x;
				}
				// A right drag of over 100 pixels moves only while the first item is left of 0.55.
				// Drags between -100 and 100 leave isMove and isScale unchanged and start no
				// slide.
				if (this.flicLenth > 100f)
				{
					if (this.guiTexture[0].transform.position.x < 0.55f)
					{
						this.isScale = true;
						this.isMove = true;
					}
					else
					{
						this.isMove = false;
						this.isScale = false;
					}
				}
				// A left drag of over 100 pixels moves only while the last item is right of 0.6,
				// so the row cannot run past its last entry.
				if (this.flicLenth < -100f)
				{
					if (this.guiTexture[this.guiTexture.Length - 1].transform.position.x > 0.6f)
					{
						this.isScale = true;
						this.isMove = true;
					}
					else
					{
						this.isMove = false;
						this.isScale = false;
					}
				}
				this.getVelocity();
				this.isbeginPressed = false;
			}
		}
		// flicTime holds just the latest frame's delta while the button is held, and that is what
		// getVelocity divides by.
		if (Input.GetMouseButton(0))
		{
			this.flicTime = Time.deltaTime;
		}
		// isMove stays true after arrival. MoveTowards then holds each item on its target until
		// the next flick replaces the snapshot.
		if (this.isMove)
		{
			if (this.flicLenth > 100f)
			{
				for (int j = 0; j < this.guiTexture.Length; j++)
				{
					// Items move 0.05 viewport units per frame, not scaled by time. With a spacing
					// of 0.2 an item goes from 0.3 to 0.5 in four frames.
					this.guiTexture[j].transform.position = Vector3.MoveTowards(new Vector3(this.guiTexture[j].transform.position.x, this.guiTexture[j].transform.position.y, this.guiTexture[j].transform.position.z), new Vector3(this.elimentXpos[j] + this.distcoveredInSwipe, this.guiTexture[j].transform.position.y, this.guiTexture[j].transform.position.z), 0.05f);
				}
			}
			if (this.flicLenth < -100f)
			{
				for (int k = 0; k < this.guiTexture.Length; k++)
				{
					this.guiTexture[k].transform.position = Vector3.MoveTowards(new Vector3(this.guiTexture[k].transform.position.x, this.guiTexture[k].transform.position.y, this.guiTexture[k].transform.position.z), new Vector3(this.elimentXpos[k] - this.distcoveredInSwipe, this.guiTexture[k].transform.position.y, this.guiTexture[k].transform.position.z), 0.05f);
				}
			}
			// While isScale is set, every item that is not within tolerance of ScalPos is hidden,
			// so the row stays invisible until one item arrives.
			if (this.isScale)
			{
				for (int l = 0; l < this.guiTexture.Length; l++)
				{
					// A window of ±0.005 is used instead of exact equality, though MoveTowards
					// lands exactly on its target.
					if (this.guiTexture[l].transform.position.x > this.ScalPos.x - 0.005f && this.guiTexture[l].transform.position.x < this.ScalPos.x + 0.005f)
					{
						this.guiTexture[l].transform.localScale = new Vector3(0.06f, 0.08f, 0f);
						this.itemdesCription.texture = this.descriptionImage[l];
						GuiEventManager.costindex = l;
						if (!this.isCoin)
						{
							this.ItemDetailsCreation();
						}
						this.isScale = false;
					}
					else
					{
						this.guiTexture[l].transform.localScale = new Vector3(0f, 0f, 0f);
					}
				}
			}
		}
	}

	/// <summary>
	/// Pixels divided by seconds. velocity and speed are written here but not read in this class.
	/// </summary>
	private void getVelocity()
	{
		this.speed = Mathf.Abs(this.flicLenth / this.flicTime);
		this.velocity = new Vector3(this.speed, 0f, 0f);
	}

	/// <summary>
	/// Chooses which panel to show for the item at costindex, destroying the others. Each panel is
	/// created only when its reference is null, so calling again does not duplicate it.
	/// </summary>
	private void ItemDetailsCreation()
	{
		// The coin-purchase panel is removed whatever is selected.
		if (GuiEventManager.oldBuyCoin != null)
		{
			UnityEngine.Object.Destroy(GuiEventManager.oldBuyCoin);
		}
		// costindex beyond the price list clears every panel.
		if (GuiEventManager.costindex <= GuiEventManager.instance.costofItem.Length - 1)
		{
			GuiEventManager.cost = GuiEventManager.instance.costofItem[GuiEventManager.costindex];
			// A disabled lock overlay means the item is already unlocked.
			if (!this.guiTexture[GuiEventManager.costindex].transform.GetChild(0).guiTexture.enabled)
			{
				// For "Wall" the wallpaper-saving panel is shown. Otherwise the cantBuy prefab is
				// instantiated and kept in oldequiped.
				if (GuiEventManager.instance.ButtonName == "Wall")
				{
					if (GuiEventManager.instance.oldCantBy != null)
					{
						UnityEngine.Object.Destroy(GuiEventManager.instance.oldCantBy);
					}
					if (GuiEventManager.instance.oldItemDetails != null)
					{
						UnityEngine.Object.Destroy(GuiEventManager.instance.oldItemDetails);
					}
					if (GuiEventManager.instance.oldequiped != null)
					{
						UnityEngine.Object.Destroy(GuiEventManager.instance.oldequiped);
					}
					if (GuiEventManager.instance.oldwallPaperSaving == null)
					{
						GuiEventManager.instance.oldwallPaperSaving = (UnityEngine.Object.Instantiate(GuiEventManager.instance.wallPaperSaving, GuiEventManager.instance.wallPaperSaving.transform.position, Quaternion.identity) as GameObject);
					}
				}
				else
				{
					if (GuiEventManager.instance.oldItemDetails != null)
					{
						UnityEngine.Object.Destroy(GuiEventManager.instance.oldItemDetails);
					}
					if (GuiEventManager.instance.oldequiped == null)
					{
						GuiEventManager.instance.oldequiped = (UnityEngine.Object.Instantiate(GuiEventManager.instance.cantBuy, GuiEventManager.instance.cantBuy.transform.position, Quaternion.identity) as GameObject);
					}
					if (GuiEventManager.instance.oldCantBy != null)
					{
						UnityEngine.Object.Destroy(GuiEventManager.instance.oldCantBy);
					}
					if (GuiEventManager.instance.oldwallPaperSaving != null)
					{
						UnityEngine.Object.Destroy(GuiEventManager.instance.oldwallPaperSaving);
					}
				}
			}
			else if (GuiEventManager.cost > GuiEventManager.instance.player.playerCareerStatus.totalcoin)
			{
				// Stores the shortfall. With cost 500 and totalcoin 320, moreCoin becomes 180, and
				// the equiped prefab is shown through oldCantBy.
				GuiEventManager.instance.player.playerCareerStatus.moreCoin = GuiEventManager.cost - GuiEventManager.instance.player.playerCareerStatus.totalcoin;
				if (GuiEventManager.instance.oldCantBy == null)
				{
					GuiEventManager.instance.oldCantBy = (UnityEngine.Object.Instantiate(GuiEventManager.instance.equiped, GuiEventManager.instance.equiped.transform.position, Quaternion.identity) as GameObject);
				}
				if (GuiEventManager.instance.oldItemDetails != null)
				{
					UnityEngine.Object.Destroy(GuiEventManager.instance.oldItemDetails);
				}
				if (GuiEventManager.instance.oldequiped != null)
				{
					UnityEngine.Object.Destroy(GuiEventManager.instance.oldequiped);
				}
				if (GuiEventManager.instance.oldwallPaperSaving != null)
				{
					UnityEngine.Object.Destroy(GuiEventManager.instance.oldwallPaperSaving);
				}
			}
			else
			{
				// The item is locked and affordable, so only the itemdetails panel remains.
				if (GuiEventManager.instance.oldequiped != null)
				{
					UnityEngine.Object.Destroy(GuiEventManager.instance.oldequiped);
				}
				if (GuiEventManager.instance.oldItemDetails == null)
				{
					GuiEventManager.instance.oldItemDetails = (UnityEngine.Object.Instantiate(GuiEventManager.instance.itemdetails, GuiEventManager.instance.itemdetails.transform.position, Quaternion.identity) as GameObject);
				}
				if (GuiEventManager.instance.oldCantBy != null)
				{
					UnityEngine.Object.Destroy(GuiEventManager.instance.oldCantBy);
				}
				if (GuiEventManager.instance.oldwallPaperSaving != null)
				{
					UnityEngine.Object.Destroy(GuiEventManager.instance.oldwallPaperSaving);
				}
			}
		}
		else
		{
			// No price applies, so no panel stays.
			if (GuiEventManager.instance.oldCantBy != null)
			{
				UnityEngine.Object.Destroy(GuiEventManager.instance.oldCantBy);
			}
			if (GuiEventManager.instance.oldItemDetails != null)
			{
				UnityEngine.Object.Destroy(GuiEventManager.instance.oldItemDetails);
			}
			if (GuiEventManager.instance.oldequiped != null)
			{
				UnityEngine.Object.Destroy(GuiEventManager.instance.oldequiped);
			}
			if (GuiEventManager.instance.oldwallPaperSaving != null)
			{
				UnityEngine.Object.Destroy(GuiEventManager.instance.oldwallPaperSaving);
			}
		}
	}

	/// <summary>
	/// Hides the selected item's lock and sets its flag, so Start keeps it hidden next time the
	/// carousel loads.
	/// </summary>
	public void UpdateLockTexture()
	{
		this.guiTexture[GuiEventManager.costindex].transform.GetChild(0).guiTexture.enabled = false;
		GuiEventManager.instance.curentLockTextureFlag[GuiEventManager.costindex] = true;
	}
}
