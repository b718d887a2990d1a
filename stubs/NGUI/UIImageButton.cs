// Stands in for NGUI: UIImageButton, a button that shows normalSprite, hoverSprite or
// pressedSprite on its target sprite, and can be switched off like UIButton (isEnabled).
using UnityEngine;

public class UIImageButton : MonoBehaviour
{
    public UISprite target;
    public string normalSprite;
    public string hoverSprite;
    public string pressedSprite;

    public bool isEnabled
    {
        get
        {
            Collider col = GetComponent<Collider>();
            return col == null || col.enabled;
        }
        set
        {
            Collider col = GetComponent<Collider>();
            if (col == null) col = gameObject.AddComponent<BoxCollider>();
            col.enabled = value;
            UpdateImage();
        }
    }

    void Awake()
    {
        if (target == null) target = GetComponentInChildren<UISprite>();
    }

    void OnEnable()
    {
        UpdateImage();
    }

    void UpdateImage()
    {
        if (target != null && !string.IsNullOrEmpty(normalSprite)) SetSprite(normalSprite);
    }

    void OnPress(bool pressed)
    {
        if (enabled && target != null) SetSprite(pressed ? pressedSprite : normalSprite);
    }

    void SetSprite(string sprite)
    {
        if (string.IsNullOrEmpty(sprite)) return;
        target.spriteName = sprite;
        target.MakePixelPerfect();
    }
}
