/*
 * Shows one child of this object at a time, hiding the current child and activating its neighbour
 * on each arrow key press, wrapping at both ends.
 */
using UnityEngine;

public class UsecaseSwitcher : MonoBehaviour
{
    Transform currentSelected;

    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(i==0);
        }
        // Expects at least one child; child 0 starts selected.
        currentSelected = transform.GetChild(0);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            int last = currentSelected.GetSiblingIndex();
            transform.GetChild(last).gameObject.SetActive(false);
            last++;
            // With three children, index 2 steps to 3 % 3 = 0.
            currentSelected = transform.GetChild(last % transform.childCount);
            currentSelected.gameObject.SetActive(true);
        }

        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            int last = currentSelected.GetSiblingIndex();
            transform.GetChild(last).gameObject.SetActive(false);
            last--;
            // Negative modulo stays negative in C#, so index 0 wraps to the last child here.
            if (last < 0)
            {
                last = transform.childCount - 1;
            }
            currentSelected = transform.GetChild(last);
            currentSelected.gameObject.SetActive(true);
        }
    }
}
