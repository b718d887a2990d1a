// Stands in for NGUI: UIRoot, scales the UI so that manualHeight pixels fill the screen's height.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public int manualHeight = 720;

    void Update()
    {
        if (manualHeight > 0)
        {
            float size = 2f / manualHeight;
            Vector3 ls = transform.localScale;
            if (!(Mathf.Abs(ls.x - size) <= float.Epsilon) || !(Mathf.Abs(ls.y - size) <= float.Epsilon) || !(Mathf.Abs(ls.z - size) <= float.Epsilon))
            {
                transform.localScale = new Vector3(size, size, size);
            }
        }
    }
}
