/*
 * Sends member data (rental, wanted-to-buy, wanted-to-rent and sale listings, plus an address
 * book) to one data-layer object, and checks site logins through it. That object is the static
 * readonly InsertChuZu, created once by the type's static initialization from DataAccess.GeRenFaBu
 * and shared by every instance and every method; the class holds no other state, so any instance
 * behaves the same. If GeRenFaBu throws during that initialization, the runtime raises a
 * TypeInitializationException and the type can't be used. Each write builds its model first and
 * stores it second, and exceptions from either step reach the caller.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Security.Cryptography;
using cylaRex.DALFactory;
using cylaRex.IDAL;
using cylaRex.Model;
namespace cylaRex.BLL
{
    /// <summary>
    /// Business facade for member listings: each publish or update method hands its arguments to
    /// the data layer to build a model object, then passes that object back to the data layer to
    /// store it.
    /// </summary>
    public class YX_User
    {
        #region 发布出租类信息
        //添加个人出租信息
        public static readonly IGeRenYH InsertChuZu = DataAccess.GeRenFaBu();
        /// <summary>
        /// Publishes a personal rental listing; the values reach the data layer unchanged, so any
        /// checking of ranges or formats happens there or in the caller.
        /// </summary>
        public void YX_InsertGeRenChuZu(int U_ID, string U_Name, string HR_BianHao, string HR_CityName, int Area_ID, string HR_XiaoQuDZ, string HR_DetailAddress, int HR_Household, int HR_HouseOffice, int HR_Housewash, int HR_YangTai, float HR_HouseSize, int HR_Housefloor, int HR_HousefloorTotol, string HR_RepairDegree, string HR_Forward, string HR_JiChuSS, string HR_HouseShortHireTime, float HR_HouseHirePrice, string HR_HouseHirePriceUnit, string HR_PayWay, string HR_InTime, string HR_Deposit, string HR_BossPay, float HR_Property, string HR_PropertyUnit, string HR_Education, string HR_Traffic, string HR_Medical, string HR_Bussiness, string HR_Features, bool HR_HaveKey, int HR_PublishPeriod, string HR_PinYin, string HR_ShortPinYin, string HR_PublishIP, bool HR_HavePicture, string HR_Type, string HR_Use)
        {
            // The model is built by the data layer, so this argument list must match the order of
            // FuZhiGeRenCZ exactly; many neighbouring parameters share a type, and a swap would
            // still compile.
            GeRenCZ grcz = InsertChuZu.FuZhiGeRenCZ(U_ID, U_Name, HR_BianHao, HR_CityName, Area_ID, HR_XiaoQuDZ, HR_DetailAddress, HR_Household, HR_HouseOffice, HR_Housewash, HR_YangTai, HR_HouseSize, HR_Housefloor, HR_HousefloorTotol, HR_RepairDegree, HR_Forward, HR_JiChuSS, HR_HouseShortHireTime, HR_HouseHirePrice, HR_HouseHirePriceUnit, HR_PayWay, HR_InTime, HR_Deposit, HR_BossPay, HR_Property, HR_PropertyUnit, HR_Education, HR_Traffic, HR_Medical, HR_Bussiness, HR_Features, HR_HaveKey, HR_PublishPeriod, HR_PinYin, HR_ShortPinYin, HR_PublishIP, HR_HavePicture, HR_Type, HR_Use);
            // Stores the model built on the line above through the same shared data-layer object.
            // If building threw, this line never runs and nothing is stored. Neither step is
            // wrapped in a try, so a failing insert reaches the caller with the model already
            // built but not saved.
            InsertChuZu.YX_InsertGeRenCZ(grcz);
        }
        //更新个人出租信息
        public void YX_UpdateGeRenCZ(string HR_BianHao, int Area_ID, string HR_XiaoQuDZ, string HR_DetailAddress, int HR_Household, int HR_HouseOffice, int HR_Housewash, int HR_YangTai, float HR_HouseSize, int HR_Housefloor, int HR_HousefloorTotol, string HR_RepairDegree, string HR_Forward, string HR_JiChuSS, string HR_HouseShortHireTime, float HR_HouseHirePrice, string HR_HouseHirePriceUnit, string HR_PayWay, string HR_InTime, string HR_Deposit, string HR_BossPay, float HR_Property, string HR_PropertyUnit, string HR_Education, string HR_Traffic, string HR_Medical, string HR_Bussiness, string HR_Features, bool HR_HaveKey, int HR_PublishPeriod, string HR_PinYin, string HR_ShortPinYin, DateTime HR_LasrModifyTime, int HR_ModifyNum, bool HR_HavePicture, string HR_Use)
        {
            // Same ordering rule as the insert: FuZhiXGGRCZ takes a shorter list without user,
            // city or publish IP, so those fields are not passed on an update.
            XGGRCZ xggrcz = InsertChuZu.FuZhiXGGRCZ(HR_BianHao, Area_ID, HR_XiaoQuDZ, HR_DetailAddress, HR_Household, HR_HouseOffice, HR_Housewash, HR_YangTai, HR_HouseSize, HR_Housefloor, HR_HousefloorTotol, HR_RepairDegree, HR_Forward, HR_JiChuSS, HR_HouseShortHireTime, HR_HouseHirePrice, HR_HouseHirePriceUnit, HR_PayWay, HR_InTime, HR_Deposit, HR_BossPay, HR_Property, HR_PropertyUnit, HR_Education, HR_Traffic, HR_Medical, HR_Bussiness, HR_Features, HR_HaveKey, HR_PublishPeriod, HR_PinYin, HR_ShortPinYin, HR_LasrModifyTime, HR_ModifyNum, HR_HavePicture, HR_Use);
            // The model goes to the data layer's update method, not the insert. HR_Type is also
            // not passed on an update. HR_LasrModifyTime and HR_ModifyNum reach the data layer
            // exactly as the caller gave them, so this class neither stamps the time nor
            // increments the count; a caller that wants the count to rise must pass the old value
            // plus one.
            InsertChuZu.YX_UpdateGeRenCZ(xggrcz);
        }
        #endregion
        #region 发布个人求购信息
        //发布个人求购信息
        public void YX_InsertGeRenQiuGou(int U_ID, string U_Name, string CS_BianHao,string CS_CityName, string CS_XiaoQuDZ, bool CS_SmoallAreaMust, int Area_ID, bool CS_AreaMust, int CS_SizeMin, int CS_SizeMax, bool CS_SizeMust, int CS_PriceMin, int CS_PriceMax, bool CS_PriceMust, int CS_RoomNum1, int CS_RoomOffice1, int CS_RoomNum2, int CS_RoomOffice2, bool CS_ROMust, string CS_HouseType, bool CS_HouseTypeMust, string CS_Use, bool CS_HouseUseMust, int CS_FloorMin, int CS_FloorMax, bool CS_FloorMust, string CS_Forward, bool CS_ForwardMust, string CS_RepairDegree, bool CS_RepairDegreeMust, string CS_Right, bool CS_RightMust, string CS_NearSchool, string CS_NearPark, string CS_NearGround, string CS_NearBus, string CS_NearStreet, bool CS_NearMust, int CS_BuildYear, bool CS_BuildYearMust, string CS_Other, int CS_PublishDay, string CS_PinYin, string CS_ShortPinYin, string CS_Type, string CS_PublisIP)
        {
            // The argument order must follow FuZhiGeRenQiuGou; Area_ID comes after the small-area
            // flag here, not beside the city name.
            FBGeRenQiuGou FBGRQG = InsertChuZu.FuZhiGeRenQiuGou(U_ID, U_Name, CS_BianHao,CS_CityName, CS_XiaoQuDZ, CS_SmoallAreaMust, Area_ID,CS_AreaMust, CS_SizeMin, CS_SizeMax, CS_SizeMust, CS_PriceMin, CS_PriceMax, CS_PriceMust, CS_RoomNum1, CS_RoomOffice1, CS_RoomNum2, CS_RoomOffice2, CS_ROMust, CS_HouseType, CS_HouseTypeMust, CS_Use, CS_HouseUseMust, CS_FloorMin, CS_FloorMax, CS_FloorMust, CS_Forward, CS_ForwardMust, CS_RepairDegree, CS_RepairDegreeMust, CS_Right, CS_RightMust, CS_NearSchool, CS_NearPark, CS_NearGround, CS_NearBus, CS_NearStreet, CS_NearMust, CS_BuildYear, CS_BuildYearMust, CS_Other, CS_PublishDay, CS_PinYin, CS_ShortPinYin, CS_Type, CS_PublisIP);
            // Nothing here checks the min and max pairs. For example, CS_SizeMin 120 with
            // CS_SizeMax 80, or CS_FloorMin above CS_FloorMax, reaches YX_InsertGerenQiuGou as
            // given. The data-layer method name, with its lower-case r, must match the interface
            // exactly.
            InsertChuZu.YX_InsertGerenQiuGou(FBGRQG);
        }

        //更新个人求购信息
        public void YX_UpdateGerenQiuGou(string CS_BianHao, string CS_XiaoQuDZ, bool CS_SmoallAreaMust, int Area_ID, bool CS_AreaMust, int CS_SizeMin, int CS_SizeMax, bool CS_SizeMust, int CS_PriceMin, int CS_PriceMax, bool CS_PriceMust, int CS_RoomNum1, int CS_RoomOffice1, int CS_RoomNum2, int CS_RoomOffice2, bool CS_ROMust, string CS_HouseType, bool CS_HouseTypeMust, string CS_Use, bool CS_HouseUseMust, int CS_FloorMin, int CS_FloorMax, bool CS_FloorMust, string CS_Forward, bool CS_ForwardMust, string CS_RepairDegree, bool CS_RepairDegreeMust, string CS_Right, bool CS_RightMust, string CS_NearSchool, string CS_NearPark, string CS_NearGround, string CS_NearBus, string CS_NearStreet, bool CS_NearMust, int CS_BuildYear, bool CS_BuildYearMust, string CS_Other, int CS_PublishDay, string CS_PinYin, string CS_ShortPinYin, DateTime CS_lastModifyTime, int CS_ModifyNum)
        {
            // The update drops U_ID, U_Name, CS_CityName, CS_Type and CS_PublisIP. From
            // CS_XiaoQuDZ through CS_ShortPinYin it keeps the insert's order, and it appends
            // CS_lastModifyTime and CS_ModifyNum at the end. Adding a field therefore means adding
            // it to both lists in the matching position.
            XGGeRenQiuGou XGGRQG = InsertChuZu.FuZhiXGGRQG(CS_BianHao, CS_XiaoQuDZ, CS_SmoallAreaMust, Area_ID, CS_AreaMust, CS_SizeMin, CS_SizeMax, CS_SizeMust, CS_PriceMin, CS_PriceMax, CS_PriceMust, CS_RoomNum1, CS_RoomOffice1, CS_RoomNum2, CS_RoomOffice2, CS_ROMust, CS_HouseType, CS_HouseTypeMust, CS_Use, CS_HouseUseMust, CS_FloorMin, CS_FloorMax, CS_FloorMust, CS_Forward, CS_ForwardMust, CS_RepairDegree, CS_RepairDegreeMust, CS_Right, CS_RightMust, CS_NearSchool, CS_NearPark, CS_NearGround, CS_NearBus, CS_NearStreet, CS_NearMust, CS_BuildYear, CS_BuildYearMust, CS_Other, CS_PublishDay, CS_PinYin, CS_ShortPinYin, CS_lastModifyTime, CS_ModifyNum);
            // The modify time and count pass through unchanged, as in the other updates; the
            // data-layer update method decides how they are written.
            InsertChuZu.YX_UpdateGerenQiuGou(XGGRQG);
        }
        #endregion
        #region 发布个人求租信息
        //个人求租信息
        public FBGeRenQiuZu FuZhiFBGeRenQiuZu(int U_ID, string TE_CityName, string U_Name, string TE_BianHao, string TE_SmallArea, bool TE_SmallAreaMust, int Area_ID, bool Area_IDMust, string TE_HouseType, bool TE_IDMust, int TE_HouseHoldA, int TE_HouseOfficeA, int TE_HouseHoldB, int TE_HouseOfficeB, bool TE_HOMust, int TE_SizeMin, int TE_SizeMax, bool TE_SizeMust, int TE_FloorMin, int TE_FloorMax, bool TE_FloorMust, string TE_HouseUse, bool TE_HouseUseMust, string TE_HouseFoward, bool TE_ForwardMust, string TE_RepairDegree, bool TE_RepairDegreeMust, string TE_Infrastructure, string TE_HouseInfrastructure, bool TE_InfrastructureMust, bool TE_HouseInfrastructureMust, int TE_HireMin, int TE_HireMax, bool TE_HirePriceMust, int TE_Validity, string TE_HireMinNum, string TE_Method, string TE_HireContent, string TE_School, string TE_Park, string TE_Ground, string TE_Bus, string TE_Street, string TE_PinYin, string TE_ShortPinYin, string TE_IP, string TE_Type, string TE_IsHeZu, bool TE_IsHavePicture)
        {
            // Here TE_CityName comes before U_Name. In the rental insert, U_Name comes before the
            // city. Both are strings, so mixing up the two orders compiles and silently stores the
            // name as the city.
            FBGeRenQiuZu FBGRQZ = InsertChuZu.FuZhiFBGeRenQiuZu(U_ID, TE_CityName, U_Name, TE_BianHao, TE_SmallArea, TE_SmallAreaMust, Area_ID, Area_IDMust, TE_HouseType, TE_IDMust, TE_HouseHoldA, TE_HouseOfficeA, TE_HouseHoldB, TE_HouseOfficeB, TE_HOMust, TE_SizeMin, TE_SizeMax, TE_SizeMust, TE_FloorMin, TE_FloorMax, TE_FloorMust, TE_HouseUse, TE_HouseUseMust, TE_HouseFoward, TE_ForwardMust, TE_RepairDegree, TE_RepairDegreeMust, TE_Infrastructure, TE_HouseInfrastructure, TE_InfrastructureMust, TE_HouseInfrastructureMust, TE_HireMin, TE_HireMax, TE_HirePriceMust, TE_Validity, TE_HireMinNum, TE_Method, TE_HireContent, TE_School, TE_Park, TE_Ground, TE_Bus, TE_Street, TE_PinYin, TE_ShortPinYin, TE_IP, TE_Type, TE_IsHeZu, TE_IsHavePicture);
            // The insert runs before the return, so an exception from the data layer means no
            // model is returned.
            YX_InserteGeRenQiuZu(FBGRQZ);
            // The caller gets back the same object that was handed to the insert, not a new one
            // read back from storage. Passing it to YX_InserteGeRenQiuZu again would call the
            // insert a second time.
            return FBGRQZ;
        }
        /// <summary>
        /// Stores a wanted-to-rent model that has already been built, for example one from
        /// setFBGeRenQiuzHu.
        /// </summary>
        public void YX_InserteGeRenQiuZu(FBGeRenQiuZu FBGRQZ)
        {
            // Store-only step, with no check of its own. A null model goes to the data layer
            // unchanged. Calling this on a model returned by FuZhiFBGeRenQiuZu stores it twice,
            // because that method has already inserted it.
            InsertChuZu.YX_InserteGeRenQiuZu(FBGRQZ);
        }
        /// <summary>
        /// Builds the wanted-to-rent model without storing it, so the caller can change it before
        /// passing it to YX_InserteGeRenQiuZu.
        /// </summary>
        public FBGeRenQiuZu setFBGeRenQiuzHu(int U_ID, string TE_CityName, string U_Name, string TE_BianHao, string TE_SmallArea, bool TE_SmallAreaMust, int Area_ID, bool Area_IDMust, string TE_HouseType, bool TE_IDMust, int TE_HouseHoldA, int TE_HouseOfficeA, int TE_HouseHoldB, int TE_HouseOfficeB, bool TE_HOMust, int TE_SizeMin, int TE_SizeMax, bool TE_SizeMust, int TE_FloorMin, int TE_FloorMax, bool TE_FloorMust, string TE_HouseUse, bool TE_HouseUseMust, string TE_HouseFoward, bool TE_ForwardMust, string TE_RepairDegree, bool TE_RepairDegreeMust, string TE_Infrastructure, string TE_HouseInfrastructure, bool TE_InfrastructureMust, bool TE_HouseInfrastructureMust, int TE_HireMin, int TE_HireMax, bool TE_HirePriceMust, int TE_Validity, string TE_HireMinNum, string TE_Method, string TE_HireContent, string TE_School, string TE_Park, string TE_Ground, string TE_Bus, string TE_Street, string TE_PinYin, string TE_ShortPinYin, string TE_IP, string TE_Type, string TE_IsHeZu, bool TE_IsHavePicture)
        {
             // Builds through the data layer's setFBGeRenQiuzHu. This is a different interface
             // method from the FuZhiFBGeRenQiuZu that the build-and-store method calls, though
             // both take the same argument list. Which public method a caller picks decides which
             // data-layer builder runs.
             FBGeRenQiuZu FBGRQZ = InsertChuZu.setFBGeRenQiuzHu(U_ID, TE_CityName, U_Name, TE_BianHao, TE_SmallArea, TE_SmallAreaMust, Area_ID, Area_IDMust, TE_HouseType, TE_IDMust, TE_HouseHoldA, TE_HouseOfficeA, TE_HouseHoldB, TE_HouseOfficeB, TE_HOMust, TE_SizeMin, TE_SizeMax, TE_SizeMust, TE_FloorMin, TE_FloorMax, TE_FloorMust, TE_HouseUse, TE_HouseUseMust, TE_HouseFoward, TE_ForwardMust, TE_RepairDegree, TE_RepairDegreeMust, TE_Infrastructure, TE_HouseInfrastructure, TE_InfrastructureMust, TE_HouseInfrastructureMust, TE_HireMin, TE_HireMax, TE_HirePriceMust, TE_Validity, TE_HireMinNum, TE_Method, TE_HireContent, TE_School, TE_Park, TE_Ground, TE_Bus, TE_Street, TE_PinYin, TE_ShortPinYin, TE_IP, TE_Type, TE_IsHeZu, TE_IsHavePicture);
             // Nothing is written at this point. The model is stored only when the caller passes
             // it to YX_InserteGeRenQiuZu.
             return FBGRQZ;
        }

        /// <summary>
        /// 更新个人求租信息
        /// </summary>
        public void YX_UpdateGeRenQZ(string TE_BianHao, string TE_SmallArea, bool TE_SmallAreaMust, int Area_ID, bool Area_IDMust, string TE_HouseType, bool TE_IDMust, int TE_HouseHoldA, int TE_HouseOfficeA, int TE_HouseHoldB, int TE_HouseOfficeB, bool TE_HOMust, int TE_SizeMin, int TE_SizeMax, bool TE_SizeMust, int TE_FloorMin, int TE_FloorMax, bool TE_FloorMust, string TE_HouseUse, bool TE_HouseUseMust, string TE_HouseFoward, bool TE_ForwardMust, string TE_RepairDegree, bool TE_RepairDegreeMust, string TE_Infrastructure, string TE_HouseInfrastructure, bool TE_InfrastructureMust, bool TE_HouseInfrastructureMust, int TE_HireMin, int TE_HireMax, bool TE_HirePriceMust, int TE_Validity, string TE_HireMinNum, string TE_Method, string TE_HireContent, string TE_School, string TE_Park, string TE_Ground, string TE_Bus, string TE_Street, string TE_PinYin, string TE_ShortPinYin, string TE_Type, string TE_IsHeZu, bool TE_IsHavePicture, DateTime ZSTE_LastModifyTime, int TE_ModifyNum)
        {
            // The wanted-to-rent update drops U_ID, TE_CityName, U_Name and TE_IP, but keeps
            // TE_Type, TE_IsHeZu and TE_IsHavePicture. It then ends with ZSTE_LastModifyTime and
            // TE_ModifyNum. Otherwise the order follows the insert from TE_BianHao onward.
            XGGeRenQiuZu XGGRQZ = InsertChuZu.FuZhiXGGeRenQiuZu(TE_BianHao, TE_SmallArea, TE_SmallAreaMust, Area_ID, Area_IDMust, TE_HouseType, TE_IDMust, TE_HouseHoldA, TE_HouseOfficeA, TE_HouseHoldB, TE_HouseOfficeB, TE_HOMust, TE_SizeMin, TE_SizeMax, TE_SizeMust, TE_FloorMin, TE_FloorMax, TE_FloorMust, TE_HouseUse, TE_HouseUseMust, TE_HouseFoward, TE_ForwardMust, TE_RepairDegree, TE_RepairDegreeMust, TE_Infrastructure, TE_HouseInfrastructure, TE_InfrastructureMust, TE_HouseInfrastructureMust, TE_HireMin, TE_HireMax, TE_HirePriceMust, TE_Validity, TE_HireMinNum, TE_Method, TE_HireContent, TE_School, TE_Park, TE_Ground, TE_Bus, TE_Street, TE_PinYin, TE_ShortPinYin, TE_Type, TE_IsHeZu, TE_IsHavePicture, ZSTE_LastModifyTime, TE_ModifyNum);
            // Sent to YX_UpdateGeRenQZ with the caller's modify time and count unchanged.
            InsertChuZu.YX_UpdateGeRenQZ(XGGRQZ);
        }
        #endregion
        #region 个人出售数据
        //添加个人出售信息
        public void YX_InsertGeRenChuShou(string House_BianHao, string House_Type, string House_CityName, int U_ID, string U_Name, string House_Addrinfo, int Area_id, string House_Addressinfo, float House_Size1, float House_Size2, string House_HouseType, decimal House_InputPrice, string House_CountexPress, string House_RepaiDegree, int House_RoomNum, int House_OfficeNum, int House_WashNum, int House_YangTaiNum, string House_Use, int House_Floor, int House_TotalFloor, string House_Right, int House_BuildYear, string House_Forward, string House_Feature, string House_RoomSetting, string House_RoomFixing, string House_PouseOwnerMemo, string House_Structure, string House_ExternalWall, string House_StopCar, int House_CellCount, float House_ServicePrice, string House_ServiceexPress, string House_CloseArea, string House_Chamber, string House_School, string House_Garden, string House_Piazza, string House_Buslineinfo, string House_YiLiao, string House_CertID, int House_ReleaseDay, string House_PinYin, string House_ShortPinYin, bool House_IsHavePicture, int House_LeaveDay, string House_PublishIP)
        {
            // Unlike the other inserts, the sale insert starts with House_BianHao and House_Type
            // before the city and U_ID. House_InputPrice is a decimal, while House_Size1,
            // House_Size2 and House_ServicePrice are floats. House_Addrinfo and House_Addressinfo
            // are separate strings on either side of Area_id, so the two must not be swapped.
            FBGeRenChuShou FBGRChuShou = InsertChuZu.FuZhiFBGeRenChuShou(House_BianHao, House_Type, House_CityName, U_ID, U_Name, House_Addrinfo, Area_id, House_Addressinfo, House_Size1, House_Size2, House_HouseType, House_InputPrice, House_CountexPress, House_RepaiDegree, House_RoomNum, House_OfficeNum, House_WashNum, House_YangTaiNum, House_Use, House_Floor, House_TotalFloor, House_Right, House_BuildYear, House_Forward, House_Feature, House_RoomSetting, House_RoomFixing, House_PouseOwnerMemo, House_Structure, House_ExternalWall, House_StopCar, House_CellCount, House_ServicePrice, House_ServiceexPress, House_CloseArea, House_Chamber, House_School, House_Garden, House_Piazza, House_Buslineinfo, House_YiLiao, House_CertID, House_ReleaseDay, House_PinYin, House_ShortPinYin, House_IsHavePicture, House_LeaveDay, House_PublishIP);
            // Stores the sale model. As with the other inserts, exceptions from the data layer are
            // not caught here.
            InsertChuZu.YX_InsertGeRenChuShou(FBGRChuShou);
        }
        //更新个人出售信息
        public void YX_UpdateGeRenChuShou(string House_BianHao, string House_Addrinfo, int Area_id, string House_Addressinfo, float House_Size1, float House_Size2, string House_HouseType, decimal House_InputPrice, string House_CountexPress, string House_RepaiDegree, int House_RoomNum, int House_OfficeNum, int House_WashNum, int House_YangTaiNum, string House_Use, int House_Floor, int House_TotalFloor, string House_Right, int House_BuildYear, string House_Forward, string House_Feature, string House_RoomSetting, string House_RoomFixing, string House_PouseOwnerMemo, string House_Structure, string House_ExternalWall, string House_StopCar, int House_CellCount, float House_ServicePrice, string House_ServiceexPress, string House_CloseArea, string House_Chamber, string House_School, string House_Garden, string House_Piazza, string House_Buslineinfo, string House_YiLiao, string House_CertID, int House_ReleaseDay, string House_PinYin, string House_ShortPinYin, bool House_IsHavePicture, DateTime House_LastModifyTime, int House_ModifyNum)
        {
            // The sale update keeps the insert's order from House_Addrinfo through
            // House_IsHavePicture. It drops House_Type, House_CityName, U_ID, U_Name,
            // House_LeaveDay and House_PublishIP, and appends House_LastModifyTime and
            // House_ModifyNum.
            XGGeRenChuShou XGGRChuShou = InsertChuZu.FuZhiXGGeRenChuShou(House_BianHao, House_Addrinfo, Area_id, House_Addressinfo, House_Size1, House_Size2, House_HouseType, House_InputPrice, House_CountexPress, House_RepaiDegree, House_RoomNum, House_OfficeNum, House_WashNum, House_YangTaiNum, House_Use, House_Floor, House_TotalFloor, House_Right, House_BuildYear, House_Forward, House_Feature, House_RoomSetting, House_RoomFixing, House_PouseOwnerMemo, House_Structure, House_ExternalWall, House_StopCar, House_CellCount, House_ServicePrice, House_ServiceexPress, House_CloseArea, House_Chamber, House_School, House_Garden, House_Piazza, House_Buslineinfo, House_YiLiao, House_CertID, House_ReleaseDay, House_PinYin, House_ShortPinYin, House_IsHavePicture, House_LastModifyTime, House_ModifyNum);
            // Sent to the data layer's sale update with the caller's modify time and count as
            // given.
            InsertChuZu.YX_UpdateGeRenChuShou(XGGRChuShou);
        }
        #endregion
        #region 发布我的通讯录
        //插入个人通信录
        public void YX_InsertTongXunLu(int U_ID, string U_Name, string U_Type, string LA_Name, string LA_IDCard, string LA_CityName, string LA_Sex, string LA_CompanyName, string LA_CompanyPart, string LA_Duty, string LA_Type, string LA_MobilePhone, string LA_WorkPhone, string LA_HomePhone, string LA_Fax, string LA_Email, string LA_Address, string LA_QQ, string LA_MSN, string LA_Blog, string LA_Content, string LA_IP, int LA_OrderBy)
        {
            // From U_Name to LA_IP there are 21 string parameters in a row, and only U_ID and
            // LA_OrderBy are ints. A swap anywhere in that run compiles, so the order must be
            // checked against FuZhiTJGeRenTongXunLu by name.
            TJGeRenTongXunLu GRTJTXL = InsertChuZu.FuZhiTJGeRenTongXunLu(U_ID, U_Name, U_Type, LA_Name, LA_IDCard, LA_CityName, LA_Sex, LA_CompanyName, LA_CompanyPart, LA_Duty, LA_Type, LA_MobilePhone, LA_WorkPhone, LA_HomePhone, LA_Fax, LA_Email, LA_Address, LA_QQ, LA_MSN, LA_Blog, LA_Content, LA_IP, LA_OrderBy);
            // Stores the contact model built above through the shared data-layer object.
            InsertChuZu.YX_InsertTongXunLu(GRTJTXL);
        }
        //更新个人通讯录
        public void YX_UpdateTongXunLu(int LA_ID,string LA_Name, string LA_IDCard, string LA_CityName, string LA_Sex, string LA_CompanyName, string LA_CompanyPart, string LA_Duty, string LA_Type, string LA_MobilePhone, string LA_WorkPhone, string LA_HomePhone, string LA_Fax, string LA_Email, string LA_Address, string LA_QQ, string LA_MSN, string LA_Blog, string LA_Content, int LA_OrderBy, DateTime LA_LastModifyTime, int LA_ModifyNum)
        {
            // The contact update is keyed by the integer LA_ID, not by a BianHao string like the
            // listing updates. It drops U_ID, U_Name, U_Type and LA_IP, and ends with the caller's
            // LA_LastModifyTime and LA_ModifyNum.
            XGGeRenTongXunLu XGGRTXL = InsertChuZu.FuZhiXGGeRenTongXunLu(LA_ID, LA_Name, LA_IDCard, LA_CityName, LA_Sex, LA_CompanyName, LA_CompanyPart, LA_Duty, LA_Type, LA_MobilePhone, LA_WorkPhone, LA_HomePhone, LA_Fax, LA_Email, LA_Address, LA_QQ, LA_MSN, LA_Blog, LA_Content, LA_OrderBy, LA_LastModifyTime, LA_ModifyNum);
            // Sent to YX_UpdateTongXunLu. The update leaves no result here, so the caller learns
            // of failure only through an exception.
            InsertChuZu.YX_UpdateTongXunLu(XGGRTXL);
        }
        #endregion
        //网站登录
        public bool SiteIn(string name, string Password)
        {
            // A null or empty name or password fails without a database call.
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(Password)) { return false; }
            // The check above rejects only null or empty values. A name made of spaces, such as "
            // ", is not empty, so it reaches the data layer. The password is forwarded as
            // received, and the data layer's bool is returned unchanged.
            return InsertChuZu.SiteIn(name, Password);
        }
    }
}
