/*
 * Checks that the birthday control reads its date from the UIInput on a child named Input and
 * works out the star sign from that date. The input's current text is read on each call, so
 * changing the text changes the result without another InitDate.
 */
using UnityEngine;
using Xunit;

public class BirthdayCtrlTests
{
    private static BirthdayCtrl Ctrl(out UIInput input)
    {
        GameObject root = new GameObject("Edit2");
        GameObject child = new GameObject("Input");
        child.transform.parent = root.transform;
        input = child.AddComponent<UIInput>();
        return root.AddComponent<BirthdayCtrl>();
    }

    [Fact]
    public void ConstellationFollowsTheEditedDate()
    {
        UIInput input;
        BirthdayCtrl ctrl = Ctrl(out input);
        ctrl.InitDate("1990-03-21");
        // InitDate writes the date into the input's text.
        Assert.Equal("1990-03-21", input.text);
        Assert.Equal(ZenmeTec.Constellation.ARIES, ctrl.GetConstellation());

        // March 20 is the last day of Pisces and March 21 the first of Aries.
        input.text = "1990-03-20";
        Assert.Equal(ZenmeTec.Constellation.PISCES, ctrl.GetConstellation());
        input.text = "1990-08-23";
        Assert.Equal(ZenmeTec.Constellation.VIRGO, ctrl.GetConstellation());
    }

    [Fact]
    public void CapricornSpansTheTurnOfTheYear()
    {
        UIInput input;
        BirthdayCtrl ctrl = Ctrl(out input);
        ctrl.InitDate("1988-01-05");
        Assert.Equal(ZenmeTec.Constellation.CAPRICORN, ctrl.GetConstellation());
        // Capricorn has to hold on both sides of the new year: January 5 and December 22, with
        // December 21 still Sagittarius and January 20 already Aquarius.
        input.text = "1988-12-22";
        Assert.Equal(ZenmeTec.Constellation.CAPRICORN, ctrl.GetConstellation());
        input.text = "1988-12-21";
        Assert.Equal(ZenmeTec.Constellation.SAGITTARIUS, ctrl.GetConstellation());
        input.text = "1988-01-20";
        Assert.Equal(ZenmeTec.Constellation.AQUARIUS, ctrl.GetConstellation());
    }

    [Fact]
    public void UnreadableTextKeepsTheLastDate()
    {
        UIInput input;
        BirthdayCtrl ctrl = Ctrl(out input);
        ctrl.InitDate("1995-07-01");
        // Text that does not parse leaves the date from InitDate in place.
        input.text = "not a date";
        Assert.Equal(new System.DateTime(1995, 7, 1), ctrl.GetBirthday());
    }
}
