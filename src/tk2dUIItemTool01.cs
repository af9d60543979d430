/*
 * While the tk2dUIItem on this object is pressed, MyGameManager.SliderTouchIsActive is false; on
 * release it is true again. Handlers are added in OnEnable and removed in OnDisable, so toggling
 * the object never attaches them twice. Awake runs before OnEnable, so uiItem is looked up before
 * the first subscription.
 */
using UnityEngine;

public class tk2dUIItemTool01 : MonoBehaviour {
    private tk2dUIItem uiItem;
    private void Awake()
    {
        uiItem=gameObject.GetComponent<tk2dUIItem>();
    }
    void OnEnable () {
        if (uiItem)
        {
            uiItem.OnDown += PressDown;
            uiItem.OnUp += PressUp;
        }
    }
    void OnDisable()
    {
        if (uiItem)
        {
            uiItem.OnDown -= PressDown;
            uiItem.OnUp -= PressUp;
        }
    }
    void PressDown()
    {
        MyGameManager.GetInstance().SliderTouchIsActive = false;
    }
    void PressUp()
    {
        MyGameManager.GetInstance().SliderTouchIsActive = true;
    }
}
