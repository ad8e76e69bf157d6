<%@ Control Language="C#" AutoEventWireup="true" CodeFile="SearchToolBarl.ascx.cs" Inherits="Controls_SearchToolBarl" %>
<table width="100%" border="0" cellpadding="2" cellspacing="0" style="font-size:12px">
    <tr>
        <td>二手房：
            <select name="selectType"><option value="">房屋类型</option><option value="普通住宅">普通住宅</option><option value="公寓">公寓</option><option value="别墅">别墅</option></select>
            区域编号<input type="text" name="selectArea" size="4" />
            <select name="selectCond"><option value="House_InputPrice">价格</option><option value="House_Size1">面积</option></select>
            价格<input type="text" name="price" size="6" /> 面积<input type="text" name="area" size="6" />
            <input type="button" id="Submit1" runat="server" value="搜索二手房" onserverclick="Submit1_ServerClick" /></td>
    </tr>
    <tr>
        <td>出租房：
            <select name="Type"><option value="">用途</option><option value="住宅">住宅</option><option value="商铺">商铺</option><option value="写字楼">写字楼</option></select>
            区域编号<input type="text" name="selectArea1" size="4" />
            <select name="selectWay"><option value="zf_rent">租金</option><option value="zf_hm">室数</option></select>
            租金<input type="text" name="zf_rent" size="6" /> 室数<input type="text" name="zf_hm" size="6" />
            <input type="hidden" name="shopName" value="<%=Server.HtmlEncode(Request.QueryString["shopName"]) %>" />
            <input type="button" id="Submit2" runat="server" value="搜索出租房" onserverclick="Submit2_ServerClick" /></td>
    </tr>
</table>
