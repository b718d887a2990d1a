/*
 * Shows a name, a count and an icon for one item. SimpleIconCtrlOptSummary feeds OptListCtrl items
 * of type CourseAwardItem into it. SetItem keeps the icon widget returned by UserHeadIconWidget so
 * later calls can reuse it and OnDestroy can release it.
 */
using UnityEngine;

[AddComponentMenu("welroro/CommonCtrl/SimpleIconCtrl")]
public class SimpleIconCtrl : MonoBehaviour
{
    UILabel txtName;
    UILabel txtCount;
    UITexture texIcon;

    UserHeadIconWidget iconWidget;

    void Awake()
    {
        txtName = NGUITools.FindChildComponent<UILabel>(gameObject, "Name");
        txtCount = NGUITools.FindChildComponent<UILabel>(gameObject, "Count");
        texIcon = NGUITools.FindChildComponent<UITexture>(gameObject, "Icon");
    }

    public void SetItem(string name, string iconId, int count)
    {
        if (null != txtName)
        {
            txtName.text = name;
        }
        if (null != txtCount)
        {
            txtCount.text = count.ToString();
        }

        // The previous widget is passed back in and the returned one is stored, so one widget is
        // tracked per control for release on destroy.
        iconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(iconWidget, iconId, texIcon);
    }

    void OnDestroy()
    {
        UserHeadIconWidget.ReleaseUserHeadIconWidget(iconWidget);
    }
}

public class SimpleIconCtrlOptSummary : OptListCtrl.OptListSummary
{
    CourseAwardItem award;
    SimpleIconCtrl ctrl;

    void Awake()
    {
        ctrl = GetComponent<SimpleIconCtrl>();
    }

    public override long UniqueId
    {
        // Before any award is loaded, the id is 0.
        get { return (null == award) ? 0 : award.UniqueId; }
    }

    public override void OnSelectItem(bool isSelect)
    {
        
    }

    public override void OnClick()
    {
        
    }

    public override void OnLoadData(OptListCtrl.OptListItem item)
    {
        // A null item casts to null and returns early. A non-null item of another type makes the
        // cast throw.
        award = (CourseAwardItem)item;
        if (null == award)
        {
            return;
        }

        if (null != ctrl)
        {
            ctrl.SetItem(award.name, award.iconId, award.count);
        }
    }
}
