/*
 * Drives the developer back office, the diary and the visitor pages of a development through a
 * scripted browser, and checks each outcome both in the rendered HTML and in the database. Each
 * test makes its own developer row with NewDeveloper, signs in with SignedIn when it needs the
 * back office, and uses a separate site.Browser() for anonymous visitors, so the two sessions stay
 * apart. Rows that no page creates, such as districts, default pictures or another developer's
 * sign-up, go in through Db. Picture() supplies a small valid bitmap for every upload.
 */
using System.Text.RegularExpressions;
using Xunit;

// Developers' back office (Member/Member_SellFlats/, the diary in Member/SellFlats/) and the
// visitor's sign-up for a development (Member/SellFlats/XiangXiLoiPanBaoMing.aspx) and comments on it
// (Member/SellFlats/XiangXiYeMianDianPin.aspx).
[Collection("site")]
public class DeveloperTests
{
    /// <summary>
    /// Shared site fixture, injected by xUnit for every test in the "site" collection.
    /// </summary>
    readonly Site site;
    public DeveloperTests(Site site) => this.site = site;

    // No page creates a developer account, so each test puts its own in YX_Building.
    (string name, int id) NewDeveloper(string pwd)
    {
        // The random name doubles as the login name and, after the 楼盘 prefix, as the development's
        // display name, so parallel tests never collide on usernames.
        string name = TestData.Name("lp", 10);
        // The password is stored through TestData.Hash, so SignedIn must be given the plain text.
        // The BU_ID is then read back by that unique username.
        Db.Exec(site, $"insert into YX_Building (BU_Name, BU_Username, BU_Pwd) values (N'楼盘{name}', N'{name}', N'{TestData.Hash(pwd)}')");
        return (name, Convert.ToInt32(Db.Scalar(site, $"select BU_ID from YX_Building where BU_Username = N'{name}'")));
    }

    /// <summary>
    /// Signs in with the 楼盘 role and insists the landing page is the developer menu (left.aspx). A
    /// wrong role or password fails here rather than later in the test.
    /// </summary>
    async Task<Browser> SignedIn(string name, string pwd)
    {
        var b = site.Browser();
        var left = await Members.SignIn(b, name, pwd, "楼盘");
        Assert.EndsWith("Member/Member_SellFlats/left.aspx", left.Url.AbsolutePath);
        return b;
    }

    // A 16x16 24-bit BMP; the upload checks only the posted type (image/jpeg) and GDI+ reads the content.
    internal static byte[] Picture()
    {
        // Each row is 16 pixels times 3 bytes, which makes 48. That is already a multiple of 4, so
        // rows need no padding. The total is the 54-byte header plus 48 times 16 bytes, which is
        // 822.
        int w = 16, h = 16, row = 48, size = 54 + row * h;
        var bmp = new byte[size];
        void Int(int at, int v) => BitConverter.GetBytes(v).CopyTo(bmp, at);
        // Writes the standard BMP file header and the start of the 40-byte info header: signature,
        // file size, pixel offset 54, header size, width and height.
        bmp[0] = (byte)'B'; bmp[1] = (byte)'M'; Int(2, size); Int(10, 54); Int(14, 40); Int(18, w); Int(22, h);
        // One colour plane, 24 bits per pixel, and the pixel data size. Compression stays 0
        // because the array starts zeroed.
        bmp[26] = 1; bmp[28] = 24; Int(34, row * h);
        // Fills the pixels with a varying pattern. The byte cast wraps i*7, so every value stays
        // in range.
        for (int i = 54; i < size; i++) bmp[i] = (byte)(i * 7);
        return bmp;
    }

    [Fact]
    public async Task DeveloperEditsTheProjectSheetAndTheVisitorPageShowsIt()
    {
        var (name, id) = NewDeveloper("pw1234");
        // Reads the site's configured city from Config/City.xml, so the inserted district belongs
        // to it. The edit form's district list is expected to offer it, as checked below.
        string city = Regex.Match(File.ReadAllText(Path.Combine(site.Root, "Config", "City.xml")), "<BigName>(.*)</BigName>").Groups[1].Value;
        Db.Exec(site, $"insert into YX_QuYu (Area_Name, YX_BigName, YX_Key) values (N'开发区{id}', N'{city}', 1)");
        var b = await SignedIn(name, "pw1234");
        // The developer menu must link to the project sheet editor before the test posts to it.
        Assert.Contains("UpdateBuild.aspx", (await b.Get("Member/Member_SellFlats/left.aspx")).Html);

        var form = await b.Get("Member/Member_SellFlats/UpdateBuild.aspx");
        Assert.Contains($"开发区{id}", form.Html);
        // The cblwuye:0 and cblwuye:5 keys tick two items of the property-type checkbox list. The
        // visitor page later shows them joined by five non-breaking spaces.
        await b.PostBack(form, new()
        {
            ["TextBox1"] = "翠湖花园" + id, ["DropDownList1"] = $"开发区{id}", ["TextBox2"] = "滨江路88号",
            ["saleType"] = "公寓", ["cblwuye:0"] = "普通住宅", ["cblwuye:5"] = "别墅",
            ["TextBox12"] = "8800", ["TextBox49"] = "翠湖地产", ["TextBox20"] = "临湖而建的花园小区",
            ["TextBox27"] = "地铁<2号>线", ["TextBox50"] = "http://example.com/?a=1&b=2"
        }, "Button1");

        var show = await site.Browser().Get($"Member/SellFlats/ShowLpInfo.aspx?BU_ID={id}");
        Assert.Contains("翠湖花园" + id, show.Html);
        Assert.Contains($"开发区{id}", show.Html);
        Assert.Contains("滨江路88号", show.Html);
        Assert.Contains("普通住宅&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;别墅", show.Html);
        Assert.Contains("翠湖地产", show.Html);
        Assert.Contains("临湖而建的花园小区", show.Html);
        // Text and the web site link show as typed.
        Assert.Contains("地铁&lt;2号&gt;线", show.Html);
        // The & in the typed link has to come out HTML-encoded as &amp; inside the href attribute.
        Assert.Contains("href='http://example.com/?a=1&amp;b=2'", show.Html);
    }

    [Fact]
    public async Task DeveloperUploadsPicturesAndTheVisitorPageShowsThem()
    {
        var (name, id) = NewDeveloper("pw1234");
        var b = await SignedIn(name, "pw1234");
        var form = await b.Get("Member/Member_SellFlats/UploadPic.aspx");
        // Only the rendering upload field and its button are posted; no layout fields are sent.
        var done = await b.PostBack(form, button: "btnSubmit", files: new() { ["FileUpload1"] = ("front.jpg", Picture()) });
        Assert.Contains("效果图上传成功", done.Html);
        // Hou_Type 1 marks a rendering and Hou_Type 3 a floor plan. The column holds a base name,
        // and the file on disk gets "_finally.jpg" appended.
        string pic = Db.Scalar(site, $"select Hou_Pic from YX_Building_Household where BU_ID = {id} and Hou_Type = 1").ToString();
        Assert.True(File.Exists(Path.Combine(site.Root, "Upload", pic + "_finally.jpg")));
        Assert.Contains(pic + "_finally.jpg", (await b.Get("Member/Member_SellFlats/UploadPic.aspx")).Html);
        var visitor = site.Browser();
        // Regex.Escape makes the stored picture name match literally. The visitor's project page
        // must contain a link to the finished file.
        await visitor.Open(await visitor.Get($"Member/SellFlats/ShowLpInfo.aspx?BU_ID={id}"), "Upload/" + Regex.Escape(pic) + "_finally\\.jpg");

        // A floor plan keeps its layout and room sizes (bathroom and kitchen each in their own column).
        form = await b.Get("Member/Member_SellFlats/UploadPic.aspx");
        // The room sizes are 30 and 20 in the first two boxes, 5 for the bathroom (TextBox3) and 8
        // for the kitchen (TextBox4).
        done = await b.PostBack(form, new()
        {
            ["DropDownList1"] = "3", ["DropDownList2"] = "2", ["DropDownList3"] = "1", ["DropDownList4"] = "1",
            ["TextBox2"] = "30", ["TextBox5"] = "20", ["TextBox3"] = "5", ["TextBox4"] = "8"
        }, "btnSubmit1", files: new() { ["FileUpload3"] = ("plan.jpg", Picture()) });
        Assert.Contains("户型图上传成功", done.Html);
        // Expects 3 rooms, bathroom 5, kitchen 8 and a total of 30+20+5+8=63. If any column were
        // NULL, the concatenation would yield NULL and the comparison would fail.
        Assert.Equal("3,5,8,63", Db.Scalar(site, $"select cast(Hou_Shi as varchar(9)) + ',' + cast(Hou_WeiSize as varchar(9)) + ',' + cast(Hou_ChuSize as varchar(9)) + ',' + cast(Hou_ZongSize as varchar(9)) from YX_Building_Household where BU_ID = {id} and Hou_Type = 3"));

        // A second rendering (named by the upload's second, after the floor plan's) is not the
        // development's default picture.
        await Task.Delay(1100);
        // This upload comes after a wait of over a second, so its name differs from the floor
        // plan's.
        done = await b.PostBack(await b.Get("Member/Member_SellFlats/UploadPic.aspx"), button: "btnSubmit", files: new() { ["FileUpload1"] = ("side.jpg", Picture()) });
        Assert.Contains("效果图上传成功", done.Html);
        // The highest Hou_ID among this development's renderings is the one just uploaded.
        string second = Db.Scalar(site, $"select top 1 Hou_Pic from YX_Building_Household where BU_ID = {id} and Hou_Type = 1 order by Hou_ID desc").ToString();
        // The first rendering and the floor plan list the development on the new developments
        // page (最新楼盘, 最新户型) and in the development search, once.
        string plan = Db.Scalar(site, $"select Hou_Pic from YX_Building_Household where BU_ID = {id} and Hou_Type = 3").ToString();
        var news = (await visitor.Get("Member/SellFlats/NewLouPan.aspx")).Html;
        Assert.Contains($"Upload/{pic}_finally.jpg", news);
        Assert.Contains($"Upload/{plan}", news);
        var found = (await visitor.Get("housesearch.aspx?which=yx1")).Html;
        // The search result writes the path as UpLoad/ without the _finally suffix. The trailing
        // quote anchors the match to the whole name.
        Assert.Contains($"UpLoad/{pic}'", found);
        // The second rendering's name must appear on neither page, which shows that only the first
        // rendering counts as the default.
        Assert.DoesNotContain(second, news + found);
    }

    // 房源搜索's 找楼盘 form (housesearch.aspx, which=yx1) finds a development with a default rendering
    // by address and by 交通, and its result opens the development's page.
    [Fact]
    public async Task VisitorFindsADevelopmentThroughTheHouseSearchForm()
    {
        var (name, id) = NewDeveloper("pw1234");
        // Drops the first two characters of the generated name. The remaining tail t makes the
        // address, transport line and picture name unique to this test.
        string t = name.Substring(2);
        Db.Exec(site, $"update YX_Building set BU_Projectaddress = N'江路{t}号', BU_Transportation = N'地铁{t}线' where BU_ID = {id}");
        // The search is described as finding only developments with a default rendering, so one is
        // inserted directly with Hou_Isdefault = 1.
        Db.Exec(site, $"insert into YX_Building_Household (BU_ID, Hou_Pic, Hou_Type, Hou_Isdefault) values ({id}, 'lp{t}.jpg', 1, 1)");
        var v = site.Browser();
        var page = await v.Get("housesearch.aspx");
        // DropDownList5 chooses which field the text is matched against, and "yx1" is the submit
        // button for the development search.
        var found = await v.Submit(page, new() { ["DropDownList5"] = "地址", ["TextBox1"] = "江路" + t }, "yx1");
        Assert.Contains($"UpLoad/lp{t}.jpg", found.Html);
        // The (?!\d) lookahead keeps, say, BU_ID=12 from matching a link to BU_ID=123.
        Assert.Contains("楼盘" + name, (await v.Open(found, "ShowLpInfo\\.aspx\\?BU_ID=" + id + "(?!\\d)")).Html);
        Assert.Contains($"UpLoad/lp{t}.jpg", (await v.Submit(page, new() { ["DropDownList5"] = "交通", ["TextBox1"] = "地铁" + t }, "yx1")).Html);
        // A transport text that this development does not have must not bring back its picture.
        Assert.DoesNotContain($"UpLoad/lp{t}.jpg", (await v.Submit(page, new() { ["DropDownList5"] = "交通", ["TextBox1"] = "轻轨" + t }, "yx1")).Html);
    }

    // The engine's query result tag (cylaRex_ReturnQueryResult) in a page template: which=yx1 with a
    // name shows the development of that name with its own default picture, and no other.
    [Fact]
    public async Task QueryResultTagFindsADevelopmentByName()
    {
        var (a, idA) = NewDeveloper("pw1234");
        var (b, idB) = NewDeveloper("pw1234");
        Db.Exec(site, $"insert into YX_Building_Household (BU_ID, Hou_Pic, Hou_Type, Hou_Isdefault) values ({idA}, 'q{a}.jpg', 1, 1)");
        Db.Exec(site, $"insert into YX_Building_Household (BU_ID, Hou_Pic, Hou_Type, Hou_Isdefault) values ({idB}, 'q{b}.jpg', 1, 1)");
        // The {0} and {1} placeholders sit inside the SQL string literals. The tag's own braces
        // are safe because the tag is passed as an argument, not as part of the format string.
        const string set = "update YX_CMSModel set YX_CMSContent = replace(YX_CMSContent, '{0}', '{1}') where YX_CMSModelName = 'KeFuZhongXin'";
        string tag = "{#cylaRex_ReturnQueryResult*500,100,80,80#}";
        // Appends the tag just before </body> of the KeFuZhongXin template. The finally block
        // removes it again, so other tests see the template unchanged.
        Db.Exec(site, string.Format(set, "</body>", tag + "</body>"));
        try
        {
            // Asks the tag for a development search (which=yx1) by the first developer's name.
            var found = (await site.Browser().Get("KeFuZhongXin.aspx?which=yx1&userProject=0&txtName=" + a)).Html;
            Assert.Contains($"UpLoad/q{a}.jpg", found);
            Assert.DoesNotContain($"UpLoad/q{b}.jpg", found);
        }
        finally { Db.Exec(site, string.Format(set, tag, "")); }
    }

    [Fact]
    public async Task FloorPlanWithoutALayoutIsRefused()
    {
        var (name, id) = NewDeveloper("pw1234");
        var b = await SignedIn(name, "pw1234");
        var form = await b.Get("Member/Member_SellFlats/UploadPic.aspx");
        // No room dropdowns are set, so the floor plan has no layout. Nothing at all may be stored
        // for the development.
        var done = await b.PostBack(form, button: "btnSubmit1", files: new() { ["FileUpload3"] = ("plan.jpg", Picture()) });
        Assert.Contains("请选择户型", done.Html);
        Assert.Equal(0, Db.Scalar(site, $"select count(*) from YX_Building_Household where BU_ID = {id}"));
    }

    [Fact]
    public async Task DeveloperAddsEditsListsAndDeletesDiaryEntries()
    {
        var (name, id) = NewDeveloper("pw1234");
        var b = await SignedIn(name, "pw1234");
        Assert.Contains("../SellFlats/WeekDiary.aspx", (await b.Get("Member/Member_SellFlats/left.aspx")).Html);

        var list = await b.Get("Member/SellFlats/WeekDiary.aspx");
        Assert.Contains("还没有日志", list.Html);
        // Date and time go in separate fields (rq, sj). The success message and the new title show
        // on the same list page.
        list = await b.PostBack(list, new() { ["biaoti"] = "主体封顶", ["adress"] = "工地", ["neirong"] = "三号楼主体封顶", ["rq"] = "2024-05-01", ["sj"] = "14:30" }, "Button1");
        Assert.Contains("日志添加成功", list.Html);
        Assert.Contains("主体封顶", list.Html);
        // The new entry's id is taken from its CalendarView link. It is reused to view, edit and
        // finally delete the same entry.
        string diary = Regex.Match(list.Html, @"CalendarView\.aspx\?id=(\d+)").Groups[1].Value;

        var view = await b.Get("Member/SellFlats/CalendarView.aspx?id=" + diary);
        Assert.Contains("三号楼主体封顶", view.Html);
        Assert.Contains("2024", view.Html);
        // The "update" button on the view page leads to UpdateCalendar.aspx, whose form comes
        // filled with the entry's content.
        var edit = await b.PostBack(view, button: "update");
        Assert.EndsWith("UpdateCalendar.aspx", edit.Url.AbsolutePath);
        Assert.Contains("三号楼主体封顶", edit.Html);
        Assert.Contains("日志修改成功", (await b.PostBack(edit, new() { ["biaoti"] = "外墙完工" }, "update")).Html);

        list = await b.Get("Member/SellFlats/WeekDiary.aspx");
        Assert.Contains("外墙完工", list.Html);
        // The content "三号楼主体封顶" also contains the old title, so this check also shows that the
        // list displays titles only, not content.
        Assert.DoesNotContain("主体封顶", list.Html);

        view = await b.Get("Member/SellFlats/CalendarView.aspx?id=" + diary);
        Assert.Contains("删除成功", (await b.PostBack(view, button: "del")).Html);
        Assert.Contains("还没有日志", (await b.Get("Member/SellFlats/WeekDiary.aspx")).Html);
    }

    [Fact]
    public async Task DiaryEntryWithoutATitleIsNotAdded()
    {
        var (name, id) = NewDeveloper("pw1234");
        var b = await SignedIn(name, "pw1234");
        var list = await b.Get("Member/SellFlats/WeekDiary.aspx");
        // Every field except the title is filled.
        list = await b.PostBack(list, new() { ["neirong"] = "无标题", ["rq"] = "2024-05-01", ["sj"] = "14:30" }, "Button1");
        Assert.DoesNotContain("日志添加成功", list.Html);
        Assert.Equal(0, Db.Scalar(site, $"select count(*) from YX_Building_Diary where BU_ID = {id}"));
    }

    [Fact]
    public async Task VisitorSignsUpFromTheProjectPageAndTheDeveloperSeesIt()
    {
        var (name, id) = NewDeveloper("pw1234");
        var visitor = site.Browser();
        // The sign-up form's URL carries no BU_ID. The same visitor browser therefore opens the
        // project page first, and the sign-up is expected to reach this developer.
        Assert.Contains("XiangXiLoiPanBaoMing.aspx", (await visitor.Get($"Member/SellFlats/ShowLpInfo.aspx?BU_ID={id}")).Html);
        var form = await visitor.Get("Member/SellFlats/XiangXiLoiPanBaoMing.aspx");
        // ImageButton1 is an image button, which ASP.NET recognises from the posted .x and .y
        // click coordinates. That is why no button name is passed.
        await visitor.PostBack(form, new()
        {
            ["CheckBox2"] = "on", ["TextBox1"] = "王小明", ["TextBox2"] = "35", ["TextBox3"] = "13912345678",
            ["TextBox7"] = "wang@example.com", ["ImageButton1.x"] = "3", ["ImageButton1.y"] = "3"
        });

        var b = await SignedIn(name, "pw1234");
        Assert.Contains("LouPanBaoMing.aspx", (await b.Get("Member/Member_SellFlats/left.aspx")).Html);
        var signups = await b.Get("Member/Member_SellFlats/LouPanBaoMing.aspx");
        Assert.Contains("王小明", signups.Html);
        Assert.Contains("13912345678", signups.Html);

        // Another developer's sign-up is not his to delete.
        var (_, other) = NewDeveloper("pw1234");
        Db.Exec(site, $"insert into YX_Building_Registration (BU_ID, Reg_Name) values ({other}, N'李雷')");
        // Tries to delete the other developer's row by its Reg_ID through this developer's page.
        // The response is ignored; only the row count matters.
        await b.Get("Member/Member_SellFlats/LouPanBaoMing.aspx?flag=del&a=" + Db.Scalar(site, $"select Reg_ID from YX_Building_Registration where BU_ID = {other}"));
        Assert.Equal(1, Db.Scalar(site, $"select count(*) from YX_Building_Registration where BU_ID = {other}"));

        // The delete link may appear HTML-encoded in the page. The regex accepts both forms, and
        // Replace turns &amp; back into a plain & for the request.
        string del = Regex.Match(signups.Html, @"LouPanBaoMing\.aspx\?flag=del&(?:amp;)?a=\d+").Value.Replace("&amp;", "&");
        Assert.DoesNotContain("王小明", (await b.Get("Member/Member_SellFlats/" + del)).Html);
    }

    [Fact]
    public async Task SignUpWithoutAnOptionIsNotSaved()
    {
        var (name, id) = NewDeveloper("pw1234");
        var visitor = site.Browser();
        await visitor.Get($"Member/SellFlats/ShowLpInfo.aspx?BU_ID={id}");
        var form = await visitor.Get("Member/SellFlats/XiangXiLoiPanBaoMing.aspx");
        var reply = await visitor.PostBack(form, new() { ["TextBox1"] = "李四", ["ImageButton1.x"] = "3", ["ImageButton1.y"] = "3" });
        Assert.Contains("请选择报名方式", reply.Html);
        Assert.Equal(0, Db.Scalar(site, $"select count(*) from YX_Building_Registration where BU_ID = {id}"));
    }

    [Fact]
    public async Task VisitorPostsTwoCommentsAndTheProjectPageShowsBoth()
    {
        var (name, id) = NewDeveloper("pw1234");
        var visitor = site.Browser();
        Assert.Contains("XiangXiYeMianDianPin.aspx", (await visitor.Get($"Member/SellFlats/ShowLpInfo.aspx?BU_ID={id}")).Html);
        var form = await visitor.Get("Member/SellFlats/XiangXiYeMianDianPin.aspx");
        var reply = await visitor.PostBack(form, new() { ["TextBox1"] = "交通方便" + id }, "Button1");
        Assert.Contains("点评成功！", reply.Html);
        // The second comment is posted from the reply page of the first, in the same visitor
        // session.
        Assert.Contains("点评成功！", (await visitor.PostBack(reply, new() { ["TextBox1"] = "绿化很好" + id }, "Button1")).Html);

        var show = await visitor.Get($"Member/SellFlats/ShowLpInfo.aspx?BU_ID={id}");
        Assert.Contains("交通方便" + id, show.Html);
        Assert.Contains("绿化很好" + id, show.Html);
        // The project page prints the development's display name right after a full-width closing
        // parenthesis.
        Assert.Contains($"）楼盘{name}", show.Html);
    }

    [Fact]
    public async Task EmptyCommentIsRefused()
    {
        var (name, id) = NewDeveloper("pw1234");
        var visitor = site.Browser();
        await visitor.Get($"Member/SellFlats/ShowLpInfo.aspx?BU_ID={id}");
        var form = await visitor.Get("Member/SellFlats/XiangXiYeMianDianPin.aspx");
        // An explicitly empty comment must produce the prompt and store no row.
        var reply = await visitor.PostBack(form, new() { ["TextBox1"] = "" }, "Button1");
        Assert.Contains("请填写点评内容", reply.Html);
        Assert.DoesNotContain("点评成功！", reply.Html);
        Assert.Equal(0, Db.Scalar(site, $"select count(*) from YX_Building_Commentar where BU_ID = {id}"));
    }

    [Fact]
    public async Task DeveloperChangesThePasswordAndSignsOut()
    {
        var (name, id) = NewDeveloper("old123");
        var b = await SignedIn(name, "old123");
        var form = await b.Get("Member/Member_SellFlats/XiuGaiPWD.aspx");
        Assert.Contains(name, form.Html);

        // A wrong old password is refused, even though the new password matches its confirmation.
        var refused = await b.PostBack(form, new() { ["TextBox4"] = "wrong", ["TextBox2"] = "new456", ["TextBox3"] = "new456" }, "Button1");
        Assert.Contains("原密码错误", refused.Html);
        // The same form is posted again with the right old password.
        Assert.Contains("修改成功", (await b.PostBack(form, new() { ["TextBox4"] = "old123", ["TextBox2"] = "new456", ["TextBox3"] = "new456" }, "Button1")).Html);

        // tiaozhuan.aspx ends the session and lands on logion.aspx. After that, the back office
        // menu redirects there as well.
        var signedOut = await b.Get("Member/Member_SellFlats/tiaozhuan.aspx");
        Assert.EndsWith("/logion.aspx", signedOut.Url.AbsolutePath);
        Assert.EndsWith("/logion.aspx", (await b.Get("Member/Member_SellFlats/left.aspx")).Url.AbsolutePath);
        // A fresh browser shows the old password no longer works, and the new one must work.
        Assert.Contains("用户名或密码错误", (await Members.SignIn(site.Browser(), name, "old123", "楼盘")).Html);
        await SignedIn(name, "new456");
    }
}
