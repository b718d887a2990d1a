/*
 * Checks MathUtility's helpers against values worked out by hand: distances between map points,
 * conversions of server time stamps, date strings and the sizes at which a photo covers its frame.
 */
using System;
using UnityEngine;
using Xunit;

// Distances between map points, server time stamps, date strings and photo sizes.
public class MathUtilityTests
{
    [Fact]
    public void DistanceIsInMetresAlongTheEarth()
    {
        // One degree of longitude on the equator and one degree of latitude are each about 111.3
        // km, so both fall in the same range. The same point twice gives exactly 0.
        Assert.InRange(MathUtility.CalculateDistance(0, 0, 0, 1), 111300f, 111340f);
        Assert.InRange(MathUtility.CalculateDistance(30, 120, 31, 120), 111300f, 111340f);
        Assert.Equal(0f, MathUtility.CalculateDistance(30, 120, 30, 120));
    }

    [Fact]
    public void ServerTimeStampsAreSecondsSince1970InUtc()
    {
        // 86400 seconds is one day, so the stamp is 1970-01-02 UTC, compared in local time both
        // ways. TimeToInt divides 5999 by 1000 and drops the remainder to give 5. TimeToLong
        // multiplies by 1000 into a value beyond int's range.
        Assert.Equal(new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc).ToLocalTime(), MathUtility.TransSrvTimeStampToLocalTime(86400));
        Assert.Equal(86400, MathUtility.TransLocalTimeToSrvTimeStamp(new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc).ToLocalTime()));
        Assert.Equal(5, MathUtility.TimeToInt(5999));
        Assert.Equal(3000000000L, MathUtility.TimeToLong(3000000));
    }

    // Another player's card in the southern hemisphere (a negative latitude) shows the distance like any other.
    [Fact]
    public void DistanceToAPlayerInTheSouthernHemisphereIsShown()
    {
        DanceScene.Build(new ScoreOption());
        // Message texts the distance string draws on, among them the "{0} km" format the asserted
        // result follows.
        TestDataLoader.Messages(MatchRoomTests.Loader(), "176", "Secret", "283", "{0} km");
        PlayerControl control = GlobalScriptInstanceMgr.Instance._PlayerControl;
        control.CreateControlPlayer(false);
        control.ControlPlayer.CharId = 7;
        ZenmeTec.BusinessCardInfo self = control.ControlPlayer.selfBusinessCardInfo;
        self.isValidLocation = true;
        self.Latitude = -33.87;
        self.Longitude = 151.21;

        // The two points are 0.01 degree of latitude apart, about 1.1 km, and the expected text is
        // "2 km".
        Assert.Equal("2 km", MathUtility.CalculateDistanceString(8, true, "Sydney", -33.86, 151.21));
        DanceScene.Clear();
    }

    [Fact]
    public void DateStringsAreReadAsYearToSecond()
    {
        Assert.Equal(new DateTime(2013, 4, 5, 12, 30, 9), MathUtility.ParseDateTimeString("20130405123009"));
        // A string not in the fourteen-digit year-to-second form gives the default DateTime
        // instead of throwing.
        Assert.Equal(new DateTime(), MathUtility.ParseDateTimeString("2013-04-05"));
    }

    [Fact]
    public void PhotoIsScaledToCoverTheFrameTurnedByItsRotation()
    {
        Texture2D tex = new Texture2D(200, 100);

        // A 200×100 texture covering a 50×50 frame is scaled by 50/100, giving 100×50. Turned by
        // -90 degrees, width and height swap to 50×100.
        Assert.Equal(new Vector2(100, 50), MathUtility.GetShowPhotoMinSizeByAspect(tex, 0, 50, 50));
        Assert.Equal(new Vector2(50, 100), MathUtility.GetShowPhotoMinSizeByAspect(tex, -90, 50, 50));
        // The scale is the larger of the two ratios. For 400×100 in 100×50 the ratios are 0.25 and
        // 0.5, giving 0.5. For 100×100 they are 1 and 0.5, giving 1.
        Assert.Equal(0.5f, MathUtility.GetPhotoSizeToAspectScale(new Vector2(400, 100), 0, 100, 50));
        Assert.Equal(1f, MathUtility.GetPhotoSizeToAspectScale(new Vector2(100, 100), 0, 100, 50));
    }
}
