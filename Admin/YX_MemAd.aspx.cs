/*
 * Maintains the rows of the PerGradeManage table from one page. On first load, an id in the query
 * string puts the page in edit mode and copies that row into the form; every first load binds
 * GridView1 to all rows. btnPost_Click gathers the form into a Hashtable keyed by column name. It
 * passes that Hashtable to updateData when an id is present, or to Insert otherwise, and both turn
 * the keys into parameterized SQL. Saving and deleting both end by redirecting here without an id,
 * which rebinds the grid and returns the form to insert mode.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using AjaxPro;

public partial class Admin_YX_MemAd : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
       if (!IsPostBack)
       {
           if (!string.IsNullOrEmpty(Request.QueryString["id"]))
           {
               // Every row read is copied into the controls, so with no match the form stays
               // blank, yet the button caption below still switches to the edit label.
               using (SqlDataReader reader = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select * from PerGradeManage where id=@id", new SqlParameter("@id", Request.QueryString["id"])))
               while (reader.Read())
               {
                   gradename.Text = reader["gradename"].ToString();
                   // These casts require isreg, ischeck and isFees to be non-null bit values,
                   // because DBNull would throw InvalidCastException; the boxes are only ever set
                   // here, never cleared.
                   if ((bool)reader["isreg"])
                   {
                       chkReg.Checked = true;
                   }
                   if ((bool)reader["ischeck"])
                   {
                       chkCheck.Checked = true;
                   }
                   if ((bool)reader["isFees"])
                   {
                       chkFees.Checked = true;
                   }
                   this.chushouItems.Text = reader["chushouItems"].ToString();
                   this.chuzhuItems.Text = reader["chuzhuItems"].ToString();
                   this.qiugouItems.Text = reader["qiugouItems"].ToString();
                   qiuzhuItems.Text = reader["qiuzhuItems"].ToString();
                   this.TextBox2.Text = reader["Validity"].ToString();
                   // SelectedValue must equal an existing ddlType item value, or ASP.NET throws
                   // ArgumentOutOfRangeException.
                   ddlType.SelectedValue =reader["gradeType"].ToString();
                   if (!string.IsNullOrEmpty(reader["Fees"].ToString()))
                   {
                       TextBox1.Text = reader["Fees"].ToString();
                   }

               }
               this.btnPost.Text = "修改";
           }
           
         
           
            DataSet ds= sqlHelper.ExecuteDataSet("select * from PerGradeManage", "temp", sqlHelper.ConnectionStringLocalTransaction);
            GridView1.DataSource = ds.Tables["temp"].DefaultView;
            GridView1.DataBind();
           
       }
      
    }

    public int Insert(Hashtable ht, string tableName)
    {

        string tbStr = "(";
        string dataStr = "values(";
        List<SqlParameter> parms = new List<SqlParameter>();
        foreach (DictionaryEntry de in ht)
        {
            tbStr+= de.Key + ",";
            dataStr += "@" + de.Key + ",";
            parms.Add(new SqlParameter("@" + de.Key, de.Value));
            
        }
        int tableIndex = tbStr.LastIndexOf(',');
        int dataIndex = dataStr.LastIndexOf(',');
        tbStr = tbStr.Remove(tableIndex, 1);
        dataStr = dataStr.Remove(dataIndex, 1);
        tbStr += ")";
        dataStr += ")";

        string cmdText = string.Format("Insert into {0} {1} {2}", tableName, tbStr, dataStr);

        int ret = sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction,CommandType.Text,cmdText,parms.ToArray());

        return ret;
    }
/// <summary>
/// The int.Parse and decimal.Parse calls throw FormatException on blank or non-numeric text before
/// anything is written, so every count box must hold a whole number.
/// </summary>
protected void btnPost_Click(object sender, EventArgs e)
{
    int isReg=0;
    int isCheck=0;
    decimal fees=0;
    Hashtable ht = new Hashtable();
    
    if (chkCheck.Checked)
    {
        Response.Write("dsafasdf");
       isCheck=1;
    }
    if (chkReg.Checked)
    {
       isReg=1;
    }
    if (chkFees.Checked)
    {
        fees = decimal.Parse(TextBox1.Text);

    }
    
    ht.Add("gradename", this.gradename.Text);
    ht.Add("isReg", isReg);
    ht.Add("isCheck", isCheck);
    ht.Add("chuzhuItems", int.Parse(chuzhuItems.Text));
    ht.Add("chushouItems", int.Parse(chushouItems.Text));
    ht.Add("qiuzhuItems", int.Parse(qiuzhuItems.Text));
    ht.Add("qiugouItems", int.Parse(qiugouItems.Text));
    ht.Add("Validity",int.Parse(TextBox2.Text));
    ht.Add("gradeType", int.Parse(ddlType.SelectedValue));
    if (chkFees.Checked)
    {
        ht.Add("isFees", 1);
        ht.Add("Fees", fees);

    }
    else
    {
        ht.Add("isFees", 0);
        ht.Add("Fees", 0);
    }
    if (!string.IsNullOrEmpty(Request.QueryString["id"]))
    {
        updateData(ht, "PerGradeManage", Request.QueryString["id"]);
        Response.Redirect("YX_MemAd.aspx");
    
    }
    else
    {
     Insert(ht, "PerGradeManage");
     Response.Redirect("YX_MemAd.aspx"); 
    }
 

}
protected void chkFees_CheckedChanged1(object sender, EventArgs e)
{

}
/// <summary>
/// Takes the row's key from GridView1.DataKeys, then redirects so the grid is rebound without the
/// deleted row.
/// </summary>
protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
{
    sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, string.Format("delete from PerGradeManage where id={0}", GridView1.DataKeys[e.RowIndex].Value));
    Response.Redirect("yx_memad.aspx");
}

 public void updateData(Hashtable ht, string tableName, string id)
{

    string sets=" set ";
    List<SqlParameter> parms = new List<SqlParameter>();
    foreach (DictionaryEntry de in ht)
    {
        sets = sets + de.Key + "=@" + de.Key + ",";
        parms.Add(new SqlParameter("@" + de.Key, de.Value));

    }
    int dataIndex = sets.LastIndexOf(',');
    sets = sets.Remove(dataIndex, 1);

    string cmdText = string.Format("Update  {0} {1}  where id=@id", tableName, sets);
    parms.Add(new SqlParameter("@id", id));
    int ret = sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction,CommandType.Text,cmdText,parms.ToArray());
    Response.Redirect("yx_MemAd.Aspx");
}

 /// <summary>
 /// Renders a flag as an HTML fragment: true gives a red check mark, false a blue cross.
 /// </summary>
 public string IsReg(bool para)
 {
     if (para)
     {

         return "<font color='red'>√</font>";
     }
     else
     {
         return "<font color='blue'>×</font>";
     }
      
 }

}
