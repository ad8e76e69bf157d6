/*
 * Holds one building's sale listing as plain data. Each private field backs exactly one public
 * get/set property, which stores and returns the value with no conversion, validation or side
 * effects. Apart from the int id and the byte-array click field, every value is a string,
 * including dates, prices, rates and counts. Any parsing or comparison is therefore left to the
 * code that reads them. An instance is filled by assigning properties one at a time and read back
 * the same way.
 */
namespace cylaRex.Model
{
    /// <summary>
    /// Overrides nothing from object, so equality is by reference: two instances holding identical
    /// values are not Equals.
    /// </summary>
    public class BuildingSell
    {
        /// <summary>
        /// Starts at 0 because int fields default to zero; every other field below starts as null
        /// until its setter runs.
        /// </summary>
        private int _bu_id;
        /// <summary>
        /// Text fields carry no length or format limit here; any assigned string, including empty
        /// or null, is stored as is.
        /// </summary>
        private string _bu_name;
        private string _bu_abbreviation;
        private string _bu_region;
        private string _bu_username;
        /// <summary>
        /// Held and returned exactly as assigned; nothing in this class transforms it.
        /// </summary>
        private string _bu_pwd;
        private string _bu_projectaddress;
        private string _bu_corporatename;
        private string _bu_contactperson;
        private string _bu_telephone;
        private string _bu_handset;
        private string _bu_email;
        /// <summary>
        /// Dates such as registration, opening and move-in are strings, so "2" and "02" count as
        /// different values and no date validity is checked.
        /// </summary>
        private string _bu_regdate;
        private string _bu_sellername;
        private string _bu_sellertell;
        private string _bu_selleremail;
        private string _bu_sellerpic;
        private string _bu_sellstaddress;
        private string _bu_xq;
        private string _bu_salescondition;
        private string _bu_propertytype;
        private string _bu_constructionform;
        private string _bu_faces;
        private string _bu_repair;
        private string _bu_propertyexpense;
        private string _bu_housequantity;
        private string _bu_openingdate;
        private string _bu_entersdate;
        /// <summary>
        /// Starting, highest and average prices are strings. Compared as text, "900" sorts after
        /// "1000" because '9' is greater than '1', so numeric ordering needs conversion first.
        /// </summary>
        private string _bu_startingprice;
        private string _bu_heightprice;
        private string _bu_avgprice;
        private string _bu_unit;
        private string _bu_area;
        private string _bu_floorspace;
        private string _bu_paymentmethod;
        private string _bu_hotline;
        private string _bu_projectsynopsis;
        private string _bu_permit;
        /// <summary>
        /// Rates such as volume and afforestation are also text, so "35%" and "0.35" are both
        /// accepted unchanged.
        /// </summary>
        private string _bu_volumerate;
        private string _bu_afforestationrate;
        private string _bu_berth;
        private string _bu_mainhousehold;
        private string _bu_floorcondition;
        private string _bu_transportation;
        private string _bu_trade;
        private string _bu_education;
        private string _bu_medicalservice;
        private string _bu_bank;
        private string _bu_structure;
        private string _bu_windowsanddoors;
        private string _bu_watersupply;
        private string _bu_heating;
        private string _bu_safe;
        private string _bu_network;
        private string _bu_communication;
        private string _bu_outerwall;
        private string _bu_innerwall;
        private string _bu_powersupply;
        private string _bu_airfeed;
        private string _bu_kitchen;
        private string _bu_bathroom;
        private string _bu_hall;
        private string _bu_fireprevention;
        private string _bu_elevator;
        private string _bu_other;
        private string _bu_developer;
        private string _bu_prowebsite;
        private string _bu_developertell;
        private string _bu_developerfox;
        private string _bu_landscapedesign;
        private string _bu_businessagent;
        private string _bu_propertycompany;
        private string _bu_buildingannouncement;
        private string _bu_bjorganization;
        private string _bu_awarditem;
        private string _bu_revisiontime;
        /// <summary>
        /// The only array-typed field. Its property hands out and accepts this same array
        /// reference, so changing an element through one holder changes it for every holder of that
        /// reference.
        /// </summary>
        private byte[] _bu_clickquantity;
        private string _bu_verification;
        /// <summary>
        /// Stored as a string rather than bool, as is _bu_verification, so any text is accepted and
        /// the reader decides what counts as set.
        /// </summary>
        private string _bu_isrecommendation;
        /// <summary>
        /// The only field name with an uppercase letter; it backs BU_Type.
        /// </summary>
        private string _bu_Type;

        /// <summary>
        /// Leaves every field at its default: BU_ID is 0, and BU_Clickquantity and every string
        /// property are null until set.
        /// </summary>
        public BuildingSell()
        {
        }

        /// <summary>
        /// Accepts any int, including zero or negatives; no range or uniqueness check happens here.
        /// </summary>
        public int BU_ID
        {
            get { return _bu_id; }
            set { _bu_id = value; }
        }

        /// <summary>
        /// Returns null if never assigned, so calling a string method on an unassigned value throws
        /// NullReferenceException.
        /// </summary>
        public string BU_Name
        {
            get { return _bu_name; }
            set { _bu_name = value; }
        }

        public string BU_Abbreviation
        {
            get { return _bu_abbreviation; }
            set { _bu_abbreviation = value; }
        }

        public string BU_Region
        {
            get { return _bu_region; }
            set { _bu_region = value; }
        }

        public string BU_Username
        {
            get { return _bu_username; }
            set { _bu_username = value; }
        }

        /// <summary>
        /// The getter returns the stored string unchanged.
        /// </summary>
        public string BU_Pwd
        {
            get { return _bu_pwd; }
            set { _bu_pwd = value; }
        }

        public string BU_Projectaddress
        {
            get { return _bu_projectaddress; }
            set { _bu_projectaddress = value; }
        }

        public string BU_Corporatename
        {
            get { return _bu_corporatename; }
            set { _bu_corporatename = value; }
        }

        public string BU_Contactperson
        {
            get { return _bu_contactperson; }
            set { _bu_contactperson = value; }
        }

        public string BU_Telephone
        {
            get { return _bu_telephone; }
            set { _bu_telephone = value; }
        }

        public string BU_Handset
        {
            get { return _bu_handset; }
            set { _bu_handset = value; }
        }

        public string BU_Email
        {
            get { return _bu_email; }
            set { _bu_email = value; }
        }

        /// <summary>
        /// Because this is a string, sorting by it orders text, not dates, unless every value uses
        /// the same fixed-width format.
        /// </summary>
        public string BU_Regdate
        {
            get { return _bu_regdate; }
            set { _bu_regdate = value; }
        }

        public string BU_Sellername
        {
            get { return _bu_sellername; }
            set { _bu_sellername = value; }
        }

        public string BU_Sellertell
        {
            get { return _bu_sellertell; }
            set { _bu_sellertell = value; }
        }

        public string BU_Selleremail
        {
            get { return _bu_selleremail; }
            set { _bu_selleremail = value; }
        }

        public string BU_Sellerpic
        {
            get { return _bu_sellerpic; }
            set { _bu_sellerpic = value; }
        }

        public string BU_Sellstaddress
        {
            get { return _bu_sellstaddress; }
            set { _bu_sellstaddress = value; }
        }

        public string BU_Xq
        {
            get { return _bu_xq; }
            set { _bu_xq = value; }
        }

        public string BU_Salescondition
        {
            get { return _bu_salescondition; }
            set { _bu_salescondition = value; }
        }

        public string BU_Propertytype
        {
            get { return _bu_propertytype; }
            set { _bu_propertytype = value; }
        }

        public string BU_Constructionform
        {
            get { return _bu_constructionform; }
            set { _bu_constructionform = value; }
        }

        public string BU_Faces
        {
            get { return _bu_faces; }
            set { _bu_faces = value; }
        }

        public string BU_Repair
        {
            get { return _bu_repair; }
            set { _bu_repair = value; }
        }

        public string BU_Propertyexpense
        {
            get { return _bu_propertyexpense; }
            set { _bu_propertyexpense = value; }
        }

        /// <summary>
        /// A count kept as text; summing it needs parsing, and values such as an empty string fail
        /// int parsing.
        /// </summary>
        public string BU_Housequantity
        {
            get { return _bu_housequantity; }
            set { _bu_housequantity = value; }
        }

        public string BU_Openingdate
        {
            get { return _bu_openingdate; }
            set { _bu_openingdate = value; }
        }

        public string BU_Entersdate
        {
            get { return _bu_entersdate; }
            set { _bu_entersdate = value; }
        }

        /// <summary>
        /// The setter accepts any text, so separators or units in a value like "8,000" are stored
        /// as given and must be handled wherever it is converted.
        /// </summary>
        public string BU_Startingprice
        {
            get { return _bu_startingprice; }
            set { _bu_startingprice = value; }
        }

        public string BU_Heightprice
        {
            get { return _bu_heightprice; }
            set { _bu_heightprice = value; }
        }

        public string BU_Avgprice
        {
            get { return _bu_avgprice; }
            set { _bu_avgprice = value; }
        }

        public string BU_Unit
        {
            get { return _bu_unit; }
            set { _bu_unit = value; }
        }

        public string BU_Area
        {
            get { return _bu_area; }
            set { _bu_area = value; }
        }

        public string BU_Floorspace
        {
            get { return _bu_floorspace; }
            set { _bu_floorspace = value; }
        }

        public string BU_Paymentmethod
        {
            get { return _bu_paymentmethod; }
            set { _bu_paymentmethod = value; }
        }

        public string BU_Hotline
        {
            get { return _bu_hotline; }
            set { _bu_hotline = value; }
        }

        public string BU_Projectsynopsis
        {
            get { return _bu_projectsynopsis; }
            set { _bu_projectsynopsis = value; }
        }

        public string BU_Permit
        {
            get { return _bu_permit; }
            set { _bu_permit = value; }
        }

        public string BU_Volumerate
        {
            get { return _bu_volumerate; }
            set { _bu_volumerate = value; }
        }

        public string BU_Afforestationrate
        {
            get { return _bu_afforestationrate; }
            set { _bu_afforestationrate = value; }
        }

        public string BU_Berth
        {
            get { return _bu_berth; }
            set { _bu_berth = value; }
        }

        public string BU_Mainhousehold
        {
            get { return _bu_mainhousehold; }
            set { _bu_mainhousehold = value; }
        }

        public string BU_Floorcondition
        {
            get { return _bu_floorcondition; }
            set { _bu_floorcondition = value; }
        }

        public string BU_Transportation
        {
            get { return _bu_transportation; }
            set { _bu_transportation = value; }
        }

        public string BU_Trade
        {
            get { return _bu_trade; }
            set { _bu_trade = value; }
        }

        public string BU_Education
        {
            get { return _bu_education; }
            set { _bu_education = value; }
        }

        public string BU_Medicalservice
        {
            get { return _bu_medicalservice; }
            set { _bu_medicalservice = value; }
        }

        public string BU_Bank
        {
            get { return _bu_bank; }
            set { _bu_bank = value; }
        }

        public string BU_Structure
        {
            get { return _bu_structure; }
            set { _bu_structure = value; }
        }

        public string BU_Windowsanddoors
        {
            get { return _bu_windowsanddoors; }
            set { _bu_windowsanddoors = value; }
        }

        public string BU_Watersupply
        {
            get { return _bu_watersupply; }
            set { _bu_watersupply = value; }
        }

        public string BU_Heating
        {
            get { return _bu_heating; }
            set { _bu_heating = value; }
        }

        public string BU_Safe
        {
            get { return _bu_safe; }
            set { _bu_safe = value; }
        }

        public string BU_Network
        {
            get { return _bu_network; }
            set { _bu_network = value; }
        }

        public string BU_Communication
        {
            get { return _bu_communication; }
            set { _bu_communication = value; }
        }

        public string BU_Outerwall
        {
            get { return _bu_outerwall; }
            set { _bu_outerwall = value; }
        }

        public string BU_Innerwall
        {
            get { return _bu_innerwall; }
            set { _bu_innerwall = value; }
        }

        public string BU_Powersupply
        {
            get { return _bu_powersupply; }
            set { _bu_powersupply = value; }
        }

        public string BU_Airfeed
        {
            get { return _bu_airfeed; }
            set { _bu_airfeed = value; }
        }

        public string BU_Kitchen
        {
            get { return _bu_kitchen; }
            set { _bu_kitchen = value; }
        }

        public string BU_Bathroom
        {
            get { return _bu_bathroom; }
            set { _bu_bathroom = value; }
        }

        public string BU_Hall
        {
            get { return _bu_hall; }
            set { _bu_hall = value; }
        }

        public string BU_Fireprevention
        {
            get { return _bu_fireprevention; }
            set { _bu_fireprevention = value; }
        }

        public string BU_Elevator
        {
            get { return _bu_elevator; }
            set { _bu_elevator = value; }
        }

        public string BU_Other
        {
            get { return _bu_other; }
            set { _bu_other = value; }
        }

        public string BU_Developer
        {
            get { return _bu_developer; }
            set { _bu_developer = value; }
        }

        public string BU_Prowebsite
        {
            get { return _bu_prowebsite; }
            set { _bu_prowebsite = value; }
        }

        /// <summary>
        /// Property names mix casing (BU_DeveloperTell, BU_BJOrganization, BU_isRecommendation)
        /// while their fields are all lowercase, so any name-based binding must use the property
        /// spelling exactly.
        /// </summary>
        public string BU_DeveloperTell
        {
            get { return _bu_developertell; }
            set { _bu_developertell = value; }
        }

        public string BU_DeveloperFox
        {
            get { return _bu_developerfox; }
            set { _bu_developerfox = value; }
        }

        public string BU_Landscapedesign
        {
            get { return _bu_landscapedesign; }
            set { _bu_landscapedesign = value; }
        }

        public string BU_Businessagent
        {
            get { return _bu_businessagent; }
            set { _bu_businessagent = value; }
        }

        public string BU_Propertycompany
        {
            get { return _bu_propertycompany; }
            set { _bu_propertycompany = value; }
        }

        public string BU_Buildingannouncement
        {
            get { return _bu_buildingannouncement; }
            set { _bu_buildingannouncement = value; }
        }

        /// <summary>
        /// Spelled differently from its field _bu_bjorganization; lookups by name use this
        /// spelling.
        /// </summary>
        public string BU_BJOrganization
        {
            get { return _bu_bjorganization; }
            set { _bu_bjorganization = value; }
        }

        public string BU_Awarditem
        {
            get { return _bu_awarditem; }
            set { _bu_awarditem = value; }
        }

        /// <summary>
        /// Also a string, and no setter in this class updates it when other properties change.
        /// </summary>
        public string BU_Revisiontime
        {
            get { return _bu_revisiontime; }
            set { _bu_revisiontime = value; }
        }

        /// <summary>
        /// Returns the stored array itself, not a copy; a null passed to the setter is stored and
        /// later returned as null.
        /// </summary>
        public byte[] BU_Clickquantity
        {
            get { return _bu_clickquantity; }
            set { _bu_clickquantity = value; }
        }

        /// <summary>
        /// A plain string with no check against a set of allowed values.
        /// </summary>
        public string BU_Verification
        {
            get { return _bu_verification; }
            set { _bu_verification = value; }
        }

        /// <summary>
        /// Despite the is-prefix this is a string, not a bool, so conditions must compare its text
        /// rather than test it directly.
        /// </summary>
        public string BU_isRecommendation
        {
            get { return _bu_isrecommendation; }
            set { _bu_isrecommendation = value; }
        }

        /// <summary>
        /// Like every other property it has no validation, so any string, including empty, is
        /// stored.
        /// </summary>
        public string BU_Type
        {
            get { return _bu_Type; }
            set { _bu_Type = value; }
        }
    }
}
