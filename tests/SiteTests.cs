/*
 * Drives the running site over HTTP, reading its HTML with regular expressions and posting forms
 * back as a browser would. Each step passes the previous response to PostBack, which copies that
 * page's hidden fields, so chained calls carry the page state along. Users get fresh Guid names,
 * so the tests can share one store and run in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

public class SiteTests
{
    /// <summary>
    /// The site must already be listening at this address when the tests run.
    /// </summary>
    readonly HttpClient client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8080") };

    string Get(string url)
    {
        return client.GetStringAsync(url).Result;
    }

    // Posts the form of the page at url back as a browser does: its hidden fields, the given event and fields.
    string PostBack(string url, string html, string target, string argument, params string[] fields)
    {
        // Expects hidden inputs written with type, name, id and value in that order; any hidden
        // input written otherwise is left out of the post.
        var form = Regex.Matches(html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
            .Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        // An empty target with a button's name among the fields, as in AddUser, posts that
        // button's click.
        form["__EVENTTARGET"] = target;
        form["__EVENTARGUMENT"] = argument;
        for (int i = 0; i < fields.Length; i += 2)
            form[Regex.Match(html, "name=\"([^\"]*\\$" + fields[i] + ")\"").Groups[1].Value] = fields[i + 1];
        return client.PostAsync(url, new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
    }

    static string Row(string html, string userId)
    {
        // Gives N from the Edit$N link on the same rendered line as a cell holding exactly userId,
        // so each grid row must be rendered on one line.
        return Regex.Match(html, "Edit\\$(\\d+)[^\\n]*<td>" + userId + "</td>").Groups[1].Value;
    }

    static string UpdateLink(string html)
    {
        // Target of the Update link in the row being edited, whose quotes are rendered as &#39;.
        return Regex.Match(html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">Update").Groups[1].Value;
    }

    string AddUser(string html, string userId, string password)
    {
        // A browser posts on for a checked box, so the user is saved active with role 2.
        return PostBack("/User", html, "", "", "txtuserId", userId, "txtPassword", password, "ddlRole", "2", "ChkStatus", "on", "CmdSave", "Save");
    }

    [Fact]
    public void EveryPageOpensAtItsFriendlyUrlInSiteMaster()
    {
        var pages = new Dictionary<string, string> {
            { "/", "<h2>Default" }, { "/Home", "<h2>Home" }, { "/About", "<h2>About" }, { "/Contact", "<h2>Contact" },
            { "/WebForm1", "<h2>WebForm1" }, { "/Employee", "Phone No" }, { "/Benfit", "Benefit Id" }, { "/About.aspx", "<h2>About" } };
        foreach (var page in pages)
        {
            string html = Get(page.Key);
            // ctl00_form2 marks the desktop master; the mobile master renders ctl00_form1, as the
            // next test checks.
            Assert.Contains("id=\"ctl00_form2\"", html);
            Assert.Contains(page.Value, html);
        }
    }

    [Fact]
    public void ViewSwitcherShowsThePageInTheMobileMasterAndBack()
    {
        string desktop = Get("/About");
        Assert.Contains("Desktop view", desktop);
        string mobile = Get(WebUtility.HtmlDecode(Regex.Match(desktop, "href=\"([^\"]*)\">Switch to Mobile").Groups[1].Value));
        Assert.Contains("id=\"ctl00_form1\"", mobile);
        Assert.Contains("<h2>About", mobile);
        string back = Get(WebUtility.HtmlDecode(Regex.Match(mobile, "href=\"([^\"]*)\">Switch to Desktop").Groups[1].Value));
        Assert.Contains("id=\"ctl00_form2\"", back);
    }

    [Fact]
    public void SaveRefusesAnEmptyUserIdAndListsAddedUsers()
    {
        string first = "f" + Guid.NewGuid(), second = "s" + Guid.NewGuid();
        // A user id of one space must count as empty.
        string html = PostBack("/User", Get("/User"), "", "", "txtuserId", " ", "txtPassword", "pw", "CmdSave", "Save");
        Assert.Contains("User Name is not empty", html);
        html = AddUser(AddUser(html, first, "pw1"), second, "pw2");
        Assert.Contains("Records Saved", html);
        Assert.Contains("<td>" + first + "</td><td>pw1</td><td>2</td><td>True</td>", html);
        Assert.Contains("<td>" + second + "</td><td>pw2</td><td>2</td><td>True</td>", html);
        Assert.DoesNotContain("value=\"" + second + "\"", html);
    }

    [Fact]
    public void EditUpdatesTheRowAndCancelLeavesItAsItWas()
    {
        string userId = "e" + Guid.NewGuid(), changed = "c" + Guid.NewGuid();
        string html = AddUser(Get("/User"), userId, "pw");
        html = PostBack("/User", html, "ctl00$MainContent$GridView1", "Edit$" + Row(html, userId));
        // ChkStatus is left out, as a browser does for an unchecked box, so the row turns False.
        html = PostBack("/User", html, UpdateLink(html), "",
            "txtUserName", changed, "GridView1\\$ctl\\d+\\$txtPassword", "new", "GridView1\\$ctl\\d+\\$ddlRole", "1");
        Assert.Contains("<td>" + changed + "</td><td>new</td><td>1</td><td>False</td>", html);
        html = PostBack("/User", html, "ctl00$MainContent$GridView1", "Edit$" + Row(html, changed));
        Assert.Contains("txtUserName", html);
        html = PostBack("/User", html, "ctl00$MainContent$GridView1", "Cancel$" + Regex.Match(html, "Cancel\\$(\\d+)").Groups[1].Value);
        Assert.DoesNotContain("txtUserName", html);
        Assert.Contains("<td>" + changed + "</td><td>new</td><td>1</td><td>False</td>", html);
        // A row deleted in another window while it is edited here: the update is refused and says so.
        html = PostBack("/User", html, "ctl00$MainContent$GridView1", "Edit$" + Row(html, changed));
        // A fresh GET acts as a second window with its own page state.
        string other = Get("/User");
        PostBack("/User", other, "ctl00$MainContent$GridView1", "Delete$" + Row(other, changed));
        html = PostBack("/User", html, UpdateLink(html), "", "txtUserName", changed);
        Assert.Contains("Error on while save the record...", html);
    }

    [Fact]
    public void DeleteRemovesTheRow()
    {
        string userId = "d" + Guid.NewGuid();
        string html = AddUser(Get("/User"), userId, "pw");
        Assert.Contains(userId, html);
        html = PostBack("/User", html, "ctl00$MainContent$GridView1", "Delete$" + Row(html, userId));
        Assert.DoesNotContain(userId, html);
    }
}
