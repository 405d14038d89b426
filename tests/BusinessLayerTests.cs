/*
 * Checks BusinessLayer.CheckLogin against users it inserts itself: the role comes back only for an
 * active user with the right password, 0 otherwise, and many repeated calls still succeed.
 */
using System;
using EBSApp.BL;
using Xunit;

public class BusinessLayerTests
{
    [Fact]
    public void CheckLoginReturnsTheRoleOfAnActiveUserElseZero()
    {
        var businessLayer = new BusinessLayer();
        // Guid suffixes give names that no earlier run has used, so only the rows inserted here
        // can match.
        string active = "a" + Guid.NewGuid(), inactive = "i" + Guid.NewGuid();
        businessLayer.InsertUsers(active, "secret", "2", true);
        businessLayer.InsertUsers(inactive, "secret", "1", false);
        Assert.Equal(2, businessLayer.CheckLogin(active, "secret"));
        Assert.Equal(0, businessLayer.CheckLogin(active, "wrong"));
        Assert.Equal(0, businessLayer.CheckLogin(inactive, "secret"));
        // More calls than the connection pool holds (100): each call gives its connection back.
        for (int i = 0; i <= 100; i++)
        {
            Assert.Equal(2, businessLayer.CheckLogin(active, "secret"));
            businessLayer.GetuserDetails();
        }
    }
}
