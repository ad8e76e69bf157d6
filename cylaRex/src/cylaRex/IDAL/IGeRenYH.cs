/*
 * Declares the data-access contract for five kinds of records from the Model namespace, plus a
 * name-and-password check. For each kind, a FuZhi-prefixed or set-prefixed method copies a long,
 * flat argument list into a model object, and a YX_Insert or YX_Update method takes that object,
 * so a caller builds the model first and then passes it on. The insert-shape builders take the
 * owner's U_ID and U_Name and a publishing IP. The update-shape builders drop those and instead
 * take a last-modified DateTime and a modification count. Beyond this build-then-pass pairing, no
 * shared state or call order is declared.
 */
using System;
using System.Data.SqlClient;
using cylaRex.Model;

namespace cylaRex.IDAL
{
    /// <summary>
    /// Builders only return a model, and every YX_ method takes one and returns void. Through this
    /// contract, no insert or update hands back a generated key or result, so a failure can reach
    /// the caller only as an exception.
    /// </summary>
    public interface IGeRenYH
    {
        /// <summary>
        /// Builds the GeRenCZ that YX_InsertGeRenCZ expects. HR_HouseSize, HR_HouseHirePrice and
        /// HR_Property are float, so a value such as 0.1 is held only approximately.
        /// </summary>
        GeRenCZ FuZhiGeRenCZ(int U_ID, string U_Name, string HR_BianHao, string HR_CityName, int Area_ID, 
            string HR_XiaoQuDZ, string HR_DetailAddress, int HR_Household, int HR_HouseOffice, 
          int HR_Housewash, int HR_YangTai, float HR_HouseSize, int HR_Housefloor, int HR_HousefloorTotol, string HR_RepairDegree, 
          string HR_Forward, string HR_JiChuSS, string HR_HouseShortHireTime,
           float HR_HouseHirePrice, string HR_HouseHirePriceUnit, string HR_PayWay, string HR_InTime,
           string HR_Deposit, string HR_BossPay, float HR_Property, string HR_PropertyUnit, 
           string HR_Education, string HR_Traffic, string HR_Medical, string HR_Bussiness, 
           string HR_Features, bool HR_HaveKey, int HR_PublishPeriod, string HR_PinYin, string HR_ShortPinYin, 
           string HR_PublishIP, bool HR_HavePicture, string HR_Type, string HR_Use);

        /// <summary>
        /// Takes the GeRenCZ returned by FuZhiGeRenCZ and returns nothing.
        /// </summary>
        void YX_InsertGeRenCZ(GeRenCZ GRCZ);
        /// <summary>
        /// This is the update counterpart of FuZhiGeRenCZ, and HR_BianHao is the only identifying
        /// value it takes. U_ID, U_Name, HR_CityName, HR_PublishIP and HR_Type are not inputs here,
        /// while HR_LasrModifyTime and HR_ModifyNum must be supplied by the caller.
        /// </summary>
        XGGRCZ FuZhiXGGRCZ(string HR_BianHao, int Area_ID, string HR_XiaoQuDZ, string HR_DetailAddress,
                  int HR_Household, int HR_HouseOffice, int HR_Housewash, int HR_YangTai, float HR_HouseSize, 
                  int HR_Housefloor, int HR_HousefloorTotol, string HR_RepairDegree, string HR_Forward,
                  string HR_JiChuSS, string HR_HouseShortHireTime, float HR_HouseHirePrice, 
                   string HR_HouseHirePriceUnit, string HR_PayWay, string HR_InTime, string HR_Deposit, 
                   string HR_BossPay, float HR_Property, string HR_PropertyUnit, string HR_Education, 
                   string HR_Traffic, string HR_Medical, string HR_Bussiness, string HR_Features, bool HR_HaveKey, 
                   int HR_PublishPeriod, string HR_PinYin, string HR_ShortPinYin, DateTime HR_LasrModifyTime, 
                   int HR_ModifyNum, bool HR_HavePicture, string HR_Use);

        /// <summary>
        /// Takes the XGGRCZ built by FuZhiXGGRCZ.
        /// </summary>
        void YX_UpdateGeRenCZ(XGGRCZ XGGRCZ);

        /// <summary>
        /// Most criteria come as a value or a Min/Max pair followed by a bool ending in Must, for
        /// example CS_SizeMin, CS_SizeMax and CS_SizeMust. Room counts come as two pairs,
        /// CS_RoomNum1/CS_RoomOffice1 and CS_RoomNum2/CS_RoomOffice2, which share the single
        /// CS_ROMust flag.
        /// </summary>
        FBGeRenQiuGou FuZhiGeRenQiuGou(int U_ID, string U_Name, string CS_BianHao, string CS_CityName, 
           string CS_XiaoQuDZ, bool CS_SmoallAreaMust, int Area_ID, bool CS_AreaMust, int CS_SizeMin, 
           int CS_SizeMax, bool CS_SizeMust, int CS_PriceMin, int CS_PriceMax, 
           bool CS_PriceMust, int CS_RoomNum1, int CS_RoomOffice1, int CS_RoomNum2, int CS_RoomOffice2, 
           bool CS_ROMust, string CS_HouseType, bool CS_HouseTypeMust, string CS_Use, bool CS_HouseUseMust, 
           int CS_FloorMin, int CS_FloorMax, bool CS_FloorMust, string CS_Forward, 
           bool CS_ForwardMust, string CS_RepairDegree, bool CS_RepairDegreeMust, 
           string CS_Right, bool CS_RightMust, string CS_NearSchool, string CS_NearPark, 
           string CS_NearGround, string CS_NearBus, string CS_NearStreet, bool CS_NearMust, 
           int CS_BuildYear, bool CS_BuildYearMust, string CS_Other, int CS_PublishDay,
           string CS_PinYin, string CS_ShortPinYin, string CS_Type, string CS_PublisIP);

        /// <summary>
        /// Takes the FBGeRenQiuGou returned by FuZhiGeRenQiuGou.
        /// </summary>
        void YX_InsertGerenQiuGou(FBGeRenQiuGou FBGRQG);
        /// <summary>
        /// Takes the same criteria as FuZhiGeRenQiuGou, minus U_ID, U_Name, CS_CityName, CS_Type
        /// and CS_PublisIP, plus CS_lastModifyTime and CS_ModifyNum. CS_BianHao is the only
        /// identifying value passed.
        /// </summary>
        XGGeRenQiuGou FuZhiXGGRQG(string CS_BianHao, string CS_XiaoQuDZ, bool CS_SmoallAreaMust, 
            int Area_ID, bool CS_AreaMust, int CS_SizeMin, int CS_SizeMax, bool CS_SizeMust, int CS_PriceMin, int CS_PriceMax,
            bool CS_PriceMust, int CS_RoomNum1, int CS_RoomOffice1, int CS_RoomNum2, int CS_RoomOffice2, 
            bool CS_ROMust, string CS_HouseType, bool CS_HouseTypeMust, string CS_Use, bool CS_HouseUseMust, int CS_FloorMin, 
            int CS_FloorMax, bool CS_FloorMust, string CS_Forward, bool CS_ForwardMust, string CS_RepairDegree, bool CS_RepairDegreeMust, 
           string CS_Right, bool CS_RightMust, string CS_NearSchool, string CS_NearPark, string CS_NearGround, string CS_NearBus, string CS_NearStreet,
           bool CS_NearMust, int CS_BuildYear, bool CS_BuildYearMust, string CS_Other, int CS_PublishDay, string CS_PinYin, string CS_ShortPinYin, DateTime CS_lastModifyTime, int CS_ModifyNum);

        /// <summary>
        /// Takes the XGGeRenQiuGou built by FuZhiXGGRQG.
        /// </summary>
        void YX_UpdateGerenQiuGou(XGGeRenQiuGou XGGRQG);

        /// <summary>
        /// Builds the FBGeRenQiuZu model. Ranges such as TE_HireMin/TE_HireMax and
        /// TE_FloorMin/TE_FloorMax are plain ints, and the signature does not enforce their
        /// ordering. TE_IsHeZu is a string, while TE_IsHavePicture is a bool.
        /// </summary>
        FBGeRenQiuZu FuZhiFBGeRenQiuZu(int U_ID, string TE_CityName, string U_Name, string TE_BianHao, string TE_SmallArea, bool TE_SmallAreaMust, int Area_ID, bool Area_IDMust,
            string TE_HouseType, bool TE_IDMust, int TE_HouseHoldA, int TE_HouseOfficeA, int TE_HouseHoldB, int TE_HouseOfficeB, bool TE_HOMust,
                int TE_SizeMin, int TE_SizeMax, bool TE_SizeMust, int TE_FloorMin, int TE_FloorMax, bool TE_FloorMust, string TE_HouseUse, bool TE_HouseUseMust, string TE_HouseFoward,
                bool TE_ForwardMust, string TE_RepairDegree, bool TE_RepairDegreeMust, string TE_Infrastructure, string TE_HouseInfrastructure,
                bool TE_InfrastructureMust, bool TE_HouseInfrastructureMust, int TE_HireMin, int TE_HireMax, bool TE_HirePriceMust, int TE_Validity,
                string TE_HireMinNum, string TE_Method, string TE_HireContent, string TE_School, string TE_Park,
                 string TE_Ground, string TE_Bus, string TE_Street, string TE_PinYin, string TE_ShortPinYin, string TE_IP,
                  string TE_Type, string TE_IsHeZu, bool TE_IsHavePicture);

        /// <summary>
        /// Has exactly the same parameter list and return type as FuZhiFBGeRenQiuZu, so by type
        /// either one can feed YX_InserteGeRenQiuZu. This contract alone does not distinguish them.
        /// </summary>
        FBGeRenQiuZu setFBGeRenQiuzHu(int U_ID, string TE_CityName, string U_Name, string TE_BianHao, string TE_SmallArea, bool TE_SmallAreaMust, int Area_ID, bool Area_IDMust,
            string TE_HouseType, bool TE_IDMust, int TE_HouseHoldA, int TE_HouseOfficeA, int TE_HouseHoldB, int TE_HouseOfficeB, bool TE_HOMust,
                int TE_SizeMin, int TE_SizeMax, bool TE_SizeMust, int TE_FloorMin, int TE_FloorMax, bool TE_FloorMust, string TE_HouseUse, bool TE_HouseUseMust, string TE_HouseFoward,
                bool TE_ForwardMust, string TE_RepairDegree, bool TE_RepairDegreeMust, string TE_Infrastructure, string TE_HouseInfrastructure,
                bool TE_InfrastructureMust, bool TE_HouseInfrastructureMust, int TE_HireMin, int TE_HireMax, bool TE_HirePriceMust, int TE_Validity,
                string TE_HireMinNum, string TE_Method, string TE_HireContent, string TE_School, string TE_Park,
                 string TE_Ground, string TE_Bus, string TE_Street, string TE_PinYin, string TE_ShortPinYin, string TE_IP,
                  string TE_Type, string TE_IsHeZu, bool TE_IsHavePicture);

        /// <summary>
        /// Takes an FBGeRenQiuZu from either of the two builders above.
        /// </summary>
        void YX_InserteGeRenQiuZu(FBGeRenQiuZu FBGRQZ);
        /// <summary>
        /// Takes the XGGeRenQiuZu built by FuZhiXGGeRenQiuZu.
        /// </summary>
        void YX_UpdateGeRenQZ(XGGeRenQiuZu XGGRQZ);

        /// <summary>
        /// Drops U_ID, TE_CityName, U_Name and TE_IP from the insert list and appends
        /// ZSTE_LastModifyTime and TE_ModifyNum. TE_BianHao stays first as the identifying value.
        /// </summary>
        XGGeRenQiuZu FuZhiXGGeRenQiuZu(string TE_BianHao, string TE_SmallArea, bool TE_SmallAreaMust, int Area_ID, bool Area_IDMust,
            string TE_HouseType, bool TE_IDMust, int TE_HouseHoldA, int TE_HouseOfficeA, int TE_HouseHoldB, int TE_HouseOfficeB, bool TE_HOMust,
                int TE_SizeMin, int TE_SizeMax, bool TE_SizeMust, int TE_FloorMin, int TE_FloorMax, bool TE_FloorMust, string TE_HouseUse, bool TE_HouseUseMust, string TE_HouseFoward,
                bool TE_ForwardMust, string TE_RepairDegree, bool TE_RepairDegreeMust, string TE_Infrastructure, string TE_HouseInfrastructure,
                bool TE_InfrastructureMust, bool TE_HouseInfrastructureMust, int TE_HireMin, int TE_HireMax, bool TE_HirePriceMust, int TE_Validity,
                string TE_HireMinNum, string TE_Method, string TE_HireContent, string TE_School, string TE_Park,
                 string TE_Ground, string TE_Bus, string TE_Street, string TE_PinYin, string TE_ShortPinYin, 
                  string TE_Type, string TE_IsHeZu, bool TE_IsHavePicture, DateTime ZSTE_LastModifyTime, int TE_ModifyNum);

        /// <summary>
        /// Takes the FBGeRenChuShou returned by FuZhiFBGeRenChuShou.
        /// </summary>
        void YX_InsertGeRenChuShou(FBGeRenChuShou FBGRCS);

        /// <summary>
        /// Unlike HR_HouseHirePrice in FuZhiGeRenCZ, House_InputPrice is a decimal, which keeps
        /// base-10 amounts exact (0.1 stays 0.1). House_Size1, House_Size2 and House_ServicePrice
        /// remain float. House_LeaveDay appears only in this builder.
        /// </summary>
        FBGeRenChuShou FuZhiFBGeRenChuShou(string House_BianHao, string House_Type, string House_CityName, int U_ID,
              string U_Name, string House_Addrinfo, int Area_id, string House_Addressinfo, float House_Size1, float House_Size2, string House_HouseType, decimal House_InputPrice, string House_CountexPress,
            string House_RepaiDegree, int House_RoomNum, int House_OfficeNum, int House_WashNum, int House_YangTaiNum, string House_Use, int House_Floor,
           int House_TotalFloor, string House_Right, int House_BuildYear, string House_Forward, string House_Feature, string House_RoomSetting, string House_RoomFixing,
            string House_PouseOwnerMemo, string House_Structure, string House_ExternalWall, string House_StopCar, int House_CellCount, float House_ServicePrice,
            string House_ServiceexPress, string House_CloseArea, string House_Chamber, string House_School, string House_Garden, string House_Piazza,
            string House_Buslineinfo, string House_YiLiao, string House_CertID, int House_ReleaseDay, string House_PinYin, string House_ShortPinYin,
            bool House_IsHavePicture, int House_LeaveDay, string House_PublishIP);

        /// <summary>
        /// Takes the XGGeRenChuShou built by FuZhiXGGeRenChuShou.
        /// </summary>
        void YX_UpdateGeRenChuShou(XGGeRenChuShou XGGRCS);

        /// <summary>
        /// Omits House_Type, House_CityName, U_ID, U_Name, House_LeaveDay and House_PublishIP, and
        /// adds House_LastModifyTime and House_ModifyNum. House_BianHao stays first as the
        /// identifying value.
        /// </summary>
        XGGeRenChuShou FuZhiXGGeRenChuShou(string House_BianHao, string House_Addrinfo, int Area_id, string House_Addressinfo, float House_Size1, float House_Size2, string House_HouseType,
            decimal House_InputPrice, string House_CountexPress, string House_RepaiDegree, int House_RoomNum, int House_OfficeNum, int House_WashNum, int House_YangTaiNum, string House_Use, int House_Floor,
           int House_TotalFloor, string House_Right, int House_BuildYear, string House_Forward, string House_Feature, string House_RoomSetting, string House_RoomFixing,
            string House_PouseOwnerMemo, string House_Structure, string House_ExternalWall, string House_StopCar, int House_CellCount, float House_ServicePrice,
            string House_ServiceexPress, string House_CloseArea, string House_Chamber, string House_School, string House_Garden, string House_Piazza,
            string House_Buslineinfo, string House_YiLiao, string House_CertID, int House_ReleaseDay, string House_PinYin, string House_ShortPinYin,
            bool House_IsHavePicture, DateTime House_LastModifyTime, int House_ModifyNum);

        /// <summary>
        /// Takes the TJGeRenTongXunLu returned by FuZhiTJGeRenTongXunLu.
        /// </summary>
        void YX_InsertTongXunLu(TJGeRenTongXunLu TJGRTXL);

        /// <summary>
        /// Every contact field, including the phone numbers and LA_QQ, is a string, so the types
        /// impose no format. LA_OrderBy is the only int besides U_ID, and U_Type appears only in
        /// this builder.
        /// </summary>
        TJGeRenTongXunLu FuZhiTJGeRenTongXunLu(int U_ID, string U_Name, string U_Type, string LA_Name,
            string LA_IDCard, string LA_CityName, string LA_Sex, string LA_CompanyName, string LA_CompanyPart, string LA_Duty,
            string LA_Type, string LA_MobilePhone, string LA_WorkPhone, string LA_HomePhone, string LA_Fax,
            string LA_Email, string LA_Address, string LA_QQ, string LA_MSN, string LA_Blog, string LA_Content, string LA_IP, int LA_OrderBy);

        /// <summary>
        /// Takes the XGGeRenTongXunLu built by FuZhiXGGeRenTongXunLu.
        /// </summary>
        void YX_UpdateTongXunLu(XGGeRenTongXunLu XGGRTXL);

        /// <summary>
        /// Unlike the other update builders, this one is identified by the int LA_ID rather than a
        /// BianHao string. It keeps LA_CityName but drops U_ID, U_Name, U_Type and LA_IP.
        /// </summary>
        XGGeRenTongXunLu FuZhiXGGeRenTongXunLu(int LA_ID, string LA_Name, string LA_IDCard, string LA_CityName,
            string LA_Sex, string LA_CompanyName, string LA_CompanyPart, string LA_Duty, string LA_Type, string LA_MobilePhone,
            string LA_WorkPhone, string LA_HomePhone, string LA_Fax, string LA_Email, string LA_Address, string LA_QQ, string LA_MSN,
            string LA_Blog, string LA_Content, int LA_OrderBy, DateTime LA_LastModifyTime, int LA_ModifyNum);


        //游客登录 
        Boolean SiteIn(string name, string Password);


    }
}
