<%@ Page Language="C#" AutoEventWireup="true" CodeFile="YX_ZufangHandle.aspx.cs" Inherits="Member_AgencyCompany_ShowShop_YX_ZufangHandle" %>
