using UnityEngine;
using Xunit;
using ZenmeTec;

// The mall and the number input as the shop uses them: a prop of the mall's list is selected
// for buying when clicked, and the number input's - button lowers the count to use.
public class ShopJobTests
{
    [Fact]
    public void ClickingAPropOfTheMallSelectsItForBuying()
    {
        MallItem prop = new MallItem();
        prop.ItemId = 60102;
        prop.ItemType = (int)EBagItemType.EBagItemType_BaseItem;

        Mall.Instance.ClickSlot(prop);

        Assert.Same(prop, Mall.Instance.SelectedMallItem);
        Mall.Instance.SelectedMallItem = null;
    }

    [Fact]
    public void TheNumberInputsDecButtonAsksForOneLess()
    {
        int decs = 0;
        HandleEvent handler = delegate(object obj) { decs++; };
        EventMgr.Instance.RegisterEvent(EEventType.InputNumberDec, handler);
        GameObject button = new GameObject("DecButton");
        button.AddComponent<InputNUmberEvent>();

        button.SendMessage("OnDec");

        EventMgr.Instance.UnRegisterEvent(EEventType.InputNumberDec, handler);
        Object.DestroyImmediate(button);
        Assert.Equal(1, decs);
    }
}
