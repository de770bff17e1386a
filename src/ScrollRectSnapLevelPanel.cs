/*
 * Snaps a horizontally scrolling panel so that the button closest to a center marker settles in
 * place. In store mode it also moves a second rect according to the name of that closest button.
 * Each frame Update measures world-space x distances from the marker to every button and picks the
 * closest one. Unless a drag is in progress, it then eases the panel toward that button's slot.
 * StartDragy and EndDragy switch the drag flag, and Manager switches store mode.
 */
using UnityEngine;
using UnityEngine.UI;
public class ScrollRectSnapLevelPanel : MonoBehaviour
{
    public RectTransform panel;

    public Button[] buttons;

    public RectTransform center;

    private float[] distance;
    private bool dragging = false;
    private int buttonDistance;
    private int minButtonNum;
    public RectTransform common;

    public bool instore;


    void Start()
    {
        distance = new float[buttons.Length];

        // Needs at least two buttons and treats them as evenly spaced: the anchored x gap between
        // the first two is used as the spacing for all, e.g. buttons at 0 and 300 give 300.
        buttonDistance = (int)Mathf.Abs(buttons[1].GetComponent<RectTransform>().anchoredPosition.x - buttons[0].GetComponent<RectTransform>().anchoredPosition.x);
    }

    public void Manager(bool b) {
        instore = b;
     
    }

    void Update()
    {
        for(int i = 0; i < buttons.Length; i++)
        {
           distance[i] = Mathf.Abs(center.transform.position.x - buttons[i].transform.position.x);
        }

       float minDistance = Mathf.Min(distance);

       for(int a = 0; a < buttons.Length; a++)
        {
            // Exact float equality with the minimum; if two buttons tie, the later index wins
            // because the loop keeps going.
            if(minDistance == distance[a])
            {
                minButtonNum = a;

                if (instore == true)
                {

                    if (buttons[minButtonNum].name == "Uncommon")
                    {

                        common.anchoredPosition = new Vector2(127, 0);
                    }
                    if (buttons[minButtonNum].name == "Common")
                    {
                        common.anchoredPosition = new Vector2(0, 0);
                    }

                    if (buttons[minButtonNum].name == "Rare")
                    {
                        common.anchoredPosition = new Vector3(127, 0);
                    }
                }
                else
                {
                    common.anchoredPosition = new Vector3(127, 0);
                }


            }
        }

       if(!dragging)
        {
            // Target x is index times negative spacing, e.g. index 2 with spacing 300 gives -600,
            // shifting the panel one spacing to the left per index.
            LerpToButton(minButtonNum * -buttonDistance);
        }

       

    }

    void LerpToButton(int position)
    {
        // A lerp factor of deltaTime*10 covers a frame-rate-scaled fraction of the remaining gap
        // each frame, so the panel approaches the target without ever landing exactly on it.
        float newX = Mathf.Lerp(panel.anchoredPosition.x, position, Time.deltaTime * 10f);
        Vector2 newPosition = new Vector2(newX, panel.anchoredPosition.y);

        panel.anchoredPosition = newPosition;
    }


    public void StartDragy()
    {
        dragging = true;
    }

    public void EndDragy()
    {
        dragging = false;
    }


}
