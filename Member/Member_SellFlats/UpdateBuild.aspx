<%@ Page Language="C#" AutoEventWireup="true" Src="UpdateBuild.aspx.cs" Inherits="Member_Member_SellFlats_UpdateBuild" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>修改楼盘信息</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="760" align="center" border="0" cellpadding="4" cellspacing="1" bgcolor="#C5DCF0">
        <tr>
            <td colspan="2" height="30" bgcolor="#E6F1FB"><b>修改楼盘信息</b>&nbsp;&nbsp;<a href="left.aspx">返回</a></td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">楼盘名称：</td>
            <td>
                <asp:TextBox ID="TextBox1" runat="server" Width="200"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">楼盘全称：</td>
            <td>
                <asp:TextBox ID="TextBox55" runat="server" Width="200"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">所属区域：</td>
            <td>
                <asp:DropDownList ID="DropDownList1" runat="server"></asp:DropDownList>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">项目地址：</td>
            <td>
                <asp:TextBox ID="TextBox2" runat="server" Width="400"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">售楼处地址：</td>
            <td>
                <asp:TextBox ID="TextBox3" runat="server" Width="400"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">楼盘状态：</td>
            <td>
                <input type="radio" name="buildStatus" id="buildStatus_0" value="在售" /><label for="buildStatus_0">在售</label>&nbsp;<input type="radio" name="buildStatus" id="buildStatus_1" value="在建" /><label for="buildStatus_1">在建</label>&nbsp;<input type="radio" name="buildStatus" id="buildStatus_2" value="待建" /><label for="buildStatus_2">待建</label>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">住宅类型：</td>
            <td>
                <input type="radio" name="saleType" id="saleType_0" value="公寓" /><label for="saleType_0">公寓</label>&nbsp;<input type="radio" name="saleType" id="saleType_1" value="别墅" /><label for="saleType_1">别墅</label>&nbsp;<input type="radio" name="saleType" id="saleType_2" value="商铺" /><label for="saleType_2">商铺</label>&nbsp;<input type="radio" name="saleType" id="saleType_3" value="写字楼" /><label for="saleType_3">写字楼</label><br />
                <input type="radio" name="saleType" id="saleType_4" value="其他" /><label for="saleType_4">其他</label>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">物业类型：</td>
            <td>
                <input type="checkbox" name="cblwuye:0" id="cblwuye_0" value="普通住宅" /><label for="cblwuye_0">普通住宅</label>&nbsp;<input type="checkbox" name="cblwuye:1" id="cblwuye_1" value="公寓" /><label for="cblwuye_1">公寓</label>&nbsp;<input type="checkbox" name="cblwuye:2" id="cblwuye_2" value="写字楼" /><label for="cblwuye_2">写字楼</label>&nbsp;<input type="checkbox" name="cblwuye:3" id="cblwuye_3" value="商铺" /><label for="cblwuye_3">商铺</label><br />
                <input type="checkbox" name="cblwuye:4" id="cblwuye_4" value="经济适用房" /><label for="cblwuye_4">经济适用房</label>&nbsp;<input type="checkbox" name="cblwuye:5" id="cblwuye_5" value="别墅" /><label for="cblwuye_5">别墅</label>&nbsp;<input type="checkbox" name="cblwuye:6" id="cblwuye_6" value="其他" /><label for="cblwuye_6">其他</label>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">建筑形式：</td>
            <td>
                <input type="checkbox" name="cbllp_architecturetype:0" id="cbllp_architecturetype_0" value="板状" /><label for="cbllp_architecturetype_0">板状</label>&nbsp;<input type="checkbox" name="cbllp_architecturetype:1" id="cbllp_architecturetype_1" value="塔状" /><label for="cbllp_architecturetype_1">塔状</label>&nbsp;<input type="checkbox" name="cbllp_architecturetype:2" id="cbllp_architecturetype_2" value="板塔结合" /><label for="cbllp_architecturetype_2">板塔结合</label>&nbsp;<input type="checkbox" name="cbllp_architecturetype:3" id="cbllp_architecturetype_3" value="别墅" /><label for="cbllp_architecturetype_3">别墅</label><br />
                <input type="checkbox" name="cbllp_architecturetype:4" id="cbllp_architecturetype_4" value="砖混" /><label for="cbllp_architecturetype_4">砖混</label>&nbsp;<input type="checkbox" name="cbllp_architecturetype:5" id="cbllp_architecturetype_5" value="框架" /><label for="cbllp_architecturetype_5">框架</label>&nbsp;<input type="checkbox" name="cbllp_architecturetype:6" id="cbllp_architecturetype_6" value="排(联)屋" /><label for="cbllp_architecturetype_6">排(联)屋</label>&nbsp;<input type="checkbox" name="cbllp_architecturetype:7" id="cbllp_architecturetype_7" value="多层" /><label for="cbllp_architecturetype_7">多层</label><br />
                <input type="checkbox" name="cbllp_architecturetype:8" id="cbllp_architecturetype_8" value="小高层" /><label for="cbllp_architecturetype_8">小高层</label>&nbsp;<input type="checkbox" name="cbllp_architecturetype:9" id="cbllp_architecturetype_9" value="高层" /><label for="cbllp_architecturetype_9">高层</label>&nbsp;<input type="checkbox" name="cbllp_architecturetype:10" id="cbllp_architecturetype_10" value="超高层" /><label for="cbllp_architecturetype_10">超高层</label>&nbsp;<input type="checkbox" name="cbllp_architecturetype:11" id="cbllp_architecturetype_11" value="花园洋房" /><label for="cbllp_architecturetype_11">花园洋房</label><br />
                <input type="checkbox" name="cbllp_architecturetype:12" id="cbllp_architecturetype_12" value="其他" /><label for="cbllp_architecturetype_12">其他</label>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">朝向：</td>
            <td>
                <asp:TextBox ID="TextBox5" runat="server" Width="200"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">装修状况：</td>
            <td>
                <asp:DropDownList ID="DropDownList3" runat="server">
                    <asp:ListItem>毛坯</asp:ListItem>
                    <asp:ListItem>简装修</asp:ListItem>
                    <asp:ListItem>中装修</asp:ListItem>
                    <asp:ListItem>精装修</asp:ListItem>
                    <asp:ListItem>豪装修</asp:ListItem>
                </asp:DropDownList>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">物业费：</td>
            <td>
                <asp:TextBox ID="TextBox6" runat="server" Width="80"></asp:TextBox>元/平米/月
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">总户数：</td>
            <td>
                <asp:TextBox ID="TextBox7" runat="server" Width="80"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">开盘日期：</td>
            <td>
                <asp:TextBox ID="TextBox8" runat="server" Width="120"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">入住日期：</td>
            <td>
                <asp:TextBox ID="TextBox9" runat="server" Width="120"></asp:TextBox>****年**月
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">起始价格：</td>
            <td>
                <asp:TextBox ID="TextBox10" runat="server" Width="80"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">最高价格：</td>
            <td>
                <asp:TextBox ID="TextBox11" runat="server" Width="80"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">均价：</td>
            <td>
                <asp:TextBox ID="TextBox12" runat="server" Width="80"></asp:TextBox>
                <select name="unit">
                    <option value="元/平米">元/平米</option>
                    <option value="万元/套">万元/套</option>
                </select>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">主力面积：</td>
            <td>
                <asp:TextBox ID="TextBox13" runat="server" Width="80"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">占地面积：</td>
            <td>
                <asp:TextBox ID="TextBox14" runat="server" Width="80"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">付款方式：</td>
            <td>
                <input type="checkbox" name="cbllp_payment:0" id="cbllp_payment_0" value="一次性付款" /><label for="cbllp_payment_0">一次性付款</label>&nbsp;<input type="checkbox" name="cbllp_payment:1" id="cbllp_payment_1" value="按揭付款" /><label for="cbllp_payment_1">按揭付款</label>&nbsp;<input type="checkbox" name="cbllp_payment:2" id="cbllp_payment_2" value="分期付款" /><label for="cbllp_payment_2">分期付款</label>&nbsp;<input type="checkbox" name="cbllp_payment:3" id="cbllp_payment_3" value="商业分期" /><label for="cbllp_payment_3">商业分期</label>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">楼盘热线：</td>
            <td>
                <asp:TextBox ID="TextBox18" runat="server" Width="200"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">楼盘简介：</td>
            <td>
                <asp:TextBox ID="TextBox20" runat="server" TextMode="MultiLine" Rows="5" Width="500"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">规划许可证号：</td>
            <td>
                <asp:TextBox ID="TextBox21" runat="server" Width="200"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">容积率：</td>
            <td>
                <asp:TextBox ID="TextBox22" runat="server" Width="80"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">绿化率：</td>
            <td>
                <asp:TextBox ID="TextBox23" runat="server" Width="80"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">停车位：</td>
            <td>
                <asp:TextBox ID="TextBox24" runat="server" Width="200"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">主力户型：</td>
            <td>
                <asp:TextBox ID="TextBox25" runat="server" Width="400"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">楼层状况：</td>
            <td>
                <asp:TextBox ID="TextBox26" runat="server" Width="400"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">交通状况：</td>
            <td>
                <asp:TextBox ID="TextBox27" runat="server" Width="400"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">商业：</td>
            <td>
                <asp:TextBox ID="TextBox28" runat="server" Width="400"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">教育资源：</td>
            <td>
                <asp:TextBox ID="TextBox29" runat="server" Width="400"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">医疗：</td>
            <td>
                <asp:TextBox ID="TextBox30" runat="server" Width="400"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">配套设施：</td>
            <td>
                <input type="checkbox" name="cbllp_bank:0" id="cbllp_bank_0" value="中国银行" /><label for="cbllp_bank_0">中国银行</label>&nbsp;<input type="checkbox" name="cbllp_bank:1" id="cbllp_bank_1" value="建设银行" /><label for="cbllp_bank_1">建设银行</label>&nbsp;<input type="checkbox" name="cbllp_bank:2" id="cbllp_bank_2" value="工商银行" /><label for="cbllp_bank_2">工商银行</label>&nbsp;<input type="checkbox" name="cbllp_bank:3" id="cbllp_bank_3" value="招商银行" /><label for="cbllp_bank_3">招商银行</label><br />
                <input type="checkbox" name="cbllp_bank:4" id="cbllp_bank_4" value="浦发银行" /><label for="cbllp_bank_4">浦发银行</label>&nbsp;<input type="checkbox" name="cbllp_bank:5" id="cbllp_bank_5" value="兴业银行" /><label for="cbllp_bank_5">兴业银行</label>&nbsp;<input type="checkbox" name="cbllp_bank:6" id="cbllp_bank_6" value="交通银行" /><label for="cbllp_bank_6">交通银行</label>&nbsp;<input type="checkbox" name="cbllp_bank:7" id="cbllp_bank_7" value="光大银行" /><label for="cbllp_bank_7">光大银行</label><br />
                <input type="checkbox" name="cbllp_bank:8" id="cbllp_bank_8" value="中信银行" /><label for="cbllp_bank_8">中信银行</label>&nbsp;<input type="checkbox" name="cbllp_bank:9" id="cbllp_bank_9" value="农行" /><label for="cbllp_bank_9">农行</label>&nbsp;<input type="checkbox" name="cbllp_bank:10" id="cbllp_bank_10" value="其他银行" /><label for="cbllp_bank_10">其他银行</label>&nbsp;<input type="checkbox" name="cbllp_bank:11" id="cbllp_bank_11" value="邮局" /><label for="cbllp_bank_11">邮局</label><br />
                <input type="checkbox" name="cbllp_bank:12" id="cbllp_bank_12" value="幼儿园" /><label for="cbllp_bank_12">幼儿园</label>&nbsp;<input type="checkbox" name="cbllp_bank:13" id="cbllp_bank_13" value="学校" /><label for="cbllp_bank_13">学校</label>&nbsp;<input type="checkbox" name="cbllp_bank:14" id="cbllp_bank_14" value="医院" /><label for="cbllp_bank_14">医院</label>&nbsp;<input type="checkbox" name="cbllp_bank:15" id="cbllp_bank_15" value="超市" /><label for="cbllp_bank_15">超市</label>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">建筑结构：</td>
            <td>
                <input type="checkbox" name="cbllp_structure:0" id="cbllp_structure_0" value="全现浇结构" /><label for="cbllp_structure_0">全现浇结构</label>&nbsp;<input type="checkbox" name="cbllp_structure:1" id="cbllp_structure_1" value="砖混(内砖外现浇)" /><label for="cbllp_structure_1">砖混(内砖外现浇)</label>&nbsp;<input type="checkbox" name="cbllp_structure:2" id="cbllp_structure_2" value="钢结构" /><label for="cbllp_structure_2">钢结构</label>&nbsp;<input type="checkbox" name="cbllp_structure:3" id="cbllp_structure_3" value="钢筋混凝土结构" /><label for="cbllp_structure_3">钢筋混凝土结构</label><br />
                <input type="checkbox" name="cbllp_structure:4" id="cbllp_structure_4" value="砖混结构" /><label for="cbllp_structure_4">砖混结构</label>&nbsp;<input type="checkbox" name="cbllp_structure:5" id="cbllp_structure_5" value="框架结构" /><label for="cbllp_structure_5">框架结构</label>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">门窗：</td>
            <td>
                <input type="checkbox" name="cbllp_windowdoor:0" id="cbllp_windowdoor_0" value="断桥铝门窗" /><label for="cbllp_windowdoor_0">断桥铝门窗</label>&nbsp;<input type="checkbox" name="cbllp_windowdoor:1" id="cbllp_windowdoor_1" value="塑钢门窗" /><label for="cbllp_windowdoor_1">塑钢门窗</label>&nbsp;<input type="checkbox" name="cbllp_windowdoor:2" id="cbllp_windowdoor_2" value="钢制门窗" /><label for="cbllp_windowdoor_2">钢制门窗</label>&nbsp;<input type="checkbox" name="cbllp_windowdoor:3" id="cbllp_windowdoor_3" value="节能铝合金窗" /><label for="cbllp_windowdoor_3">节能铝合金窗</label>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">给水系统：</td>
            <td>
                <input type="checkbox" name="cbllp_water:0" id="cbllp_water_0" value="统一供水" /><label for="cbllp_water_0">统一供水</label>&nbsp;<input type="checkbox" name="cbllp_water:1" id="cbllp_water_1" value="二次加压供水" /><label for="cbllp_water_1">二次加压供水</label>&nbsp;<input type="checkbox" name="cbllp_water:2" id="cbllp_water_2" value="变频供水" /><label for="cbllp_water_2">变频供水</label>&nbsp;<input type="checkbox" name="cbllp_water:3" id="cbllp_water_3" value="中水系统" /><label for="cbllp_water_3">中水系统</label>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">采暖系统：</td>
            <td>
                <input type="checkbox" name="cbllp_heating:0" id="cbllp_heating_0" value="自供热锅炉房集中供热" /><label for="cbllp_heating_0">自供热锅炉房集中供热</label>&nbsp;<input type="checkbox" name="cbllp_heating:1" id="cbllp_heating_1" value="自供热锅炉房集中供热+本户电暖气" /><label for="cbllp_heating_1">自供热锅炉房集中供热+本户电暖气</label>&nbsp;<input type="checkbox" name="cbllp_heating:2" id="cbllp_heating_2" value="自供热锅炉房集中供热+本户地暖" /><label for="cbllp_heating_2">自供热锅炉房集中供热+本户地暖</label>&nbsp;<input type="checkbox" name="cbllp_heating:3" id="cbllp_heating_3" value="自供热锅炉房集中供热+本户壁挂炉" /><label for="cbllp_heating_3">自供热锅炉房集中供热+本户壁挂炉</label><br />
                <input type="checkbox" name="cbllp_heating:4" id="cbllp_heating_4" value="市政集中供热+本户电暖气" /><label for="cbllp_heating_4">市政集中供热+本户电暖气</label>&nbsp;<input type="checkbox" name="cbllp_heating:5" id="cbllp_heating_5" value="市政集中供热+本户壁挂炉" /><label for="cbllp_heating_5">市政集中供热+本户壁挂炉</label>&nbsp;<input type="checkbox" name="cbllp_heating:6" id="cbllp_heating_6" value="市政集中供热+本户地暖" /><label for="cbllp_heating_6">市政集中供热+本户地暖</label>&nbsp;<input type="checkbox" name="cbllp_heating:7" id="cbllp_heating_7" value="地下热力网集中供热+本户电暖气" /><label for="cbllp_heating_7">地下热力网集中供热+本户电暖气</label><br />
                <input type="checkbox" name="cbllp_heating:8" id="cbllp_heating_8" value="已入市政中心实行集中供热+本户地暖" /><label for="cbllp_heating_8">已入市政中心实行集中供热+本户地暖</label>&nbsp;<input type="checkbox" name="cbllp_heating:9" id="cbllp_heating_9" value="市政集中供热+本户电暖气+局部空调" /><label for="cbllp_heating_9">市政集中供热+本户电暖气+局部空调</label>&nbsp;<input type="checkbox" name="cbllp_heating:10" id="cbllp_heating_10" value="市政集中供热+本户壁挂炉+局部空调" /><label for="cbllp_heating_10">市政集中供热+本户壁挂炉+局部空调</label>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">保安系统：</td>
            <td>
                <input type="checkbox" name="cbllp_security:0" id="cbllp_security_0" value="电子监控系统" /><label for="cbllp_security_0">电子监控系统</label>&nbsp;<input type="checkbox" name="cbllp_security:1" id="cbllp_security_1" value="可视对讲门禁" /><label for="cbllp_security_1">可视对讲门禁</label>&nbsp;<input type="checkbox" name="cbllp_security:2" id="cbllp_security_2" value="家庭远程防盗报警系统" /><label for="cbllp_security_2">家庭远程防盗报警系统</label>&nbsp;<input type="checkbox" name="cbllp_security:3" id="cbllp_security_3" value="已实行全日制24小时保安服务" /><label for="cbllp_security_3">已实行全日制24小时保安服务</label>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">通网系统：</td>
            <td>
                <input type="checkbox" name="cbllp_net:0" id="cbllp_net_0" value="电话" /><label for="cbllp_net_0">电话</label>&nbsp;<input type="checkbox" name="cbllp_net:1" id="cbllp_net_1" value="宽带" /><label for="cbllp_net_1">宽带</label>&nbsp;<input type="checkbox" name="cbllp_net:2" id="cbllp_net_2" value="有线电视" /><label for="cbllp_net_2">有线电视</label>&nbsp;<input type="checkbox" name="cbllp_net:3" id="cbllp_net_3" value="监控" /><label for="cbllp_net_3">监控</label><br />
                <input type="checkbox" name="cbllp_net:4" id="cbllp_net_4" value="光纤" /><label for="cbllp_net_4">光纤</label>&nbsp;<input type="checkbox" name="cbllp_net:5" id="cbllp_net_5" value="无线网络" /><label for="cbllp_net_5">无线网络</label>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">通讯系统：</td>
            <td>
                <input type="checkbox" name="cbllp_communication:0" id="cbllp_communication_0" value="电话" /><label for="cbllp_communication_0">电话</label>&nbsp;<input type="checkbox" name="cbllp_communication:1" id="cbllp_communication_1" value="宽带" /><label for="cbllp_communication_1">宽带</label>&nbsp;<input type="checkbox" name="cbllp_communication:2" id="cbllp_communication_2" value="有线电视" /><label for="cbllp_communication_2">有线电视</label>&nbsp;<input type="checkbox" name="cbllp_communication:3" id="cbllp_communication_3" value="监控" /><label for="cbllp_communication_3">监控</label><br />
                <input type="checkbox" name="cbllp_communication:4" id="cbllp_communication_4" value="可视对讲" /><label for="cbllp_communication_4">可视对讲</label>&nbsp;<input type="checkbox" name="cbllp_communication:5" id="cbllp_communication_5" value="卫星电视" /><label for="cbllp_communication_5">卫星电视</label>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">外墙面：</td>
            <td>
                <asp:TextBox ID="TextBox33" runat="server" Width="400"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">内墙面：</td>
            <td>
                <asp:TextBox ID="TextBox34" runat="server" Width="400"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">供电：</td>
            <td>
                <asp:TextBox ID="TextBox40" runat="server" Width="400"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">供气：</td>
            <td>
                <asp:TextBox ID="TextBox43" runat="server" Width="400"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">厨房：</td>
            <td>
                <asp:TextBox ID="TextBox36" runat="server" Width="400"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">卫生间：</td>
            <td>
                <asp:TextBox ID="TextBox37" runat="server" Width="400"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">大厅：</td>
            <td>
                <asp:TextBox ID="TextBox38" runat="server" Width="400"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">消防：</td>
            <td>
                <asp:TextBox ID="TextBox45" runat="server" Width="400"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">电梯：</td>
            <td>
                <asp:TextBox ID="TextBox39" runat="server" Width="400"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">其他设施：</td>
            <td>
                <asp:TextBox ID="TextBox48" runat="server" Width="400"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">开发商：</td>
            <td>
                <asp:TextBox ID="TextBox49" runat="server" Width="200"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">开发商网站：</td>
            <td>
                <asp:TextBox ID="TextBox50" runat="server" Width="200"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">开发商电话：</td>
            <td>
                <asp:TextBox ID="TextBox51" runat="server" Width="200"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">开发商传真：</td>
            <td>
                <asp:TextBox ID="TextBox52" runat="server" Width="200"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">景观设计：</td>
            <td>
                <asp:TextBox ID="TextBox53" runat="server" Width="200"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">设计所设计：</td>
            <td>
                <asp:TextBox ID="TextBox54" runat="server" Width="200"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">物业公司：</td>
            <td>
                <asp:TextBox ID="TextBox19" runat="server" Width="200"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td width="120" align="right">楼盘公告：</td>
            <td>
                <asp:TextBox ID="Textbox60" runat="server" TextMode="MultiLine" Rows="5" Width="500"></asp:TextBox>
            </td>
        </tr>
        <tr bgcolor="#FFFFFF">
            <td></td>
            <td><asp:Button ID="Button1" runat="server" Text="提交" OnClick="Button1_Click" /></td>
        </tr>
    </table>
    </form>
</body>
</html>
