/*
 * Drives the admin pages as a signed-in administrator and checks the results in the admin HTML, in
 * what an anonymous visitor sees, in files under the site root and in the database. Each test gets
 * its own signed-in Browser from Admin(). It walks pages with Get and PostBack, which take posted
 * fields, a submit button, an event target and argument, or uploaded files. It reads ids, option
 * values and postback targets back out of the returned HTML with regular expressions. Tests that
 * change a shared setting, template or file put it back in a finally block, because every test in
 * the "site" collection uses the same running site.
 */
using System.Text.RegularExpressions;
using Xunit;

// The admin area's site settings, cities and districts, member grades, ads, image uploads, image
// files and the database backup, each used as a signed-in administrator.
[Collection("site")]
public class AdminSettingsTests
{
    /// <summary>
    /// The collection's shared fixture: Browser() makes a new cookie-less browser, and Root is the
    /// site's folder on disk.
    /// </summary>
    readonly Site site;
    public AdminSettingsTests(Site site) => this.site = site;

    /// <summary>
    /// Each call signs in a new browser, so tests never share a session or cookies.
    /// </summary>
    Task<Browser> Admin() => AdminSignIn.SignInAsAdmin(site);

    /// <summary>
    /// Returns the numeric value of the option whose text is exactly the given text. Regex.Escape
    /// keeps the text literal. When nothing matches, the empty group gives "". Example: &lt;option
    /// value="12"&gt;城甲&lt;/option&gt; with text 城甲 gives "12".
    /// </summary>
    static string OptionValue(Page p, string text) => Regex.Match(p.Html, "<option[^>]*value=\"(\\d+)\">" + Regex.Escape(text) + "</option>").Groups[1].Value;
    /// <summary>
    /// An image button posts its click coordinates as name.x and name.y rather than a name=value
    /// pair, and those two fields are what raise its click on the server. Example:
    /// Click("addareabtn") posts addareabtn.x=1 and addareabtn.y=1.
    /// </summary>
    static Dictionary<string, string> Click(string imageButton) => new() { [imageButton + ".x"] = "1", [imageButton + ".y"] = "1" };

    [Fact]
    public async Task ClosingTheSiteShowsTheNoticeToVisitorsAndReopeningLetsThemIn()
    {
        var b = await Admin();
        // The seeded site name must be in the form before anything changes, so the finally block's
        // restore matches the starting state.
        var page = await b.Get("Admin/SystemInfo/YX_SystemInfo.aspx");
        Assert.Contains("value=\"房产网\"", page.Html);
        // The finally block reopens the site under the seeded name whatever an assertion does,
        // because the other tests in the collection need the home page.
        try
        {
            await b.PostBack(page, new() { ["sys_isclose"] = "0", ["sys_isclosedes"] = "本站升级，暂停访问。" }, "modibtn");
            // A new browser that is not signed in sees the site as a visitor.
            var visitor = site.Browser();
            Assert.Contains("本站升级，暂停访问。", (await visitor.Get("Close.aspx")).Html);
            // While the site is closed, the home page also shows the notice, not only Close.aspx.
            Assert.Contains("本站升级，暂停访问。", (await visitor.Get("Index.aspx")).Html);
            page = await b.Get("Admin/SystemInfo/YX_SystemInfo.aspx");
            Assert.Matches("value=\"0\" checked=\"checked\"[^>]*><label[^>]*>关闭网站", page.Html);
            // Reopens with "1" and renames in the same post, so Close.aspx's title shows the new
            // name while the home page no longer has the notice.
            await b.PostBack(page, new() { ["sys_isclose"] = "1", ["sys_name"] = "房产网二" }, "modibtn");
            Assert.Contains("<title>房产网二</title>", (await visitor.Get("Close.aspx")).Html);
            Assert.DoesNotContain("本站升级", (await visitor.Get("Index.aspx")).Html);
        }
        finally { await b.PostBack(await b.Get("Admin/SystemInfo/YX_SystemInfo.aspx"), new() { ["sys_isclose"] = "1", ["sys_name"] = "房产网" }, "modibtn"); }
    }

    [Fact]
    public async Task SiteAnnouncementIsShownToVisitorsOnTheHomePageLineByLine()
    {
        var b = await Admin();
        // Unique texts per run, so the assertion cannot match an announcement left by an earlier
        // run.
        string first = TestData.Name("公告"), second = TestData.Name("公告");
        // The finally block empties the announcement again so the home page of other tests is
        // unchanged.
        try
        {
            // The announcement box takes several lines separated by \n.
            await b.PostBack(await b.Get("Admin/SystemInfo/YX_SystemInfo.aspx"), new() { ["TextBox1"] = first + "\n" + second }, "modibtn");
            // Every line, the last one included, is followed by <br> and two &nbsp;, so two lines
            // render as first<br>&nbsp;&nbsp;second<br>&nbsp;&nbsp;.
            Assert.Contains(first + "<br>&nbsp;&nbsp;" + second + "<br>&nbsp;&nbsp;", (await site.Browser().Get("Index.aspx")).Html);
        }
        finally { await b.PostBack(await b.Get("Admin/SystemInfo/YX_SystemInfo.aspx"), new() { ["TextBox1"] = "" }, "modibtn"); }
    }

    [Fact]
    public async Task SettingsAreForAdministratorsOnly()
    {
        // Asked for by a browser that is not signed in.
        var p = await site.Browser().Get("Admin/SystemInfo/YX_SystemInfo.aspx");
        // The page answers with a script that sends the top frame to the admin sign-in, and it
        // carries no modibtn form.
        Assert.Contains("window.parent.location.href='../../admin/index.aspx'", p.Html);
        Assert.DoesNotContain("modibtn", p.Html);
    }

    [Fact]
    public async Task CityAndDistrictAreAddedRenamedAndDeletedAndDuplicatesRefused()
    {
        var b = await Admin();
        string city = TestData.Name("市"), district = TestData.Name("区");
        var p = await b.Get("Admin/Area_City/YX_Area.aspx");
        // The inner postback on addareabtn reveals the city form, and only the page it returns has
        // add_city to post the name with.
        p = await b.PostBack(await b.PostBack(p, Click("addareabtn")), new() { ["city"] = city }, "add_city");
        Assert.Contains("添加市级区域成功", p.Html);
        // Posting the same city name a second time is refused with the duplicate message and
        // nothing is added.
        p = await b.PostBack(await b.PostBack(p, Click("addareabtn")), new() { ["city"] = city }, "add_city");
        Assert.Contains("该名称已经存在", p.Html);
        // Selecting the city posts back with arealist as event target, so the district list and
        // the district form now belong to it.
        p = await b.PostBack(p, new() { ["arealist"] = OptionValue(p, city) }, eventTarget: "arealist");
        p = await b.PostBack(await b.PostBack(p, Click("addsmallbtn")), new() { ["smallarea"] = district }, "add_smallarea");
        Assert.Contains("添加小区域成功", p.Html);
        Assert.Contains($">{district}</option>", p.Html);
        p = await b.PostBack(await b.PostBack(p, Click("addsmallbtn")), new() { ["smallarea"] = district }, "add_smallarea");
        Assert.Contains("该名称已经存在", p.Html);

        // editareabtn renames whichever city is selected, here the one chosen above.
        p = await b.PostBack(await b.PostBack(p, Click("editareabtn")), new() { ["modiareaname"] = city + "新" }, "editarea_btn");
        Assert.Contains($">{city}新</option>", p.Html);
        // The city is selected again by the new name's option value before its district is
        // removed.
        p = await b.PostBack(p, new() { ["arealist"] = OptionValue(p, city + "新") }, eventTarget: "arealist");
        // Deleting posts the chosen option with the image-button coordinates in the same field
        // set, with no Click helper.
        p = await b.PostBack(p, new() { ["smalllist"] = OptionValue(p, district), ["delsmallbtn.x"] = "1", ["delsmallbtn.y"] = "1" });
        Assert.DoesNotContain($">{district}</option>", p.Html);
        // The city goes last, after its district has been deleted.
        p = await b.PostBack(p, new() { ["arealist"] = OptionValue(p, city + "新"), ["delareabtn.x"] = "1", ["delareabtn.y"] = "1" });
        Assert.DoesNotContain($">{city}新</option>", p.Html);
    }

    [Fact]
    public async Task CurrentCityIsSetAndItsDistrictsSwitchedOnAndOff()
    {
        var b = await Admin();
        string city = TestData.Name("城"), district = TestData.Name("区");
        var p = await b.Get("Admin/YX_Area/System_Area.aspx");
        // Adds the city on the current-city page.
        Assert.Contains("添加成功", (await b.PostBack(p, new() { ["TextBox1"] = city, ["TextBox2"] = "9" }, "Button1")).Html);
        // Which city is current is stored in Config/City.xml (AgencyTests.AddDistrict reads it).
        // The finally block rewrites that file with a single BigName so later tests see that city
        // again.
        try
        {
            p = await b.Get("Admin/YX_Area/System_Area.aspx");
            // Choosing the city in DropDownList1 makes it current, and Label1 shows it.
            p = await b.PostBack(p, new() { ["DropDownList1"] = city }, eventTarget: "DropDownList1");
            Assert.Matches("<span id=\"Label1\"[^>]*>" + city + "</span>", p.Html);
            // A fresh Get still shows it, so the choice is stored, not just kept in view state.
            Assert.Matches("<span id=\"Label1\"[^>]*>" + city + "</span>", (await b.Get("Admin/YX_Area/System_Area.aspx")).Html);

            // The city's id is the number in the span just before the row's input that holds the
            // city's name.
            string bid = Regex.Match(p.Html, ">(\\d+)</span>\\s*</td><td>\\s*<input[^>]*value=\"" + city + "\"").Groups[1].Value;
            // ZhiJiYeMian.aspx lists and adds the districts of the city given by Bid.
            var z = await b.Get("Admin/YX_Area/ZhiJiYeMian.aspx?Bid=" + bid);
            Assert.Contains("添加成功", (await b.PostBack(z, new() { ["TextBox1"] = district, ["TextBox2"] = "县", ["TextBox3"] = "1" }, "Button1")).Html);
            z = await b.Get("Admin/YX_Area/ZhiJiYeMian.aspx?Bid=" + bid);
            Assert.Contains($"value=\"{district}\"", z.Html);
            // The first IsKaiqi.aspx link on the page, with &amp; turned back into & so it can be
            // requested.
            string toggle = Regex.Match(z.Html, "href=\"(IsKaiqi.aspx\\?[^\"]*)\"").Groups[1].Value.Replace("&amp;", "&");
            z = await b.Get("Admin/YX_Area/" + toggle);
            // After the toggle, the page's links carry YX_Key=1.
            Assert.Contains("YX_Key=1\"", z.Html);
            // LinkButton2 deletes, posted as an event target with no fields.
            z = await b.PostBack(z, eventTarget: "LinkButton2");
            Assert.Contains("删除成功", z.Html);
            Assert.DoesNotContain($"value=\"{district}\"", (await b.Get("Admin/YX_Area/ZhiJiYeMian.aspx?Bid=" + bid)).Html);
        }
        finally { File.WriteAllText(Path.Combine(site.Root, "Config", "City.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<City>\n  <BigName>成都</BigName>\n</City>\n"); }
    }

    [Fact]
    public async Task GradeIsAddedItsRegistrationFormSetAndDeleted()
    {
        var b = await Admin();
        string grade = TestData.Name("等级");
        var p = await b.Get("Admin/Admin_Intermediary/GradeManage.aspx");
        p = await b.PostBack(p, new() { ["AddName"] = grade, ["gradeid"] = "2", ["chkForm"] = "on" }, "btnAdd");
        // The add ends back on the grade list.
        Assert.EndsWith("/Admin/Admin_Intermediary/GradeManage.aspx", p.Url.AbsolutePath);
        // Group 1 is the row's SetRegisterForm link with isReg=Y, and group 2 is the grade's id,
        // used for the form check and the database query.
        var row = Regex.Match(p.Html, "<td>" + grade + "</td><td>2</td><td>\\s*<a href='(SetRegisterForm.aspx\\?id=(\\d+)&amp;isReg=Y)'");
        Assert.True(row.Success);
        // The link is HTML-encoded in the page, so &amp; is decoded before the request.
        var form = await b.Get("Admin/Admin_Intermediary/" + row.Groups[1].Value.Replace("&amp;", "&"));
        // The form posts to HandleRegister.aspx with the same grade id.
        Assert.Contains("action=\"HandleRegister.aspx?id=" + row.Groups[2].Value + "\"", form.Html);
        Assert.Contains("操作成功!", (await b.PostBack(form, new() { ["chkTel"] = "UserPhone", ["chkCity"] = "city" })).Html);
        // RegList is a comma-separated list with fixed slots. User_Name is filled although it was
        // not posted, and city and UserPhone land in the third and sixth slots.
        Assert.Equal("User_Name,,city,,,UserPhone,,,,,,,,,,,", Db.Scalar(site, "select RegList from PerGradeManage where id = " + row.Groups[2].Value));

        p = await b.Get("Admin/Admin_Intermediary/GradeManage.aspx");
        // Counts the grid rows (a name cell followed by a one-digit cell) that come before the new
        // grade, which gives its position among the LinkButton1 links. Example: as the third row
        // it gives n = 2.
        int n = Regex.Matches(p.Html, "<td>[^<]*</td><td>\\d</td>").Cast<Match>().TakeWhile(m => !m.Value.Contains(grade)).Count();
        // The delete target is read from the row's __doPostBack call, where &#39; is the encoded
        // quote around the control's unique id.
        p = await b.PostBack(p, eventTarget: Regex.Matches(p.Html, "__doPostBack\\(&#39;([^&]*\\$LinkButton1)&#39;")[n].Groups[1].Value);
        Assert.DoesNotContain(grade, p.Html);
    }

    [Fact]
    public async Task GradeQuotasAndFeeAreSetEditedAndDeleted()
    {
        var b = await Admin();
        string grade = TestData.Name("会员");
        var p = await b.Get("Admin/YX_MemAd.aspx");
        p = await b.PostBack(p, new()
        {
            ["gradename"] = grade, ["ddlType"] = "2", ["chkReg"] = "on", ["chkFees"] = "on", ["TextBox1"] = "100",
            ["chushouItems"] = "10", ["chuzhuItems"] = "5", ["qiugouItems"] = "3", ["qiuzhuItems"] = "2", ["TextBox2"] = "365"
        }, "btnPost");
        // The new row shows the fee with four decimals (100.0000) and the quotas and period in the
        // order they were posted.
        Assert.Contains("<td>" + grade + "</td><td><font color='red'>√</font></td><td><font color='blue'>×</font></td><td><font color='red'>√</font></td><td>100.0000</td><td>10</td><td>5</td><td>3</td><td>2</td><td>365</td>", p.Html);
        // Singleline lets the lazy .*? cross lines from the grade's cell to the first edit link
        // after it, which carries the grade's id.
        string id = Regex.Match(p.Html, "<td>" + grade + "</td>.*?YX_MemAd.aspx\\?id=(\\d+)", RegexOptions.Singleline).Groups[1].Value;
        var edit = await b.Get("Admin/YX_MemAd.aspx?id=" + id);
        Assert.Contains("value=\"" + grade + "\"", edit.Html);
        // In edit mode the button reads 修改.
        Assert.Contains("value=\"修改\"", edit.Html);
        // Only chushouItems is changed; the other fields keep the values the edit form was filled
        // with.
        p = await b.PostBack(edit, new() { ["chushouItems"] = "20" }, "btnPost");
        Assert.Contains("<td>100.0000</td><td>20</td><td>5</td>", p.Html);
        // Grade names in grid order. A name's index is also the index of its LinkButton1 among the
        // page's postback links.
        var rows = Regex.Matches(p.Html, "<td>([^<]*)</td><td><font").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
        p = await b.PostBack(p, eventTarget: Regex.Matches(p.Html, "__doPostBack\\(&#39;([^&]*\\$LinkButton1)&#39;")[rows.IndexOf(grade)].Groups[1].Value);
        Assert.DoesNotContain(grade, p.Html);
    }

    [Fact]
    public async Task AdIsAddedWithItsPictureEditedDeletedAndItsScriptGenerated()
    {
        var b = await Admin();
        string name = TestData.Name("广告");
        var p = await b.Get("Admin/Ad/admin.aspx");
        // With no picture chosen, the form shows the blank.gif placeholder.
        Assert.Contains("~/Admin/Ad/img/blank.gif", p.Html);
        // addbtn opens the add form, and uplink then shows the upload control.
        p = await b.PostBack(await b.PostBack(p, button: "addbtn"), eventTarget: "uplink");
        // The upload is saved in Admin/Ad/img under its own file name.
        p = await b.PostBack(p, button: "upimg", files: new() { ["FileUpload1"] = ("banner.gif", TestData.Gif()) });
        Assert.True(File.Exists(Path.Combine(site.Root, "Admin", "Ad", "img", "banner.gif")));
        p = await b.PostBack(p, new() { ["padurl"] = "http://ad.example/", ["padname"] = name, ["padkey"] = "房", ["padqz"] = "2" }, "addad");
        // The list shows the picture path with the ~ prefix.
        Assert.Contains("~/Admin/Ad/img/banner.gif</td>", p.Html);
        Assert.Contains(name + "</td>", p.Html);

        // The index of the last row's edit link, where the new ad is expected to appear.
        int row = Regex.Matches(p.Html, "\\$editbtn&#39;").Count - 1;
        p = await b.PostBack(p, eventTarget: Regex.Matches(p.Html, "__doPostBack\\(&#39;([^&]*\\$editbtn)&#39;")[row].Groups[1].Value);
        // updatebtn saves through an event target; the edit grid's tadname field carries the new
        // name.
        p = await b.PostBack(p, new() { ["tadname"] = name + "改" }, eventTarget: "updatebtn");
        // A fresh Get confirms the rename was stored.
        Assert.Contains(name + "改</td>", (await b.Get("Admin/Ad/admin.aspx")).Html);
        // The same row index is used on the page the update returned.
        p = await b.PostBack(p, eventTarget: Regex.Matches(p.Html, "__doPostBack\\(&#39;([^&]*\\$delbtn)&#39;")[row].Groups[1].Value);
        Assert.DoesNotContain(name, p.Html);

        // YX_CreateJS.aspx writes the ad scripts and reports how many it made.
        Assert.Contains("生成成功，共生成1个JS", (await b.Get("Admin/Ad/YX_CreateJS.aspx")).Html);
        string js = File.ReadAllText(Path.Combine(site.Root, "Include", "Ad", "index_top.JS"));
        // With this test's ad deleted, the top script shows blank.gif at 760 by 80 with the site
        // name as alt text.
        Assert.Contains("<img border=0 src='/Admin/Ad/img/blank.gif' width='760' height='80' alt='房产网'>", js);
    }

    [Fact]
    public async Task TheTopAdScriptTheAdminGeneratesShowsOnTheHomePage()
    {
        var b = await Admin();
        Assert.Contains("生成成功", (await b.Get("Admin/Ad/YX_CreateJS.aspx")).Html);
        var visitor = site.Browser();
        // The first script tag with a src on the home page.
        string src = Regex.Match((await visitor.Get("Index.aspx")).Html, "<script type=\"text/javascript\" src=\"([^\"]*)\"></script>").Groups[1].Value;
        Assert.Equal("/Include/Ad/index_top.JS", src);
        // The leading slash is trimmed because Get takes a path relative to the site.
        Assert.Contains("<img border=0 src='/Admin/Ad/img/blank.gif' width='760' height='80' alt='房产网'>", (await visitor.Get(src.TrimStart('/'))).Html);
    }

    [Fact]
    public async Task CustomTagIsAddedEditedAndDeletedAndATemplateHoldingItShowsItsText()
    {
        var b = await Admin();
        // The tag is wrapped in # with the cylaRex_User_ prefix. manage is the tag page for
        // ChannelID=0.
        string tag = "#cylaRex_User_" + TestData.Name() + "#", manage = "Admin/YX_SitModel/YX_Admin_SitCMS.aspx?YX_FS=Admin&ChannelID=0";
        var p = await b.PostBack(await b.Get(manage), new() { ["TextBox1"] = tag, ["TextBox5"] = "说明", ["TextBox4"] = "<b>标签甲</b>" }, "Button3");
        // A successful add answers with a script redirect to the tag list.
        Assert.Contains("location.href='YX_Admin_SitCMS.aspx?YX_FS=Admin'", p.Html);
        p = await b.Get("Admin/YX_SitModel/YX_Admin_SitCMS.aspx?YX_FS=Admin");
        Assert.Contains(tag, p.Html);

        // The 合作代理 page's template, edited on the template page to hold the tag twice on a line of its own.
        var list = await b.Get("Admin/YX_SitModel/YX_channel_SitModel.aspx?ChannelID=0");
        // The template's id comes from the first edit link after HeZuoDaiLi in the template list.
        string template = "Admin/YX_SitModel/YX_channel_SitModel.aspx?YX_FS=Edit&ChannelID=0&YX_ID=" + Regex.Match(list.Html, "HeZuoDaiLi.*?YX_FS=Edit&YX_ID=(\\d+)", RegexOptions.Singleline).Groups[1].Value;
        var edit = await b.Get(template);
        // The template as stored, which the finally block writes back.
        string original = Browser.FormFields(edit.Html)["TextBox4"].TrimStart();
        try
        {
            // Both copies of the tag are put just before </body>.
            Assert.Contains("操作成功", (await b.PostBack(edit, new() { ["TextBox4"] = original.Replace("</body>", tag + tag + "\n</body>") }, "Button3")).Html);
            // Each copy is replaced by the tag's text when the page is served.
            Assert.Contains("<b>标签甲</b><b>标签甲</b>", (await site.Browser().Get("HeZuoDaiLi.aspx")).Html);

            // The grid's last Edit$ index, where the new tag is expected; it is counted on the tag
            // list fetched above.
            int row = Regex.Matches(p.Html, "Edit\\$").Count - 1;
            // GridView commands are raised through the grid's event target with Edit$ or Delete$
            // and the row index.
            p = await b.PostBack(p, eventTarget: "GridView1", eventArgument: "Edit$" + row);
            // The save link is the postback with an empty argument that is labelled 保存.
            string save = Regex.Match(p.Html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">保存").Groups[1].Value;
            p = await b.PostBack(p, new() { ["TextBox2"] = "<b>标签乙</b>" }, eventTarget: save);
            // The grid shows the tag's HTML encoded, while the served page gets it raw.
            Assert.Contains("&lt;b&gt;标签乙&lt;/b&gt;", p.Html);
            Assert.Contains("<b>标签乙</b>", (await site.Browser().Get("HeZuoDaiLi.aspx")).Html);

            p = await b.PostBack(p, eventTarget: "GridView1", eventArgument: "Delete$" + row);
            Assert.DoesNotContain(tag, p.Html);
            Assert.DoesNotContain("标签乙", (await site.Browser().Get("HeZuoDaiLi.aspx")).Html);
        }
        finally { await b.PostBack(await b.Get(template), new() { ["TextBox4"] = original }, "Button3"); }
    }

    [Fact]
    public async Task AdAndProductPicturesAreUploadedAndOtherFileTypesRefused()
    {
        var b = await Admin();
        // The ad uploader checks only the name: the same bytes named .jpg are accepted and named
        // .gif are refused.
        var p = await b.PostBack(await b.Get("Admin/Ad/YX_Upfile3.aspx"), button: "Button1", files: new() { ["FileUpload1"] = ("ad.jpg", TestData.Gif()) });
        // The saved file's numeric name is read from the script that appends its URL and a | to
        // the parent form's imgUrlx.
        string file = Regex.Match(p.Html, "parent.document.form1.imgUrlx.value\\+='http://[^/]+/YX_UpFile/Big/(\\d+\\.jpg)\\|';").Groups[1].Value;
        Assert.True(File.Exists(Path.Combine(site.Root, "YX_UpFile", "Big", file)));
        p = await b.PostBack(await b.Get("Admin/Ad/YX_Upfile3.aspx"), button: "Button1", files: new() { ["FileUpload1"] = ("ad.gif", TestData.Gif()) });
        Assert.Contains("alert('图片只支持－－－jpg')", p.Html);

        // The product uploader accepts .gif and saves to YX_UpFile/Small.
        p = await b.PostBack(await b.Get("Admin/YX_Product/YX_UpFile3.aspx"), button: "Button1", files: new() { ["FileUpload1"] = ("small.gif", TestData.Gif()) });
        file = Regex.Match(p.Html, "parent.document.form1.imgUrl2.value='YX_UpFile/Small/(\\d+\\.gif)';").Groups[1].Value;
        Assert.True(File.Exists(Path.Combine(site.Root, "YX_UpFile", "Small", file)));
        p = await b.PostBack(await b.Get("Admin/YX_Product/YX_UpFile3.aspx"), button: "Button1", files: new() { ["FileUpload1"] = ("small.png", TestData.Gif()) });
        Assert.Contains("alert('图片只支持－－－gif|jpg|jpeg|bmp')", p.Html);
    }

    [Fact]
    public async Task UploadedPicturesAreListedAndDeletedOnlyInTheirFolder()
    {
        var b = await Admin();
        // The link-picture uploader saves to YX_UpFile/LinkPic.
        var p = await b.PostBack(await b.Get("Admin/YX_Product/YX_Upfile.aspx"), button: "Button1", files: new() { ["FileUpload1"] = ("logo.gif", TestData.Gif()) });
        string file = Regex.Match(p.Html, "YX_UpFile/LinkPic/(\\d+\\.gif)'").Groups[1].Value;
        var list = await b.Get("Admin/ManageImage2.aspx");
        // ManageImage2.aspx lists each file with a checkbox whose value is its full path on the
        // server.
        Assert.Contains("<input type=checkbox name=delname value=" + Path.Combine(site.Root, "YX_UpFile", "LinkPic", file) + ">" + file, list.Html);
        string outside = Path.Combine(site.Root, "AdminSettingsTests_keep.txt");
        File.WriteAllText(outside, "keep");
        // A path outside the upload folders is refused with a message, and the file stays on disk.
        Assert.Contains("文件不在上传目录中", (await b.Get("Admin/ManageImage2.aspx?id=" + Uri.EscapeDataString(outside))).Html);
        Assert.True(File.Exists(outside));
        // The delete form posted by a browser that is not signed in, with empty view state, leaves
        // the file in place.
        await site.Browser().PostBack(list, new() { ["__VIEWSTATE"] = "", ["delname"] = "," + Path.Combine(site.Root, "YX_UpFile", "LinkPic", file) });
        Assert.True(File.Exists(Path.Combine(site.Root, "YX_UpFile", "LinkPic", file)));
        // The file's own delete link, a query string holding its id.
        string delete = Regex.Match(list.Html, "<a href=(\\?[^ >]*id=[^ >]*" + Regex.Escape(file) + ") ").Groups[1].Value;
        Assert.DoesNotContain(">" + file, (await b.Get("Admin/ManageImage2.aspx" + delete)).Html);
        Assert.False(File.Exists(Path.Combine(site.Root, "YX_UpFile", "LinkPic", file)));
    }

    [Fact]
    public async Task DatabaseIsBackedUpToAFile()
    {
        var b = await Admin();
        string name = TestData.Name("bak");
        var p = await b.Get("Admin/admin_backDB.aspx");
        // Button1 creates the backup file named in TextBox1.
        Assert.Contains("备份文件创建成功！", (p = await b.PostBack(p, new() { ["TextBox1"] = name }, "Button1")).Html);
        // Button2 with an empty upload named like that file writes the backup into it.
        p = await b.PostBack(p, button: "Button2", files: new() { ["FileUpload2"] = (name + ".dat", Array.Empty<byte>()) });
        Assert.Contains("数据库备份成功！", p.Html);
        Assert.Contains("<td>" + name + ".dat</td>", p.Html);
        var copy = File.ReadAllBytes(Path.Combine(site.Root, "AdminDBBack", name + ".dat"));
        // The copy starts with the 15-byte header of an SQLite database file.
        Assert.Equal("SQLite format 3", System.Text.Encoding.ASCII.GetString(copy, 0, 15));
    }
}
