-- The site's database: tables, procedures and the seed rows that no page creates.
-- T-SQL that SQL Server runs as well as the stand-in in stubs/SqlServer.

CREATE TABLE YX_SysInfo (
    sys_id int IDENTITY(1,1) PRIMARY KEY,
    sys_name varchar(50),
    sys_url varchar(50),
    sys_keywords varchar(50),
    sys_des varchar(50),
    sys_email varchar(50),
    sys_addr varchar(50),
    sys_tel varchar(30),
    sys_fax varchar(30),
    sys_mobile varchar(30),
    sys_post varchar(30),
    sys_copyright varchar(50),
    sys_issendemail int,
    sys_isclose int,
    sys_isclosedes text,
    sys_ispersonreg int,
    sys_iscentercomreg int,
    sys_ishousesalereg int,
    sys_ArticleNum int,
    gonggao varchar(500),
    sys_PersonHouseInfo varchar(50),
    sys_AgencyHouseInfo varchar(50),
    sys_FloorHouseInfo varchar(50),
    sys_PersonalNotice text,
    sys_AgencyNotice text,
    sys_FloorNotice text
)
GO
-- sys_isclose: 0 closes the site, 1 opens it, 2 opens it with the notice shown.
INSERT INTO YX_SysInfo (sys_name, sys_url, sys_keywords, sys_des, sys_email, sys_addr, sys_tel, sys_fax, sys_mobile, sys_post, sys_copyright, sys_issendemail, sys_isclose, sys_isclosedes, sys_ispersonreg, sys_iscentercomreg, sys_ishousesalereg, sys_ArticleNum, gonggao)
VALUES (N'房产网', N'http://127.0.0.1:8080/', N'房产,二手房,出租', N'房产信息网', N'admin@localhost', N'', N'', N'', N'', N'', N'版权所有', 0, 1, N'网站维护中，请稍后访问。', 1, 1, 1, 10, N'')
GO

-- Admin area: sign-in with captcha, frames, administrators, server information
-- admin_roles: 0 = normal (the sign-in page admits only these), 1 = frozen (YX_Setstat).
-- admin_Diction: the administrator's rights, separated by | (CleanString.ret_Power).
CREATE TABLE YX_Admins (
    id int IDENTITY(1,1) PRIMARY KEY,
    admin_name nvarchar(50) NOT NULL,
    admin_password nvarchar(100) NOT NULL,
    admin_roles int NOT NULL DEFAULT 0,
    admin_Diction nvarchar(1000) NULL,
    admin_logins int NOT NULL DEFAULT 0,
    admin_lastlogintime datetime NULL,
    admin_lastloginIP nvarchar(80) NULL
)
GO
-- The first administrator: name admin, password admin888, stored as the upper-case MD5 hex that
-- FormsAuthentication.HashPasswordForStoringInConfigFile gives, which Admin/index.aspx compares.
-- Its id is 36, the super administrator that YX_Setstat refuses to freeze.
SET IDENTITY_INSERT YX_Admins ON
INSERT INTO YX_Admins (id, admin_name, admin_password, admin_roles, admin_Diction, admin_logins)
VALUES (36, N'admin', N'7FEF6171469E80D32C0559F88B377245', 0, N'', 0)
SET IDENTITY_INSERT YX_Admins OFF
GO
-- Page templates (YX_Template_SelectedFlag = 1 marks the one in use) and channels; the admin
-- menu lists the channels of the template in use through GetMentList.
CREATE TABLE YX_Template (
    YX_ID int IDENTITY(1,1) PRIMARY KEY,
    YX_Template_Name varchar(50),
    YX_Template_Dir varchar(50),
    YX_Template_Desc varchar(50),
    YX_Template_SelectedFlag int NOT NULL DEFAULT 0
)
GO
CREATE TABLE YX_Channel (
    YX_ID int IDENTITY(1,1) PRIMARY KEY,
    YX_ChannelName varchar(50),
    YX_ChannelExc varchar(200),
    YX_ChannelType int,
    YX_Template int,
    YX_ChannelMode int,
    YX_ChannelDir varchar(10),
    YX_ChannelStat int,
    YX_ChannelUrl varchar(50)
)
GO
CREATE PROCEDURE GetMentList
    @TempID int
AS
BEGIN
    SELECT YX_ID, YX_ChannelName, YX_ChannelMode AS yx_Channelmode FROM YX_Channel WHERE YX_Template = @TempID ORDER BY YX_ID
END
GO
-- Member grades; the admin menu lists them (YX_AdminLeft.ReturnSubMenu).
CREATE TABLE PerGradeManage (
    id int IDENTITY(1,1) PRIMARY KEY,
    gradename nvarchar(50),
    gradeType int,
    isReg bit,
    isCheck bit,
    isFees bit,
    Fees money NULL,
    chushouItems int,
    chuzhuItems int,
    qiugouItems int,
    qiuzhuItems int,
    Validity int,
    RoleList nvarchar(300) NULL,
    RegList nvarchar(300) NULL
)
GO

-- Members: publish and manage sale listings and wanted-to-buy posts, with photos
-- Flats for sale. Members and agents publish through YX_InsertChuShou; House_IsCheck = 1 once an
-- administrator approves; visitors see approved rows with House_ReleaseDay > 0.
CREATE TABLE YX_ChuShou (
    House_ID int IDENTITY(1,1) PRIMARY KEY,
    House_BianHao varchar(50),
    House_Type nvarchar(50),
    House_CityName nvarchar(10),
    U_ID int,
    U_Name nvarchar(50),
    House_Addrinfo nvarchar(100),
    Area_ID int,
    House_Addressinfo nvarchar(100),
    House_Size1 float,
    House_Size2 float,
    House_HouseType nvarchar(9),
    House_InputPrice decimal(18,2),
    House_CountexPress nvarchar(50),
    House_RepaiDegree nvarchar(50),
    House_RoomNum int,
    House_OfficeNum int,
    House_WashNum int,
    House_YangTaiNum int,
    House_Use nvarchar(50),
    House_Floor int,
    House_TotalFloor int,
    House_Right nvarchar(20),
    House_BuildYear int,
    House_Forward nvarchar(50),
    House_Feature nvarchar(1000),
    House_RoomSetting nvarchar(100),
    House_RoomFixing nvarchar(100),
    House_PouseOwnerMemo nvarchar(1000),
    House_Structure nvarchar(10),
    House_ExternalWall nvarchar(10),
    House_StopCar nvarchar(50),
    House_CellCount int,
    House_ServicePrice float,
    House_ServiceexPress nvarchar(50),
    House_CloseArea nvarchar(50),
    House_Chamber nvarchar(50),
    House_School nvarchar(100),
    House_Garden nvarchar(100),
    House_Piazza nvarchar(100),
    House_Buslineinfo nvarchar(100),
    House_YiLiao nvarchar(100),
    House_Street nvarchar(100),
    House_OwnerPhone1 nvarchar(50),
    House_CertID nvarchar(50),
    House_CertName nvarchar(50),
    House_ReleaseDay int,
    House_PinYin nvarchar(50),
    House_ShortPinYin nvarchar(20),
    House_IsHavePicture bit NOT NULL DEFAULT 0,
    House_LeaveDay int,
    House_PublishIP varchar(50),
    House_PublishDate datetime DEFAULT getdate(),
    House_LastModifyTime datetime NULL,
    House_ModifyNum int NOT NULL DEFAULT 0,
    House_IsCheck bit NOT NULL DEFAULT 0,
    House_IsCommend bit NOT NULL DEFAULT 0,
    House_Hit int NOT NULL DEFAULT 0,
    House_CommentNum int NOT NULL DEFAULT 0,
    House_YuYueNum int NOT NULL DEFAULT 0
)
GO
-- Wanted-to-buy posts; each CS_*Must flag marks its criterion as required. CS_IsCheck as above.
CREATE TABLE YX_QiuGou (
    CS_ID int IDENTITY(1,1) PRIMARY KEY,
    U_ID int,
    U_Name nvarchar(50),
    CS_BianHao varchar(50),
    CS_CityName nvarchar(20),
    CS_XiaoQuDZ nvarchar(50),
    CS_SmoallAreaMust bit,
    Area_ID int,
    CS_AreaMust bit,
    CS_Address AS CS_XiaoQuDZ,
    CS_SizeMin int,
    CS_SizeMax int,
    CS_SizeMust bit,
    CS_PriceMin int,
    CS_PriceMax int,
    CS_PriceMust bit,
    CS_RoomNum1 int,
    CS_RoomOffice1 int,
    CS_RoomNum2 int,
    CS_RoomOffice2 int,
    CS_ROMust bit,
    CS_HouseType nvarchar(20),
    CS_HouseTypeMust bit,
    CS_Use nvarchar(50),
    CS_HouseUseMust bit,
    CS_FloorMin int,
    CS_FloorMax int,
    CS_FloorMust bit,
    CS_Forward nvarchar(50),
    CS_ForwardMust bit,
    CS_RepairDegree nvarchar(50),
    CS_RepairDegreeMust bit,
    CS_Right nvarchar(50),
    CS_RightMust bit,
    CS_NearSchool nvarchar(50),
    CS_NearPark nvarchar(50),
    CS_NearGround nvarchar(50),
    CS_NearBus nvarchar(50),
    CS_NearStreet nvarchar(50),
    CS_NearMust bit,
    CS_BuildYear int,
    CS_BuildYearMust bit,
    CS_Other nvarchar(500),
    CS_PublishDay int,
    CS_PinYin nvarchar(50),
    CS_ShortPinYin nvarchar(50),
    CS_Type nvarchar(50),
    CS_PublisIP varchar(20),
    CS_PublishDate datetime DEFAULT getdate(),
    CS_lastModifyTime datetime NULL,
    CS_ModifyNum int NOT NULL DEFAULT 0,
    CS_IsCheck bit NOT NULL DEFAULT 0,
    CS_Hit int NOT NULL DEFAULT 0,
    CS_YuYueNum int NOT NULL DEFAULT 0
)
GO
-- Photos of listings (files in Upload/), keyed by the listing's number; TP_IsDefault marks the one
-- the visitors' photo lists show (set by TuPianChuLi.BindGridView).
CREATE TABLE YX_TuPian (
    TP_ID int IDENTITY(1,1) PRIMARY KEY,
    TP_BianHao varchar(50),
    TP_Type nvarchar(50),
    TP_Name nvarchar(100),
    TP_IP varchar(20),
    TP_UpLoaderName nvarchar(50),
    TP_IsDefault bit NOT NULL DEFAULT 0,
    TP_WangDress nvarchar(200),
    TP_WangDressName nvarchar(100)
)
GO
CREATE PROCEDURE YX_InsertTuPian
    @TP_Type varchar(50),
    @TP_Name varchar(100),
    @TP_BianHao varchar(50),
    @TP_IP varchar(20),
    @TP_UpLoaderName varchar(50)
AS
BEGIN
    INSERT INTO YX_TuPian (TP_Type, TP_Name, TP_BianHao, TP_IP, TP_UpLoaderName)
    VALUES (@TP_Type, @TP_Name, @TP_BianHao, @TP_IP, @TP_UpLoaderName)
END
GO
CREATE PROCEDURE YX_InsertChuShou
    @House_Type varchar(50), @House_CityName varchar(10), @U_ID int, @U_Name varchar(50),
    @House_Addrinfo varchar(100), @Area_id int, @House_Addressinfo varchar(100),
    @House_Size1 float, @House_Size2 float, @House_HouseType varchar(9), @House_InputPrice decimal(18,2),
    @House_BianHao varchar(50), @House_CountexPress varchar(50), @House_RepaiDegree varchar(50),
    @House_RoomNum int, @House_OfficeNum int, @House_WashNum int, @House_YangTaiNum int,
    @House_Use varchar(50), @House_Floor int, @House_TotalFloor int, @House_Right varchar(20),
    @House_BuildYear int, @House_Forward varchar(50), @House_Feature varchar(1000),
    @House_RoomSetting varchar(100), @House_RoomFixing varchar(100), @House_PouseOwnerMemo varchar(1000),
    @House_Structure varchar(10), @House_ExternalWall varchar(10), @House_StopCar varchar(50),
    @House_CellCount int, @House_ServicePrice float, @House_ServiceexPress varchar(50),
    @House_CloseArea varchar(50), @House_Chamber varchar(50), @House_School varchar(100),
    @House_Garden varchar(100), @House_Piazza varchar(100), @House_Buslineinfo varchar(100),
    @House_YiLiao varchar(100), @House_CertID varchar(50), @House_ReleaseDay int,
    @House_PinYin varchar(50), @House_ShortPinYin varchar(20), @House_IsHavePicture bit,
    @House_LeaveDay int, @House_PublishIP varchar(50)
AS
BEGIN
    INSERT INTO YX_ChuShou (House_Type, House_CityName, U_ID, U_Name, House_Addrinfo, Area_ID, House_Addressinfo,
        House_Size1, House_Size2, House_HouseType, House_InputPrice, House_BianHao, House_CountexPress, House_RepaiDegree,
        House_RoomNum, House_OfficeNum, House_WashNum, House_YangTaiNum, House_Use, House_Floor, House_TotalFloor, House_Right,
        House_BuildYear, House_Forward, House_Feature, House_RoomSetting, House_RoomFixing, House_PouseOwnerMemo,
        House_Structure, House_ExternalWall, House_StopCar, House_CellCount, House_ServicePrice, House_ServiceexPress,
        House_CloseArea, House_Chamber, House_School, House_Garden, House_Piazza, House_Buslineinfo, House_YiLiao,
        House_CertID, House_ReleaseDay, House_PinYin, House_ShortPinYin, House_IsHavePicture, House_LeaveDay,
        House_PublishIP, House_PublishDate)
    VALUES (@House_Type, @House_CityName, @U_ID, @U_Name, @House_Addrinfo, @Area_id, @House_Addressinfo,
        @House_Size1, @House_Size2, @House_HouseType, @House_InputPrice, @House_BianHao, @House_CountexPress, @House_RepaiDegree,
        @House_RoomNum, @House_OfficeNum, @House_WashNum, @House_YangTaiNum, @House_Use, @House_Floor, @House_TotalFloor, @House_Right,
        @House_BuildYear, @House_Forward, @House_Feature, @House_RoomSetting, @House_RoomFixing, @House_PouseOwnerMemo,
        @House_Structure, @House_ExternalWall, @House_StopCar, @House_CellCount, @House_ServicePrice, @House_ServiceexPress,
        @House_CloseArea, @House_Chamber, @House_School, @House_Garden, @House_Piazza, @House_Buslineinfo, @House_YiLiao,
        @House_CertID, @House_ReleaseDay, @House_PinYin, @House_ShortPinYin, @House_IsHavePicture, @House_LeaveDay,
        @House_PublishIP, getdate())
END
GO
CREATE PROCEDURE YX_UpdateChuShou
    @House_BianHao varchar(50), @House_Addrinfo varchar(100), @Area_id int, @House_Addressinfo varchar(100),
    @House_Size1 float, @House_Size2 float, @House_HouseType varchar(9), @House_InputPrice decimal(18,2),
    @House_CountexPress varchar(50), @House_RepaiDegree varchar(50),
    @House_RoomNum int, @House_OfficeNum int, @House_WashNum int, @House_YangTaiNum int,
    @House_Use varchar(50), @House_Floor int, @House_TotalFloor int, @House_Right varchar(20),
    @House_BuildYear int, @House_Forward varchar(50), @House_Feature varchar(1000),
    @House_RoomSetting varchar(100), @House_RoomFixing varchar(100), @House_PouseOwnerMemo varchar(1000),
    @House_Structure varchar(10), @House_ExternalWall varchar(10), @House_StopCar varchar(50),
    @House_CellCount int, @House_ServicePrice float, @House_ServiceexPress varchar(50),
    @House_CloseArea varchar(50), @House_Chamber varchar(50), @House_School varchar(100),
    @House_Garden varchar(100), @House_Piazza varchar(100), @House_Buslineinfo varchar(100),
    @House_YiLiao varchar(100), @House_CertID varchar(50), @House_ReleaseDay int,
    @House_PinYin varchar(50), @House_ShortPinYin varchar(20), @House_IsHavePicture bit,
    @House_LastModifyTime datetime, @House_ModifyNum int
AS
BEGIN
    UPDATE YX_ChuShou SET House_Addrinfo = @House_Addrinfo, Area_ID = @Area_id, House_Addressinfo = @House_Addressinfo,
        House_Size1 = @House_Size1, House_Size2 = @House_Size2, House_HouseType = @House_HouseType,
        House_InputPrice = @House_InputPrice, House_CountexPress = @House_CountexPress, House_RepaiDegree = @House_RepaiDegree,
        House_RoomNum = @House_RoomNum, House_OfficeNum = @House_OfficeNum, House_WashNum = @House_WashNum,
        House_YangTaiNum = @House_YangTaiNum, House_Use = @House_Use, House_Floor = @House_Floor,
        House_TotalFloor = @House_TotalFloor, House_Right = @House_Right, House_BuildYear = @House_BuildYear,
        House_Forward = @House_Forward, House_Feature = @House_Feature, House_RoomSetting = @House_RoomSetting,
        House_RoomFixing = @House_RoomFixing, House_PouseOwnerMemo = @House_PouseOwnerMemo,
        House_Structure = @House_Structure, House_ExternalWall = @House_ExternalWall, House_StopCar = @House_StopCar,
        House_CellCount = @House_CellCount, House_ServicePrice = @House_ServicePrice,
        House_ServiceexPress = @House_ServiceexPress, House_CloseArea = @House_CloseArea, House_Chamber = @House_Chamber,
        House_School = @House_School, House_Garden = @House_Garden, House_Piazza = @House_Piazza,
        House_Buslineinfo = @House_Buslineinfo, House_YiLiao = @House_YiLiao, House_CertID = @House_CertID,
        House_ReleaseDay = @House_ReleaseDay, House_PinYin = @House_PinYin, House_ShortPinYin = @House_ShortPinYin,
        House_IsHavePicture = @House_IsHavePicture, House_LastModifyTime = @House_LastModifyTime,
        House_ModifyNum = @House_ModifyNum
    WHERE House_BianHao = @House_BianHao
END
GO
CREATE PROCEDURE YX_SelectChuShou
    @House_BianHao varchar(50)
AS
BEGIN
    SELECT * FROM YX_ChuShou WHERE House_BianHao = @House_BianHao
END
GO
CREATE PROCEDURE YX_InsertQiuGou
    @U_ID int, @U_Name varchar(50), @CS_BianHao varchar(50), @CS_CityName varchar(20),
    @CS_XiaoQuDZ varchar(50), @CS_SmoallAreaMust bit, @Area_ID int, @CS_AreaMust bit,
    @CS_SizeMin int, @CS_SizeMax int, @CS_SizeMust bit, @CS_PriceMin int, @CS_PriceMax int, @CS_PriceMust bit,
    @CS_RoomNum1 int, @CS_RoomOffice1 int, @CS_RoomNum2 int, @CS_RoomOffice2 int, @CS_ROMust bit,
    @CS_HouseType varchar(20), @CS_HouseTypeMust bit, @CS_Use varchar(50), @CS_HouseUseMust bit,
    @CS_FloorMin int, @CS_FloorMax int, @CS_FloorMust bit, @CS_Forward varchar(50), @CS_ForwardMust bit,
    @CS_RepairDegree varchar(50), @CS_RepairDegreeMust bit, @CS_Right varchar(50), @CS_RightMust bit,
    @CS_NearSchool varchar(50), @CS_NearPark varchar(50), @CS_NearGround varchar(50), @CS_NearBus varchar(50),
    @CS_NearStreet varchar(50), @CS_NearMust bit, @CS_BuildYear int, @CS_BuildYearMust bit,
    @CS_Other varchar(500), @CS_PublishDay int, @CS_PinYin varchar(50), @CS_ShortPinYin varchar(50),
    @CS_Type varchar(50), @CS_PublisIP varchar(20)
AS
BEGIN
    INSERT INTO YX_QiuGou (U_ID, U_Name, CS_BianHao, CS_CityName, CS_XiaoQuDZ, CS_SmoallAreaMust, Area_ID, CS_AreaMust,
        CS_SizeMin, CS_SizeMax, CS_SizeMust, CS_PriceMin, CS_PriceMax, CS_PriceMust,
        CS_RoomNum1, CS_RoomOffice1, CS_RoomNum2, CS_RoomOffice2, CS_ROMust, CS_HouseType, CS_HouseTypeMust,
        CS_Use, CS_HouseUseMust, CS_FloorMin, CS_FloorMax, CS_FloorMust, CS_Forward, CS_ForwardMust,
        CS_RepairDegree, CS_RepairDegreeMust, CS_Right, CS_RightMust, CS_NearSchool, CS_NearPark, CS_NearGround,
        CS_NearBus, CS_NearStreet, CS_NearMust, CS_BuildYear, CS_BuildYearMust, CS_Other, CS_PublishDay,
        CS_PinYin, CS_ShortPinYin, CS_Type, CS_PublisIP, CS_PublishDate)
    VALUES (@U_ID, @U_Name, @CS_BianHao, @CS_CityName, @CS_XiaoQuDZ, @CS_SmoallAreaMust, @Area_ID, @CS_AreaMust,
        @CS_SizeMin, @CS_SizeMax, @CS_SizeMust, @CS_PriceMin, @CS_PriceMax, @CS_PriceMust,
        @CS_RoomNum1, @CS_RoomOffice1, @CS_RoomNum2, @CS_RoomOffice2, @CS_ROMust, @CS_HouseType, @CS_HouseTypeMust,
        @CS_Use, @CS_HouseUseMust, @CS_FloorMin, @CS_FloorMax, @CS_FloorMust, @CS_Forward, @CS_ForwardMust,
        @CS_RepairDegree, @CS_RepairDegreeMust, @CS_Right, @CS_RightMust, @CS_NearSchool, @CS_NearPark, @CS_NearGround,
        @CS_NearBus, @CS_NearStreet, @CS_NearMust, @CS_BuildYear, @CS_BuildYearMust, @CS_Other, @CS_PublishDay,
        @CS_PinYin, @CS_ShortPinYin, @CS_Type, @CS_PublisIP, getdate())
END
GO
CREATE PROCEDURE YX_UpdateQiuGou
    @CS_XiaoQuDZ varchar(50), @CS_SmoallAreaMust bit, @Area_ID int, @CS_AreaMust bit,
    @CS_SizeMin int, @CS_SizeMax int, @CS_SizeMust bit, @CS_PriceMin int, @CS_PriceMax int, @CS_PriceMust bit,
    @CS_RoomNum1 int, @CS_RoomOffice1 int, @CS_RoomNum2 int, @CS_RoomOffice2 int, @CS_ROMust bit,
    @CS_HouseType varchar(20), @CS_HouseTypeMust bit, @CS_Use varchar(50), @CS_HouseUseMust bit,
    @CS_FloorMin int, @CS_FloorMax int, @CS_FloorMust bit, @CS_Forward varchar(50), @CS_ForwardMust bit,
    @CS_RepairDegree varchar(50), @CS_RepairDegreeMust bit, @CS_Right varchar(50), @CS_RightMust bit,
    @CS_NearSchool varchar(50), @CS_NearPark varchar(50), @CS_NearGround varchar(50), @CS_NearBus varchar(50),
    @CS_NearStreet varchar(50), @CS_NearMust bit, @CS_BuildYear int, @CS_BuildYearMust bit,
    @CS_Other varchar(500), @CS_PublishDay int, @CS_PinYin varchar(50), @CS_ShortPinYin varchar(50),
    @CS_lastModifyTime datetime, @CS_ModifyNum int, @CS_BianHao varchar(50)
AS
BEGIN
    UPDATE YX_QiuGou SET CS_XiaoQuDZ = @CS_XiaoQuDZ, CS_SmoallAreaMust = @CS_SmoallAreaMust, Area_ID = @Area_ID,
        CS_AreaMust = @CS_AreaMust, CS_SizeMin = @CS_SizeMin, CS_SizeMax = @CS_SizeMax, CS_SizeMust = @CS_SizeMust,
        CS_PriceMin = @CS_PriceMin, CS_PriceMax = @CS_PriceMax, CS_PriceMust = @CS_PriceMust,
        CS_RoomNum1 = @CS_RoomNum1, CS_RoomOffice1 = @CS_RoomOffice1, CS_RoomNum2 = @CS_RoomNum2,
        CS_RoomOffice2 = @CS_RoomOffice2, CS_ROMust = @CS_ROMust, CS_HouseType = @CS_HouseType,
        CS_HouseTypeMust = @CS_HouseTypeMust, CS_Use = @CS_Use, CS_HouseUseMust = @CS_HouseUseMust,
        CS_FloorMin = @CS_FloorMin, CS_FloorMax = @CS_FloorMax, CS_FloorMust = @CS_FloorMust,
        CS_Forward = @CS_Forward, CS_ForwardMust = @CS_ForwardMust, CS_RepairDegree = @CS_RepairDegree,
        CS_RepairDegreeMust = @CS_RepairDegreeMust, CS_Right = @CS_Right, CS_RightMust = @CS_RightMust,
        CS_NearSchool = @CS_NearSchool, CS_NearPark = @CS_NearPark, CS_NearGround = @CS_NearGround,
        CS_NearBus = @CS_NearBus, CS_NearStreet = @CS_NearStreet, CS_NearMust = @CS_NearMust,
        CS_BuildYear = @CS_BuildYear, CS_BuildYearMust = @CS_BuildYearMust, CS_Other = @CS_Other,
        CS_PublishDay = @CS_PublishDay, CS_PinYin = @CS_PinYin, CS_ShortPinYin = @CS_ShortPinYin,
        CS_lastModifyTime = @CS_lastModifyTime, CS_ModifyNum = @CS_ModifyNum
    WHERE CS_BianHao = @CS_BianHao
END
GO
CREATE PROCEDURE YX_SelectQiuGou
    @CS_BianHao varchar(50)
AS
BEGIN
    SELECT * FROM YX_QiuGou WHERE CS_BianHao = @CS_BianHao
END
GO

-- Admin area: site settings, cities and districts, grades, ads, uploads, image files, backup
-- Site settings: Admin/SystemInfo/YX_SystemInfo.aspx reads the columns by position (1 to 17, 19).
CREATE PROCEDURE YX_SelectSysInfo
AS
BEGIN
    SELECT sys_id, sys_name, sys_url, sys_keywords, sys_des, sys_email, sys_addr, sys_tel, sys_fax, sys_mobile, sys_post, sys_copyright,
        sys_issendemail, sys_isclose, sys_isclosedes, sys_ispersonreg, sys_iscentercomreg, sys_ishousesalereg, sys_ArticleNum, gonggao,
        sys_PersonHouseInfo, sys_AgencyHouseInfo, sys_FloorHouseInfo, sys_PersonalNotice, sys_AgencyNotice, sys_FloorNotice
    FROM YX_SysInfo
END
GO
CREATE PROCEDURE YX_UpdateSysInfo
    @_sys_name varchar(50),
    @_sys_url varchar(50),
    @_sys_keywords varchar(50),
    @_sys_des varchar(50),
    @_sys_email varchar(50),
    @_sys_addr varchar(50),
    @_sys_tel varchar(30),
    @_sys_fax varchar(30),
    @_sys_mobile varchar(30),
    @_sys_post varchar(30),
    @_sys_copyright varchar(50),
    @_sys_issendemail int,
    @_sys_isclose int,
    @_sys_isclosedes text,
    @_sys_ispersonreg int,
    @_sys_iscentercomreg int,
    @_sys_ishousesalereg int,
    @_sys_gonggao varchar(500)
AS
BEGIN
    UPDATE YX_SysInfo SET sys_name = @_sys_name, sys_url = @_sys_url, sys_keywords = @_sys_keywords, sys_des = @_sys_des,
        sys_email = @_sys_email, sys_addr = @_sys_addr, sys_tel = @_sys_tel, sys_fax = @_sys_fax, sys_mobile = @_sys_mobile,
        sys_post = @_sys_post, sys_copyright = @_sys_copyright, sys_issendemail = @_sys_issendemail, sys_isclose = @_sys_isclose,
        sys_isclosedes = @_sys_isclosedes, sys_ispersonreg = @_sys_ispersonreg, sys_iscentercomreg = @_sys_iscentercomreg,
        sys_ishousesalereg = @_sys_ishousesalereg, gonggao = @_sys_gonggao
END
GO
-- Cities (YX_AreaBig) and their districts (YX_QuYu); YX_BigName repeats the city's name, which the
-- publishing pages match against the current city (Config/City.xml). YX_Key: 1 = shown, 0 = off.
CREATE TABLE YX_AreaBig (
    YX_ID int IDENTITY(1,1) PRIMARY KEY,
    YX_AreaBig varchar(50),
    YX_Paixu int
)
GO
CREATE TABLE YX_QuYu (
    Area_ID int IDENTITY(1,1) PRIMARY KEY,
    Area_Name varchar(50),
    YX_AreaBig int,
    YX_BigName varchar(50),
    YX_Paixu int,
    YX_Key int,
    YX_County varchar(50)
)
GO
-- Admin/Admin_Intermediary/GradeManage.aspx adds a grade: registration form (isReg), approval
-- (isCheck) and member type (gradeType); quotas and fees are set in Admin/YX_MemAd.aspx.
CREATE PROCEDURE YX_RoleMange
    @IsRegister int,
    @IsChecked int,
    @gradeName varchar(50),
    @roleid int
AS
BEGIN
    INSERT INTO PerGradeManage (gradename, gradeType, isReg, isCheck, isFees, Fees, chushouItems, chuzhuItems, qiugouItems, qiuzhuItems, Validity)
    VALUES (@gradeName, @roleid, @IsRegister, @IsChecked, 0, 0, 0, 0, 0, 0, 0)
END
GO
-- Ads that Admin/Ad/YX_CreateJS.aspx writes to Include/Ad/<YX_AdName>.JS. YX_AdType: 1 image,
-- 2 Flash, 3 focus pictures, 4 couplet, 5 floating; YX_AdAddr: picture addresses separated by |.
CREATE TABLE YX_Ad (
    YX_ID int IDENTITY(1,1) PRIMARY KEY,
    YX_AdName varchar(50),
    YX_AdType int,
    YX_AdUrl varchar(200),
    YX_AdAddr varchar(1000),
    YX_AdWidth int,
    YX_AdHeight int,
    YX_AdExp varchar(200)
)
GO
-- No page adds ads to YX_Ad; the first one, a picture ad at the top of the home page.
INSERT INTO YX_Ad (YX_AdName, YX_AdType, YX_AdUrl, YX_AdAddr, YX_AdWidth, YX_AdHeight, YX_AdExp)
VALUES (N'index_top', 1, N'http://127.0.0.1:8080/', N'/Admin/Ad/img/blank.gif', 760, 80, N'房产网')
GO
-- Database backups made by Admin/admin_backDB.aspx.
CREATE TABLE YX_ShuJuKuBF (
    DB_ID int IDENTITY(1,1) PRIMARY KEY,
    DB_Path varchar(200),
    DB_Name varchar(100)
)
GO

-- Members: registration, sign-in and the member centre
-- Columns 20-25 of YX_SelectSysInfo: the kinds of listing that individuals, agencies and developers
-- may publish, and the registration notices that region.aspx shows for its Option Personal, Agency
-- and Floor (columns 23, 24, 25).
UPDATE YX_SysInfo SET sys_PersonHouseInfo = '1,2,3,4,', sys_AgencyHouseInfo = '1,2,3,4,', sys_FloorHouseInfo = '1,2,',
    sys_PersonalNotice = N'个人用户注册须知：请如实填写注册信息，注册后可发布出售、出租、求购和求租信息。',
    sys_AgencyNotice = N'中介公司注册须知：请如实填写公司信息，经管理员审核后方可开设店铺和添加经纪人。',
    sys_FloorNotice = N'楼盘注册须知：请如实填写楼盘和开发商信息，经管理员审核后方可管理楼盘。'
GO
-- Individual members. YX_RegGeRen.aspx registers them (U_Pwd: the upper-case MD5 hex of the
-- password) and logion.aspx signs them in. U_Type is the name of their grade (PerGradeManage); the
-- service period runs from U_CheckedTime to U_stopServiceTime; U_UseItems, U_ChuZhuItems,
-- U_QiuGouItems and U_QiuZhuItems count the sale, rental, wanted-to-buy and wanted-to-rent posts
-- published.
CREATE TABLE YX_GeRenYH (
    U_ID int IDENTITY(1,1) PRIMARY KEY,
    U_Name nvarchar(30) NOT NULL,
    U_Pwd varchar(100),
    U_Sex nvarchar(10),
    U_TureName nvarchar(30),
    U_MobilePhone varchar(20),
    U_Email varchar(50),
    U_Type nvarchar(50),
    U_IsCheck bit NOT NULL DEFAULT 0,
    U_IsFees bit NOT NULL DEFAULT 0,
    U_RegDate datetime NOT NULL DEFAULT getdate(),
    U_CheckedTime datetime NULL,
    U_stopServiceTime datetime NULL,
    U_UseItems int NOT NULL DEFAULT 0,
    U_ChuZhuItems int NOT NULL DEFAULT 0,
    U_QiuGouItems int NOT NULL DEFAULT 0,
    U_QiuZhuItems int NOT NULL DEFAULT 0
)
GO
-- The two individual grades whose names the pages spell out (handleMember upgrades 个人免费会员 to
-- 个人收费会员). gradeType 1 = individual; isReg 1 = open for registration; Validity in days.
INSERT INTO PerGradeManage (gradename, gradeType, isReg, isCheck, isFees, Fees, chushouItems, chuzhuItems, qiugouItems, qiuzhuItems, Validity)
VALUES (N'个人免费会员', 1, 1, 0, 0, 0, 5, 5, 5, 5, 365)
INSERT INTO PerGradeManage (gradename, gradeType, isReg, isCheck, isFees, Fees, chushouItems, chuzhuItems, qiugouItems, qiuzhuItems, Validity)
VALUES (N'个人收费会员', 1, 1, 0, 1, 100, 50, 50, 50, 50, 365)
GO
-- The terms of the paid membership that handleMember.aspx shows (row 1; the admin edits it).
CREATE TABLE Pay_GuanLi (
    Pay_ID int IDENTITY(1,1) PRIMARY KEY,
    NeiRong ntext
)
GO
INSERT INTO Pay_GuanLi (NeiRong)
VALUES (N'收费会员每年100元，可发布更多房源信息。请通过银行汇款或到本站办理付款，管理员确认收款后开通收费服务。')
GO
-- The profile properties of Web.config's <profile> (App_Code/SiteProfileProvider.cs): one row a
-- user (the anonymous id) and property.
CREATE TABLE YX_Profile (
    UserName nvarchar(255) NOT NULL,
    PropertyName nvarchar(50) NOT NULL,
    PropertyValue nvarchar(500) NULL
)
GO

-- Visitor: home page and the template-rendered pages
-- The template set in use (CylaRexCMS.TemplateID reads the row flagged 1); the pages' templates
-- and module snippets below carry its id in YX_TemplateType.
SET IDENTITY_INSERT YX_Template ON
INSERT INTO YX_Template (YX_ID, YX_Template_Name, YX_Template_Dir, YX_Template_Desc, YX_Template_SelectedFlag)
VALUES (1, N'默认模板', 'skin1', N'默认模板', 1)
SET IDENTITY_INSERT YX_Template OFF
GO
-- Page templates, one per page name (YX_CMSModelName); the admin edits them in
-- YX_channel_SitModel, which reads columns 2, 3 and 5 by position.
CREATE TABLE YX_CMSModel (
    YX_ID int IDENTITY(1,1) PRIMARY KEY,
    ChannelID smallint,
    YX_CMSModelName varchar(50),
    YX_CMSType varchar(50),
    YX_CMSSM varchar(50),
    YX_CMSContent text,
    YX_TemplateType smallint
)
GO
-- Module snippets for the fixed #...# tags that CylaRexCMS.GetStaticTag replaces.
CREATE TABLE YX_ModCms (
    YX_ID int IDENTITY(1,1) PRIMARY KEY,
    YX_ModCMSName varchar(50),
    YX_ModCMSCode text,
    YX_TemplateType smallint
)
GO
-- Custom tags: CylaRexCMS.GetUserTag puts YX_CMS_Code in place of a #cylaRex_User_...# tag
-- written as YX_CMS_Name. Admin/YX_SitModel/YX_Admin_SitCMS.aspx adds them as YX_CMS_Type 2 (its
-- module list shows type 1); the description column is spelt with a full-width ＿, as the page does.
CREATE TABLE YX_CMS (
    YX_ID int IDENTITY(1,1) PRIMARY KEY,
    YX_CMS_Name varchar(50),
    YX_CMS_Code text,
    YX_CMS＿SM varchar(5000),
    YX_CMS_Type varchar(50),
    YX_TemplateType smallint,
    ChannelType smallint
)
GO
-- Read with * by YX_Admin_SitCMS's add panel, which uses none of its columns.
CREATE TABLE YX_PageType (
    YX_ID int IDENTITY(1,1) PRIMARY KEY
)
GO
-- CylaRexCMS.GetMob(name, id): the page's template. Callers pass some names with a trailing
-- space ("YX_DuanQiCZ "), which SQL Server's = ignores; RTRIM keeps that so on the stand-in too.
CREATE PROCEDURE Pro_GetTemplate
    @modename varchar(50),
    @TemplateID int
AS
BEGIN
    SELECT YX_CMSContent FROM YX_CMSModel WHERE YX_CMSModelName = RTRIM(@modename) AND YX_TemplateType = @TemplateID
END
GO
-- New developments: the developer's project sheet (cylaRex.Model.BuildingSell) and the columns
-- the template tags read (hits, clicks, comment count, recommendation, picture, district).
CREATE TABLE YX_Building (
    BU_ID int IDENTITY(1,1) PRIMARY KEY,
    BU_Name nvarchar(50),
    BU_Abbreviation nvarchar(50),
    BU_Region nvarchar(50),
    BU_Username nvarchar(50),
    BU_Pwd nvarchar(100),
    BU_Projectaddress nvarchar(200),
    BU_Corporatename nvarchar(100),
    BU_Contactperson nvarchar(50),
    BU_Telephone nvarchar(50),
    BU_Handset nvarchar(50),
    BU_Email nvarchar(100),
    BU_Regdate nvarchar(50),
    BU_Sellername nvarchar(50),
    BU_Sellertell nvarchar(50),
    BU_Selleremail nvarchar(100),
    BU_Sellerpic nvarchar(100),
    BU_Sellstaddress nvarchar(200),
    BU_Xq nvarchar(50),
    BU_Salescondition nvarchar(50),
    BU_Propertytype nvarchar(100),
    BU_Constructionform nvarchar(100),
    BU_Faces nvarchar(100),
    BU_Repair nvarchar(100),
    BU_Propertyexpense nvarchar(50),
    BU_Housequantity nvarchar(50),
    BU_Openingdate nvarchar(50),
    BU_Entersdate nvarchar(50),
    BU_Startingprice nvarchar(50),
    BU_Heightprice nvarchar(50),
    BU_Avgprice int,
    BU_Unit nvarchar(50),
    BU_Area nvarchar(50),
    BU_Floorspace nvarchar(50),
    BU_Paymentmethod nvarchar(200),
    BU_Hotline nvarchar(50),
    BU_Projectsynopsis ntext,
    BU_Permit nvarchar(100),
    BU_Volumerate nvarchar(50),
    BU_Afforestationrate nvarchar(50),
    BU_Berth nvarchar(100),
    BU_Mainhousehold nvarchar(200),
    BU_Floorcondition nvarchar(200),
    BU_Transportation nvarchar(500),
    BU_Trade nvarchar(500),
    BU_Education nvarchar(500),
    BU_Medicalservice nvarchar(500),
    BU_Bank nvarchar(500),
    BU_Structure nvarchar(200),
    BU_Windowsanddoors nvarchar(200),
    BU_Watersupply nvarchar(200),
    BU_Heating nvarchar(200),
    BU_Safe nvarchar(200),
    BU_Network nvarchar(200),
    BU_Communication nvarchar(200),
    BU_Outerwall nvarchar(200),
    BU_Innerwall nvarchar(200),
    BU_Powersupply nvarchar(200),
    BU_Airfeed nvarchar(200),
    BU_Kitchen nvarchar(200),
    BU_Bathroom nvarchar(200),
    BU_Hall nvarchar(200),
    BU_Fireprevention nvarchar(200),
    BU_Elevator nvarchar(200),
    BU_Other nvarchar(500),
    BU_Developer nvarchar(100),
    BU_Prowebsite nvarchar(100),
    BU_DeveloperTell nvarchar(50),
    BU_DeveloperFox nvarchar(50),
    BU_Landscapedesign nvarchar(100),
    BU_Businessagent nvarchar(100),
    BU_Propertycompany nvarchar(100),
    BU_Buildingannouncement nvarchar(500),
    BU_BJOrganization nvarchar(100),
    BU_Awarditem nvarchar(200),
    BU_Revisiontime nvarchar(50),
    BU_Verification nvarchar(50),
    BU_isRecommendation varchar(1) NOT NULL DEFAULT '0',
    BU_IsChecked int NOT NULL DEFAULT 0,
    BU_Type nvarchar(50),
    BU_Picture nvarchar(100),
    BU_FromPrice nvarchar(50),
    Area_ID int,
    BU_Hit int NOT NULL DEFAULT 0,
    BU_Clickquantity int NOT NULL DEFAULT 0,
    BU_CommentNum int NOT NULL DEFAULT 0,
    BU_PublishDate datetime DEFAULT getdate(),
    BU_IsFees bit NOT NULL DEFAULT 0,
    BU_StopSerTime datetime NULL
)
GO
-- Pictures of a development (Hou_Type 1 rendering, 2 location, 3 floor plan, 4 showcase); files in
-- Upload/. The room sizes, the showcase text and the recommendation are set by the developer's UploadPic.
CREATE TABLE YX_Building_Household (
    Hou_ID int IDENTITY(1,1) PRIMARY KEY,
    BU_ID int,
    Hou_Type int,
    Hou_Pic nvarchar(100),
    Hou_Shi int,
    Hou_Ting int,
    Hou_Wei int,
    Hou_Chu int,
    Hou_Isdefault int NOT NULL DEFAULT 0,
    Hou_ShiSize int,
    Hou_TingSize int,
    Hou_WeiSize int,
    Hou_ChuSize int,
    Hou_ZongSize int,
    Hou_Picinfo nvarchar(200),
    Hou_IsRecommendation int NOT NULL DEFAULT 0
)
GO
-- Visitors' comments on a development (cylaRex.Model.YX_Building_Commentar).
CREATE TABLE YX_Building_Commentar (
    Com_ID int IDENTITY(1,1) PRIMARY KEY,
    BU_ID int,
    BU_Name nvarchar(50),
    Com_Content nvarchar(1000),
    Com_time datetime DEFAULT getdate()
)
GO
-- News: CityZxType 1 = city news, 2 = property news, 3 = buying guide, 4 = development news;
-- CityZxBiaoji = 1 marks the featured item with a picture (CityZxPic/).
CREATE TABLE YX_Building_CityZx (
    CityZxID int IDENTITY(1,1) PRIMARY KEY,
    CityZxType int,
    CityZxBiaoji int NOT NULL DEFAULT 0,
    CityZxTitle nvarchar(100),
    CityZxPic nvarchar(100),
    CityZxCount ntext
)
GO
-- Friend links with a logo (Admin friendLink pages) and the footer's text links (Admin YX_Link).
CREATE TABLE friendlinks (
    friend_id int IDENTITY(1,1) PRIMARY KEY,
    friend_title nvarchar(50),
    friend_url nvarchar(200),
    friend_introduce nvarchar(200),
    friend_pic nvarchar(100),
    friend_order int NOT NULL DEFAULT 0,
    YX_TJ int NOT NULL DEFAULT 0
)
GO
CREATE TABLE YX_Link (
    YX_ID int IDENTITY(1,1) PRIMARY KEY,
    YX_WebName varchar(50),
    YX_Type smallint,
    YX_Url varchar(50),
    YX_Logo varchar(200),
    YX_Ver smallint
)
GO
-- Flats for rent (members publish through YX_InsertChuZu; HR_IsCheck = 1 once approved).
CREATE TABLE YX_ChuZu (
    HR_ID int IDENTITY(1,1) PRIMARY KEY,
    U_ID int,
    U_Name nvarchar(50),
    HR_BianHao varchar(50),
    HR_CityName nvarchar(50),
    Area_ID int,
    HR_XiaoQuDZ nvarchar(50),
    HR_DetailAddress nvarchar(50),
    HR_Household int,
    HR_HouseOffice int,
    HR_Housewash int,
    HR_YangTai int,
    HR_HouseSize float,
    HR_Housefloor int,
    HR_HousefloorTotol int,
    HR_RepairDegree nvarchar(50),
    HR_Forward nvarchar(50),
    HR_JiChuSS nvarchar(100),
    HR_HouseShortHireTime nvarchar(50),
    HR_HouseHirePrice float,
    HR_HouseHirePriceUnit nvarchar(50),
    HR_PayWay nvarchar(50),
    HR_InTime nvarchar(50),
    HR_Deposit nvarchar(100),
    HR_BossPay nvarchar(50),
    HR_Property float,
    HR_PropertyUnit nvarchar(50),
    HR_Education nvarchar(300),
    HR_Traffic nvarchar(300),
    HR_Medical nvarchar(300),
    HR_Bussiness nvarchar(300),
    HR_Features nvarchar(500),
    HR_HaveKey bit,
    HR_PublishPeriod int,
    HR_PinYin nvarchar(50),
    HR_ShortPinYin nvarchar(20),
    HR_PublishIP varchar(20),
    HR_HavePicture bit NOT NULL DEFAULT 0,
    HR_Type nvarchar(50),
    HR_Use nvarchar(50),
    HR_UseSize float,
    HR_PropertyRight nvarchar(50),
    HR_CharterParty nvarchar(50),
    HR_DepositRequest int,
    HR_Years int,
    HR_LasrModifyTime datetime NULL,
    HR_ModifyNum int NOT NULL DEFAULT 0,
    HR_PublishDate datetime DEFAULT getdate(),
    HR_IsCheck bit NOT NULL DEFAULT 0,
    HR_IsCommend bit NOT NULL DEFAULT 0,
    HR_Hit int NOT NULL DEFAULT 0,
    HR_CommentNum int NOT NULL DEFAULT 0,
    HR_YuYueNum int NOT NULL DEFAULT 0
)
GO
-- Wanted-to-rent posts (TE_Check = 1 once approved, TE_Validity > 0 while shown).
CREATE TABLE YX_QiuZu (
    TE_ID int IDENTITY(1,1) PRIMARY KEY,
    U_ID int,
    U_Name nvarchar(50),
    TE_BianHao varchar(50),
    TE_CityName nvarchar(20),
    Area_ID int,
    TE_SmallArea nvarchar(100),
    TE_HouseType nvarchar(50),
    TE_HouseHoldA int,
    TE_HouseOfficeA int,
    TE_HouseHoldB int,
    TE_HouseOfficeB int,
    TE_SizeMin int,
    TE_SizeMax int,
    TE_FloorMin int,
    TE_FloorMax int,
    TE_HireMin int,
    TE_HireMax int,
    TE_HireMinNum nvarchar(20),
    TE_IsHeZu nvarchar(20),
    TE_Type nvarchar(50),
    TE_Validity int,
    TE_SmallAreaMust bit,
    Area_IDMust bit,
    TE_IDMust bit,
    TE_HOMust bit,
    TE_SizeMust bit,
    TE_FloorMust bit,
    TE_HouseUse nvarchar(50),
    TE_HouseUseMust bit,
    TE_HouseFoward nvarchar(50),
    TE_ForwardMust bit,
    TE_RepairDegree nvarchar(50),
    TE_RepairDegreeMust bit,
    TE_Infrastructure nvarchar(200),
    TE_HouseInfrastructure nvarchar(200),
    TE_InfrastructureMust bit,
    TE_HouseInfrastructureMust bit,
    TE_HirePriceMust bit,
    TE_Method nvarchar(20),
    TE_HireContent nvarchar(500),
    TE_School nvarchar(50),
    TE_Park nvarchar(50),
    TE_Ground nvarchar(50),
    TE_Bus nvarchar(50),
    TE_Street nvarchar(50),
    TE_PinYin nvarchar(50),
    TE_ShortPinYin nvarchar(20),
    TE_IP varchar(50),
    TE_IsHavePicture bit NOT NULL DEFAULT 0,
    TE_Title nvarchar(100),
    TE_Guard int NOT NULL DEFAULT 0,
    TE_Terrace int NOT NULL DEFAULT 0,
    TE_GuardB int NOT NULL DEFAULT 0,
    TE_TerraceB int NOT NULL DEFAULT 0,
    TE_LastModifyTime datetime NULL,
    TE_ModifyNum int NOT NULL DEFAULT 0,
    TE_PublishDate datetime DEFAULT getdate(),
    TE_Check bit NOT NULL DEFAULT 0,
    TE_Hit int NOT NULL DEFAULT 0,
    TE_YuYueNum int NOT NULL DEFAULT 0
)
GO
-- Short-term rentals (CylaRexCMS.fangyuan on YX_DuanQiCZ.aspx): approved rentals let for up to half a
-- year, with their district and default picture.
CREATE VIEW YX_DQCZ AS
SELECT A.*, B.Area_Name, T.TP_Name
FROM YX_ChuZu AS A
INNER JOIN YX_QuYu AS B ON A.Area_ID = B.Area_ID
LEFT JOIN YX_TuPian AS T ON A.HR_BianHao = T.TP_BianHao AND T.TP_IsDefault = 1
WHERE A.HR_IsCheck = 1 AND A.HR_PublishPeriod > 0
  AND A.HR_HouseShortHireTime IN (N'一个月以内', N'三个月', N'半年')
GO
-- The module snippets that CylaRexCMS.GetStaticTag puts in place of its fixed #...# tags (the site
-- fields such as #cylaRex_Tel# inside them are filled afterwards).
INSERT INTO YX_ModCms (YX_ModCMSName, YX_ModCMSCode, YX_TemplateType) VALUES (N'#cylaRex_Top#', N'<table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
<tr><td><h1>#cylaRex_WebTitle#</h1></td></tr>
<tr><td>
<a href="/">首页</a> | <a href="/Member/SellFlats/NewLouPan.aspx">新楼盘</a> | <a href="/YX_SuoYouCS.aspx">二手房</a> | <a href="/YX_TuiJianCS.aspx">推荐二手房</a> | <a href="/YX_GeRenCS.aspx">个人出售</a> | <a href="/YX_ZhongJieCS.aspx">中介出售</a> | <a href="/YX_SuoYouQG.aspx">求购</a> | <a href="/YX_GeRenQG.aspx">个人求购</a> | <a href="/YX_ZhongJieQG.aspx">中介求购</a> | <a href="/YX_SearchESF.aspx">二手房查询</a><br />
<a href="/YX_ZuFang.aspx">租房</a> | <a href="/YX_SuoYouCZ.aspx">全部出租</a> | <a href="/YX_TuiJianCZ.aspx">推荐出租</a> | <a href="/JingPinXQCZ.aspx">精品小区</a> | <a href="/YX_DuanQiCZ.aspx">短期出租</a> | <a href="/YX_GeRenQZ.aspx">个人求租</a> | <a href="/YX_ZhongJieQZ.aspx">中介求租</a> | <a href="/YX_DuanQiQZ.aspx">短期求租</a> | <a href="/YX_SearchCZF.aspx">出租查询</a><br />
<a href="/YX_DiChanZX.aspx">地产资讯</a> | <a href="/housesearch.aspx">房源搜索</a> | <a href="/KeFuZhongXin.aspx">客服中心</a> | <a href="/HeZuoDaiLi.aspx">合作代理</a> | <a href="/ChengPinYingCai.aspx">诚聘英才</a> | <a href="/region.aspx">免费注册</a> | <a href="/logion.aspx">会员登录</a> | <a href="/PingDao/ShopPingDao.aspx">店铺频道</a>
</td></tr>
</table>', 1)
GO
INSERT INTO YX_ModCms (YX_ModCMSName, YX_ModCMSCode, YX_TemplateType) VALUES (N'#cylaRex_Web_Bottom#', N'<table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
<tr><td align="center"><a href="/KeFuZhongXin.aspx">客服中心</a> | <a href="/HeZuoDaiLi.aspx">合作代理</a> | <a href="/ChengPinYingCai.aspx">诚聘英才</a></td></tr>
<tr><td align="center">#cylaRex_Copyright# 电话：#cylaRex_Tel# 传真：#cylaRex_Code# 地址：#cylaRex_Addr# 邮编：#cylaRex_Post# Email：#cylaRex_Email#</td></tr>
</table>', 1)
GO
INSERT INTO YX_ModCms (YX_ModCMSName, YX_ModCMSCode, YX_TemplateType) VALUES (N'#KeHuZhongXin#', N'<b>客服中心</b><br />
会员注册、发布房源、预约看房等问题，请拨打客服电话 #cylaRex_Tel# 或发送邮件至 #cylaRex_Email#。', 1)
GO
INSERT INTO YX_ModCms (YX_ModCMSName, YX_ModCMSCode, YX_TemplateType) VALUES (N'#cylaRex_HeZuoDaiLi#', N'<b>合作代理</b><br />
诚邀各地房产中介、开发商与本站合作，共享房源信息。合作事宜请联系 #cylaRex_Tel#。', 1)
GO
INSERT INTO YX_ModCms (YX_ModCMSName, YX_ModCMSCode, YX_TemplateType) VALUES (N'#ChengPingYinCai#', N'<b>诚聘英才</b><br />
本站长期招聘房产编辑、客户经理，简历请发送至 #cylaRex_Email#。', 1)
GO
-- One plain page per template name that the pages ask GetMob for; each {#Name*params#} tag stands
-- on its own line, as CylaRexCMS.ReplaceHtmlTag needs.
INSERT INTO YX_CMSModel (ChannelID, YX_CMSModelName, YX_CMSType, YX_CMSSM, YX_CMSContent, YX_TemplateType) VALUES (0, N'Index', '1', N'首页', N'<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>首页 - #cylaRex_WebTitle#</title>
<meta name="keywords" content="#cylaRex_KeyWord#" />
<meta name="description" content="#cylaRex_Des#" />
</head>
<body>
#cylaRex_Top#
<table width="960" align="center" border="0" cellpadding="0" cellspacing="0"><tr><td align="center"><script type="text/javascript" src="/Include/Ad/index_top.JS"></script></td></tr></table>
<table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
<tr><td valign="top" width="240">
<b>会员登录</b><br />
{#ShowDengLu*#}
</td><td valign="top">
<b>网站公告</b><br />
{#Hope_Announce*#}
</td></tr>
<tr><td colspan="2"><b>房源搜索</b>
<form action="/housesearch.aspx" method="get">
<input type="hidden" name="which" value="yx2" />
<table border="0" cellpadding="2" cellspacing="0">
<tr><td>信息类别：</td><td><select name="chushouxinxi"><option value="出售">出售</option><option value="求购">求购</option></select></td>
<td>区域：</td><td><select name="quyu"><option value="">不限</option>
{#SeachArea*#}
</select></td></tr>
<tr><td>房屋类型：</td><td><select name="leixin"><option value="">不限</option><option value="住宅">住宅</option><option value="公寓">公寓</option><option value="别墅">别墅</option><option value="写字楼">写字楼</option><option value="商铺">商铺</option></select></td>
<td>价格：</td><td><select name="jiage"><option value="">不限</option><option value="3000元以内">3000元以内</option><option value="3000-5000元">3000-5000元</option><option value="5000-8000元">5000-8000元</option><option value="8000-12000元">8000-12000元</option><option value="12000-20000元">12000-20000元</option><option value="20000元以上">20000元以上</option></select></td></tr>
<tr><td>面积：</td><td><select name="mianji"><option value="">不限</option><option value="400">40平米以下</option><option value="40-60">40-60平米</option><option value="60-80">60-80平米</option><option value="80-120">80-120平米</option><option value="120-180">120-180平米</option><option value="180">180平米以上</option></select></td>
<td><select name="xiaoleixin"><option value="小区地址">小区地址</option><option value="地址">地址</option></select></td><td><input type="text" name="TextBox1" /> <input type="submit" value="搜索" /></td></tr>
</table>
</form>
</td></tr>
<tr><td colspan="2"><b>最新出售</b> <a href="/YX_SuoYouCS.aspx">更多</a>
{#Hope_ZuiXinCS*60,240,80,80,0,20,1,22,10,0,,·,gray,white#}
</td></tr>
<tr><td colspan="2"><b>二手房查询</b>
{#Hope_ErShouFangCX*22,1,30,240,2,2,2,gray,white,white#}
</td></tr>
<tr><td colspan="2"><b>最新出租</b> <a href="/YX_SuoYouCZ.aspx">更多</a>
{#Hope_GeRenCZ*1,60,240,80,80,100,20,1,22,10,0,,·,gray,white#}
</td></tr>
<tr><td colspan="2"><b>推荐楼盘</b> <a href="/Member/SellFlats/NewLouPan.aspx">更多新楼盘</a>
{#Hope_TuiJianLP*6,150,150,130,100,0,12,6#}
</td></tr>
<tr><td colspan="2"><b>城市资讯</b> <a href="/YX_DiChanZX.aspx">更多</a>
{#CityZx*5,1#}
</td></tr>
<tr><td colspan="2"><b>友情链接</b>
{#Hope_FriendSite*1,20,10,0,1#}
{#ShouYeYouQingLianjie*20#}
</td></tr>
</table>
#cylaRex_Web_Bottom#
</body>
</html>', 1)
GO
INSERT INTO YX_CMSModel (ChannelID, YX_CMSModelName, YX_CMSType, YX_CMSSM, YX_CMSContent, YX_TemplateType) VALUES (0, N'NewLouPan', '1', N'新楼盘', N'<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>新楼盘 - #cylaRex_WebTitle#</title>
<meta name="keywords" content="#cylaRex_KeyWord#" />
<meta name="description" content="#cylaRex_Des#" />
</head>
<body>
#cylaRex_Top#
<table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
<tr><td valign="top" width="300">
<b>新房查询</b>
{#Hope_XinFangCX*22,1,30,240,2,2,2,gray,white,white#}
<b>按价格</b>
{#Hope_XinFangJGCx*3#}
<b>按类型</b>
{#Hope_XinFangLXCx*#}
<b>按户型</b>
{#Hope_XinFangHXCx*4#}
<b>人气排行</b>
{#ZhuYeAnRenQiPaiHang*10#}
<b>热评楼盘</b>
{#RePingLouPan*10,1#}
</td><td valign="top">
<b>最新开盘</b>
{#ZuiXinKaiPan*10,5#}
<b>最新楼盘</b>
{#newloupan*6,291,120,2#}
<b>最新户型</b>
{#HouXinZhanShi*4#}
<b>购房指导</b>
{#GouFangZhiDao*0#}
<b>楼盘动态</b>
{#LouPanDongTai*0#}
</td></tr>
</table>
#cylaRex_Web_Bottom#
</body>
</html>', 1)
GO
INSERT INTO YX_CMSModel (ChannelID, YX_CMSModelName, YX_CMSType, YX_CMSSM, YX_CMSContent, YX_TemplateType) VALUES (0, N'ShowLpInfo', '1', N'楼盘详细', N'<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>{#XianXiLouPanTitle*#}</title>
</head>
<body>
#cylaRex_Top#
<table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
<tr><td colspan="2"><h2>
{#XianXiLouPanTitle*#}
</h2></td></tr>
<tr><td valign="top" width="420">
{#XianXiLouPanPic*400,230#}
</td><td valign="top">
<b>楼盘概况</b>
{#XiangXiLouPan*#}
</td></tr>
<tr><td colspan="2"><b>楼盘详情</b>
{#LouPanXiangXiInfo*#}
</td></tr>
<tr><td colspan="2"><b>楼盘图片</b>
{#XiangXiLouPanPicZhanShi*8,4#}
</td></tr>
<tr><td valign="top"><b>网友点评</b>
{#XiangXiLoupanPingJia*10,1#}
</td><td valign="top"><b>楼盘报名</b>
{#XiangXiLouPanBaoMing*#}
</td></tr>
</table>
#cylaRex_Web_Bottom#
</body>
</html>', 1)
GO
INSERT INTO YX_CMSModel (ChannelID, YX_CMSModelName, YX_CMSType, YX_CMSSM, YX_CMSContent, YX_TemplateType) VALUES (0, N'jishijiting', '1', N'新房即时查询', N'<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>新房即时查询 - #cylaRex_WebTitle#</title>
<meta name="keywords" content="#cylaRex_KeyWord#" />
<meta name="description" content="#cylaRex_Des#" />
</head>
<body>
#cylaRex_Top#
<table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
<tr><td valign="top" width="220">
<b>按价格</b>
{#Hope_XinFangJGCx*2#}
<b>按类型</b>
{#Hope_XinFangLXCx*#}
<b>按户型</b>
{#Hope_XinFangHXCx*2#}
</td><td valign="top">
<b>查询结果</b>
{#jishijiting*#}
</td></tr>
</table>
#cylaRex_Web_Bottom#
</body>
</html>', 1)
GO
INSERT INTO YX_CMSModel (ChannelID, YX_CMSModelName, YX_CMSType, YX_CMSSM, YX_CMSContent, YX_TemplateType) VALUES (0, N'housesearch', '1', N'房源搜索', N'<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>房源搜索 - #cylaRex_WebTitle#</title>
<meta name="keywords" content="#cylaRex_KeyWord#" />
<meta name="description" content="#cylaRex_Des#" />
</head>
<body>
#cylaRex_Top#
<table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
<tr><td>
<form action="/housesearch.aspx" method="get">
<input type="hidden" name="which" value="yx1" />
<table border="0" cellpadding="2" cellspacing="0">
<tr><td>找楼盘 区域：</td><td><select name="DropDownList1"><option value="">不限</option>
{#SeachArea*#}
</select></td>
<td>物业类型：</td><td><select name="DropDownList2"><option value="">不限</option><option value="普通住宅">普通住宅</option><option value="公寓">公寓</option><option value="写字楼">写字楼</option><option value="商铺">商铺</option><option value="经济适用房">经济适用房</option><option value="别墅">别墅</option><option value="其他">其他</option></select></td>
<td>均价：</td><td><input type="text" name="DropDownList4" size="8" /></td></tr>
<tr><td><select name="DropDownList5"><option value="项目名称">项目名称</option><option value="地址">地址</option><option value="学校">学校</option><option value="开发商名称">开发商名称</option><option value="交通">交通</option></select></td><td colspan="5"><input type="text" name="TextBox1" /> <input type="submit" value="找楼盘" /></td></tr>
</table>
</form>
<form action="/housesearch.aspx" method="get">
<input type="hidden" name="which" value="yx2" />
<table border="0" cellpadding="2" cellspacing="0">
<tr><td>信息类别：</td><td><select name="chushouxinxi"><option value="出售">出售</option><option value="求购">求购</option></select></td>
<td>区域：</td><td><select name="quyu"><option value="">不限</option>
{#SeachArea*#}
</select></td></tr>
<tr><td>房屋类型：</td><td><select name="leixin"><option value="">不限</option><option value="住宅">住宅</option><option value="公寓">公寓</option><option value="别墅">别墅</option><option value="写字楼">写字楼</option><option value="商铺">商铺</option></select></td>
<td>价格：</td><td><select name="jiage"><option value="">不限</option><option value="3000元以内">3000元以内</option><option value="3000-5000元">3000-5000元</option><option value="5000-8000元">5000-8000元</option><option value="8000-12000元">8000-12000元</option><option value="12000-20000元">12000-20000元</option><option value="20000元以上">20000元以上</option></select></td></tr>
<tr><td>面积：</td><td><select name="mianji"><option value="">不限</option><option value="400">40平米以下</option><option value="40-60">40-60平米</option><option value="60-80">60-80平米</option><option value="80-120">80-120平米</option><option value="120-180">120-180平米</option><option value="180">180平米以上</option></select></td>
<td><select name="xiaoleixin"><option value="小区地址">小区地址</option><option value="地址">地址</option></select></td><td><input type="text" name="TextBox1" /> <input type="submit" value="搜索" /></td></tr>
</table>
</form>
<form action="/housesearch.aspx" method="get">
<input type="hidden" name="which" value="yx3" />
<table border="0" cellpadding="2" cellspacing="0">
<tr><td>找住房：</td><td><select name="zhufang"><option value="出租信息">出租信息</option><option value="求租信息">求租信息</option></select></td>
<td>用途：</td><td><select name="zhufangleixin"><option value="">不限</option><option value="住宅">住宅</option><option value="商住两用">商住两用</option><option value="商业">商业</option><option value="办公">办公</option></select></td>
<td>区域：</td><td><select name="zhufangquyu"><option value="">不限</option>
{#SeachArea*#}
</select></td></tr>
<tr><td>租金：</td><td><input type="text" name="zhufangzijiage" size="8" /></td>
<td>室：</td><td><select name="zhufangzihuxin"><option value="">不限</option><option value="1">1室</option><option value="2">2室</option><option value="3">3室</option><option value="4">4室</option><option value="5">5室</option></select></td>
<td>地址：</td><td><input type="text" name="zhufangziwenben" /> <input type="submit" value="找住房" /></td></tr>
</table>
</form>
<form action="/housesearch.aspx" method="get">
<input type="hidden" name="which" value="yx5" />
<table border="0" cellpadding="2" cellspacing="0">
<tr><td>合租：</td><td><select name="hezhuleixin1"><option value="短租有房">短租有房</option><option value="短租没房">短租没房</option></select></td>
<td>房屋类型：</td><td><select name="hezhuleixin"><option value="">不限</option><option value="普通住宅">普通住宅</option><option value="公寓">公寓</option><option value="别墅">别墅</option><option value="写字间">写字间</option><option value="商住两用">商住两用</option></select></td>
<td>区域：</td><td><select name="hezhuquyu"><option value="">不限</option>
{#SeachArea*#}
</select></td></tr>
<tr><td>租金：</td><td><select name="hezhujiage"><option value="">不限</option><option value="3000元以内">3000元以内</option><option value="3000-5000元">3000-5000元</option><option value="5000-8000元">5000-8000元</option><option value="8000-12000元">8000-12000元</option><option value="12000-20000元">12000-20000元</option><option value="20000元以上">20000元以上</option></select></td>
<td>户型：</td><td><select name="hezhuhuxin"><option value="">不限</option><option value="一室">一室</option><option value="二室">二室</option><option value="三室">三室</option><option value="四室">四室</option><option value="五室">五室</option></select></td>
<td>小区：</td><td><input type="text" name="hezhuwenben" /> <input type="submit" value="找合租" /></td></tr>
</table>
</form>
<form action="/housesearch.aspx" method="get">
<input type="hidden" name="which" value="yx6" />
房产中介 区域：<select name="zhongjiequyue"><option value="">不限</option>
{#SeachArea*#}
</select> 店名或地址：<input type="text" name="dzdp" /> <input type="submit" value="找中介" />
</form>
<form action="/housesearch.aspx" method="get">
<input type="hidden" name="which" value="yx7" />
地产咨询：<select name="dichanzhixun"><option value="咨询">咨询</option><option value="专题">专题</option></select> 关键字：<input type="text" name="guanjianizi" /> <input type="submit" value="搜索" />
</form>
</td></tr>
<tr><td><b>搜索结果</b>
{#XiaXunLouPansuch*700,100,130,120#}
</td></tr>
</table>
#cylaRex_Web_Bottom#
</body>
</html>', 1)
GO
INSERT INTO YX_CMSModel (ChannelID, YX_CMSModelName, YX_CMSType, YX_CMSSM, YX_CMSContent, YX_TemplateType) VALUES (0, N'YX_DiChanZX', '1', N'地产资讯', N'<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>地产资讯 - #cylaRex_WebTitle#</title>
<meta name="keywords" content="#cylaRex_KeyWord#" />
<meta name="description" content="#cylaRex_Des#" />
</head>
<body>
#cylaRex_Top#
<table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
<tr><td valign="top" width="50%"><b>城市资讯</b>
{#CityZx*5,1#}
</td><td valign="top"><b>房产资讯</b>
{#GeDiFangChan*10,1#}
</td></tr>
</table>
#cylaRex_Web_Bottom#
</body>
</html>', 1)
GO
INSERT INTO YX_CMSModel (ChannelID, YX_CMSModelName, YX_CMSType, YX_CMSSM, YX_CMSContent, YX_TemplateType) VALUES (0, N'KeFuZhongXin', '1', N'客服中心', N'<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>客服中心 - #cylaRex_WebTitle#</title>
<meta name="keywords" content="#cylaRex_KeyWord#" />
<meta name="description" content="#cylaRex_Des#" />
</head>
<body>
#cylaRex_Top#
<table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
<tr><td>
#KeHuZhongXin#
</td></tr>
</table>
#cylaRex_Web_Bottom#
</body>
</html>', 1)
GO
INSERT INTO YX_CMSModel (ChannelID, YX_CMSModelName, YX_CMSType, YX_CMSSM, YX_CMSContent, YX_TemplateType) VALUES (0, N'HeZuoDaiLi', '1', N'合作代理', N'<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>合作代理 - #cylaRex_WebTitle#</title>
<meta name="keywords" content="#cylaRex_KeyWord#" />
<meta name="description" content="#cylaRex_Des#" />
</head>
<body>
#cylaRex_Top#
<table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
<tr><td>
#cylaRex_HeZuoDaiLi#
</td></tr>
</table>
#cylaRex_Web_Bottom#
</body>
</html>', 1)
GO
INSERT INTO YX_CMSModel (ChannelID, YX_CMSModelName, YX_CMSType, YX_CMSSM, YX_CMSContent, YX_TemplateType) VALUES (0, N'ChengPinYingCai', '1', N'诚聘英才', N'<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>诚聘英才 - #cylaRex_WebTitle#</title>
<meta name="keywords" content="#cylaRex_KeyWord#" />
<meta name="description" content="#cylaRex_Des#" />
</head>
<body>
#cylaRex_Top#
<table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
<tr><td>
#ChengPingYinCai#
</td></tr>
</table>
#cylaRex_Web_Bottom#
</body>
</html>', 1)
GO
INSERT INTO YX_CMSModel (ChannelID, YX_CMSModelName, YX_CMSType, YX_CMSSM, YX_CMSContent, YX_TemplateType) VALUES (0, N'YX_ZuFang', '1', N'租房频道', N'<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>租房 - #cylaRex_WebTitle#</title>
<meta name="keywords" content="#cylaRex_KeyWord#" />
<meta name="description" content="#cylaRex_Des#" />
</head>
<body>
#cylaRex_Top#
<table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
<tr><td valign="top" width="300">
<b>出租查询</b>
{#Hope_ChuZuFangCX*22,1,30,240,2,2,2,gray,white,white#}
<b>精品小区</b> <a href="/JingPinXQCZ.aspx">更多</a>
{#Hope_JingPinXiaoQuCZ*10,10,0,150,50,50,0,22,gray,white,·#}
<br /><a href="/YX_TuiJianCZ.aspx">推荐出租</a> <a href="/YX_SuoYouCZ.aspx">全部出租</a> <a href="/YX_DuanQiCZ.aspx">短期出租</a> <a href="/YX_GeRenQZ.aspx">个人求租</a> <a href="/YX_ZhongJieQZ.aspx">中介求租</a> <a href="/YX_DuanQiQZ.aspx">短期求租</a>
</td><td valign="top">
<b>最新出租</b>
{#Hope_GeRenCZ*1,60,200,80,80,100,16,1,22,10,0,,·,gray,white#}
<b>短期出租</b> <a href="/YX_DuanQiCZ.aspx">更多</a>
{#Hope_DuanQiCZ*3,60,200,80,80,100,16,1,22,10,0,,·,gray,white#}
</td></tr>
</table>
#cylaRex_Web_Bottom#
</body>
</html>', 1)
GO
INSERT INTO YX_CMSModel (ChannelID, YX_CMSModelName, YX_CMSType, YX_CMSSM, YX_CMSContent, YX_TemplateType) VALUES (0, N'YX_DuanQiCZ', '1', N'短期出租', N'<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>短期出租 - #cylaRex_WebTitle#</title>
<meta name="keywords" content="#cylaRex_KeyWord#" />
<meta name="description" content="#cylaRex_Des#" />
</head>
<body>
#cylaRex_Top#
<table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
<tr><td valign="top">
<b>短期出租房源</b>
{#fangyuan*#}
</td><td valign="top" width="220">
<b>最新求租</b>
{#DuanQiCZ_R*#}
</td></tr>
</table>
#cylaRex_Web_Bottom#
</body>
</html>', 1)
GO
INSERT INTO YX_CMSModel (ChannelID, YX_CMSModelName, YX_CMSType, YX_CMSSM, YX_CMSContent, YX_TemplateType) VALUES (0, N'UserHouserContent', '1', N'二手房详细', N'<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>二手房详细信息 - #cylaRex_WebTitle#</title>
<meta name="keywords" content="#cylaRex_KeyWord#" />
<meta name="description" content="#cylaRex_Des#" />
</head>
<body>
#cylaRex_Top#
<table width="960" align="center" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
<tr><td colspan="4">{$Image1$}<br />{$imgList$}</td></tr>
<tr><td>区域：</td><td>{$Area$}</td><td>小区：</td><td>{$SmoallArea$}</td></tr>
<tr><td>售价：</td><td>{$HousePrice$}</td><td>户型：</td><td>{$FX$}</td></tr>
<tr><td>建筑面积：</td><td>{$AreaSize$}</td><td>赠送面积：</td><td>{$GiveAreaSize$}</td></tr>
<tr><td>楼层：</td><td>{$HouseFloor$}</td><td>产权：</td><td>{$Belong$}</td></tr>
<tr><td>建筑年代：</td><td>{$BuildingYear$}</td><td>房屋类型：</td><td>{$HouseTypes$}</td></tr>
<tr><td>装修程度：</td><td>{$RepairDegree$}</td><td>房屋结构：</td><td>{$HouseStruct$}</td></tr>
<tr><td>外墙：</td><td>{$HouseWall$}</td><td>梯户：</td><td>{$TiHu$}</td></tr>
<tr><td>用途：</td><td>{$HouseUse$}</td><td>物业费：</td><td>{$Fee$}</td></tr>
<tr><td>附近学校：</td><td>{$NearSchool$}</td><td>附近公园：</td><td>{$NearPark$}</td></tr>
<tr><td>医疗：</td><td>{$YiLiao$}</td><td>商业：</td><td>{$ShangYe$}</td></tr>
<tr><td>基础设施：</td><td>{$Infrastructure$}</td><td>车位：</td><td>{$ParkingNum$}</td></tr>
<tr><td>会所：</td><td>{$Club$}</td><td>室内设施：</td><td>{$FixingRoom$}</td></tr>
<tr><td>编号：</td><td>{$Number$}</td><td>预约次数：</td><td>{$YuYue$}</td></tr>
<tr><td>备注：</td><td colspan="3">{$Remarks$}</td></tr>
<tr><td>联系人：</td><td>{$Name$}</td><td>电话：</td><td>{$Phone$}</td></tr>
<tr><td>Email：</td><td>{$Email$}</td><td>公司：</td><td>{$CompanyName$}</td></tr>
</table>
#cylaRex_Web_Bottom#
</body>
</html>', 1)
GO
INSERT INTO YX_CMSModel (ChannelID, YX_CMSModelName, YX_CMSType, YX_CMSSM, YX_CMSContent, YX_TemplateType) VALUES (0, N'HireHorseContent', '1', N'出租房详细', N'<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>出租房详细信息 - #cylaRex_WebTitle#</title>
<meta name="keywords" content="#cylaRex_KeyWord#" />
<meta name="description" content="#cylaRex_Des#" />
</head>
<body>
#cylaRex_Top#
<table width="960" align="center" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
<tr><td colspan="4">{$Image1$}<br />{$imgList$}</td></tr>
<tr><td>区域：</td><td>{$Area$}</td><td>租金：</td><td>{$HousePrice$}</td></tr>
<tr><td>面积：</td><td>{$HouseSize$}</td><td>户型：</td><td>{$FX$}</td></tr>
<tr><td>装修程度：</td><td>{$HouseRepairDegree$}</td><td>楼层：</td><td>{$HouseFloor$}</td></tr>
<tr><td>用途：</td><td>{$Use$}</td><td>发布日期：</td><td>{$PublishDate$}</td></tr>
<tr><td>朝向：</td><td>{$HouseForward$}</td><td>物业费：</td><td>{$WuYeFei$}</td></tr>
<tr><td>基础设施：</td><td>{$JiChuSS$}</td><td>编号：</td><td>{$Number$}</td></tr>
<tr><td>教育：</td><td>{$Education$}</td><td>医疗：</td><td>{$Medical$}</td></tr>
<tr><td>商业：</td><td>{$Business$}</td><td>特色：</td><td>{$TeShe$}</td></tr>
<tr><td>付款方式：</td><td colspan="3">{$BossPay$}</td></tr>
<tr><td>联系人：</td><td>{$Name$}</td><td>电话：</td><td>{$Phone$}</td></tr>
<tr><td>Email：</td><td>{$Email$}</td><td>公司：</td><td>{$CompanyName$}</td></tr>
</table>
<form method="post" action="DetailChuZu.aspx"><input type="hidden" name="ID" value="{$Number$}" />
<table width="960" align="center" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
<tr><td colspan="2"><b>预约看房</b></td></tr>
<tr><td>姓名：</td><td><input type="text" name="UserName" /></td></tr>
<tr><td>电话：</td><td><input type="text" name="Tel" /></td></tr>
<tr><td>Email：</td><td><input type="text" name="Email" /></td></tr>
<tr><td>QQ：</td><td><input type="text" name="QQ" /></td></tr>
<tr><td>留言：</td><td><textarea name="Content" rows="4" cols="50"></textarea></td></tr>
<tr><td colspan="2" align="center"><input type="submit" value="预约" /></td></tr>
</table></form>
<form method="post" action="DetailChuZu.aspx"><input type="hidden" name="ID" value="{$Number$}" />
<table width="960" align="center" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
<tr><td><b>网友点评</b></td></tr>
<tr><td>交通：<select name="jiaotong"><option>好</option><option>一般</option><option>差</option></select>
物业：<select name="wuye"><option>好</option><option>一般</option><option>差</option></select>
地段：<select name="diduan"><option>好</option><option>一般</option><option>差</option></select>
环境：<select name="huanjing"><option>好</option><option>一般</option><option>差</option></select>
配套：<select name="peitao"><option>好</option><option>一般</option><option>差</option></select>
租金：<select name="shoujia"><option>合理</option><option>偏高</option><option>偏低</option></select></td></tr>
<tr><td><textarea name="content" rows="4" cols="60"></textarea></td></tr>
<tr><td align="center"><input type="submit" value="发表点评" /></td></tr>
</table></form>
#cylaRex_Web_Bottom#
</body>
</html>', 1)
GO
INSERT INTO YX_CMSModel (ChannelID, YX_CMSModelName, YX_CMSType, YX_CMSSM, YX_CMSContent, YX_TemplateType) VALUES (0, N'HireHorseList', '1', N'精品小区出租', N'<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>精品小区出租 - #cylaRex_WebTitle#</title>
<meta name="keywords" content="#cylaRex_KeyWord#" />
<meta name="description" content="#cylaRex_Des#" />
</head>
<body>
#cylaRex_Top#
<table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
<tr><td valign="top" width="300"><b>精品小区</b>
{#Hope_JingPinXiaoQuCZ*10,10,0,150,50,50,0,22,gray,white,·#}
</td><td valign="top"><b>最新出租</b>
{#Hope_GeRenCZ*1,60,200,80,80,100,16,1,22,10,0,,·,gray,white#}
</td></tr>
</table>
#cylaRex_Web_Bottom#
</body>
</html>', 1)
GO
INSERT INTO YX_CMSModel (ChannelID, YX_CMSModelName, YX_CMSType, YX_CMSSM, YX_CMSContent, YX_TemplateType) VALUES (0, N'House_Region', '1', N'免费注册', N'<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>免费注册 - #cylaRex_WebTitle#</title>
<meta name="keywords" content="#cylaRex_KeyWord#" />
<meta name="description" content="#cylaRex_Des#" />
</head>
<body>
#cylaRex_Top#
<table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
<tr><td><b>请选择注册类型</b></td></tr>
<tr><td><input type="radio" name="Option" value="Personal" {$PersonalDisablce$} /> <a href="/YX_RegGeRen.aspx">个人会员注册</a></td></tr>
<tr><td><input type="radio" name="Option" value="Agency" {$AgencyDisablce$} /> <a href="/Member/AgencyCompany/Register_agencycompany.aspx">中介公司注册</a></td></tr>
<tr><td><input type="radio" name="Option" value="Floor" {$FloorDisablce$} /> 开发商注册</td></tr>
</table>
#cylaRex_Web_Bottom#
</body>
</html>', 1)
GO
INSERT INTO YX_CMSModel (ChannelID, YX_CMSModelName, YX_CMSType, YX_CMSSM, YX_CMSContent, YX_TemplateType) VALUES (0, N'WenZhangPingDao', '1', N'文章频道', N'<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>文章频道 - #cylaRex_WebTitle#</title>
<meta name="keywords" content="#cylaRex_KeyWord#" />
<meta name="description" content="#cylaRex_Des#" />
</head>
<body>
#cylaRex_Top#
<table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
<tr><td><b>文章频道</b></td></tr>
<tr><td>{#Hope_ZiXun*10,1,,30,1,0,0,0,400,0#}</td></tr>
</table>
#cylaRex_Web_Bottom#
</body>
</html>', 1)
GO
INSERT INTO YX_CMSModel (ChannelID, YX_CMSModelName, YX_CMSType, YX_CMSSM, YX_CMSContent, YX_TemplateType) VALUES (0, N'ShopPingDao', '1', N'店铺频道', N'<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>店铺频道 - #cylaRex_WebTitle#</title>
<meta name="keywords" content="#cylaRex_KeyWord#" />
<meta name="description" content="#cylaRex_Des#" />
</head>
<body>
#cylaRex_Top#
<table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
<tr><td><b>店铺频道</b></td></tr>
<tr><td><b>人气店铺</b>
{#cylaRexShopShowByCredit*488,110#}
</td></tr>
<tr><td><b>店铺排行</b>
{#ShopList*488,200#}
</td></tr>
<tr><td><b>经纪人房源</b>
{#AgencyHouseSource*488,100#}
</td></tr>
<tr><td><b>经纪人房源排行</b>
{#AgentPeopleHouseSource*488,103#}
</td></tr>
</table>
#cylaRex_Web_Bottom#
</body>
</html>', 1)
GO

-- Developers' back office: project sheet, pictures, diary, sign-ups, password
-- The developer's project diary (Member/SellFlats/WeekDiary.aspx, CalendarView, UpdateCalendar);
-- the dates and times are kept as the text typed, and found by string equality (shouDiary).
CREATE TABLE YX_Building_Diary (
    Diary_ID int IDENTITY(1,1) PRIMARY KEY,
    BU_ID int,
    Diary_Title nvarchar(100),
    Diary_Address nvarchar(200),
    Diary_Content ntext,
    Diary_Progress nvarchar(200),
    Diary_Startdate nvarchar(50),
    Diary_Enddate nvarchar(50),
    Diary_Startstime nvarchar(50),
    Diary_Endtime nvarchar(50)
)
GO
-- Visitors' sign-ups for a development (Member/SellFlats/XiangXiLoiPanBaoMing.aspx), listed to
-- its developer in Member/Member_SellFlats/LouPanBaoMing.aspx.
CREATE TABLE YX_Building_Registration (
    Reg_ID int IDENTITY(1,1) PRIMARY KEY,
    BU_ID int,
    Reg_Type1 nvarchar(50),
    Reg_Name nvarchar(50),
    Reg_Sex nvarchar(50),
    Reg_Age int,
    Reg_Handset nvarchar(50),
    Reg_Officetele nvarchar(50),
    Reg_Householdtele nvarchar(50),
    Reg_Zip nvarchar(50),
    Reg_Email nvarchar(50),
    Reg_Adress nvarchar(50)
)
GO
-- No page creates a developer account; the first one, which signs in at logion.aspx as 楼盘开发商:
-- name loupan, password loupan888 (upper-case MD5 hex, as logion.aspx and XiuGaiPWD compare).
INSERT INTO YX_Building (BU_Name, BU_Username, BU_Pwd, BU_Type, BU_Regdate)
VALUES (N'示例楼盘', N'loupan', N'4E70602D84CC0846E5A7F27D8F64E048', N'楼盘免费会员', N'2024-01-01')
GO

-- Members: rentals, wanted-to-rent posts, address book and schedule
-- Members publish and edit rentals (YX_ChuZu) and wanted-to-rent posts (YX_QiuZu) through the data
-- layer (cylaRex.SQLServerDAL.GeRenFaBu), which calls these procedures with the parameters below.
-- The rental pages pass no facilities (HR_JiChuSS) or landlord-paid fees (HR_BossPay) when no box is
-- ticked, so those two may be left out.
CREATE PROCEDURE YX_InsertChuZu
    @U_ID int, @U_Name varchar(50), @HR_BianHao varchar(50), @HR_CityName varchar(50), @Area_ID int,
    @HR_XiaoQuDZ varchar(50), @HR_DetailAddress varchar(50), @HR_Household int, @HR_HouseOffice int,
    @HR_Housewash int, @HR_YangTai int, @HR_HouseSize float, @HR_Housefloor int, @HR_HousefloorTotol int,
    @HR_RepairDegree varchar(50), @HR_Forward varchar(50), @HR_JiChuSS varchar(100) = NULL, @HR_HouseShortHireTime varchar(50),
    @HR_HouseHirePrice float, @HR_HouseHirePriceUnit varchar(50), @HR_PayWay varchar(50), @HR_InTime varchar(50),
    @HR_Deposit varchar(100), @HR_BossPay varchar(50) = NULL, @HR_Property float, @HR_PropertyUnit varchar(50),
    @HR_Education varchar(300), @HR_Traffic varchar(300), @HR_Medical varchar(300), @HR_Bussiness varchar(300),
    @HR_Features varchar(500), @HR_HaveKey bit, @HR_PublishPeriod int, @HR_PinYin varchar(50), @HR_ShortPinYin varchar(20),
    @HR_PublishIP varchar(20), @HR_HavePicture bit, @HR_Type varchar(50), @HR_Use varchar(50)
AS
BEGIN
    INSERT INTO YX_ChuZu (U_ID, U_Name, HR_BianHao, HR_CityName, Area_ID, HR_XiaoQuDZ, HR_DetailAddress, HR_Household,
        HR_HouseOffice, HR_Housewash, HR_YangTai, HR_HouseSize, HR_Housefloor, HR_HousefloorTotol, HR_RepairDegree, HR_Forward,
        HR_JiChuSS, HR_HouseShortHireTime, HR_HouseHirePrice, HR_HouseHirePriceUnit, HR_PayWay, HR_InTime, HR_Deposit,
        HR_BossPay, HR_Property, HR_PropertyUnit, HR_Education, HR_Traffic, HR_Medical, HR_Bussiness, HR_Features,
        HR_HaveKey, HR_PublishPeriod, HR_PinYin, HR_ShortPinYin, HR_PublishIP, HR_HavePicture, HR_Type, HR_Use, HR_PublishDate)
    VALUES (@U_ID, @U_Name, @HR_BianHao, @HR_CityName, @Area_ID, @HR_XiaoQuDZ, @HR_DetailAddress, @HR_Household,
        @HR_HouseOffice, @HR_Housewash, @HR_YangTai, @HR_HouseSize, @HR_Housefloor, @HR_HousefloorTotol, @HR_RepairDegree, @HR_Forward,
        @HR_JiChuSS, @HR_HouseShortHireTime, @HR_HouseHirePrice, @HR_HouseHirePriceUnit, @HR_PayWay, @HR_InTime, @HR_Deposit,
        @HR_BossPay, @HR_Property, @HR_PropertyUnit, @HR_Education, @HR_Traffic, @HR_Medical, @HR_Bussiness, @HR_Features,
        @HR_HaveKey, @HR_PublishPeriod, @HR_PinYin, @HR_ShortPinYin, @HR_PublishIP, @HR_HavePicture, @HR_Type, @HR_Use, getdate())
END
GO
CREATE PROCEDURE YX_UpdateChuZu
    @HR_BianHao varchar(50), @Area_ID int, @HR_XiaoQuDZ varchar(50), @HR_DetailAddress varchar(50), @HR_Household int,
    @HR_HouseOffice int, @HR_Housewash int, @HR_YangTai int, @HR_HouseSize float, @HR_Housefloor int, @HR_HousefloorTotol int,
    @HR_RepairDegree varchar(50), @HR_Forward varchar(50), @HR_JiChuSS varchar(100) = NULL, @HR_HouseShortHireTime varchar(50),
    @HR_HouseHirePrice float, @HR_HouseHirePriceUnit varchar(50), @HR_PayWay varchar(50), @HR_InTime varchar(50),
    @HR_Deposit varchar(100), @HR_BossPay varchar(50) = NULL, @HR_Property float, @HR_PropertyUnit varchar(50),
    @HR_Education varchar(300), @HR_Traffic varchar(300), @HR_Medical varchar(300), @HR_Bussiness varchar(300),
    @HR_Features varchar(500), @HR_HaveKey bit, @HR_PublishPeriod int, @HR_PinYin varchar(50), @HR_ShortPinYin varchar(20),
    @HR_HavePicture bit, @HR_LasrModifyTime datetime, @HR_ModifyNum int, @HR_Use varchar(50)
AS
BEGIN
    UPDATE YX_ChuZu SET Area_ID = @Area_ID, HR_XiaoQuDZ = @HR_XiaoQuDZ, HR_DetailAddress = @HR_DetailAddress,
        HR_Household = @HR_Household, HR_HouseOffice = @HR_HouseOffice, HR_Housewash = @HR_Housewash, HR_YangTai = @HR_YangTai,
        HR_HouseSize = @HR_HouseSize, HR_Housefloor = @HR_Housefloor, HR_HousefloorTotol = @HR_HousefloorTotol,
        HR_RepairDegree = @HR_RepairDegree, HR_Forward = @HR_Forward, HR_JiChuSS = @HR_JiChuSS,
        HR_HouseShortHireTime = @HR_HouseShortHireTime, HR_HouseHirePrice = @HR_HouseHirePrice,
        HR_HouseHirePriceUnit = @HR_HouseHirePriceUnit, HR_PayWay = @HR_PayWay, HR_InTime = @HR_InTime,
        HR_Deposit = @HR_Deposit, HR_BossPay = @HR_BossPay, HR_Property = @HR_Property, HR_PropertyUnit = @HR_PropertyUnit,
        HR_Education = @HR_Education, HR_Traffic = @HR_Traffic, HR_Medical = @HR_Medical, HR_Bussiness = @HR_Bussiness,
        HR_Features = @HR_Features, HR_HaveKey = @HR_HaveKey, HR_PublishPeriod = @HR_PublishPeriod, HR_PinYin = @HR_PinYin,
        HR_ShortPinYin = @HR_ShortPinYin, HR_HavePicture = @HR_HavePicture, HR_LasrModifyTime = @HR_LasrModifyTime,
        HR_ModifyNum = @HR_ModifyNum, HR_Use = @HR_Use
    WHERE HR_BianHao = @HR_BianHao
END
GO
CREATE PROCEDURE YX_SelectChuZu
    @HR_BianHao varchar(50)
AS
BEGIN
    SELECT * FROM YX_ChuZu WHERE HR_BianHao = @HR_BianHao
END
GO
CREATE PROCEDURE YX_InsertQiuZu
    @U_ID int, @TE_CityName varchar(20), @U_Name varchar(50), @TE_BianHao varchar(50), @TE_SmallArea varchar(50),
    @TE_SmallAreaMust bit, @Area_ID int, @Area_IDMust bit, @TE_HouseType varchar(50), @TE_IDMust bit,
    @TE_HouseHoldA int, @TE_HouseOfficeA int, @TE_HouseHoldB int, @TE_HouseOfficeB int, @TE_HOMust bit,
    @TE_SizeMin int, @TE_SizeMax int, @TE_SizeMust bit, @TE_FloorMin int, @TE_FloorMax int, @TE_FloorMust bit,
    @TE_HouseUse varchar(50), @TE_HouseUseMust bit, @TE_HouseFoward varchar(50), @TE_ForwardMust bit,
    @TE_RepairDegree varchar(50), @TE_RepairDegreeMust int, @TE_Infrastructure varchar(200), @TE_HouseInfrastructure varchar(100),
    @TE_InfrastructureMust bit, @TE_HouseInfrastructureMust bit, @TE_HireMin int, @TE_HireMax int, @TE_HirePriceMust bit,
    @TE_Validity int, @TE_HireMinNum varchar(50), @TE_Method varchar(20), @TE_HireContent varchar(500),
    @TE_School varchar(50), @TE_Park varchar(50), @TE_Ground varchar(50), @TE_Bus varchar(50), @TE_Street varchar(50),
    @TE_PinYin varchar(50), @TE_ShortPinYin varchar(20), @TE_IP varchar(50), @TE_Type varchar(50), @TE_IsHeZu varchar(50),
    @TE_IsHavePicture bit
AS
BEGIN
    INSERT INTO YX_QiuZu (U_ID, TE_CityName, U_Name, TE_BianHao, TE_SmallArea, TE_SmallAreaMust, Area_ID, Area_IDMust,
        TE_HouseType, TE_IDMust, TE_HouseHoldA, TE_HouseOfficeA, TE_HouseHoldB, TE_HouseOfficeB, TE_HOMust,
        TE_SizeMin, TE_SizeMax, TE_SizeMust, TE_FloorMin, TE_FloorMax, TE_FloorMust, TE_HouseUse, TE_HouseUseMust,
        TE_HouseFoward, TE_ForwardMust, TE_RepairDegree, TE_RepairDegreeMust, TE_Infrastructure, TE_HouseInfrastructure,
        TE_InfrastructureMust, TE_HouseInfrastructureMust, TE_HireMin, TE_HireMax, TE_HirePriceMust, TE_Validity,
        TE_HireMinNum, TE_Method, TE_HireContent, TE_School, TE_Park, TE_Ground, TE_Bus, TE_Street, TE_PinYin,
        TE_ShortPinYin, TE_IP, TE_Type, TE_IsHeZu, TE_IsHavePicture, TE_PublishDate)
    VALUES (@U_ID, @TE_CityName, @U_Name, @TE_BianHao, @TE_SmallArea, @TE_SmallAreaMust, @Area_ID, @Area_IDMust,
        @TE_HouseType, @TE_IDMust, @TE_HouseHoldA, @TE_HouseOfficeA, @TE_HouseHoldB, @TE_HouseOfficeB, @TE_HOMust,
        @TE_SizeMin, @TE_SizeMax, @TE_SizeMust, @TE_FloorMin, @TE_FloorMax, @TE_FloorMust, @TE_HouseUse, @TE_HouseUseMust,
        @TE_HouseFoward, @TE_ForwardMust, @TE_RepairDegree, @TE_RepairDegreeMust, @TE_Infrastructure, @TE_HouseInfrastructure,
        @TE_InfrastructureMust, @TE_HouseInfrastructureMust, @TE_HireMin, @TE_HireMax, @TE_HirePriceMust, @TE_Validity,
        @TE_HireMinNum, @TE_Method, @TE_HireContent, @TE_School, @TE_Park, @TE_Ground, @TE_Bus, @TE_Street, @TE_PinYin,
        @TE_ShortPinYin, @TE_IP, @TE_Type, @TE_IsHeZu, @TE_IsHavePicture, getdate())
END
GO
CREATE PROCEDURE YX_UpdateQiuZu
    @TE_SmallArea varchar(50), @TE_SmallAreaMust bit, @Area_ID int, @Area_IDMust bit, @TE_HouseType varchar(50), @TE_IDMust bit,
    @TE_HouseHoldA int, @TE_HouseOfficeA int, @TE_HouseHoldB int, @TE_HouseOfficeB int, @TE_HOMust bit,
    @TE_SizeMin int, @TE_SizeMax int, @TE_SizeMust bit, @TE_FloorMin int, @TE_FloorMax int, @TE_FloorMust bit,
    @TE_HouseUse varchar(50), @TE_HouseUseMust bit, @TE_HouseFoward varchar(50), @TE_ForwardMust bit,
    @TE_RepairDegree varchar(50), @TE_RepairDegreeMust int, @TE_Infrastructure varchar(200), @TE_HouseInfrastructure varchar(100),
    @TE_InfrastructureMust bit, @TE_HouseInfrastructureMust bit, @TE_HireMin int, @TE_HireMax int, @TE_HirePriceMust bit,
    @TE_Validity int, @TE_HireMinNum varchar(50), @TE_Method varchar(20), @TE_HireContent varchar(500),
    @TE_School varchar(50), @TE_Park varchar(50), @TE_Ground varchar(50), @TE_Bus varchar(50), @TE_Street varchar(50),
    @TE_PinYin varchar(50), @TE_ShortPinYin varchar(20), @TE_Type varchar(50), @TE_IsHeZu varchar(50), @TE_IsHavePicture bit,
    @TE_LastModifyTime datetime, @TE_ModifyNum int, @TE_BianHao varchar(50)
AS
BEGIN
    UPDATE YX_QiuZu SET TE_SmallArea = @TE_SmallArea, TE_SmallAreaMust = @TE_SmallAreaMust, Area_ID = @Area_ID,
        Area_IDMust = @Area_IDMust, TE_HouseType = @TE_HouseType, TE_IDMust = @TE_IDMust, TE_HouseHoldA = @TE_HouseHoldA,
        TE_HouseOfficeA = @TE_HouseOfficeA, TE_HouseHoldB = @TE_HouseHoldB, TE_HouseOfficeB = @TE_HouseOfficeB,
        TE_HOMust = @TE_HOMust, TE_SizeMin = @TE_SizeMin, TE_SizeMax = @TE_SizeMax, TE_SizeMust = @TE_SizeMust,
        TE_FloorMin = @TE_FloorMin, TE_FloorMax = @TE_FloorMax, TE_FloorMust = @TE_FloorMust, TE_HouseUse = @TE_HouseUse,
        TE_HouseUseMust = @TE_HouseUseMust, TE_HouseFoward = @TE_HouseFoward, TE_ForwardMust = @TE_ForwardMust,
        TE_RepairDegree = @TE_RepairDegree, TE_RepairDegreeMust = @TE_RepairDegreeMust, TE_Infrastructure = @TE_Infrastructure,
        TE_HouseInfrastructure = @TE_HouseInfrastructure, TE_InfrastructureMust = @TE_InfrastructureMust,
        TE_HouseInfrastructureMust = @TE_HouseInfrastructureMust, TE_HireMin = @TE_HireMin, TE_HireMax = @TE_HireMax,
        TE_HirePriceMust = @TE_HirePriceMust, TE_Validity = @TE_Validity, TE_HireMinNum = @TE_HireMinNum,
        TE_Method = @TE_Method, TE_HireContent = @TE_HireContent, TE_School = @TE_School, TE_Park = @TE_Park,
        TE_Ground = @TE_Ground, TE_Bus = @TE_Bus, TE_Street = @TE_Street, TE_PinYin = @TE_PinYin,
        TE_ShortPinYin = @TE_ShortPinYin, TE_Type = @TE_Type, TE_IsHeZu = @TE_IsHeZu, TE_IsHavePicture = @TE_IsHavePicture,
        TE_LastModifyTime = @TE_LastModifyTime, TE_ModifyNum = @TE_ModifyNum
    WHERE TE_BianHao = @TE_BianHao
END
GO
CREATE PROCEDURE YX_SelectQiuZu
    @TE_BianHao varchar(50)
AS
BEGIN
    SELECT * FROM YX_QiuZu WHERE TE_BianHao = @TE_BianHao
END
GO
-- The members' address books (Member/Member_User/AddContacts.aspx adds, YX_UpdateContract.aspx
-- edits, YX_ManagerContract.aspx lists and deletes).
CREATE TABLE YX_TongXunLu (
    LA_ID int IDENTITY(1,1) PRIMARY KEY,
    U_ID int,
    U_Name nvarchar(50),
    U_Type nvarchar(20),
    LA_Name nvarchar(20),
    LA_IDCard varchar(18),
    LA_CityName nvarchar(50),
    LA_Sex nvarchar(2),
    LA_CompanyName nvarchar(50),
    LA_CompanyPart nvarchar(50),
    LA_Duty nvarchar(50),
    LA_Type nvarchar(10),
    LA_MobilePhone varchar(13),
    LA_WorkPhone varchar(13),
    LA_HomePhone varchar(13),
    LA_Fax varchar(13),
    LA_Email varchar(50),
    LA_Address nvarchar(100),
    LA_QQ varchar(10),
    LA_MSN varchar(50),
    LA_Blog varchar(100),
    LA_Content nvarchar(2000),
    LA_IP varchar(20),
    LA_OrderBy int NOT NULL DEFAULT 0,
    LA_Date datetime DEFAULT getdate(),
    LA_LastModifyTime datetime NULL,
    LA_ModifyNum int NOT NULL DEFAULT 0
)
GO
CREATE PROCEDURE YX_InsertTongXunLu
    @U_ID int, @U_Name varchar(50), @U_Type varchar(20), @LA_Name varchar(20), @LA_IDCard varchar(18), @LA_CityName varchar(50),
    @LA_Sex varchar(2), @LA_CompanyName varchar(50), @LA_CompanyPart varchar(50), @LA_Duty varchar(50), @LA_Type varchar(10),
    @LA_MobilePhone varchar(13), @LA_WorkPhone varchar(13), @LA_HomePhone varchar(13), @LA_Fax varchar(13), @LA_Email varchar(50),
    @LA_Address varchar(100), @LA_QQ varchar(10), @LA_MSN varchar(50), @LA_Blog varchar(100), @LA_Content varchar(2000),
    @LA_IP varchar(20), @LA_OrderBy int
AS
BEGIN
    INSERT INTO YX_TongXunLu (U_ID, U_Name, U_Type, LA_Name, LA_IDCard, LA_CityName, LA_Sex, LA_CompanyName, LA_CompanyPart,
        LA_Duty, LA_Type, LA_MobilePhone, LA_WorkPhone, LA_HomePhone, LA_Fax, LA_Email, LA_Address, LA_QQ, LA_MSN, LA_Blog,
        LA_Content, LA_IP, LA_OrderBy, LA_Date)
    VALUES (@U_ID, @U_Name, @U_Type, @LA_Name, @LA_IDCard, @LA_CityName, @LA_Sex, @LA_CompanyName, @LA_CompanyPart,
        @LA_Duty, @LA_Type, @LA_MobilePhone, @LA_WorkPhone, @LA_HomePhone, @LA_Fax, @LA_Email, @LA_Address, @LA_QQ, @LA_MSN, @LA_Blog,
        @LA_Content, @LA_IP, @LA_OrderBy, getdate())
END
GO
CREATE PROCEDURE YX_UpdateTongXunLu
    @LA_ID int, @LA_Name varchar(20), @LA_IDCard varchar(18), @LA_CityName varchar(50), @LA_Sex varchar(20),
    @LA_CompanyName varchar(50), @LA_CompanyPart varchar(50), @LA_Duty varchar(50), @LA_Type varchar(10),
    @LA_MobilePhone varchar(13), @LA_WorkPhone varchar(13), @LA_HomePhone varchar(13), @LA_Fax varchar(13), @LA_Email varchar(50),
    @LA_Address varchar(100), @LA_QQ varchar(10), @LA_MSN varchar(50), @LA_Blog varchar(100), @LA_Content varchar(2000),
    @LA_LastModifyTime datetime, @LA_ModifyNum int, @LA_OrderBy int
AS
BEGIN
    UPDATE YX_TongXunLu SET LA_Name = @LA_Name, LA_IDCard = @LA_IDCard, LA_CityName = @LA_CityName, LA_Sex = @LA_Sex,
        LA_CompanyName = @LA_CompanyName, LA_CompanyPart = @LA_CompanyPart, LA_Duty = @LA_Duty, LA_Type = @LA_Type,
        LA_MobilePhone = @LA_MobilePhone, LA_WorkPhone = @LA_WorkPhone, LA_HomePhone = @LA_HomePhone, LA_Fax = @LA_Fax,
        LA_Email = @LA_Email, LA_Address = @LA_Address, LA_QQ = @LA_QQ, LA_MSN = @LA_MSN, LA_Blog = @LA_Blog,
        LA_Content = @LA_Content, LA_LastModifyTime = @LA_LastModifyTime, LA_ModifyNum = @LA_ModifyNum, LA_OrderBy = @LA_OrderBy
    WHERE LA_ID = @LA_ID
END
GO
CREATE PROCEDURE YX_SelectTongXunLu
    @LA_ID int
AS
BEGIN
    SELECT * FROM YX_TongXunLu WHERE LA_ID = @LA_ID
END
GO
-- The members' schedules (Member/Member_User/YX_AddDaily.aspx): PR_StartTime/PR_EndTime hold the
-- days and PR_StartDate/PR_EndDate the hours, as the page fills them.
CREATE TABLE YX_Program (
    PR_ID int IDENTITY(1,1) PRIMARY KEY,
    User_ID int,
    PR_Address nvarchar(50),
    PR_Title nvarchar(100),
    PR_Content ntext,
    PR_Rate nvarchar(10),
    PR_StartTime datetime,
    PR_EndTime datetime,
    PR_StartDate datetime,
    PR_EndDate datetime
)
GO
CREATE PROCEDURE YX_InsertProgram
    @User_ID int, @PR_Address varchar(50), @PR_Title varchar(100), @PR_Content text, @PR_Rate varchar(10),
    @PR_StartTime datetime, @PR_EndTime datetime, @PR_StartDate datetime, @PR_EndDate datetime
AS
BEGIN
    INSERT INTO YX_Program (User_ID, PR_Address, PR_Title, PR_Content, PR_Rate, PR_StartTime, PR_EndTime, PR_StartDate, PR_EndDate)
    VALUES (@User_ID, @PR_Address, @PR_Title, @PR_Content, @PR_Rate, @PR_StartTime, @PR_EndTime, @PR_StartDate, @PR_EndDate)
END
GO
-- The facilities that the rental and wanted-to-rent forms offer as check boxes (IF_Type 基础设施 or
-- 室内设施); no page adds them.
CREATE TABLE yx_sheshi (
    IF_ID int IDENTITY(1,1) PRIMARY KEY,
    IF_Type nvarchar(20),
    IF_Content nvarchar(50)
)
GO
INSERT INTO yx_sheshi (IF_Type, IF_Content) VALUES (N'基础设施', N'水')
INSERT INTO yx_sheshi (IF_Type, IF_Content) VALUES (N'基础设施', N'电')
INSERT INTO yx_sheshi (IF_Type, IF_Content) VALUES (N'基础设施', N'煤气')
INSERT INTO yx_sheshi (IF_Type, IF_Content) VALUES (N'基础设施', N'暖气')
INSERT INTO yx_sheshi (IF_Type, IF_Content) VALUES (N'基础设施', N'有线电视')
INSERT INTO yx_sheshi (IF_Type, IF_Content) VALUES (N'基础设施', N'宽带')
INSERT INTO yx_sheshi (IF_Type, IF_Content) VALUES (N'室内设施', N'床')
INSERT INTO yx_sheshi (IF_Type, IF_Content) VALUES (N'室内设施', N'衣柜')
INSERT INTO yx_sheshi (IF_Type, IF_Content) VALUES (N'室内设施', N'空调')
INSERT INTO yx_sheshi (IF_Type, IF_Content) VALUES (N'室内设施', N'热水器')
INSERT INTO yx_sheshi (IF_Type, IF_Content) VALUES (N'室内设施', N'洗衣机')
GO
-- Residential estates that the listing forms offer (ddlSmoallArea: SA_Name, SA_DetailAddress) and
-- whose district (Area_ID) they fill in on choosing one.
CREATE TABLE YX_XiaoQu (
    SA_ID int IDENTITY(1,1) PRIMARY KEY,
    Area_ID int,
    SA_Name nvarchar(50),
    SA_DetailAddress nvarchar(100)
)
GO

-- Visitor: sale and wanted-to-buy lists, details, search, bookings
-- Visitors' viewing bookings of a listing (the detail pages of sales, rentals, wanted-to-buy and
-- wanted-to-rent posts insert them; YY_Type 房屋出售, 房屋出租, 房屋求购, 房屋求租).
CREATE TABLE yx_yuyue (
    YY_ID int IDENTITY(1,1) PRIMARY KEY,
    House_BianHao varchar(50),
    YY_Type nvarchar(20),
    YY_IP varchar(50),
    YY_Name nvarchar(50),
    YY_Content nvarchar(1000),
    YY_Phone varchar(50),
    YY_Email varchar(50),
    YY_QQ varchar(20),
    YY_Time datetime DEFAULT getdate()
)
GO
-- Visitors' ratings of a listing (TuPianChuLi.BindGridView.pingLun; PL_Type 房屋出售 or 房屋出租);
-- PL_ISCHECK = 1 once an administrator approves; PL_ZuJin is the rent rating.
CREATE TABLE YX_PingLun (
    PL_ID int IDENTITY(1,1) PRIMARY KEY,
    PL_BianHao varchar(50),
    PL_Type nvarchar(20),
    PL_JiaoTong nvarchar(20),
    PL_WuYe nvarchar(20),
    PL_DiDuan nvarchar(20),
    PL_HuanJing nvarchar(20),
    PL_PeiTao nvarchar(20),
    PL_ShouJia nvarchar(20),
    PL_ZuJin nvarchar(20),
    PL_Content nvarchar(1000),
    PL_ISCHECK bit NOT NULL DEFAULT 0,
    PL_PublishDate datetime DEFAULT getdate()
)
GO
-- Recommended sales (YX_TuiJianCS.aspx): approved, still shown, and recommended by an administrator.
CREATE VIEW YX_TuiJianCS AS
SELECT A.*, B.Area_Name
FROM YX_ChuShou AS A
INNER JOIN YX_QuYu AS B ON A.Area_ID = B.Area_ID
WHERE A.House_IsCheck = 1 AND A.House_ReleaseDay > 0 AND A.House_IsCommend = 1
GO
-- One estate's sales (UC/UC_JingPinXQCS.ascx, filtered there by House_Addrinfo): approved and
-- still shown, as the estates list of the templates (Hope_JingPinXiaoQuCS) counts them.
CREATE VIEW YX_JingPinXQCS AS
SELECT A.*, B.Area_Name
FROM YX_ChuShou AS A
INNER JOIN YX_QuYu AS B ON A.Area_ID = B.Area_ID
WHERE A.House_IsCheck = 1 AND A.House_ReleaseDay > 0
GO

-- Visitor: rental and wanted-to-rent lists, details, search, bookings
-- Recommended rentals (YX_TuiJianCZ.aspx): approved, recommended and still published, with their district.
CREATE VIEW YX_TuiJianCZ AS
SELECT A.*, B.Area_Name
FROM YX_ChuZu AS A
INNER JOIN YX_QuYu AS B ON A.Area_ID = B.Area_ID
WHERE A.HR_IsCheck = 1 AND A.HR_IsCommend = 1 AND A.HR_PublishPeriod > 0
GO
-- Short-term wanted-to-rent posts (YX_DuanQiQZ.aspx): approved, still valid, shortest term half a year or less.
CREATE VIEW YX_DQQZ AS
SELECT A.*, B.Area_Name
FROM YX_QiuZu AS A
INNER JOIN YX_QuYu AS B ON A.Area_ID = B.Area_ID
WHERE A.TE_Check = 1 AND A.TE_Validity > 0
  AND A.TE_HireMinNum IN (N'1个月', N'2个月', N'3个月', N'半年')
GO
-- Agencies' wanted-to-rent posts (UC/UC_ZhongJieQZ.ascx, CylaRexCMS.Hope_ZhongJieQZ): approved and valid.
CREATE VIEW YX_ZhongJieQZ AS
SELECT A.*, B.Area_Name
FROM YX_QiuZu AS A
INNER JOIN YX_QuYu AS B ON A.Area_ID = B.Area_ID
WHERE A.TE_Check = 1 AND A.TE_Validity > 0 AND A.TE_Type = N'中介求租'
GO

-- Admin area: channels, article categories, articles, templates and static pages
-- YX_AddChannel adds a channel of the template in use (an int is passed for @YX_Template).
CREATE PROCEDURE YX_CMSAddChannel
    @YX_ChannelName varchar(50),
    @YX_ChannelExc varchar(100),
    @YX_ChannelType int,
    @YX_ChannelMode int,
    @YX_ChannelDir varchar(10),
    @YX_ChannelStat int,
    @YX_ChannelUrl varchar(50),
    @YX_Template varchar(50)
AS
BEGIN
    INSERT INTO YX_Channel (YX_ChannelName, YX_ChannelExc, YX_ChannelType, YX_Template, YX_ChannelMode, YX_ChannelDir, YX_ChannelStat, YX_ChannelUrl)
    VALUES (@YX_ChannelName, @YX_ChannelExc, @YX_ChannelType, @YX_Template, @YX_ChannelMode, @YX_ChannelDir, @YX_ChannelStat, @YX_ChannelUrl)
END
GO
-- Article categories as a tree (SolsaLio_List.Add_ArticleClass gives YX_ID itself as max+1):
-- YX_ParentPath "0,3,7", YX_DePath depth, YX_RootID top category, YX_Child count of children,
-- YX_PrevID/YX_NextID siblings, YX_OrderID the order of the whole list; YX_ChannelClass the channel.
CREATE TABLE YX_Article_CMSClass (
    YX_ID int PRIMARY KEY,
    YX_ClassName varchar(50),
    YX_ParentID int NOT NULL DEFAULT 0,
    YX_ParentPath varchar(100),
    YX_DePath int NOT NULL DEFAULT 0,
    YX_RootID int NOT NULL DEFAULT 0,
    YX_Child int NOT NULL DEFAULT 0,
    YX_PrevID int NOT NULL DEFAULT 0,
    YX_NextID int NOT NULL DEFAULT 0,
    YX_OrderID int NOT NULL DEFAULT 0,
    YX_KeysWord varchar(50),
    YX_ClassTxt text,
    YX_ChannelClass int,
    YX_ArticleType int NOT NULL DEFAULT 0
)
GO
-- The first category (YX_ID 1, of the site-level channel 0), whose articles the seeded
-- WenZhangPingDao template lists through {#Hope_ZiXun*...#}.
INSERT INTO YX_Article_CMSClass (YX_ID, YX_ClassName, YX_ParentID, YX_ParentPath, YX_DePath, YX_RootID, YX_Child, YX_PrevID, YX_NextID, YX_OrderID, YX_KeysWord, YX_ClassTxt, YX_ChannelClass, YX_ArticleType)
VALUES (1, N'资讯', 0, '0', 0, 1, 0, 0, 0, 1, N'资讯', '', 0, 0)
GO
-- Channel 0's article page (YX_DetailNew.aspx and Admin/YX_GetNewsHtml's static pages): the
-- article, its comments and the comment form, which News/BiaoDanChuLi.aspx reads from the query.
INSERT INTO YX_CMSModel (ChannelID, YX_CMSModelName, YX_CMSType, YX_CMSSM, YX_CMSContent, YX_TemplateType) VALUES (0, N'ArticleContent', '2', N'文章内容页', N'<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>#News_title# - #cylaRex_WebTitle#</title>
</head>
<body>
#cylaRex_Top#
<table width="960" align="center" border="0" cellpadding="4" cellspacing="0">
<tr><td align="center"><b>#News_title#</b></td></tr>
<tr><td align="center">发布时间：#News_Addtime#&nbsp;&nbsp;浏览次数：#News_ReadNums#</td></tr>
<tr><td>#News_Content#</td></tr>
<tr><td><b>网友评论</b></td></tr>
<tr><td>#News_Ping#</td></tr>
<tr><td><form action="/News/BiaoDanChuLi.aspx" method="get"><input type="hidden" name="id" value="#News_ID#" />
姓名：<input type="text" name="Text3" /> 评论：<input type="text" name="Text4" /> <input type="submit" value="发表评论" /></form></td></tr>
</table>
#cylaRex_Web_Bottom#
</body>
</html>', 1)
GO
-- Articles (CylaRex_CMSArticle): YX_NewsSH 1 = approved; YX_Stat1..3 the flags the admin sets in
-- bulk; YX_URL the static page that Yx_GetNewsHTML writes.
-- CylaRex_CMSArticle.retNews reads the first ten columns by position, so their order stays.
CREATE TABLE YX_CmsArticle (
    YX_ID int IDENTITY(1,1) PRIMARY KEY,
    YX_newsclass int,
    YX_newstitle varchar(50),
    YX_Stat1 int NOT NULL DEFAULT 0,
    YX_Stat2 int NOT NULL DEFAULT 0,
    YX_Stat3 int NOT NULL DEFAULT 0,
    YX_ShowPic int NOT NULL DEFAULT 0,
    YX_PicUrl varchar(50),
    YX_Content text,
    YX_NewsSH int NOT NULL DEFAULT 0,
    YX_Addtime datetime,
    YX_ViewNum int NOT NULL DEFAULT 0,
    YX_ChannelID int,
    YX_URL varchar(200)
)
GO
-- Products of a category; deleting an article category deletes its products (YX_AddArticleClass).
CREATE TABLE YX_Product (
    YX_ID int IDENTITY(1,1) PRIMARY KEY,
    YX_Class int
)
GO
-- Admin area: announcements, friend links, Inves list, tag pages, news comments
CREATE TABLE announcement (
    announcement_id int IDENTITY(1,1) PRIMARY KEY,
    announcement_title nvarchar(100),
    announcement_content ntext,
    announcement_hit int NOT NULL DEFAULT 0
)
GO
CREATE TABLE YX_Inves (
    YX_ID int IDENTITY(1,1) PRIMARY KEY,
    YX_InvesName varchar(50)
)
GO
-- News comments (News/BiaoDanChuLi.aspx, NewsCont.aspx); GuanLian is the news item's id.
CREATE TABLE NewsPingLun (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Pname nvarchar(50),
    NeiRong nvarchar(200),
    SiJian nvarchar(50),
    GuanLian int
)
GO
-- Agencies: registration, account, shops, agents, and the public shop pages
-- Agency companies (Member/AgencyCompany/Register_agencycompany.aspx registers them through the
-- AgencyCompany layer; logion.aspx signs them in by AC_UserName). AC_ShopName holds the company
-- name, AC_Password the MD5 hex of the password, AC_Type the name of its grade (PerGradeManage).
-- The service period runs from AC_CheckedTime to AC_StopSerTime (a year from registration until an
-- administrator sets it); AC_*Items count the posts its agents published.
CREATE TABLE YX_AgencyCompanyRegInfo (
    AC_ACID int IDENTITY(1,1) PRIMARY KEY,
    AC_UserName nvarchar(60),
    AC_Password nvarchar(100),
    AC_ShopName nvarchar(20),
    AC_AreaID varchar(4),
    AC_ShopAddress nvarchar(30),
    AC_CompanyDesc nvarchar(30),
    AC_LinkMan nvarchar(20),
    AC_Mobile varchar(12),
    AC_Phone nvarchar(11),
    AC_Email nvarchar(50),
    AC_ZongJi nvarchar(13),
    AC_ShopCount nvarchar(5),
    AC_BuiltTime nvarchar(10),
    AC_Type nvarchar(60),
    AC_CheckFlag bit NOT NULL DEFAULT 0,
    AC_IsFees bit NOT NULL DEFAULT 0,
    AC_RegTime datetime DEFAULT getdate(),
    AC_CheckedTime datetime DEFAULT getdate(),
    AC_StopSerTime datetime DEFAULT dateadd(yy, 1, getdate()),
    AC_ChuShouItems int NOT NULL DEFAULT 0,
    AC_ChuZhuItems int NOT NULL DEFAULT 0,
    AC_QiuGouItems int NOT NULL DEFAULT 0,
    AC_QiuZhuItems int NOT NULL DEFAULT 0
)
GO
-- An agency's shops (YX_AgencyShopSet1.aspx opens and edits them, ShowShop/ shows them to
-- visitors; ACS_ShopIntegral counts the visits, ACS_SHOPSTYLE is the style chosen in inc_file.aspx).
CREATE TABLE YX_AgencyCompanyShop (
    ACS_ID int IDENTITY(1,1) PRIMARY KEY,
    ACS_SHOPNAME nvarchar(60),
    ACS_ShopLogo nvarchar(100),
    ACS_ShopLocality nvarchar(100),
    ACS_ShopAdmin nvarchar(100),
    ACS_ShopPhone nvarchar(11),
    ACS_ShopFax nvarchar(11),
    ACS_ShopAddress nvarchar(80),
    ACS_ShopEmail nvarchar(80),
    ACS_ShopZipCode nvarchar(6),
    ACS_ShopIntegral int NOT NULL DEFAULT 0,
    ACS_Agencyid int,
    ACS_ShopDesc ntext,
    ACS_ShopShow nvarchar(60),
    ACS_ShopJob ntext,
    ac_areaId int,
    ACS_SHOPSTYLE nvarchar(60)
)
GO
-- Agents (经纪人) of a shop (YX_AddAgentPeople.aspx adds them through the AgentPeople layer;
-- logion.aspx signs them in). U_Pwd: MD5 hex; U_CompanyName: the agency's company name.
CREATE TABLE YX_JingJiRen (
    U_ID int IDENTITY(1,1) PRIMARY KEY,
    U_Name nvarchar(30) NOT NULL,
    U_Pwd nvarchar(100),
    U_Sex nvarchar(10),
    U_TureName nvarchar(30),
    U_Telephone nvarchar(20),
    U_MobilePhone nvarchar(20),
    U_Email nvarchar(50),
    U_Photo nvarchar(200),
    U_CompanyName nvarchar(60),
    ShopId int,
    Area_ID int,
    U_RegDate datetime DEFAULT getdate()
)
GO
-- Viewing bookings of a shop's rental (ShowShop/YX_Zfdetail.aspx); Cguanlian is the HR_ID.
CREATE TABLE ChuzhuYuYue (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Cname nvarchar(50),
    Cteleph nvarchar(50),
    Cmail nvarchar(50),
    Ccount nvarchar(3000),
    Cguanlian int,
    Cshijian nvarchar(50)
)
GO
-- The agency grades (gradeType 2) that the agency registration form lists. The paid one comes first:
-- the admin menu links the first agency grade to zJuserlist.aspx?Flag=Indiv (the paid list).
INSERT INTO PerGradeManage (gradename, gradeType, isReg, isCheck, isFees, Fees, chushouItems, chuzhuItems, qiugouItems, qiuzhuItems, Validity)
VALUES (N'中介收费会员', 2, 1, 0, 1, 500, 200, 200, 200, 200, 365)
INSERT INTO PerGradeManage (gradename, gradeType, isReg, isCheck, isFees, Fees, chushouItems, chuzhuItems, qiugouItems, qiuzhuItems, Validity)
VALUES (N'中介免费会员', 2, 1, 0, 0, 0, 20, 20, 20, 20, 365)
GO
-- One page of a table for Pager.Paging (the shop list of ShowShop/YX_ShopMange.aspx): with
-- @IsReCount = 1 the number of rows matching @strWhere, else page @PageIndex (from 1) of @PageSize
-- rows ordered by @orderfld (@OrderType 1 = descending).
CREATE PROCEDURE YX_PagerList
    @tblName varchar(255),
    @PageSize int = 10,
    @PageIndex int = 1,
    @IsReCount int = 0,
    @OrderType int = 0,
    @strWhere varchar(1000) = '',
    @orderfld varchar(255) = '',
    @fldName varchar(255) = '*'
AS
BEGIN
    DECLARE @where varchar(1100)
    DECLARE @order varchar(300)
    DECLARE @sql varchar(4000)
    SET @where = ''
    IF @strWhere <> ''
        SET @where = ' WHERE ' + @strWhere
    IF @IsReCount = 1
    BEGIN
        SET @sql = 'SELECT count(*) AS Total FROM ' + @tblName + @where
        EXEC (@sql)
        RETURN
    END
    IF @OrderType = 1
        SET @order = ' ORDER BY ' + @orderfld + ' DESC'
    ELSE
        SET @order = ' ORDER BY ' + @orderfld + ' ASC'
    IF @PageIndex <= 1
        SET @sql = 'SELECT TOP ' + CAST(@PageSize AS varchar(10)) + ' * FROM ' + @tblName + @where + @order
    ELSE
    BEGIN
        IF @where = ''
            SET @where = ' WHERE '
        ELSE
            SET @where = @where + ' AND '
        SET @sql = 'SELECT TOP ' + CAST(@PageSize AS varchar(10)) + ' * FROM ' + @tblName + @where + @orderfld
            + ' NOT IN (SELECT TOP ' + CAST((@PageIndex - 1) * @PageSize AS varchar(10)) + ' ' + @orderfld + ' FROM ' + @tblName
            + CASE WHEN @strWhere <> '' THEN ' WHERE ' + @strWhere ELSE '' END + @order + ')' + @order
    END
    EXEC (@sql)
END
GO

-- Admin area: individual members, agency companies, developers, payments
-- The developer grades that Admin/LpuserList.aspx lists (?Flag=Indiv 楼盘收费会员, ?Flag=Free
-- 楼盘免费会员); gradeType 3 = developer; both are approved by an administrator. The paid grade comes
-- first: the admin menu (YX_AdminLeft) links the first developer grade with Flag=Indiv.
INSERT INTO PerGradeManage (gradename, gradeType, isReg, isCheck, isFees, Fees, chushouItems, chuzhuItems, qiugouItems, qiuzhuItems, Validity)
VALUES (N'楼盘收费会员', 3, 1, 1, 1, 1000, 0, 0, 0, 0, 365)
INSERT INTO PerGradeManage (gradename, gradeType, isReg, isCheck, isFees, Fees, chushouItems, chuzhuItems, qiugouItems, qiuzhuItems, Validity)
VALUES (N'楼盘免费会员', 3, 1, 1, 0, 0, 0, 0, 0, 0, 365)
GO
