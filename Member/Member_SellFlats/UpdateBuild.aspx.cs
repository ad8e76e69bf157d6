/*
 * Edits a building-project record. On the first request, Page_Load fills a region drop-down from
 * the YX_QuYu table. On the button postback, Button1_Click reads every field from the posted
 * request into a new cylaRex.Model.BuildingSell and passes it to cylaRex.BLL.BuildingSell.Update.
 * Page_Load runs on every request and stores the session's adminid in BU_ID before the click
 * handler copies it onto the model. Fields are read from the raw Request collection by key: a
 * missing or empty value becomes String.Empty, and each checkbox group becomes a comma-joined
 * string with one slot per key index read.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using cylaRex.Web;
using System.Data.SqlClient;
using cylaRex.BLL;
using cylaRex.Model;
using System.Text;
using System.Xml.XmlConfiguration;
/// <summary>
/// 修改楼盘信息
/// </summary>

public class Member_Member_SellFlats_UpdateBuild : System.Web.UI.Page
{
    /// <summary>
    /// Holds the session's adminid as an int. A new page instance serves each request, so the value
    /// is set again in every Page_Load, and Button1_Click reads it only when it fills the model.
    /// </summary>
    private int BU_ID;
    /// <summary>
    /// Protected control fields are bound by the page framework to the controls with the same ID.
    /// Button1_Click does not use this field; it reads the posted text under the key TextBox1
    /// through Request.
    /// </summary>
    protected TextBox TextBox1;
    /// <summary>
    /// Filled with regions in Page_Load. Its selected value comes back in Button1_Click as
    /// Request["DropDownList1"].
    /// </summary>
    protected DropDownList DropDownList1;
    protected Button Button1;
    /// <summary>
    /// Runs before postback event handlers in the ASP.NET page lifecycle, so BU_ID is already set
    /// when Button1_Click runs. The region list is built only on the first, non-postback request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Convert.ToInt32 returns 0 for a null session entry and throws FormatException for text
        // that is not a number. Because this line runs on every request, including the postback
        // that fires the click, the model always gets the current session value.
        BU_ID = Convert.ToInt32(Session["adminid"]);
        // The list is not rebuilt on postbacks; its items come back from view state when that is
        // enabled. Rebuilding here would append a second placeholder and a second copy of every
        // region, because Items.Add only appends.
        if (!IsPostBack)
        {
            //加载所属区域
            SqlDataReader sdr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select Area_ID,Area_Name from YX_QuYu where YX_BigName=@BigName", new SqlParameter[] { new SqlParameter("@BigName", XmlOpt.ReadXml() ?? String.Empty) });
            // The reader above filters YX_QuYu by the result of XmlOpt.ReadXml(); a null result is
            // replaced by String.Empty, so the query then matches only rows whose YX_BigName is an
            // empty string. The placeholder is added first so it is the default selection. Its
            // value is the same non-empty text, so if it is still selected on submit it passes the
            // empty check in Button1_Click and is stored as the region.
            DropDownList1.Items.Add(new ListItem("请选择区域", "请选择区域"));
            // Each row appends one item after the placeholder, in the order the server returns
            // rows, because the query has no ORDER BY.
            while (sdr.Read())
            {
                // Column 1, Area_Name, is used for both the text and the value, so the region
                // posted back is the area name and not Area_ID. GetString throws if that column is
                // NULL in any row.
                DropDownList1.Items.Add(new ListItem(sdr.GetString(1), sdr.GetString(1)));
            }
            sdr.Close();
        }
    }
    /// <summary>
    /// Copies every posted field into the model and calls the BLL update. It does no validation and
    /// no type conversion, so counts, prices, areas and dates reach the model as the raw text the
    /// user typed.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        #region 各个项目的取值
        //楼盘名称
        string BUName;
        // Request[key] searches the query string, then form fields, cookies and server variables,
        // and returns the first match. A query-string parameter named TextBox1 would therefore be
        // used instead of the form value. Only the null check matters in this pattern: an empty
        // value would map to the same empty string anyway.
        if (Request["TextBox1"] != null && Request["TextBox1"] != "")
        {
            // ToString on a string returns the same string. Surrounding whitespace is kept, so a
            // field holding only spaces is stored as spaces, not as empty.
            BUName = Request["TextBox1"].ToString();
        }
        else
        {
            // A missing key and an empty field end up the same here, so every local below is
            // non-null when it reaches the model.
            BUName = String.Empty;
        }
        //楼盘全称
        string BUAbbreviation;
        // Key TextBox55 feeds BU_Abbreviation. The key numbers follow control IDs, not field
        // order, so the key-to-property mapping can only be traced through these reads.
        if (Request["TextBox55"] != null && Request["TextBox55"] != "")
        {
            BUAbbreviation = Request["TextBox55"].ToString();
        }
        else
        {
            BUAbbreviation = String.Empty;
        }
        //所属区域
        string BURregion;
        // This is the item value from Page_Load, which is the area name, or the placeholder text
        // if no region was chosen.
        if (Request["DropDownList1"] != null && Request["DropDownList1"] != "")
        {
            BURregion = Request["DropDownList1"].ToString();
        }
        else
        {
            BURregion = String.Empty;
        }
        //项目地址
        string BUProjectaddress;
        // The project address is free text from TextBox2, copied without trimming.
        if (Request["TextBox2"] != null && Request["TextBox2"] != "")
        {
            BUProjectaddress = Request["TextBox2"].ToString();
        }
        else
        {
            BUProjectaddress = String.Empty;
        }
        //售楼处地址
        string BUSellstaddress;
        // The sales-office address comes from TextBox3 under the same null-or-empty rule.
        if (Request["TextBox3"] != null && Request["TextBox3"] != "")
        {
            BUSellstaddress = Request["TextBox3"].ToString();
        }
        else
        {
            BUSellstaddress = String.Empty;
        }
        //楼盘状态("在售,在建,待建"):
        string BUXq;
        // buildStatus is a plain key, not a control-style ID. Whatever text is posted under it is
        // stored as is, with no check against the choices in the comment above.
        if (Request["buildStatus"] != null && Request["buildStatus"] != "")
        {
            BUXq = Request["buildStatus"].ToString();
        }
        else
        {
            BUXq = String.Empty;
        }
        //住宅类型("公寓,别墅,商铺,写字楼,其他"):
        string BUSalescondition;
        // The value posted as saleType goes to BU_Salescondition, again without any check against
        // a fixed list.
        if (Request["saleType"] != null && Request["saleType"] != "")
        {
            BUSalescondition = Request["saleType"].ToString();
        }
        else
        {
            BUSalescondition = String.Empty;
        }
        //物业类型：（"a普通住宅,b公寓,c写字楼,d商铺,e经济适用房,f别墅,g个人住房,h商住楼,i住宅底商,k酒店式公寓,w其他"）
        //1
        string wuye;
        // Keys cblwuye:0 through cblwuye:6 cover seven boxes. An unchecked box posts nothing, so
        // its key is null and its slot stays empty. A checked box contributes whatever value the
        // browser posts for it.
        if (Request["cblwuye:0"] != null && Request["cblwuye:0"] != "")
        {
            wuye = Request["cblwuye:0"].ToString();
        }
        else
        {
            // An unchecked box and an absent key cannot be told apart; both give an empty slot.
            wuye = String.Empty;
        }
        //2
        string wuye1;
        if (Request["cblwuye:1"] != null && Request["cblwuye:1"] != "")
        {
            wuye1 = Request["cblwuye:1"].ToString();
        }
        else
        {
            wuye1 = String.Empty;
        }
        //3
        string wuye2;
        if (Request["cblwuye:2"] != null && Request["cblwuye:2"] != "")
        {
            wuye2 = Request["cblwuye:2"].ToString();
        }
        else
        {
            wuye2 = String.Empty;
        }
        //4
        string wuye3;
        if (Request["cblwuye:3"] != null && Request["cblwuye:3"] != "")
        {
            wuye3 = Request["cblwuye:3"].ToString();
        }
        else
        {
            wuye3 = String.Empty;
        }
        //5
        string wuye4;
        if (Request["cblwuye:4"] != null && Request["cblwuye:4"] != "")
        {
            wuye4 = Request["cblwuye:4"].ToString();
        }
        else
        {
            wuye4 = String.Empty;
        }
        //6
        string wuye5;
        if (Request["cblwuye:5"] != null && Request["cblwuye:5"] != "")
        {
            wuye5 = Request["cblwuye:5"].ToString();
        }
        else
        {
            wuye5 = String.Empty;
        }
        //7
        string wuye6;
        // The seven values are joined below with six commas no matter which boxes are checked. If
        // only box 0 posts x and box 2 posts y, BUPropertytype is "x,,y,,,,". With nothing checked
        // it is ",,,,,," rather than an empty string.
        if (Request["cblwuye:6"] != null && Request["cblwuye:6"] != "")
        {
            wuye6 = Request["cblwuye:6"].ToString();
        }
        else
        {
            // Index 6 is the last property-type key read; a box at index 7 or higher would be
            // dropped.
            wuye6 = String.Empty;
        }
        //对物业类型加（，）
        string BUPropertytype = wuye + "," + wuye1 + "," + wuye2 + "," + wuye3 + "," + wuye4 + "," + wuye5 + "," + wuye6;
        //建筑形式：a板状,b塔状,c板塔结合,d别墅,e砖混,f框架,g排(联)屋（"a板状,b塔状,c板塔结合,d别墅,e砖混,f框架,g排(联)屋"）
        string jzxsa;
        // Thirteen keys, cbllp_architecturetype:0 to :12, are read, and BUConstructionform joins
        // them with twelve commas. The string therefore always has thirteen slots, in box-index
        // order.
        if (Request["cbllp_architecturetype:0"] != null && Request["cbllp_architecturetype:0"] != "")
        {
            jzxsa = Request["cbllp_architecturetype:0"].ToString();
        }
        else
        {
            jzxsa = String.Empty;
        }
        // Each following local reads the next index under the same null-or-empty rule, so a slot's
        // position in the joined string is its box index.
        string jzxsb;
        if (Request["cbllp_architecturetype:1"] != null && Request["cbllp_architecturetype:1"] != "")
        {
            jzxsb = Request["cbllp_architecturetype:1"].ToString();
        }
        else
        {
            jzxsb = String.Empty;
        }
        string jzxsc;
        if (Request["cbllp_architecturetype:2"] != null && Request["cbllp_architecturetype:2"] != "")
        {
            jzxsc = Request["cbllp_architecturetype:2"].ToString();
        }
        else
        {
            jzxsc = String.Empty;
        }
        string jzxsd;
        if (Request["cbllp_architecturetype:3"] != null && Request["cbllp_architecturetype:3"] != "")
        {
            jzxsd = Request["cbllp_architecturetype:3"].ToString();
        }
        else
        {
            jzxsd = String.Empty;
        }
        string jzxse;
        if (Request["cbllp_architecturetype:4"] != null && Request["cbllp_architecturetype:4"] != "")
        {
            jzxse = Request["cbllp_architecturetype:4"].ToString();
        }
        else
        {
            jzxse = String.Empty;
        }
        string jzxsf;
        if (Request["cbllp_architecturetype:5"] != null && Request["cbllp_architecturetype:5"] != "")
        {
            jzxsf = Request["cbllp_architecturetype:5"].ToString();
        }
        else
        {
            jzxsf = String.Empty;
        }
        string jzxsg;
        if (Request["cbllp_architecturetype:6"] != null && Request["cbllp_architecturetype:6"] != "")
        {
            jzxsg = Request["cbllp_architecturetype:6"].ToString();
        }
        else
        {
            jzxsg = String.Empty;
        }
        string jzxsh;
        // From index 7 on, the reads continue the same way. A slot is filled only when a value is
        // posted under that exact key.
        if (Request["cbllp_architecturetype:7"] != null && Request["cbllp_architecturetype:7"] != "")
        {
            jzxsh = Request["cbllp_architecturetype:7"].ToString();
        }
        else
        {
            jzxsh = String.Empty;
        }
        string jzxsi;
        if (Request["cbllp_architecturetype:8"] != null && Request["cbllp_architecturetype:8"] != "")
        {
            jzxsi = Request["cbllp_architecturetype:8"].ToString();
        }
        else
        {
            jzxsi = String.Empty;
        }
        string jzxsj;
        if (Request["cbllp_architecturetype:9"] != null && Request["cbllp_architecturetype:9"] != "")
        {
            jzxsj = Request["cbllp_architecturetype:9"].ToString();
        }
        else
        {
            jzxsj = String.Empty;
        }
        string jzxsk;
        // Index 10. The last key read is :12; anything posted under a higher index does not reach
        // BUConstructionform.
        if (Request["cbllp_architecturetype:10"] != null && Request["cbllp_architecturetype:10"] != "")
        {
            jzxsk = Request["cbllp_architecturetype:10"].ToString();
        }
        else
        {
            jzxsk = String.Empty;
        }
        string jzxsl;
        if (Request["cbllp_architecturetype:11"] != null && Request["cbllp_architecturetype:11"] != "")
        {
            jzxsl = Request["cbllp_architecturetype:11"].ToString();
        }
        else
        {
            jzxsl = String.Empty;
        }
        string jzxsm;
        if (Request["cbllp_architecturetype:12"] != null && Request["cbllp_architecturetype:12"] != "")
        {
            jzxsm = Request["cbllp_architecturetype:12"].ToString();
        }
        else
        {
            jzxsm = String.Empty;
        }
        //对建筑形式加（，）
        string BUConstructionform = jzxsa + "," + jzxsb + "," + jzxsc + "," + jzxsd + "," + jzxse + "," + jzxsf + "," + jzxsg + "," +
         jzxsh + "," + jzxsi + "," + jzxsj + "," + jzxsk + "," + jzxsl + "," + jzxsm;
        //朝向(朝南,朝东,朝西,朝北,东南,东北,东西南北,东南西北,西北,西南等)
        string BUFaces;
        // Orientation is free text from TextBox5, not a choice list, so any wording the user types
        // is stored.
        if (Request["TextBox5"] != null && Request["TextBox5"] != "")
        {
            BUFaces = Request["TextBox5"].ToString();
        }
        else
        {
            BUFaces = String.Empty;
        }
        //(简装修，中装修，精装修，豪装修等)
        string BURepair;
        // The decoration level is DropDownList3's posted value. Page_Load does not fill this list,
        // so the possible values are set outside this file's code.
        if (Request["DropDownList3"] != null && Request["DropDownList3"] != "")
        {
            BURepair = Request["DropDownList3"].ToString();
        }
        else
        {
            BURepair = String.Empty;
        }
        //物业费:元/平米/月
        string BUPropertyexpense;
        // From the property fee on, numeric fields stay strings. The unit given in the field
        // comment is neither checked nor added.
        if (Request["TextBox6"] != null && Request["TextBox6"] != "")
        {
            BUPropertyexpense = Request["TextBox6"].ToString();
        }
        else
        {
            BUPropertyexpense = String.Empty;
        }
        //总户数
        string BUHousequantity;
        // The household count is kept as typed, so a value with separators or words stays in that
        // form.
        if (Request["TextBox7"] != null && Request["TextBox7"] != "")
        {
            BUHousequantity = Request["TextBox7"].ToString();
        }
        else
        {
            BUHousequantity = String.Empty;
        }
        //开盘日期
        string BUOpeningdate;
        // The opening date is not parsed, so no format is enforced and a badly formed date cannot
        // throw here.
        if (Request["TextBox8"] != null && Request["TextBox8"] != "")
        {
            BUOpeningdate = Request["TextBox8"].ToString();
        }
        else
        {
            BUOpeningdate = String.Empty;
        }
        //入住日期：****年**月
        string BUEntersdate;
        // The move-in date matches the year-month pattern in the comment above only if the user
        // types it that way.
        if (Request["TextBox9"] != null && Request["TextBox9"] != "")
        {
            BUEntersdate = Request["TextBox9"].ToString();
        }
        else
        {
            BUEntersdate = String.Empty;
        }
        //起始价格:50
        string BUStartingprice;
        // The start, highest and average prices are never compared, so a start price above the
        // highest price passes through unchanged.
        if (Request["TextBox10"] != null && Request["TextBox10"] != "")
        {
            BUStartingprice = Request["TextBox10"].ToString();
        }
        else
        {
            BUStartingprice = String.Empty;
        }
        //最高价格
        string BUHeightprice;
        if (Request["TextBox11"] != null && Request["TextBox11"] != "")
        {
            BUHeightprice = Request["TextBox11"].ToString();
        }
        else
        {
            BUHeightprice = String.Empty;
        }
        //均价
        string BUAvgprice;
        if (Request["TextBox12"] != null && Request["TextBox12"] != "")
        {
            BUAvgprice = Request["TextBox12"].ToString();
        }
        else
        {
            BUAvgprice = String.Empty;
        }
        //均价单位
        string BUUnit;
        // unit is read under a plain key and stored as BU_Unit, next to the average price it
        // qualifies.
        if (Request["unit"] != null && Request["unit"] != "")
        {
            BUUnit = Request["unit"].ToString();
        }
        else
        {
            BUUnit = String.Empty;
        }
        //主力面积
        string BUArea;
        // Main unit area and floor space are stored as text, with whatever unit the user types.
        if (Request["TextBox13"] != null && Request["TextBox13"] != "")
        {
            BUArea = Request["TextBox13"].ToString();
        }
        else
        {
            BUArea = String.Empty;
        }
        //占地面积
        string BUFloorspace;
        if (Request["TextBox14"] != null && Request["TextBox14"] != "")
        {
            BUFloorspace = Request["TextBox14"].ToString();
        }
        else
        {
            BUFloorspace = String.Empty;
        }
        // Declared before its parts are read and assigned once, after all four payment keys have
        // been collected.
        string BUPaymentmethod;
        //首付一次 
        //合按揭
        //分期付5
        //商业分期
        string fukuanfangshi1;
        // Payment keys :0 to :3 make a four-slot string. Checking only the last box, which posts
        // x, gives ",,,x".
        if (Request["cbllp_payment:0"] != null && Request["cbllp_payment:0"] != "")
        {
            fukuanfangshi1 = Request["cbllp_payment:0"].ToString();
        }
        else
        {
            fukuanfangshi1 = String.Empty;
        }
        string fukuanfangshi2;
        if (Request["cbllp_payment:1"] != null && Request["cbllp_payment:1"] != "")
        {
            fukuanfangshi2 = Request["cbllp_payment:1"].ToString();
        }
        else
        {
            fukuanfangshi2 = String.Empty;
        }
        string fukuanfangshi3;
        if (Request["cbllp_payment:2"] != null && Request["cbllp_payment:2"] != "")
        {
            fukuanfangshi3 = Request["cbllp_payment:2"].ToString();
        }
        else
        {
            fukuanfangshi3 = String.Empty;
        }
        string fukuanfangshi4;
        if (Request["cbllp_payment:3"] != null && Request["cbllp_payment:3"] != "")
        {
            fukuanfangshi4 = Request["cbllp_payment:3"].ToString();
        }
        else
        {
            fukuanfangshi4 = String.Empty;
        }
        // The three commas are always present, so with no box checked BUPaymentmethod is ",,," and
        // never an empty string.
        BUPaymentmethod = fukuanfangshi1 + "," + fukuanfangshi2 + "," + fukuanfangshi3 + "," + fukuanfangshi4;
        //楼盘热线
        string BUHotline;
        if (Request["TextBox18"] != null && Request["TextBox18"] != "")
        {
            BUHotline = Request["TextBox18"].ToString();
        }
        else
        {
            BUHotline = String.Empty;
        }
        //楼盘简介
        string BUProjectsynopsis;
        // The synopsis is taken whole, with no length limit or trimming in this handler.
        if (Request["TextBox20"] != null && Request["TextBox20"] != "")
        {
            BUProjectsynopsis = Request["TextBox20"].ToString();
        }
        else
        {
            BUProjectsynopsis = String.Empty;
        }
        //规划许可证号
        string BUPermit;
        if (Request["TextBox21"] != null && Request["TextBox21"] != "")
        {
            BUPermit = Request["TextBox21"].ToString();
        }
        else
        {
            BUPermit = String.Empty;
        }
        //容积率
        string BUVolumerate;
        // Plot ratio and greening rate are stored as typed, with or without a percent sign.
        if (Request["TextBox22"] != null && Request["TextBox22"] != "")
        {
            BUVolumerate = Request["TextBox22"].ToString();
        }
        else
        {
            BUVolumerate = String.Empty;
        }
        //绿化率
        string BUAfforestationrate;
        if (Request["TextBox23"] != null && Request["TextBox23"] != "")
        {
            BUAfforestationrate = Request["TextBox23"].ToString();
        }
        else
        {
            BUAfforestationrate = String.Empty;
        }
        //停车位
        string BUBerth;
        if (Request["TextBox24"] != null && Request["TextBox24"] != "")
        {
            BUBerth = Request["TextBox24"].ToString();
        }
        else
        {
            BUBerth = String.Empty;
        }
        //栋尤
        string BUMainhousehold;
        // TextBox25 feeds BU_Mainhousehold.
        if (Request["TextBox25"] != null && Request["TextBox25"] != "")
        {
            BUMainhousehold = Request["TextBox25"].ToString();
        }
        else
        {
            BUMainhousehold = String.Empty;
        }
        //楼层状况
        string BUFloorcondition;
        if (Request["TextBox26"] != null && Request["TextBox26"] != "")
        {
            BUFloorcondition = Request["TextBox26"].ToString();
        }
        else
        {
            BUFloorcondition = String.Empty;
        }
        //交通状况
        string BUTransportation;
        // Transport, commerce, education and medical fields are each single free-text keys,
        // TextBox27 to TextBox30 in order.
        if (Request["TextBox27"] != null && Request["TextBox27"] != "")
        {
            BUTransportation = Request["TextBox27"].ToString();
        }
        else
        {
            BUTransportation = String.Empty;
        }
        //商业
        string BUTrade;
        if (Request["TextBox28"] != null && Request["TextBox28"] != "")
        {
            BUTrade = Request["TextBox28"].ToString();
        }
        else
        {
            BUTrade = String.Empty;
        }
        //教育资源
        string BUEducation;
        if (Request["TextBox29"] != null && Request["TextBox29"] != "")
        {
            BUEducation = Request["TextBox29"].ToString();
        }
        else
        {
            BUEducation = String.Empty;
        }
        //医疗
        string BUMedicalservice;
        if (Request["TextBox30"] != null && Request["TextBox30"] != "")
        {
            BUMedicalservice = Request["TextBox30"].ToString();
        }
        else
        {
            BUMedicalservice = String.Empty;
        }
        //配套设施:银行(a中国银行,b建设银行,c工商银行,d招商银行,e浦发银行,f兴业银行,g交通银行,h光大银行,
        //i中信银行,j农行,k其他银行,t邮局);
        string peitaoshebeia;
        // Bank keys run from cbllp_bank:0 to :15, sixteen in all, and BUBank joins them with
        // fifteen commas. Slots whose key is not posted stay empty, so the string always has
        // sixteen positions.
        if (Request["cbllp_bank:0"] != null && Request["cbllp_bank:0"] != "")
        {
            peitaoshebeia = Request["cbllp_bank:0"].ToString();
        }
        else
        {
            peitaoshebeia = String.Empty;
        }
        string peitaoshebeib;
        if (Request["cbllp_bank:1"] != null && Request["cbllp_bank:1"] != "")
        {
            peitaoshebeib = Request["cbllp_bank:1"].ToString();
        }
        else
        {
            peitaoshebeib = String.Empty;
        }
        string peitaoshebeic;
        if (Request["cbllp_bank:2"] != null && Request["cbllp_bank:2"] != "")
        {
            peitaoshebeic = Request["cbllp_bank:2"].ToString();
        }
        else
        {
            peitaoshebeic = String.Empty;
        }
        string peitaoshebeid;
        if (Request["cbllp_bank:3"] != null && Request["cbllp_bank:3"] != "")
        {
            peitaoshebeid = Request["cbllp_bank:3"].ToString();
        }
        else
        {
            peitaoshebeid = String.Empty;
        }
        string peitaoshebeie;
        if (Request["cbllp_bank:4"] != null && Request["cbllp_bank:4"] != "")
        {
            peitaoshebeie = Request["cbllp_bank:4"].ToString();
        }
        else
        {
            peitaoshebeie = String.Empty;
        }
        string peitaoshebeif;
        if (Request["cbllp_bank:5"] != null && Request["cbllp_bank:5"] != "")
        {
            peitaoshebeif = Request["cbllp_bank:5"].ToString();
        }
        else
        {
            peitaoshebeif = String.Empty;
        }
        string peitaoshebeig;
        if (Request["cbllp_bank:6"] != null && Request["cbllp_bank:6"] != "")
        {
            peitaoshebeig = Request["cbllp_bank:6"].ToString();
        }
        else
        {
            peitaoshebeig = String.Empty;
        }
        string peitaoshebeih;
        if (Request["cbllp_bank:7"] != null && Request["cbllp_bank:7"] != "")
        {
            peitaoshebeih = Request["cbllp_bank:7"].ToString();
        }
        else
        {
            peitaoshebeih = String.Empty;
        }
        string peitaoshebeii;
        if (Request["cbllp_bank:8"] != null && Request["cbllp_bank:8"] != "")
        {
            peitaoshebeii = Request["cbllp_bank:8"].ToString();
        }
        else
        {
            peitaoshebeii = String.Empty;
        }
        string peitaoshebeij;
        if (Request["cbllp_bank:9"] != null && Request["cbllp_bank:9"] != "")
        {
            peitaoshebeij = Request["cbllp_bank:9"].ToString();
        }
        else
        {
            peitaoshebeij = String.Empty;
        }
        string peitaoshebeik;
        if (Request["cbllp_bank:10"] != null && Request["cbllp_bank:10"] != "")
        {
            peitaoshebeik = Request["cbllp_bank:10"].ToString();
        }
        else
        {
            peitaoshebeik = String.Empty;
        }
        string peitaoshebeil;
        if (Request["cbllp_bank:11"] != null && Request["cbllp_bank:11"] != "")
        {
            peitaoshebeil = Request["cbllp_bank:11"].ToString();
        }
        else
        {
            peitaoshebeil = String.Empty;
        }
        string peitaoshebeim;
        if (Request["cbllp_bank:12"] != null && Request["cbllp_bank:12"] != "")
        {
            peitaoshebeim = Request["cbllp_bank:12"].ToString();
        }
        else
        {
            peitaoshebeim = String.Empty;
        }
        string peitaoshebeio;
        if (Request["cbllp_bank:13"] != null && Request["cbllp_bank:13"] != "")
        {
            peitaoshebeio = Request["cbllp_bank:13"].ToString();
        }
        else
        {
            peitaoshebeio = String.Empty;
        }
        string peitaoshebeip;
        if (Request["cbllp_bank:14"] != null && Request["cbllp_bank:14"] != "")
        {
            peitaoshebeip = Request["cbllp_bank:14"].ToString();
        }
        else
        {
            peitaoshebeip = String.Empty;
        }
        // Index 15 is the last bank key read; the joined string ends with this slot.
        string peitaoshebeiq;
        if (Request["cbllp_bank:15"] != null && Request["cbllp_bank:15"] != "")
        {
            peitaoshebeiq = Request["cbllp_bank:15"].ToString();
        }
        else
        {
            peitaoshebeiq = String.Empty;
        }
        //对银行加（，）
        string BUBank = peitaoshebeia + "," + peitaoshebeib + "," + peitaoshebeic + "," + peitaoshebeid + "," + peitaoshebeie + "," +
        peitaoshebeif + "," + peitaoshebeig + "," + peitaoshebeih + "," + peitaoshebeii + "," + peitaoshebeij + "," + peitaoshebeik + "," +
        peitaoshebeil + "," + peitaoshebeim + "," + peitaoshebeio + "," + peitaoshebeip + "," + peitaoshebeiq;
        //工程做法:建筑结构:(a全现浇结构,b砖混(内砖外现浇),c钢结构,d钢筋混凝土结构,e砖混结构,f框架结构)
        string gczfa;
        // Structure keys :0 to :5 give a six-slot string with five commas. If boxes 1 and 5 post p
        // and q, BUStructure is ",p,,,,q".
        if (Request["cbllp_structure:0"] != null && Request["cbllp_structure:0"] != "")
        {
            gczfa = Request["cbllp_structure:0"].ToString();
        }
        else
        {
            gczfa = String.Empty;
        }
        string gczfb;
        if (Request["cbllp_structure:1"] != null && Request["cbllp_structure:1"] != "")
        {
            gczfb = Request["cbllp_structure:1"].ToString();
        }
        else
        {
            gczfb = String.Empty;
        }
        string gczfc;
        if (Request["cbllp_structure:2"] != null && Request["cbllp_structure:2"] != "")
        {
            gczfc = Request["cbllp_structure:2"].ToString();
        }
        else
        {
            gczfc = String.Empty;
        }
        string gczfd;
        if (Request["cbllp_structure:3"] != null && Request["cbllp_structure:3"] != "")
        {
            gczfd = Request["cbllp_structure:3"].ToString();
        }
        else
        {
            gczfd = String.Empty;
        }
        string gczfe;
        if (Request["cbllp_structure:4"] != null && Request["cbllp_structure:4"] != "")
        {
            gczfe = Request["cbllp_structure:4"].ToString();
        }
        else
        {
            gczfe = String.Empty;
        }
        string gczff;
        if (Request["cbllp_structure:5"] != null && Request["cbllp_structure:5"] != "")
        {
            gczff = Request["cbllp_structure:5"].ToString();
        }
        else
        {
            gczff = String.Empty;
        }
        //对建筑结构加（，）
        string BUStructure = gczfa + "," + gczfb + "," + gczfc + "," + gczfd + "," + gczfe + "," + gczff;
        //工程做法:窗户外墙面:(a断桥铝门窗,b断桥铝门窗,c钢制门窗,d节能铝合金窗)
        string gczgb;
        // Window and door keys :0 to :3 are joined with three commas into BUWindowsanddoors, with
        // the slots in index order.
        if (Request["cbllp_windowdoor:0"] != null && Request["cbllp_windowdoor:0"] != "")
        {
            gczgb = Request["cbllp_windowdoor:0"].ToString();
        }
        else
        {
            gczgb = String.Empty;
        }
        string gczgc;
        if (Request["cbllp_windowdoor:1"] != null && Request["cbllp_windowdoor:1"] != "")
        {
            gczgc = Request["cbllp_windowdoor:1"].ToString();
        }
        else
        {
            gczgc = String.Empty;
        }
        string gczgd;
        if (Request["cbllp_windowdoor:2"] != null && Request["cbllp_windowdoor:2"] != "")
        {
            gczgd = Request["cbllp_windowdoor:2"].ToString();
        }
        else
        {
            gczgd = String.Empty;
        }
        string gczge;
        if (Request["cbllp_windowdoor:3"] != null && Request["cbllp_windowdoor:3"] != "")
        {
            gczge = Request["cbllp_windowdoor:3"].ToString();
        }
        else
        {
            gczge = String.Empty;
        }
        //对窗户外墙面加（，）
        string BUWindowsanddoors = gczgb + "," + gczgc + "," + gczgd + "," + gczge;
        //工程做法:给水系统：(统一供水)
        string gczha;
        // The water-supply group has four keys, :0 to :3, and four slots in BUWatersupply.
        if (Request["cbllp_water:0"] != null && Request["cbllp_water:0"] != "")
        {
            gczha = Request["cbllp_water:0"].ToString();
        }
        else
        {
            gczha = String.Empty;
        }
        string gczhb;
        if (Request["cbllp_water:1"] != null && Request["cbllp_water:1"] != "")
        {
            gczhb = Request["cbllp_water:1"].ToString();
        }
        else
        {
            gczhb = String.Empty;
        }
        string gczhc;
        if (Request["cbllp_water:2"] != null && Request["cbllp_water:2"] != "")
        {
            gczhc = Request["cbllp_water:2"].ToString();
        }
        else
        {
            gczhc = String.Empty;
        }
        string gczhd;
        if (Request["cbllp_water:3"] != null && Request["cbllp_water:3"] != "")
        {
            gczhd = Request["cbllp_water:3"].ToString();
        }
        else
        {
            gczhd = String.Empty;
        }
        //对给水系统加（，）
        string BUWatersupply = gczha + "," + gczhb + "," + gczhc + "," + gczhd;
        //工程做法:采暖系统：(a自供热锅炉房集中供热,b自供热锅炉房集中供热+本户电暖气,c自供热锅炉房集中供热+本户地暖,d自供热锅炉房集中供热+本户壁挂炉,
        //e市政集中供热+本户电暖气,f市政集中供热+本户壁挂炉,g市政集中供热+本户地暖,h地下热力网集中供热+本户电暖气,i已入市政中心实行集中供热+本户地暖,
        //j市政集中供热+本户电暖气+局部空调,k市政集中供热+本户壁挂炉+局部空调)
        string gczia;
        // Heating reads eleven keys, :0 to :10, and BUHeating has ten commas. If only index 10
        // posts z, the result is ",,,,,,,,,,z".
        if (Request["cbllp_heating:0"] != null && Request["cbllp_heating:0"] != "")
        {
            gczia = Request["cbllp_heating:0"].ToString();
        }
        else
        {
            gczia = String.Empty;
        }
        string gczib;
        if (Request["cbllp_heating:1"] != null && Request["cbllp_heating:1"] != "")
        {
            gczib = Request["cbllp_heating:1"].ToString();
        }
        else
        {
            gczib = String.Empty;
        }
        string gczic;
        if (Request["cbllp_heating:2"] != null && Request["cbllp_heating:2"] != "")
        {
            gczic = Request["cbllp_heating:2"].ToString();
        }
        else
        {
            gczic = String.Empty;
        }
        string gczid;
        if (Request["cbllp_heating:3"] != null && Request["cbllp_heating:3"] != "")
        {
            gczid = Request["cbllp_heating:3"].ToString();
        }
        else
        {
            gczid = String.Empty;
        }
        string gczie;
        if (Request["cbllp_heating:4"] != null && Request["cbllp_heating:4"] != "")
        {
            gczie = Request["cbllp_heating:4"].ToString();
        }
        else
        {
            gczie = String.Empty;
        }
        string gczif;
        if (Request["cbllp_heating:5"] != null && Request["cbllp_heating:5"] != "")
        {
            gczif = Request["cbllp_heating:5"].ToString();
        }
        else
        {
            gczif = String.Empty;
        }
        string gczig;
        if (Request["cbllp_heating:6"] != null && Request["cbllp_heating:6"] != "")
        {
            gczig = Request["cbllp_heating:6"].ToString();
        }
        else
        {
            gczig = String.Empty;
        }
        string gczih;
        if (Request["cbllp_heating:7"] != null && Request["cbllp_heating:7"] != "")
        {
            gczih = Request["cbllp_heating:7"].ToString();
        }
        else
        {
            gczih = String.Empty;
        }
        string gczii;
        if (Request["cbllp_heating:8"] != null && Request["cbllp_heating:8"] != "")
        {
            gczii = Request["cbllp_heating:8"].ToString();
        }
        else
        {
            gczii = String.Empty;
        }
        string gczij;
        if (Request["cbllp_heating:9"] != null && Request["cbllp_heating:9"] != "")
        {
            gczij = Request["cbllp_heating:9"].ToString();
        }
        else
        {
            gczij = String.Empty;
        }
        string gczik;
        if (Request["cbllp_heating:10"] != null && Request["cbllp_heating:10"] != "")
        {
            gczik = Request["cbllp_heating:10"].ToString();
        }
        else
        {
            gczik = String.Empty;
        }
        //对采暖系统加（，）
        string BUHeating = gczia + "," + gczib + "," + gczic + "," + gczid + "," + gczie + "," + gczif + "," + gczig + "," +
        gczih + "," + gczii + "," + gczij + "," + gczik;
        //工程做法:保安系统
        //a电子监控系统,b可视对讲门禁,c家庭远程防盗报警系统,d已实行全日制24小时保安服务
        string gczla;
        // The security group has four keys, :0 to :3, joined with three commas into BUSafe.
        if (Request["cbllp_security:0"] != null && Request["cbllp_security:0"] != "")
        {
            gczla = Request["cbllp_security:0"].ToString();
        }
        else
        {
            gczla = String.Empty;
        }
        string gczlb;
        if (Request["cbllp_security:1"] != null && Request["cbllp_security:1"] != "")
        {
            gczlb = Request["cbllp_security:1"].ToString();
        }
        else
        {
            gczlb = String.Empty;
        }
        string gczlc;
        if (Request["cbllp_security:2"] != null && Request["cbllp_security:2"] != "")
        {
            gczlc = Request["cbllp_security:2"].ToString();
        }
        else
        {
            gczlc = String.Empty;
        }
        string gczld;
        if (Request["cbllp_security:3"] != null && Request["cbllp_security:3"] != "")
        {
            gczld = Request["cbllp_security:3"].ToString();
        }
        else
        {
            gczld = String.Empty;
        }
        //对保安系统加（，）
        string BUSafe = gczla + "," + gczlb + "," + gczlc + "," + gczld;
        //工程做法:每个居室预留以下接口4个：
        //a电话,b宽带,c有线电视，d监控
        string gczxa;
        // The net group reads six keys, :0 to :5, and BUNetwork has five commas, so it keeps six
        // positions even when fewer boxes exist on the form.
        if (Request["cbllp_net:0"] != null && Request["cbllp_net:0"] != "")
        {
            gczxa = Request["cbllp_net:0"].ToString();
        }
        else
        {
            gczxa = String.Empty;
        }
        string gczxb;
        if (Request["cbllp_net:1"] != null && Request["cbllp_net:1"] != "")
        {
            gczxb = Request["cbllp_net:1"].ToString();
        }
        else
        {
            gczxb = String.Empty;
        }
        string gczxc;
        if (Request["cbllp_net:2"] != null && Request["cbllp_net:2"] != "")
        {
            gczxc = Request["cbllp_net:2"].ToString();
        }
        else
        {
            gczxc = String.Empty;
        }
        string gczxd;
        if (Request["cbllp_net:3"] != null && Request["cbllp_net:3"] != "")
        {
            gczxd = Request["cbllp_net:3"].ToString();
        }
        else
        {
            gczxd = String.Empty;
        }
        string gczxe;
        if (Request["cbllp_net:4"] != null && Request["cbllp_net:4"] != "")
        {
            gczxe = Request["cbllp_net:4"].ToString();
        }
        else
        {
            gczxe = String.Empty;
        }
        string gczxf;
        if (Request["cbllp_net:5"] != null && Request["cbllp_net:5"] != "")
        {
            gczxf = Request["cbllp_net:5"].ToString();
        }
        else
        {
            gczxf = String.Empty;
        }
        //对通网系统加（，）
        string BUNetwork = gczxa + "," + gczxb + "," + gczxc + "," + gczxd + "," + gczxe + "," + gczxf;
        //工程做法:每个居室预留以下接口4个：
        //a电话,b宽带,c有线电视，d监控
        string gczta;
        // The communication group also reads six keys, under its own prefix cbllp_communication,
        // and is stored separately as BUCommunication with five commas.
        if (Request["cbllp_communication:0"] != null && Request["cbllp_communication:0"] != "")
        {
            gczta = Request["cbllp_communication:0"].ToString();
        }
        else
        {
            gczta = String.Empty;
        }
        string gcztb;
        if (Request["cbllp_communication:1"] != null && Request["cbllp_communication:1"] != "")
        {
            gcztb = Request["cbllp_communication:1"].ToString();
        }
        else
        {
            gcztb = String.Empty;
        }
        string gcztc;
        if (Request["cbllp_communication:2"] != null && Request["cbllp_communication:2"] != "")
        {
            gcztc = Request["cbllp_communication:2"].ToString();
        }
        else
        {
            gcztc = String.Empty;
        }
        string gcztd;
        if (Request["cbllp_communication:3"] != null && Request["cbllp_communication:3"] != "")
        {
            gcztd = Request["cbllp_communication:3"].ToString();
        }
        else
        {
            gcztd = String.Empty;
        }
        string gczte;
        if (Request["cbllp_communication:4"] != null && Request["cbllp_communication:4"] != "")
        {
            gczte = Request["cbllp_communication:4"].ToString();
        }
        else
        {
            gczte = String.Empty;
        }
        string gcztf;
        if (Request["cbllp_communication:5"] != null && Request["cbllp_communication:5"] != "")
        {
            gcztf = Request["cbllp_communication:5"].ToString();
        }
        else
        {
            gcztf = String.Empty;
        }
        //对通讯系统加（，）
        string BUCommunication = gczta + "," + gcztb + "," + gcztc + "," + gcztd + "," + gczte + "," + gcztf;
        //外墙面
        string BUOuterwall;
        // Outer and inner wall finishes are single text fields, TextBox33 and TextBox34.
        if (Request["TextBox33"] != null && Request["TextBox33"] != "")
        {
            BUOuterwall = Request["TextBox33"].ToString();
        }
        else
        {
            BUOuterwall = String.Empty;
        }
        //内墙面
        string BUInnerwall;
        if (Request["TextBox34"] != null && Request["TextBox34"] != "")
        {
            BUInnerwall = Request["TextBox34"].ToString();
        }
        else
        {
            BUInnerwall = String.Empty;
        }
        //供电
        string BUPowersupply;
        // The key numbers are not in field order here: power uses TextBox40 and gas uses
        // TextBox43, while kitchen, bathroom and hall come from TextBox36 to TextBox38. Matching
        // is by name only, so the read order does not matter.
        if (Request["TextBox40"] != null && Request["TextBox40"] != "")
        {
            BUPowersupply = Request["TextBox40"].ToString();
        }
        else
        {
            BUPowersupply = String.Empty;
        }
        //供气
        string BUAirfeed;
        if (Request["TextBox43"] != null && Request["TextBox43"] != "")
        {
            BUAirfeed = Request["TextBox43"].ToString();
        }
        else
        {
            BUAirfeed = String.Empty;
        }
        //厨房
        string BUKitchen;
        if (Request["TextBox36"] != null && Request["TextBox36"] != "")
        {
            BUKitchen = Request["TextBox36"].ToString();
        }
        else
        {
            BUKitchen = String.Empty;
        }
        //卫生间
        string BUBathroom;
        if (Request["TextBox37"] != null && Request["TextBox37"] != "")
        {
            BUBathroom = Request["TextBox37"].ToString();
        }
        else
        {
            BUBathroom = String.Empty;
        }
        //大厅
        string BUHall;
        if (Request["TextBox38"] != null && Request["TextBox38"] != "")
        {
            BUHall = Request["TextBox38"].ToString();
        }
        else
        {
            BUHall = String.Empty;
        }
        //消防
        string BUFireprevention;
        // The fire-safety field uses TextBox45, and elevator and other facilities follow with
        // TextBox39 and TextBox48.
        if (Request["TextBox45"] != null && Request["TextBox45"] != "")
        {
            BUFireprevention = Request["TextBox45"].ToString();
        }
        else
        {
            BUFireprevention = String.Empty;
        }
        //电梯
        string BUElevator;
        if (Request["TextBox39"] != null && Request["TextBox39"] != "")
        {
            BUElevator = Request["TextBox39"].ToString();
        }
        else
        {
            BUElevator = String.Empty;
        }
        //其他设施
        string BUOther;
        if (Request["TextBox48"] != null && Request["TextBox48"] != "")
        {
            BUOther = Request["TextBox48"].ToString();
        }
        else
        {
            BUOther = String.Empty;
        }
        //开发商
        string BUDeveloper;
        if (Request["TextBox49"] != null && Request["TextBox49"] != "")
        {
            BUDeveloper = Request["TextBox49"].ToString();
        }
        else
        {
            BUDeveloper = String.Empty;
        }
        //开发商网站
        string BUProwebsite;
        // The developer website is stored as text, with no URL format check.
        if (Request["TextBox50"] != null && Request["TextBox50"] != "")
        {
            BUProwebsite = Request["TextBox50"].ToString();
        }
        else
        {
            BUProwebsite = String.Empty;
        }
        //开发商电话
        string BUDeveloperTell;
        if (Request["TextBox51"] != null && Request["TextBox51"] != "")
        {
            BUDeveloperTell = Request["TextBox51"].ToString();
        }
        else
        {
            BUDeveloperTell = String.Empty;
        }
        //开发商传真
        string BUDeveloperFox;
        // The developer fax comes from TextBox52 and goes to BU_DeveloperFox.
        if (Request["TextBox52"] != null && Request["TextBox52"] != "")
        {
            BUDeveloperFox = Request["TextBox52"].ToString();
        }
        else
        {
            BUDeveloperFox = String.Empty;
        }
        //景观设计
        string BULandscapedesign;
        if (Request["TextBox53"] != null && Request["TextBox53"] != "")
        {
            BULandscapedesign = Request["TextBox53"].ToString();
        }
        else
        {
            BULandscapedesign = String.Empty;
        }
        //设计所设计
        string BUBusinessagent;
        if (Request["TextBox54"] != null && Request["TextBox54"] != "")
        {
            BUBusinessagent = Request["TextBox54"].ToString();
        }
        else
        {
            BUBusinessagent = String.Empty;
        }
        //物业公司
        string BUPropertycompany;
        // The property company is read from TextBox19, late in the list despite its low number;
        // only the key name ties it to the field.
        if (Request["TextBox19"] != null && Request["TextBox19"] != "")
        {
            BUPropertycompany = Request["TextBox19"].ToString();
        }
        else
        {
            BUPropertycompany = String.Empty;
        }
        //楼盘公告
        string BUBuildingannouncement;
        // The key is written Textbox60 with a lower-case b. The HttpRequest collections look up
        // keys without regard to case, so a control named TextBox60 still matches.
        if (Request["Textbox60"] != null && Request["Textbox60"] != "")
        {
            BUBuildingannouncement = Request["Textbox60"].ToString();
        }
        else
        {
            BUBuildingannouncement = String.Empty;
        }
        #endregion


        #region 对BuildingSell字段赋值
        // The model is created new, not loaded, so its values come only from this request's posted
        // fields and the session.
        cylaRex.Model.BuildingSell modDem = new cylaRex.Model.BuildingSell();
        // Each assignment copies the matching local from above. A field left blank sets the
        // property to an empty string, never to null.
        modDem.BU_Name = BUName;
        modDem.BU_Abbreviation = BUAbbreviation;
        modDem.BU_Region = BURregion;
        modDem.BU_Projectaddress = BUProjectaddress;
        modDem.BU_Sellstaddress = BUSellstaddress;
        modDem.BU_Xq = BUXq;
        modDem.BU_Salescondition = BUSalescondition;
        // The comma-joined checkbox strings go in here and in the later joined fields with their
        // fixed slot counts: 7 here and 13 for the construction form on the next line.
        modDem.BU_Propertytype = BUPropertytype;
        modDem.BU_Constructionform = BUConstructionform;
        modDem.BU_Faces = BUFaces;
        modDem.BU_Repair = BURepair;
        modDem.BU_Propertyexpense = BUPropertyexpense;
        modDem.BU_Housequantity = BUHousequantity;
        modDem.BU_Openingdate = BUOpeningdate;
        modDem.BU_Entersdate = BUEntersdate;
        modDem.BU_Startingprice = BUStartingprice;
        modDem.BU_Heightprice = BUHeightprice;
        modDem.BU_Avgprice = BUAvgprice;
        modDem.BU_Unit = BUUnit;
        modDem.BU_Area = BUArea;
        modDem.BU_Floorspace = BUFloorspace;
        // The payment string always has four slots and three commas, even when no payment box is
        // checked.
        modDem.BU_Paymentmethod = BUPaymentmethod;
        modDem.BU_Hotline = BUHotline;
        modDem.BU_Projectsynopsis = BUProjectsynopsis;
        modDem.BU_Permit = BUPermit;
        modDem.BU_Volumerate = BUVolumerate;
        modDem.BU_Afforestationrate = BUAfforestationrate;
        modDem.BU_Berth = BUBerth;
        modDem.BU_Mainhousehold = BUMainhousehold;
        modDem.BU_Floorcondition = BUFloorcondition;
        modDem.BU_Transportation = BUTransportation;
        modDem.BU_Trade = BUTrade;
        modDem.BU_Education = BUEducation;
        modDem.BU_Medicalservice = BUMedicalservice;
        // The bank string has sixteen slots. Structure, windows and doors, and water follow with
        // six, four and four slots.
        modDem.BU_Bank = BUBank;
        modDem.BU_Structure = BUStructure;
        modDem.BU_Windowsanddoors = BUWindowsanddoors;
        modDem.BU_Watersupply = BUWatersupply;
        // The heating string has eleven slots. Security, net and communication follow with four,
        // six and six slots.
        modDem.BU_Heating = BUHeating;
        modDem.BU_Safe = BUSafe;
        modDem.BU_Network = BUNetwork;
        modDem.BU_Communication = BUCommunication;
        modDem.BU_Outerwall = BUOuterwall;
        modDem.BU_Innerwall = BUInnerwall;
        modDem.BU_Powersupply = BUPowersupply;
        modDem.BU_Airfeed = BUAirfeed;
        modDem.BU_Kitchen = BUKitchen;
        modDem.BU_Bathroom = BUBathroom;
        modDem.BU_Hall = BUHall;
        modDem.BU_Fireprevention = BUFireprevention;
        modDem.BU_Elevator = BUElevator;
        modDem.BU_Other = BUOther;
        modDem.BU_Developer = BUDeveloper;
        modDem.BU_Prowebsite = BUProwebsite;
        modDem.BU_DeveloperTell = BUDeveloperTell;
        modDem.BU_DeveloperFox = BUDeveloperFox;
        modDem.BU_Landscapedesign = BULandscapedesign;
        modDem.BU_Businessagent = BUBusinessagent;
        modDem.BU_Propertycompany = BUPropertycompany;
        modDem.BU_Buildingannouncement = BUBuildingannouncement;
        // The int taken from Session adminid in Page_Load; it is 0 when the session has no such
        // entry.
        modDem.BU_ID = BU_ID;//所属用户
        // A new BLL object is created for each click.
        cylaRex.BLL.BuildingSell bl = new cylaRex.BLL.BuildingSell();
        // Update receives the whole model. No code after it reports an outcome, and any exception
        // it throws propagates out of this handler.
        bl.Update(modDem);
        #endregion
    }
}
