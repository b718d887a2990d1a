/*
 * Checks that ClientCounter stores a notification counter and a sync date per id under separate
 * PlayerPrefs keys, so setting one leaves the other alone; the finally block deletes the three
 * keys the test writes.
 */
using UnityEngine;
using Xunit;

// Notification counters and their sync dates, kept in PlayerPrefs under keys of their own.
public class ClientCounterTests
{
    [Fact]
    public void NotificationCounterAndSyncDateAreKeptApart()
    {
        try
        {
            ClientCounter.IncNotificationIdCounter("7");
            ClientCounter.IncNotificationIdCounter("7");
            ClientCounter.DecNotificationIdCounter("8");
            ClientCounter.SetNotificationSyncDate("7", 635000000000000000L);

            Assert.Equal(2, ClientCounter.GetNotificationIdCounter("7"));
            // Id 8 was only decremented from nothing, so its counter reads -1.
            Assert.Equal(-1, ClientCounter.GetNotificationIdCounter("8"));
            Assert.Equal(635000000000000000L, ClientCounter.GetNotificationSyncDate("7"));
            Assert.Equal(0L, ClientCounter.GetNotificationSyncDate("8"));
        }
        finally
        {
            PlayerPrefs.DeleteKey("NotificationId_7");
            PlayerPrefs.DeleteKey("NotificationId_8");
            PlayerPrefs.DeleteKey("NotificationIdSync_7");
        }
    }
}
