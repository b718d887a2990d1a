/*
 * Covers FuncParse's two readers. ParseFunc looks an entry up by group id and func id in a table
 * loaded through an installed test loader. ParseFuncValueChangeOneParam folds a group built in
 * place, with no table behind it.
 */
using System.Collections.Generic;
using Xunit;
using ZenmeTec;

// Effect (func) entries of the func group table: one entry's parameters unpacked, and the entries
// of one func and target folded into one value by their operators.
public class FuncParseTests
{
    private static FuncData Func(int nFuncId, EFuncTarget eTarget, EFuncOperator eOperator, params int[] values)
    {
        FuncData data = new FuncData();
        data.FuncID = nFuncId;
        data.Target = eTarget;
        data.Operator = eOperator;
        data.VParam = TestDataLoader.Params(values);
        return data;
    }

    [Fact]
    public void ParseFuncUnpacksTheFourParametersOfFunc62FoundInItsGroup()
    {
        XmlLoader loader = TestDataLoader.Install();
        try
        {
            FuncDataGroup group = new FuncDataGroup();
            group.FuncId = 5;
            group.VFuncData = new List<FuncData> { Func(3, EFuncTarget.EFT_User, EFuncOperator.EFO_Inc, 9, 9, 9, 9),
                Func(62, EFuncTarget.EFT_User, EFuncOperator.EFO_Set, 1, 2, 3, 4) };
            FuncDataGroupArray table = new FuncDataGroupArray();
            table.VFuncDataGroup = new List<FuncDataGroup> { group };
            loader.ParseThriftFuncDataGroup(TestDataLoader.Bytes(table));

            FuncParseData data = FuncParse.ParseFunc(5, 62);
            Assert.Equal(new int[] { 1, 2, 3, 4 }, new int[] { data.iParam1, data.iParam2, data.iParam3, data.iParam4 });
            // Func 3 is found in the group, but its iParam1 stays 0 even though its parameters are
            // 9. So the four fields are filled only for func 62 here.
            Assert.Equal(0, FuncParse.ParseFunc(5, 3).iParam1);
            // Null comes back both for a func id absent from the group and for a group id absent
            // from the table.
            Assert.Null(FuncParse.ParseFunc(5, 61));
            Assert.Null(FuncParse.ParseFunc(6, 62));
        }
        finally
        {
            TestDataLoader.Remove();
        }
    }

    [Fact]
    public void ValueChangeAppliesTheOperatorsOfMatchingOneParameterEntriesInOrder()
    {
        FuncDataGroup group = new FuncDataGroup();
        group.VFuncData = new List<FuncData> {
            Func(62, EFuncTarget.EFT_User, EFuncOperator.EFO_Inc, 7),
            Func(62, EFuncTarget.EFT_User, EFuncOperator.EFO_Set, 10),
            Func(62, EFuncTarget.EFT_User, EFuncOperator.EFO_Inc, 5),
            Func(62, EFuncTarget.EFT_User, EFuncOperator.EFO_Dec, 2),
            Func(62, EFuncTarget.EFT_Target, EFuncOperator.EFO_Inc, 100),
            Func(61, EFuncTarget.EFT_User, EFuncOperator.EFO_Inc, 100),
            Func(62, EFuncTarget.EFT_User, EFuncOperator.EFO_Inc, 100, 100),
            Func(62, EFuncTarget.EFT_User, EFuncOperator.EFO_Inc, 3) };

        // Traced in order over func 62's one-parameter User entries: Inc 7 gives 7, Set 10 gives
        // 10, Inc 5 gives 15, Dec 2 gives 13, and Inc 3 gives 16. The Target entry, the func 61
        // entry and the two-parameter entry change nothing.
        FuncParam value = FuncParse.ParseFuncValueChangeOneParam(group, FUNC_EXEC.HANDLE_FUNC_EXEC_62, EFuncTarget.EFT_User);

        Assert.Equal(16, value.NParam);
        // A null group yields a value whose NParam is 0 rather than a failure.
        Assert.Equal(0, FuncParse.ParseFuncValueChangeOneParam((FuncDataGroup)null, FUNC_EXEC.HANDLE_FUNC_EXEC_62, EFuncTarget.EFT_User).NParam);
    }
}
