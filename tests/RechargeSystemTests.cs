/*
 * Checks how RechargeSystem records store purchases. A purchase with no receipt token is not
 * recorded. One transaction id reported twice gives one entry. The server's result for that id
 * replaces the entry's status. The test works on the shared singleton, so it first saves an empty
 * RechargeInfo to start from no stored entries.
 */
using System.Collections.Generic;
using Xunit;

public class RechargeSystemTests
{
    [Fact]
    public void AStoreTransactionIsKeptOnceAndTakesTheServersVerdict()
    {
        RechargeSystem recharge = RechargeSystem.Instance;
        recharge.SaveTransactionInfo(new ZenmeTec.RechargeInfo());

        // Without a receipt token nothing is recorded.
        recharge.PurchaseSuccessful("gold60", string.Empty, 1, "T1", 0, 100L);
        ZenmeTec.RechargeInfo saved = recharge.ReadTransactionInfo();
        // The check accepts a null record, a null list or an empty list, since nothing recorded
        // may leave any of these.
        Assert.True(null == saved || null == saved.lstInfo || saved.lstInfo.Count == 0);

        recharge.PurchaseSuccessful("gold60", "token", 1, "T1", 0, 100L);
        // The same transaction id is reported a second time; Assert.Single below fails on zero
        // entries or on two.
        recharge.PurchaseSuccessful("gold60", "token", 1, "T1", 0, 100L);
        ZenmeTec.TransactionInfo info = Assert.Single(recharge.ReadTransactionInfo().lstInfo);
        Assert.Equal(1, info.Status);
        Assert.Equal("gold60", info.Identifier);

        ZenmeTec.SCRechargeResultMsg result = new ZenmeTec.SCRechargeResultMsg();
        result.TranscationId = "T1";
        result.State = TransactionStatus.Error;
        // The result is matched to the stored entry by TranscationId, so it must carry "T1", the
        // id given to PurchaseSuccessful.
        recharge.RecvRechageStatus(result);
        Assert.Equal(TransactionStatus.Error, Assert.Single(recharge.ReadTransactionInfo().lstInfo).Status);
    }
}
