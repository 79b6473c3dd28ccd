/*
 * Polls every GUIButton each frame. For the pressed one, it resets the others, forwards the press
 * to GuiEventManager.EventHandler and clears it. On gameplay screens, Start also sizes three bar
 * textures from the screen size.
 */
using UnityEngine;
using System.Collections;

public class GUIButtonManager : MonoBehaviour
{

    public static GUIButtonManager instance;
    public bool debugMode;

    public GUIButton[] buttons;

    private GuiEventManager eventManager;
    public GUITexture[] texture;
    public static GUIButtonAnimation buttonAnimation = new GUIButtonAnimation();
    public bool isGamePlay;
    void Awake()
    {
        instance = this;
        // Needs a scene object named GUI Manager with a GuiEventManager on it; without one, Awake
        // throws.
        eventManager = GameObject.Find("GUI Manager").GetComponent("GuiEventManager") as GuiEventManager;
    }

    void Start()
    {
        if (isGamePlay)
        {
            Rect rect = texture[0].pixelInset;
            rect.width = Screen.width;
            // Sizes use integer division against a 616x322 layout. A 1232x644 screen gives bars 52
            // high, the left bar 460 wide and the right bar 264 wide at x 968.
            rect.height = 26 * (Screen.height) / 322;
            rect.y = Screen.height - rect.height;
            texture[0].pixelInset = rect;
            rect = texture[1].pixelInset;
            rect.width = 230 * (Screen.width) / 616;
            rect.height = 26 * Screen.height / 322;
            rect.y = 0;
            texture[1].pixelInset = rect;
            rect = texture[2].pixelInset;
            rect.width = 132 * (Screen.width) / 616;
            rect.height = 26 * Screen.height / 322;
            rect.x = Screen.width - rect.width;
            texture[2].pixelInset = rect;
        }
    }

    void OnGUI()
    {
    }

    void Update()
    {
        for (int i = 0; i < buttons.Length; i++)
        {
            ButtonPressed(i);
        }
    }

    /// <summary>
    /// Returns buttonIndex whether or not the button was pressed.
    /// </summary>
    int ButtonPressed(int buttonIndex)
    {
        if (buttons[buttonIndex].IsBeingPressed)
        {

            for (int i = 0; i < buttons.Length; i++)
            {
                if (i != buttonIndex)

                {
                    buttons[i].guiTexture.texture = buttons[i].normalTexture;
                    buttons[i].enabled = true;
                }
                else
                {
                    // The pressed button is disabled, except LeftClick and RightClick, which stay
                    // enabled for repeated taps.
                    if (buttons[i].name != "LeftClick" && buttons[i].name != "RightClick")
                    {
                        buttons[i].enabled = false;
                    }
                }
            }
            eventManager.EventHandler(buttons[buttonIndex].prefabCreate, buttons[buttonIndex].prefabDelete, buttons[buttonIndex].name, buttonIndex);
            if (buttons[buttonIndex].tapOnce)
            {
                buttons[buttonIndex].IsBeingPressed = false;
            }

            // Clearing the flag makes each release fire EventHandler only once.
            buttons[buttonIndex].IsBeingPressed = false;


            // Each button, which must carry GUIButtonAnimation, replays its animation unless
            // FreeKick or Penalty was pressed.
            if (buttons[buttonIndex].name != "FreeKick" && buttons[buttonIndex].name != "Penalty")
            {
                foreach (GUIButton button in buttons)
                {
                    StartCoroutine(button.gameObject.GetComponent<GUIButtonAnimation>().TriggerAnimation(GUIButtonAnimation.RunAnimation.outgoing));
                }
            }

            StartCoroutine(DestroyObject(1));
            return buttonIndex;
        }
        else
        {
            return buttonIndex;
        }

    }

    IEnumerator DestroyObject(float time)
    {
        yield return new WaitForSeconds(time);
    }

    public void setPrefab()
    {

    }
}
