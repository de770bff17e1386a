/*
 * Reshapes this object's box collider each frame from left and right flags set through ColLeft and
 * ColRight, using the same four cases as the board on a larger box: 8.27 wide with neither flag,
 * 6.69 shifted away from the flagged side with one, and 4.655 centred with both.
 */
using UnityEngine;

public class BoardDropSize : MonoBehaviour
{
    private bool left;
    private bool right;
    private BoxCollider box;
    // Start is called before the first frame update
    void Start()
    {
        box = GetComponent<BoxCollider>();
    }

    public void ColRight(bool r)
    {
        right = r;
    }

    public void ColLeft(bool l)
    {
        left = l;
    }
    // Update is called once per frame
    void Update()
    {
        if (!left && !right)
        {
            box.center = new Vector3(0, 2.7f, 0);
            box.size = new Vector3(8.27f, 5.85f, 1);
        }

        if (right && !left)
        {

            box.center = new Vector3(-1.145f, 2.7f, 0);
            box.size = new Vector3(6.69f, 5.85f, 1);
        }

        if (left && !right)
        {

            box.center = new Vector3(1.22f, 2.7f, 0);
            box.size = new Vector3(6.69f, 5.8f, 1);
        }
        if (left && right)
        {

            box.center = new Vector3(0, 2.7f, 0);
            box.size = new Vector3(4.655f, 5.8f, 1);
        }
    }
}
