/*
 * Reads the posted fields of a building sale form, builds a cylaRex.Model.BuildingSell object from
 * them and, on POST requests only, passes it to cylaRex.BLL.BuildingSell.Update. Page_Load first
 * checks the session and sends the browser to ../../logion.aspx when the "admin" entry is missing.
 * It then takes the key of the record to update from the session "adminid" entry, not from the
 * form. Single-value inputs are copied as text. Each checkbox group is read box by box and joined
 * into one comma-separated string whose slots follow the box indexes. The members after Page_Load
 * give typed access to the form control, the profile and the application instance.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using cylaRex.Model;
using cylaRex.BLL;

public partial class Member_SellFlats_Updateinfo : System.Web.UI.Page
{
  
    /// <summary>
    /// Key of the record being updated, copied from Session["adminid"] on each request and written
    /// into Model.BU_ID just before the update. It is an instance field of the page, so its value
    /// lasts for one request only.
    /// </summary>
    private int BU_ID;
    /// <summary>
    /// Runs on every request, GET or POST, and does all of the page's work in order: session check,
    /// reading the form, building the model, then updating on POST. Because everything happens
    /// here, the update runs before any control event handlers that might be added later.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The request goes on only when the "admin" entry is present. Both session entries are
        // read before anything in the request is touched.
        if (Session["admin"] ==null||  Session["adminid"].ToString() == null)
        {
            // Response.Redirect with a single argument ends the response. None of the reading or
            // updating below runs for a visitor without the "admin" entry.
            Response.Redirect("../../logion.aspx");
        }
        // Convert.ToInt32 on an object turns a null into 0 and throws FormatException for text
        // that is not a whole number. The value chosen here decides which stored record Bll.Update
        // changes, whatever the form posted.
        BU_ID = Convert.ToInt32(Session["adminid"]);
        // Every field read below follows the same pattern. Request[key] looks the name up across
        // the query string, form, cookies and server variables. A missing key and an empty value
        // both become string.Empty, so later code never sees null, and it cannot tell "not sent"
        // from "sent empty".
        String BU_Name = Request["TextBox1"] != null && Request["TextBox1"] != "" ? Request["TextBox1"].ToString() : string.Empty;
        String BU_Abbreviation = Request["TextBox55"] != null && Request["TextBox55"] != "" ? Request["TextBox55"].ToString() : string.Empty;
        // The region comes from a drop-down and is stored as whatever value the browser posts for
        // it. This page does not check it against the list.
        String BU_Region = Request["DropDownList1"] != null && Request["DropDownList1"] != "" ? Request["DropDownList1"].ToString() : string.Empty;
        String BU_Projectaddress = Request["TextBox2"] != null && Request["TextBox2"] != "" ? Request["TextBox2"].ToString() : string.Empty;
        String BU_Sellstaddress = Request["TextBox3"] != null && Request["TextBox3"] != "" ? Request["TextBox3"].ToString() : string.Empty;
        // The keys "buildStatus" and "saleType" are plain input names, not TextBoxN-style names.
        // The markup has to post fields with exactly these names for the values to arrive.
        String BU_Xq = Request["buildStatus"] != null && Request["buildStatus"] != "" ? Request["buildStatus"].ToString() : string.Empty;
        String BU_Salescondition = Request["saleType"] != null && Request["saleType"] != "" ? Request["saleType"].ToString() : string.Empty;
        // Checkbox groups post each checked box under the group name, a colon and the box's
        // zero-based index. An unchecked box posts nothing, so its slot here becomes string.Empty.
        String Building0 = Request["cblwuye:0"] != null && Request["cblwuye:0"] != "" ? Request["cblwuye:0"].ToString() : string.Empty;
        String Building1 = Request["cblwuye:1"] != null && Request["cblwuye:1"] != "" ? Request["cblwuye:1"].ToString() : string.Empty;
        String Building2 = Request["cblwuye:2"] != null && Request["cblwuye:2"] != "" ? Request["cblwuye:2"].ToString() : string.Empty;
        String Building3 = Request["cblwuye:3"] != null && Request["cblwuye:3"] != "" ? Request["cblwuye:3"].ToString() : string.Empty;
        String Building4 = Request["cblwuye:4"] != null && Request["cblwuye:4"] != "" ? Request["cblwuye:4"].ToString() : string.Empty;
        String Building5 = Request["cblwuye:5"] != null && Request["cblwuye:5"] != "" ? Request["cblwuye:5"].ToString() : string.Empty;
        String Building6 = Request["cblwuye:6"] != null && Request["cblwuye:6"] != "" ? Request["cblwuye:6"].ToString() : string.Empty;
        // Joining all seven slots gives exactly six commas, whatever is checked, so a value's
        // position tells which box it came from. Example: only boxes 1 and 4 checked, posting "x"
        // and "y", gives ",x,,,y,,". Adding a box to the markup means adding a read and a slot
        // here, or its value is dropped.
        String BU_Propertytype = Building0 + "," + Building1 + "," + Building2 + "," + Building3 + "," + Building4 + "," + Building5 + "," + Building6;
        // The construction-form group is read the same way, for indexes 0 through 12. Boxes with a
        // higher index are ignored.
        String Tran0 = Request["cbllp_architecturetype:0"] != null && Request["cbllp_architecturetype:0"] != "" ? Request["cbllp_architecturetype:0"].ToString() : string.Empty;
        String Tran1 = Request["cbllp_architecturetype:1"] != null && Request["cbllp_architecturetype:1"] != "" ? Request["cbllp_architecturetype:1"].ToString() : string.Empty;
        String Tran2 = Request["cbllp_architecturetype:2"] != null && Request["cbllp_architecturetype:2"] != "" ? Request["cbllp_architecturetype:2"].ToString() : string.Empty;
        String Tran3 = Request["cbllp_architecturetype:3"] != null && Request["cbllp_architecturetype:3"] != "" ? Request["cbllp_architecturetype:3"].ToString() : string.Empty;
        String Tran4 = Request["cbllp_architecturetype:4"] != null && Request["cbllp_architecturetype:4"] != "" ? Request["cbllp_architecturetype:4"].ToString() : string.Empty;
        String Tran5 = Request["cbllp_architecturetype:5"] != null && Request["cbllp_architecturetype:5"] != "" ? Request["cbllp_architecturetype:5"].ToString() : string.Empty;
        String Tran6 = Request["cbllp_architecturetype:6"] != null && Request["cbllp_architecturetype:6"] != "" ? Request["cbllp_architecturetype:6"].ToString() : string.Empty;
        String Tran7 = Request["cbllp_architecturetype:7"] != null && Request["cbllp_architecturetype:7"] != "" ? Request["cbllp_architecturetype:7"].ToString() : string.Empty;
        String Tran8 = Request["cbllp_architecturetype:8"] != null && Request["cbllp_architecturetype:8"] != "" ? Request["cbllp_architecturetype:8"].ToString() : string.Empty;
        String Tran9 = Request["cbllp_architecturetype:9"] != null && Request["cbllp_architecturetype:9"] != "" ? Request["cbllp_architecturetype:9"].ToString() : string.Empty;
        String Tran10 = Request["cbllp_architecturetype:10"] != null && Request["cbllp_architecturetype:10"] != "" ? Request["cbllp_architecturetype:10"].ToString() : string.Empty;
        String Tran11 = Request["cbllp_architecturetype:11"] != null && Request["cbllp_architecturetype:11"] != "" ? Request["cbllp_architecturetype:11"].ToString() : string.Empty;
        String Tran12 = Request["cbllp_architecturetype:12"] != null && Request["cbllp_architecturetype:12"] != "" ? Request["cbllp_architecturetype:12"].ToString() : string.Empty;
        // Thirteen slots joined with twelve commas. With nothing checked the stored value is
        // twelve commas and no text.
        String BU_Constructionform = Tran0 + "," + Tran1 + "," + Tran2 + "," + Tran3 + "," + Tran4 + "," + Tran5 + "," + Tran6 + "," + Tran7 + "," + Tran8 + "," + Tran9 + "," + Tran10 + "," + Tran11 + "," + Tran12;
        // The text boxes below each map one posted name to one model property. The box number in
        // the key does not follow the order of the properties, so the pairing shown in each line
        // is the only record of which box feeds which field.
        String BU_Faces = Request["TextBox5"] != null && Request["TextBox5"] != "" ? Request["TextBox5"].ToString() : string.Empty;
        String BU_Repair = Request["DropDownList3"] != null && Request["DropDownList3"] != "" ? Request["DropDownList3"].ToString() : string.Empty;
        String BU_Propertyexpense = Request["TextBox6"] != null && Request["TextBox6"] != "" ? Request["TextBox6"].ToString() : string.Empty;
        String BU_Housequantity = Request["TextBox7"] != null && Request["TextBox7"] != "" ? Request["TextBox7"].ToString() : string.Empty;
        // The opening and move-in dates are kept as the text the user typed. This page parses no
        // date format.
        String BU_Openingdate = Request["TextBox8"] != null && Request["TextBox8"] != "" ? Request["TextBox8"].ToString() : string.Empty;
        String BU_Entersdate = Request["TextBox9"] != null && Request["TextBox9"] != "" ? Request["TextBox9"].ToString() : string.Empty;
        // Starting, highest and average price are also kept as raw text. No numeric check or
        // comparison between them happens here, so a highest price below the starting price passes
        // through unchanged.
        String BU_Startingprice = Request["TextBox10"] != null && Request["TextBox10"] != "" ? Request["TextBox10"].ToString() : string.Empty;
        String BU_Heightprice = Request["TextBox11"] != null && Request["TextBox11"] != "" ? Request["TextBox11"].ToString() : string.Empty;
        String BU_Avgprice = Request["TextBox12"] != null && Request["TextBox12"] != "" ? Request["TextBox12"].ToString() : string.Empty;
        // The unit comes from a field named "unit". It is stored on its own and is not combined
        // with the price text above.
        String BU_Unit = Request["unit"] != null && Request["unit"] != "" ? Request["unit"].ToString() : string.Empty;
        String BU_Area = Request["TextBox13"] != null && Request["TextBox13"] != "" ? Request["TextBox13"].ToString() : string.Empty;
        String BU_Floorspace = Request["TextBox14"] != null && Request["TextBox14"] != "" ? Request["TextBox14"].ToString() : string.Empty;
        // The payment group has four boxes, indexes 0 to 3.
        String payment0 = Request["cbllp_payment:0"] != null && Request["cbllp_payment:0"] != "" ? Request["cbllp_payment:0"].ToString() : string.Empty;
        String payment1 = Request["cbllp_payment:1"] != null && Request["cbllp_payment:1"] != "" ? Request["cbllp_payment:1"].ToString() : string.Empty;
        String payment2 = Request["cbllp_payment:2"] != null && Request["cbllp_payment:2"] != "" ? Request["cbllp_payment:2"].ToString() : string.Empty;
        String payment3 = Request["cbllp_payment:3"] != null && Request["cbllp_payment:3"] != "" ? Request["cbllp_payment:3"].ToString() : string.Empty;
        // Four slots joined with three commas. Example: only box 2 checked with value "z" gives
        // ",,z,".
        String BU_Paymentmethod = payment0 + "," + payment1 + "," + payment2 + "," + payment3;
        String BU_Hotline = Request["TextBox18"] != null && Request["TextBox18"] != "" ? Request["TextBox18"].ToString() : string.Empty;
        String BU_Projectsynopsis = Request["TextBox20"] != null && Request["TextBox20"] != "" ? Request["TextBox20"].ToString() : string.Empty;
        String BU_Permit = Request["TextBox21"] != null && Request["TextBox21"] != "" ? Request["TextBox21"].ToString() : string.Empty;
        String BU_Volumerate = Request["TextBox22"] != null && Request["TextBox22"] != "" ? Request["TextBox22"].ToString() : string.Empty;
        String BU_Afforestationrate = Request["TextBox23"] != null && Request["TextBox23"] != "" ? Request["TextBox23"].ToString() : string.Empty;
        String BU_Berth = Request["TextBox24"] != null && Request["TextBox24"] != "" ? Request["TextBox24"].ToString() : string.Empty;
        String BU_Mainhousehold = Request["TextBox25"] != null && Request["TextBox25"] != "" ? Request["TextBox25"].ToString() : string.Empty;
        String BU_Floorcondition = Request["TextBox26"] != null && Request["TextBox26"] != "" ? Request["TextBox26"].ToString() : string.Empty;
        String BU_Transportation = Request["TextBox27"] != null && Request["TextBox27"] != "" ? Request["TextBox27"].ToString() : string.Empty;
        String BU_Trade = Request["TextBox28"] != null && Request["TextBox28"] != "" ? Request["TextBox28"].ToString() : string.Empty;
        String BU_Education = Request["TextBox29"] != null && Request["TextBox29"] != "" ? Request["TextBox29"].ToString() : string.Empty;
        String BU_Medicalservice = Request["TextBox30"] != null && Request["TextBox30"] != "" ? Request["TextBox30"].ToString() : string.Empty;
        // The bank group is the largest checkbox list on the page, read for indexes 0 through 15.
        String BU_Bank0 = Request["cbllp_bank:0"] != null && Request["cbllp_bank:0"] != "" ? Request["cbllp_bank:0"].ToString() : string.Empty;
        String BU_Bank1 = Request["cbllp_bank:1"] != null && Request["cbllp_bank:1"] != "" ? Request["cbllp_bank:1"].ToString() : string.Empty;
        String BU_Bank2 = Request["cbllp_bank:2"] != null && Request["cbllp_bank:2"] != "" ? Request["cbllp_bank:2"].ToString() : string.Empty;
        String BU_Bank3 = Request["cbllp_bank:3"] != null && Request["cbllp_bank:3"] != "" ? Request["cbllp_bank:3"].ToString() : string.Empty;
        String BU_Bank4 = Request["cbllp_bank:4"] != null && Request["cbllp_bank:4"] != "" ? Request["cbllp_bank:4"].ToString() : string.Empty;
        String BU_Bank5 = Request["cbllp_bank:5"] != null && Request["cbllp_bank:5"] != "" ? Request["cbllp_bank:5"].ToString() : string.Empty;
        String BU_Bank6 = Request["cbllp_bank:6"] != null && Request["cbllp_bank:6"] != "" ? Request["cbllp_bank:6"].ToString() : string.Empty;
        String BU_Bank7 = Request["cbllp_bank:7"] != null && Request["cbllp_bank:7"] != "" ? Request["cbllp_bank:7"].ToString() : string.Empty;
        String BU_Bank8 = Request["cbllp_bank:8"] != null && Request["cbllp_bank:8"] != "" ? Request["cbllp_bank:8"].ToString() : string.Empty;
        String BU_Bank9 = Request["cbllp_bank:9"] != null && Request["cbllp_bank:9"] != "" ? Request["cbllp_bank:9"].ToString() : string.Empty;
        String BU_Bank10 = Request["cbllp_bank:10"] != null && Request["cbllp_bank:10"] != "" ? Request["cbllp_bank:10"].ToString() : string.Empty;
        String BU_Bank11 = Request["cbllp_bank:11"] != null && Request["cbllp_bank:11"] != "" ? Request["cbllp_bank:11"].ToString() : string.Empty;
        String BU_Bank12 = Request["cbllp_bank:12"] != null && Request["cbllp_bank:12"] != "" ? Request["cbllp_bank:12"].ToString() : string.Empty;
        String BU_Bank13 = Request["cbllp_bank:13"] != null && Request["cbllp_bank:13"] != "" ? Request["cbllp_bank:13"].ToString() : string.Empty;
        String BU_Bank14 = Request["cbllp_bank:14"] != null && Request["cbllp_bank:14"] != "" ? Request["cbllp_bank:14"].ToString() : string.Empty;
        String BU_Bank15 = Request["cbllp_bank:15"] != null && Request["cbllp_bank:15"] != "" ? Request["cbllp_bank:15"].ToString() : string.Empty;
        // Sixteen slots with fifteen commas. A reader of this value must split on commas and keep
        // empty entries to map values back to boxes. Splitting while dropping empties would lose
        // the box positions.
        String BU_Bank = BU_Bank0 + "," + BU_Bank1 + "," + BU_Bank2 + "," + BU_Bank3 + "," + BU_Bank4 + "," + BU_Bank5 + "," + BU_Bank6 + "," + BU_Bank7 + "," + BU_Bank8 + "," + BU_Bank9 + "," + BU_Bank10 + "," + BU_Bank11 + "," + BU_Bank12 + "," + BU_Bank13 + "," + BU_Bank14 + "," + BU_Bank15;
        // The structure group has six boxes, indexes 0 to 5.
        String Building_structure0 = Request["cbllp_structure:0"] != null && Request["cbllp_structure:0"] != "" ? Request["cbllp_structure:0"].ToString() : string.Empty;
        String Building_structure1 = Request["cbllp_structure:1"] != null && Request["cbllp_structure:1"] != "" ? Request["cbllp_structure:1"].ToString() : string.Empty;
        String Building_structure2 = Request["cbllp_structure:2"] != null && Request["cbllp_structure:2"] != "" ? Request["cbllp_structure:2"].ToString() : string.Empty;
        String Building_structure3 = Request["cbllp_structure:3"] != null && Request["cbllp_structure:3"] != "" ? Request["cbllp_structure:3"].ToString() : string.Empty;
        String Building_structure4 = Request["cbllp_structure:4"] != null && Request["cbllp_structure:4"] != "" ? Request["cbllp_structure:4"].ToString() : string.Empty;
        String Building_structure5 = Request["cbllp_structure:5"] != null && Request["cbllp_structure:5"] != "" ? Request["cbllp_structure:5"].ToString() : string.Empty;
        // Six slots joined with five commas, in box order.
        String BU_Structure = Building_structure0 + "," + Building_structure1 + "," + Building_structure2 + "," + Building_structure3 + "," + Building_structure4 + "," + Building_structure5;
        // The window and door group has four boxes, indexes 0 to 3.
        String BU_Windowsanddoors0 = Request["cbllp_windowdoor:0"] != null && Request["cbllp_windowdoor:0"] != "" ? Request["cbllp_windowdoor:0"].ToString() : string.Empty;
        String BU_Windowsanddoors1 = Request["cbllp_windowdoor:1"] != null && Request["cbllp_windowdoor:1"] != "" ? Request["cbllp_windowdoor:1"].ToString() : string.Empty;
        String BU_Windowsanddoors2 = Request["cbllp_windowdoor:2"] != null && Request["cbllp_windowdoor:2"] != "" ? Request["cbllp_windowdoor:2"].ToString() : string.Empty;
        String BU_Windowsanddoors3 = Request["cbllp_windowdoor:3"] != null && Request["cbllp_windowdoor:3"] != "" ? Request["cbllp_windowdoor:3"].ToString() : string.Empty;
        String BU_Windowsanddoors = BU_Windowsanddoors0 + "," + BU_Windowsanddoors1 + "," + BU_Windowsanddoors2 + "," + BU_Windowsanddoors3;
        // The water supply group has four boxes, read and joined like the groups above.
        String BU_Watersupply0 = Request["cbllp_water:0"] != null && Request["cbllp_water:0"] != "" ? Request["cbllp_water:0"].ToString() : string.Empty;
        String BU_Watersupply1 = Request["cbllp_water:1"] != null && Request["cbllp_water:1"] != "" ? Request["cbllp_water:1"].ToString() : string.Empty;
        String BU_Watersupply2 = Request["cbllp_water:2"] != null && Request["cbllp_water:2"] != "" ? Request["cbllp_water:2"].ToString() : string.Empty;
        String BU_Watersupply3 = Request["cbllp_water:3"] != null && Request["cbllp_water:3"] != "" ? Request["cbllp_water:3"].ToString() : string.Empty;
        String BU_Watersupply = BU_Watersupply0 + "," + BU_Watersupply1 + "," + BU_Watersupply2 + "," + BU_Watersupply3;
        // The heating group has eleven boxes, indexes 0 to 10.
        String BU_Heating0 = Request["cbllp_heating:0"] != null && Request["cbllp_heating:0"] != "" ? Request["cbllp_heating:0"].ToString() : string.Empty;
        String BU_Heating1 = Request["cbllp_heating:1"] != null && Request["cbllp_heating:1"] != "" ? Request["cbllp_heating:1"].ToString() : string.Empty;
        String BU_Heating2 = Request["cbllp_heating:2"] != null && Request["cbllp_heating:2"] != "" ? Request["cbllp_heating:2"].ToString() : string.Empty;
        String BU_Heating3 = Request["cbllp_heating:3"] != null && Request["cbllp_heating:3"] != "" ? Request["cbllp_heating:3"].ToString() : string.Empty;
        String BU_Heating4 = Request["cbllp_heating:4"] != null && Request["cbllp_heating:4"] != "" ? Request["cbllp_heating:4"].ToString() : string.Empty;
        String BU_Heating5 = Request["cbllp_heating:5"] != null && Request["cbllp_heating:5"] != "" ? Request["cbllp_heating:5"].ToString() : string.Empty;
        String BU_Heating6 = Request["cbllp_heating:6"] != null && Request["cbllp_heating:6"] != "" ? Request["cbllp_heating:6"].ToString() : string.Empty;
        String BU_Heating7 = Request["cbllp_heating:7"] != null && Request["cbllp_heating:7"] != "" ? Request["cbllp_heating:7"].ToString() : string.Empty;
        String BU_Heating8 = Request["cbllp_heating:8"] != null && Request["cbllp_heating:8"] != "" ? Request["cbllp_heating:8"].ToString() : string.Empty;
        String BU_Heating9 = Request["cbllp_heating:9"] != null && Request["cbllp_heating:9"] != "" ? Request["cbllp_heating:9"].ToString() : string.Empty;
        String BU_Heating10 = Request["cbllp_heating:10"] != null && Request["cbllp_heating:10"] != "" ? Request["cbllp_heating:10"].ToString() : string.Empty;
        // Eleven slots joined with ten commas. Example: only box 0 checked with "h" gives "h"
        // followed by ten commas.
        String BU_Heating = BU_Heating0 + "," + BU_Heating1 + "," + BU_Heating2 + "," + BU_Heating3 + "," + BU_Heating4 + "," + BU_Heating5 + "," + BU_Heating6 + "," + BU_Heating7 + "," + BU_Heating8 + "," + BU_Heating9 + "," + BU_Heating10;
        // The security group has four boxes, indexes 0 to 3, stored in BU_Safe.
        String BU_Safe0 = Request["cbllp_security:0"] != null && Request["cbllp_security:0"] != "" ? Request["cbllp_security:0"].ToString() : string.Empty;
        String BU_Safe1 = Request["cbllp_security:1"] != null && Request["cbllp_security:1"] != "" ? Request["cbllp_security:1"].ToString() : string.Empty;
        String BU_Safe2 = Request["cbllp_security:2"] != null && Request["cbllp_security:2"] != "" ? Request["cbllp_security:2"].ToString() : string.Empty;
        String BU_Safe3 = Request["cbllp_security:3"] != null && Request["cbllp_security:3"] != "" ? Request["cbllp_security:3"].ToString() : string.Empty;
        String BU_Safe = BU_Safe0 + "," + BU_Safe1 + "," + BU_Safe2 + "," + BU_Safe3;
        // The network group has six boxes, indexes 0 to 5.
        String BU_Network0 = Request["cbllp_net:0"] != null && Request["cbllp_net:0"] != "" ? Request["cbllp_net:0"].ToString() : string.Empty;
        String BU_Network1 = Request["cbllp_net:1"] != null && Request["cbllp_net:1"] != "" ? Request["cbllp_net:1"].ToString() : string.Empty;
        String BU_Network2 = Request["cbllp_net:2"] != null && Request["cbllp_net:2"] != "" ? Request["cbllp_net:2"].ToString() : string.Empty;
        String BU_Network3 = Request["cbllp_net:3"] != null && Request["cbllp_net:3"] != "" ? Request["cbllp_net:3"].ToString() : string.Empty;
        String BU_Network4 = Request["cbllp_net:4"] != null && Request["cbllp_net:4"] != "" ? Request["cbllp_net:4"].ToString() : string.Empty;
        String BU_Network5 = Request["cbllp_net:5"] != null && Request["cbllp_net:5"] != "" ? Request["cbllp_net:5"].ToString() : string.Empty;
        String BU_Network = BU_Network0 + "," + BU_Network1 + "," + BU_Network2 + "," + BU_Network3 + "," + BU_Network4 + "," + BU_Network5;
        // The communication group has six boxes, indexes 0 to 5.
        String BU_Communication0 = Request["cbllp_communication:0"] != null && Request["cbllp_communication:0"] != "" ? Request["cbllp_communication:0"].ToString() : string.Empty;
        String BU_Communication1 = Request["cbllp_communication:1"] != null && Request["cbllp_communication:1"] != "" ? Request["cbllp_communication:1"].ToString() : string.Empty;
        String BU_Communication2 = Request["cbllp_communication:2"] != null && Request["cbllp_communication:2"] != "" ? Request["cbllp_communication:2"].ToString() : string.Empty;
        String BU_Communication3 = Request["cbllp_communication:3"] != null && Request["cbllp_communication:3"] != "" ? Request["cbllp_communication:3"].ToString() : string.Empty;
        String BU_Communication4 = Request["cbllp_communication:4"] != null && Request["cbllp_communication:4"] != "" ? Request["cbllp_communication:4"].ToString() : string.Empty;
        String BU_Communication5 = Request["cbllp_communication:5"] != null && Request["cbllp_communication:5"] != "" ? Request["cbllp_communication:5"].ToString() : string.Empty;
        // Six slots joined with five commas. This is the last checkbox group; the remaining fields
        // are single text values.
        String BU_Communication = BU_Communication0 + "," + BU_Communication1 + "," + BU_Communication2 + "," + BU_Communication3 + "," + BU_Communication4 + "," + BU_Communication5;
        // The wall, supply, room, fire and elevator fields are free text taken from boxes numbered
        // out of sequence (33, 34, 40, 43, 36 and so on). Each line's key is the only link between
        // a box and its property.
        String BU_Outerwall = Request["TextBox33"] != null && Request["TextBox33"] != "" ? Request["TextBox33"].ToString() : string.Empty;
        String BU_Innerwall = Request["TextBox34"] != null && Request["TextBox34"] != "" ? Request["TextBox34"].ToString() : string.Empty;
        String BU_Powersupply = Request["TextBox40"] != null && Request["TextBox40"] != "" ? Request["TextBox40"].ToString() : string.Empty;
        String BU_Airfeed = Request["TextBox43"] != null && Request["TextBox43"] != "" ? Request["TextBox43"].ToString() : string.Empty;
        String BU_Kitchen = Request["TextBox36"] != null && Request["TextBox36"] != "" ? Request["TextBox36"].ToString() : string.Empty;
        String BU_Bathroom = Request["TextBox37"] != null && Request["TextBox37"] != "" ? Request["TextBox37"].ToString() : string.Empty;
        String BU_Hall = Request["TextBox38"] != null && Request["TextBox38"] != "" ? Request["TextBox38"].ToString() : string.Empty;
        String BU_Fireprevention = Request["TextBox45"] != null && Request["TextBox45"] != "" ? Request["TextBox45"].ToString() : string.Empty;
        String BU_Elevator = Request["TextBox39"] != null && Request["TextBox39"] != "" ? Request["TextBox39"].ToString() : string.Empty;
        String BU_Other = Request["TextBox48"] != null && Request["TextBox48"] != "" ? Request["TextBox48"].ToString() : string.Empty;
        // The developer and company details are free text. The website and phone and fax fields
        // are kept exactly as typed, with no format check on this page.
        String BU_Developer = Request["TextBox49"] != null && Request["TextBox49"] != "" ? Request["TextBox49"].ToString() : string.Empty;
        String BU_Prowebsite = Request["TextBox50"] != null && Request["TextBox50"] != "" ? Request["TextBox50"].ToString() : string.Empty;
        String BU_DeveloperTell = Request["TextBox51"] != null && Request["TextBox51"] != "" ? Request["TextBox51"].ToString() : string.Empty;
        String BU_DeveloperFox = Request["TextBox52"] != null && Request["TextBox52"] != "" ? Request["TextBox52"].ToString() : string.Empty;
        String BU_Landscapedesign = Request["TextBox53"] != null && Request["TextBox53"] != "" ? Request["TextBox53"].ToString() : string.Empty;
        String BU_Businessagent = Request["TextBox54"] != null && Request["TextBox54"] != "" ? Request["TextBox54"].ToString() : string.Empty;
        String BU_Propertycompany = Request["TextBox19"] != null && Request["TextBox19"] != "" ? Request["TextBox19"].ToString() : string.Empty;
        // Unlike the other text box keys, this one is spelled "Textbox60", with a lower-case b. It
        // is read the same way as the rest.
        String BU_Buildingannouncement = Request["Textbox60"] != null && Request["Textbox60"] != "" ? Request["Textbox60"].ToString() : string.Empty;
       
       
       
        // One model object carries every value read above. The assignments that follow copy them
        // field by field, so a property left out here would reach Update at its default value.
        cylaRex.Model.BuildingSell Model = new cylaRex.Model.BuildingSell();
        Model.BU_Name = BU_Name;
        Model.BU_Abbreviation = BU_Abbreviation;
        Model.BU_Region = BU_Region;
        Model.BU_Projectaddress = BU_Projectaddress;
        Model.BU_Sellstaddress = BU_Sellstaddress;
        Model.BU_Xq = BU_Xq;
        Model.BU_Salescondition = BU_Salescondition;
        Model.BU_Propertytype = BU_Propertytype;
        Model.BU_Constructionform = BU_Constructionform;
        Model.BU_Faces = BU_Faces;
        Model.BU_Repair = BU_Repair;
        Model.BU_Propertyexpense = BU_Propertyexpense;
        Model.BU_Housequantity = BU_Housequantity;
        Model.BU_Openingdate = BU_Openingdate;
        Model.BU_Entersdate = BU_Entersdate;
        Model.BU_Startingprice = BU_Startingprice;
        Model.BU_Heightprice = BU_Heightprice;
        Model.BU_Avgprice = BU_Avgprice;
        Model.BU_Unit = BU_Unit;
        Model.BU_Area = BU_Area;
        Model.BU_Floorspace = BU_Floorspace;
        Model.BU_Paymentmethod = BU_Paymentmethod;
        Model.BU_Hotline = BU_Hotline;
        Model.BU_Projectsynopsis = BU_Projectsynopsis;
        Model.BU_Permit = BU_Permit;
        Model.BU_Volumerate = BU_Volumerate;
        Model.BU_Afforestationrate = BU_Afforestationrate;
        Model.BU_Berth = BU_Berth;
        Model.BU_Mainhousehold = BU_Mainhousehold;
        Model.BU_Floorcondition = BU_Floorcondition;
        Model.BU_Transportation = BU_Transportation;
        Model.BU_Trade = BU_Trade;
        Model.BU_Education = BU_Education;
        Model.BU_Medicalservice = BU_Medicalservice;
        // The whitespace before the equals sign is only layout; this is a plain assignment of the
        // joined bank string.
        Model.BU_Bank	 = BU_Bank;
        Model.BU_Structure = BU_Structure;
        Model.BU_Windowsanddoors = BU_Windowsanddoors;
        Model.BU_Watersupply = BU_Watersupply;
        Model.BU_Heating = BU_Heating;
        Model.BU_Safe = BU_Safe;
        Model.BU_Network = BU_Network;
        Model.BU_Communication = BU_Communication;
        Model.BU_Outerwall = BU_Outerwall;
        Model.BU_Innerwall = BU_Innerwall;
        Model.BU_Powersupply = BU_Powersupply;
        Model.BU_Airfeed = BU_Airfeed;
        Model.BU_Kitchen = BU_Kitchen;
        Model.BU_Bathroom = BU_Bathroom;
        Model.BU_Hall = BU_Hall;
        Model.BU_Fireprevention = BU_Fireprevention;
        Model.BU_Elevator = BU_Elevator;
        Model.BU_Other = BU_Other;
        Model.BU_Developer = BU_Developer;
        Model.BU_Prowebsite = BU_Prowebsite;
        Model.BU_DeveloperTell = BU_DeveloperTell;
        Model.BU_DeveloperFox = BU_DeveloperFox;
        Model.BU_Landscapedesign = BU_Landscapedesign;
        Model.BU_Businessagent = BU_Businessagent;
        Model.BU_Propertycompany = BU_Propertycompany;
        Model.BU_Buildingannouncement = BU_Buildingannouncement;
        // The key is set last, from the session value and not from any posted field. It picks the
        // row that Update changes.
        Model.BU_ID = BU_ID;
        // The business-layer object is created on every request, including GET requests where
        // Update is not called.
        cylaRex.BLL.BuildingSell Bll =new cylaRex.BLL.BuildingSell();
        // Only a POST saves anything. A GET, such as the first visit to the page, reads the fields
        // and builds the model, which is then discarded.
        if (Request.HttpMethod == "POST")
        {
            // The whole record is written from the posted values. Any field the form did not send
            // is saved as string.Empty, or as empty comma slots for checkbox groups, and replaces
            // what was stored before.
            Bll.Update(Model);
        }
	    
	    
    }
    
    
    
	 #region Auto-generated page properties
    /// <summary>
    /// The server form control, the container whose posted inputs the Request lookups above read.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    
    /// <summary>
    /// Profile 属性。
    /// </summary>
    protected new global::ProfileCommon Profile {
        // Casts the context's profile to the typed ProfileCommon, so callers get typed profile
        // properties instead of the untyped base profile.
        get {
            // This is a direct cast, so it throws InvalidCastException if the context's profile is
            // of some other type.
            return ((global::ProfileCommon)(this.Context.Profile));
        }
    }
    
    /// <summary>
    /// ApplicationInstance 属性。
    /// </summary>
    protected global::System.Web.HttpApplication ApplicationInstance {
        // Gives typed access to the application object handling this request.
        get {
            // Casts Context.ApplicationInstance to HttpApplication. No application-specific
            // members are exposed through it here.
            return ((global::System.Web.HttpApplication)(this.Context.ApplicationInstance));
        }
    }
    #endregion
}
