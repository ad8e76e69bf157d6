<%@ Page Title="" Language="C#" MasterPageFile="~/Member/LeftMasterPage.master" AutoEventWireup="true" CodeFile="YX_AddHouse.aspx.cs" Inherits="Member_Member_User_YX_AddHouse" EnableViewState="false" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript">
        var isFirstMinute=false;
        var isFirstMapSet=false;
        
function getSmoallAreaName(S_Area)
{			
    var Smoallstr=document.all.ddlSmoallArea;
    S_Area=S_Area.replace(/^\s+|\s+$/g,"");
     if(S_Area!="")
     {
     	 if(Smoallstr[S_Area]!=undefined)
         {
	         document.all.ddlSmoallArea.value=S_Area;
         }
     }
		
}
    </script>

    <table align="center" width="100%" border="0" cellpadding="0" cellspacing="0" style="border: solid 1px #4D4D4D">
        <tr>
            <td>
                <table id="Table1" border="0" cellpadding="0" cellspacing="0" align="left" style="border: solid 1px #B5B5B5"
                    width="650">
                    <tbody>
                        <tr>
                            <td valign="top" width="50%">
                                <!--提示语显示区域 -->
                                <div style="width: 100%; height: 25px; border: solid 1px #B5B5B5; background-image: url(../../images/07200001.jpg);
                                    line-height: 25px">
                                    <div style="height: 25px; float: left; line-height: 28px; padding: 0 0 0 0">
                                        &nbsp;<img src="../../images/007200002.jpg" style="width: 19px; height: 17px; border-width: 0px;" />
                                    </div>
                                    <div style="height: 25px; float: left; font-weight: bold; line-height: 28px; padding: 0 0 0 4px">
                                        详细信息
                                    </div>
                                </div>
                                <table width="100%" align="center" border="0" cellpadding="0" cellspacing="1" bgcolor="#0D80C4"
                                    style="border: solid 1px #B5B5B5">
                                    <tr bgcolor="#FFFFFF">
                                        <td align="right" width="85">
                                            <span style="color: Red; font-size: 12px">区域</span>
                                        </td>
                                        <td colspan="3" width="284" bgcolor="White" align="left">
                                            <asp:Label ID="ddlArea" runat="server"></asp:Label> <span style="color: Red; font-size: 12px">小区名称</span><asp:Label
                                                    ID="txtSmallAddress" runat="server"></asp:Label>
                                        </td>
                                    </tr>
                                    <tr bgcolor="#FFFFFF">
                                        <td align="right" width="85">
                                            <span style="color: Red; font-size: 12px">详细地址</span>
                                        </td>
                                        <td colspan="3" width="284" bgcolor="White" align="left">
                                            <asp:Label ID="txtAddress" runat="server"></asp:Label>
                                        </td>
                                    </tr>
                                    <tr bgcolor="#FFFFFF">
                                        <td align="right" width="85">
                                            <span style="color: Red; font-size: 12px">使用面积</span>
                                        </td>
                                        <td align="left" width="282" bgcolor="White">
                                            <asp:Label ID="txtAreaSize" runat="server"></asp:Label>
                                        </td>
                                        <td align="right" width="85">
                                            <span style="color: Red; font-size: 12px">建筑面积</span>
                                        </td>
                                        <td align="left" width="232" bgcolor="White">
                                            <asp:Label ID="txtGiveAreaSize" runat="server"></asp:Label>
                                        </td>
                                    </tr>
                                    <tr bgcolor="#FFFFFF">
                                        <td align="right">
                                            <span style="color: Red; font-size: 12px">户型</span>
                                        </td>
                                        <td align="left" width="282" bgcolor="White">
                                            <asp:Label ID="ddlHouseType" runat="server"></asp:Label>
                                        </td>
                                        <td align="right" width="85">
                                            <span style="color: Red; font-size: 12px">房屋用途</span>
                                        </td>
                                        <td align="left" width="232" bgcolor="White">
                                            <asp:Label ID="ddlHouseUse" runat="server"></asp:Label>
                                        </td>
                                    </tr>
                                    <tr bgcolor="#FFFFFF">
                                        <td align="right" width="85">
                                            <span style="color: Red; font-size: 12px">楼层</span>
                                        </td>
                                        <td align="left" width="282" bgcolor="White">
                                            <span style="color: Red; font-size: 12px">第</span>
                                            <asp:Label ID="txtHouseFloorA" runat="server"></asp:Label>
                                            <span style="color: Red; font-size: 12px">&nbsp;层&nbsp;共</span>
                                            <asp:Label ID="txtHouseFloorB" runat="server"></asp:Label>
                                            <span style="color: Red; font-size: 12px">&nbsp;楼</span>
                                        </td>
                                        <td align="right" width="85">
                                            <span style="color: Red; font-size: 12px">房产权属</span>
                                        </td>
                                        <td align="left" width="182" bgcolor="White">
                                            <asp:Label ID="ddlBelong" runat="server"></asp:Label>
                                        </td>
                                    </tr>
                                    <tr bgcolor="#FFFFFF">
                                        <td align="right" width="85">
                                            <span style="color: Red; font-size: 12px">总层数</span>
                                        </td>
                                        <td align="left" width="282" bgcolor="White">
                                            <asp:Label ID="txtFloorTotol" runat="server"></asp:Label>
                                        </td>
                                        <td align="right" width="85">
                                            <span style="color: Red; font-size: 12px">卧室数量</span>
                                        </td>
                                        <td align="left" width="232" bgcolor="White">
                                            <asp:Label ID="txtRoomNum" runat="server"></asp:Label>
                                        </td>
                                    </tr>
                                    <tr bgcolor="#FFFFFF">
                                        <td align="right">
                                            <span style="color: Red; font-size: 12px">书房数量</span>
                                        </td>
                                        <td align="left" width="282" bgcolor="White">
                                            <asp:Label ID="txtOfficeNum" runat="server"></asp:Label>
                                        </td>
                                        <td align="right" width="85">
                                            <span style="color: Red; font-size: 12px">卫生间数量</span>
                                        </td>
                                        <td align="left" width="232" bgcolor="White">
                                            <asp:Label ID="txtWashNum" runat="server"></asp:Label>
                                        </td>
                                    </tr>
                                    <tr bgcolor="#FFFFFF">
                                        <td align="right">
                                            <span style="color: Red; font-size: 12px">阳台数量</span>
                                        </td>
                                        <td align="left" width="282" bgcolor="White">
                                            <asp:Label ID="txtYangTai" runat="server"></asp:Label>
                                        </td>
                                        <td align="right" width="85">
                                            <span style="color: Red; font-size: 12px">建筑年代</span>
                                        </td>
                                        <td align="left" width="232" bgcolor="White">
                                            <asp:Label ID="ddlBuildingYear" runat="server"></asp:Label>
                                        </td>
                                    </tr>
                                    <tr bgcolor="#FFFFFF">
                                        <td align="right">
                                            <span style="color: Red; font-size: 12px">朝向</span>
                                        </td>
                                        <td align="left" width="282" bgcolor="White">
                                            <asp:Label ID="ddlHouseForward" runat="server"></asp:Label>
                                        </td>
                                        <td align="right" width="85">
                                            <span style="color: Red; font-size: 12px">装修程度</span>
                                        </td>
                                        <td align="left" width="232" bgcolor="White">
                                            <asp:Label ID="ddlRepairDegree" runat="server"></asp:Label>
                                        </td>
                                    </tr>
                                    <tr bgcolor="#FFFFFF">
                                        <td align="right" width="85">
                                            <span style="color: Red; font-size: 12px">房价</span>
                                        </td>
                                        <td align="left" width="282" bgcolor="White">
                                            <asp:Label ID="txtHousePrice" runat="server"></asp:Label>
                                            <asp:Label ID="ddlHousePriceUnit" runat="server"></asp:Label>
                                        </td>
                                        <td align="right" width="85">
                                            <span style="color: Red; font-size: 12px">对口小区</span>
                                        </td>
                                        <td align="left" width="232" bgcolor="White">
                                            <asp:Label ID="ddlSmoallArea" runat="server"></asp:Label>
                                        </td>
                                    </tr>
                                    <tr bgcolor="#FFFFFF">
                                        <td align="right" width="85">
                                            <span style="color: Red; font-size: 12px">房源特点</span>
                                        </td>
                                        <td colspan="3" width="284" bgcolor="White" align="left">
                                            <asp:Label ID="txtHouseFeature" runat="server"></asp:Label>
                                        </td>
                                    </tr>
                                    <tr bgcolor="#FFFFFF">
                                        <td align="right" width="85">
                                            <span style="color: Red; font-size: 12px">配备室内设施</span>
                                        </td>
                                        <td colspan="3" width="284" bgcolor="White" align="left">
                                            <asp:Label ID="cblInfrastructure" runat="server"></asp:Label>
                                        </td>
                                    </tr>
                                    <tr bgcolor="#FFFFFF">
                                        <td align="right" width="85">
                                            <span style="color: Red; font-size: 12px">配备房间设施</span>
                                        </td>
                                        <td colspan="3" width="284" bgcolor="White" align="left">
                                            <asp:Label ID="chblFixingRoom" runat="server"></asp:Label>
                                        </td>
                                    </tr>
                                    <tr bgcolor="#FFFFFF">
                                        <td align="right">
                                            <span style="color: Red; font-size: 12px">备注</span>
                                        </td>
                                        <td colspan="3" width="284" bgcolor="White" align="left">
                                            <asp:Label ID="txtRemarks" runat="server"></asp:Label>
                                        </td>
                                    </tr>
                                </table>
                                <b style="color: Red">图片信息<br />
                                    <asp:DataList ID="DataList1" runat="server" RepeatColumns="1" RepeatDirection="Horizontal"
                                        Height="187px" Width="455px" CellSpacing="2" CellPadding="0" TabIndex="2">
                                        <ItemTemplate>
                                            <div style="text-align: center">
                                                <img src="<%#DataBinder.Eval(Container.DataItem, "TP_WangDress")%>" alt="<%#DataBinder.Eval(Container.DataItem, "TP_WangDressName")%>"
                                                    style="width: 200px; height: 151px; border-width: 0px;" />
                                            </div>
                                        </ItemTemplate>
                                    </asp:DataList>
                                </b>
                                <table>
                                </table>
                            </td>
                            <td width="50%" valign="top">
                                <asp:Panel ID="Panel2" runat="server">
                                <!--提示语显示区域 -->
                                <div style="width: 100%; height: 25px; border: solid 1px #B5B5B5; background-image: url(../../images/07200001.jpg);
                                    line-height: 25px">
                                    <div style="height: 25px; float: left; line-height: 28px; padding: 0 0 0 0">
                                        &nbsp;<img src="../../images/007200002.jpg" style="width: 19px; height: 17px; border-width: 0px;" />
                                    </div>
                                    <div style="height: 25px; float: left; font-weight: bold; line-height: 28px; padding: 0 0 0 4px">
                                        业主信息
                                    </div>
                                </div>
                                <table align="center" width="100%" style="border: solid 1px #B5B5B5" border="0" cellpadding="0"
                                    cellspacing="1" bgcolor="#0D80C4">
                                    <tr bgcolor="#FFFFFF">
                                        <td align="right">
                                            <span class="STYLE1">装修结构</span>
                                        </td>
                                        <td align="left" bgcolor="White">
                                            <asp:Label ID="ddlHouseStruct" runat="server"></asp:Label>
                                        </td>
                                        <td align="right">
                                            <span style="color: Red; font-size: 12px">外墙面类型</span>
                                        </td>
                                        <td colspan="2" align="left" bgcolor="White">
                                            <asp:Label ID="ddlHouseWall" runat="server"></asp:Label>
                                        </td>
                                    </tr>
                                    <tr bgcolor="#FFFFFF">
                                        <td align="right">
                                            <span style="color: Red; font-size: 12px">车位数量</span>
                                        </td>
                                        <td align="left" bgcolor="White">
                                            <asp:Label ID="ddlParkingNum" runat="server"></asp:Label>
                                        </td>
                                        <td align="right">
                                            <span style="color: Red; font-size: 12px">梯户比例</span>
                                        </td>
                                        <td colspan="2" align="left" bgcolor="White">
                                            <asp:Label ID="ddlTiHu" runat="server"></asp:Label>
                                        </td>
                                    </tr>
                                    <tr bgcolor="#FFFFFF">
                                        <td align="right">
                                            <span style="color: Red; font-size: 12px">物业费</span>
                                        </td>
                                        <td align="left" bgcolor="White">
                                            <asp:Label ID="txtFee" runat="server"></asp:Label>
                                            <asp:Label ID="ddlFeeUnit" runat="server"></asp:Label>
                                        </td>
                                        <td align="right">
                                            <span style="color: Red; font-size: 12px">贷款按揭</span>
                                        </td>
                                        <td colspan="2" align="left" bgcolor="White">
                                            <input type="text" name="txtAgreeAreaB" style="width: 40px;" disabled="disabled"
                                                value="不支持" />
                                        </td>
                                    </tr>
                                    <tr bgcolor="#FFFFFF">
                                        <td valign="top" align="right">
                                            <span style="color: Red; font-size: 12px">配套设施</span>
                                        </td>
                                        <td colspan="3" align="left" bgcolor="White">
                                            <span style="color: Red; font-size: 12px">会所</span>
                                            <asp:Label ID="ddlClub" runat="server"></asp:Label>
                                            <span style="color: Red; font-size: 12px">&nbsp;学校</span>
                                            <asp:Label ID="txtNearSchool" runat="server"></asp:Label>
                                            <span style="color: Red; font-size: 12px">&nbsp;公园</span>
                                            <asp:Label ID="txtNearPark" runat="server"></asp:Label>
                                            <br />
                                            <span style="color: Red; font-size: 12px">&nbsp;广场</span>
                                            <asp:Label ID="txtNearGround" runat="server"></asp:Label>
                                            &nbsp;<span style="color: Red; font-size: 12px">医疗点</span>
                                            <asp:Label ID="txtYiLiao" runat="server"></asp:Label>
                                            <span style="color: Red; font-size: 12px">&nbsp;商业中心</span>
                                            <asp:Label ID="txtShangYe" runat="server"></asp:Label>
                                        </td>
                                    </tr>
                                    <tr bgcolor="#FFFFFF">
                                        <td valign="top" align="right">
                                            <p align="right">
                                                <span style="color: Red; font-size: 12px">房产证件号</span></p>
                                        </td>
                                        <td colspan="3" align="left" bgcolor="White">
                                            <asp:Label ID="txtHouseCardID" runat="server"></asp:Label>
                                        </td>
                                    </tr>
                                    <tr bgcolor="#FFFFFF">
                                        <td valign="top" align="right">
                                            <span style="color: Red; font-size: 12px">发布日期:</span>
                                        </td>
                                        <td colspan="3" align="left" bgcolor="White">
                                            <asp:Label ID="rbtnDate" runat="server"></asp:Label>
                                        </td>
                                    </tr>
                                </table>
                                </asp:Panel>
                            </td>
                        </tr>
                    </tbody>
                </table>
            </td>
        </tr>
    </table>
</asp:Content>
