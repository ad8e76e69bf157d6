/*
 * Serializable data holder for an agency shop, in which each property only reads and writes its
 * own private field with no validation. The two constructors fill different subsets of fields.
 * Anything a constructor skips stays null for strings and 0 for ints until its setter is called,
 * so SHOPID, AreaID and ShopJob only get values through their properties.
 */
using System;

namespace cylaRex.Model
{
    /// <summary>
    /// 类型:AgencyShopInfo.cs
    /// 功能描述:中介门店信息类型
    /// </summary>
    [Serializable]
    public class AgencyShopInfo
    {
        #region   构造函数
        /// <summary>
        /// Leaves every field at its default, for callers that fill the object through setters.
        /// </summary>
        public AgencyShopInfo()
        {

        }
        /// <summary>
        /// Sets every field except shop id, area id and job, and stores shopAgencyID as
        /// AgencyCompanyId. All but one parameter are positional strings, so a swapped argument
        /// compiles without complaint; follow this exact order.
        /// </summary>
        public AgencyShopInfo(string shopName, string shopLogo, string shopPositionImg,
            string shopAdminPhoto, string shopShow, string shopPhone, string shopFax,
            string shopAddress, string shopEmail, string shopZip,
            int shopCredit, string shopStyle, string shopDesc,
            string shopAgencyID)
        {
            this._shopName = shopName;
            this._shopLogo = shopLogo;
            this._shopPositionImg = shopPositionImg;
            this._shopPhone = shopPhone;
            this._shopFax = shopFax;
            this._shopAddress = shopAddress;
            this._shopEmail = shopEmail;
            this._shopZip = shopZip;
            this._shopCredit = shopCredit;
            this._shopAdminPhoto = shopAdminPhoto;
            this._shopStyle = shopStyle;
            this._shopDesc = shopDesc;
            this._agencyCompanyId = shopAgencyID;
            this._shopShow = shopShow;

        }
        /// <summary>
        /// Short form that fills only name, fax, address, phone and position image. Fax comes
        /// second and phone fourth, so the required call is new AgencyShopInfo(name, fax, address,
        /// phone, img), and every other field stays at its default.
        /// </summary>
        public AgencyShopInfo(string __shopName, string __shopFax, string __shopAddress, string __shopPhone, string __shopPositionImg)
        {
            this._shopName = __shopName;
            this._shopFax = __shopFax;
            this._shopAddress = __shopAddress;
            this._shopPhone = __shopPhone;
            this._shopPositionImg = __shopPositionImg;
        }
        #endregion
        #region 属性和变量

        //门店名称
        string _shopName;

        public string ShopName
        {
            get { return _shopName; }
            set { _shopName = value; }
        }

        //门店图片
        string _shopLogo;

        public string ShopLogo
        {
            get { return _shopLogo; }
            set { _shopLogo = value; }
        }

        string _shopPositionImg;
        /// <summary>
        /// The property is spelled ShopPostionImg while the field and constructor parameters say
        /// PositionImg; data binding must use the property's spelling.
        /// </summary>
        public string ShopPostionImg
        {
            get { return _shopPositionImg; }
            set { _shopPositionImg = value; }
        }

        //负责人头像
        string _shopAdminPhoto;

        public string ShopAdminPhoto
        {
            get { return _shopAdminPhoto; }
            set { _shopAdminPhoto = value; }
        }

        //门店电话
        string _shopPhone;

        public string ShopPhone
        {
            get { return _shopPhone; }
            set { _shopPhone = value; }
        }

        //门店分机
        string _shopFax;

        public string ShopFax
        {
            get { return _shopFax; }
            set { _shopFax = value; }
        }

        //门店地址
        string _shopAddress;

        public string ShopAddress
        {
            get { return _shopAddress; }
            set { _shopAddress = value; }
        }

        //门店邮箱
        string _shopEmail;

        public string ShopEmail
        {
            get { return _shopEmail; }
            set { _shopEmail = value; }
        }

        /// <summary>
        /// An int, so it reads 0 when not supplied, including after the five-argument constructor.
        /// </summary>
        int _shopCredit;

        public int ShopCredit
        {
            get { return _shopCredit; }
            set { _shopCredit = value; }
        }

        //邮编
        string _shopZip;

        public string ShopZip
        {
            get { return _shopZip; }
            set { _shopZip = value; }
        }

        //门店风格
        string _shopStyle;

        public string ShopStyle
        {
            get { return _shopStyle; }
            set { _shopStyle = value; }
        }

        //门店简介
        string _shopDesc;

        public string ShopDesc
        {
            get { return _shopDesc; }
            set { _shopDesc = value; }
        }

        //中介公司ID
        string _agencyCompanyId;

        public string AgencyCompanyId
        {
            get { return _agencyCompanyId; }
            set { _agencyCompanyId = value; }
        }
        string _shopShow;

        public string ShopShow
        {
            get { return _shopShow; }
            set { _shopShow = value; }
        }
        /// <summary>
        /// Neither constructor sets this, so a fresh object reports 0 until it is assigned.
        /// </summary>
        int _shopId;

        public int SHOPID
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        int _area_ID;

        public int AreaID
        {
            get { return _area_ID; }
            set { _area_ID = value; }
        }
        string _shopJob;

        public string ShopJob
        {
            get { return _shopJob; }
            set { _shopJob = value; }
        }
        #endregion
    }
}
