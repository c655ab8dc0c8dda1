/*
 * Plain data holders for converted items: contacts, message-like records with To, From, Subject,
 * Header and Body, notes, calendar entries, tasks, and folder name/parent pairs. Each class is a
 * set of get/set properties over private fields with an empty constructor and no logic, so values
 * are stored and returned exactly as set, with no validation, trimming or change notification.
 * String fields start null and the Incr and SNo counters start at 0 until a caller assigns them.
 * Dates are kept as strings in DDate, so any parsing or formatting is left to the code that fills
 * or reads them.
 */
namespace MBoxToPST
{
    /// <summary>
    /// Holds addresses in two forms: whole-address strings (BusinessAddress, HomeAddress) and split
    /// parts (WorkAddress_* and HomeAddress_*). Nothing here keeps the two forms in step, so a
    /// caller that reads both must set both itself.
    /// </summary>
    public class ContactsClass
    {
        /// <summary>
        /// Leaves every string null and both counters at 0; the same holds for the constructors of
        /// the other classes in this file.
        /// </summary>
        public ContactsClass()
        {

        }

        /// <summary>
        /// Starts null. Any category label is assigned by the caller, because no code here checks
        /// it against a fixed set of values.
        /// </summary>
        private string _FolderType;

        public string FolderType
        {
            get { return _FolderType; }
            set { this._FolderType = value; }
        }


        /// <summary>
        /// _Incr and _SNo both start at 0 and are independent: setting one leaves the other
        /// unchanged, and this class never increments either one.
        /// </summary>
        private int _Incr = 0;

        public int Incr
        {
            get { return _Incr; }
            set { this._Incr = value; }
        }

        int _SNo = 0;
        public int SNo
        {
            get { return _SNo; }
            set { this._SNo = value; }
        }

        string _FullName;
        public string FullName
        {
            get { return _FullName; }
            set { this._FullName = value; }
        }

        string _Company;
        public string Company
        {
            get { return _Company; }
            set { this._Company = value; }
        }

        string _Email;
        public string Email
        {
            get { return _Email; }
            set { this._Email = value; }
        }

        string _JobTitle;
        public string JobTitle
        {
            get { return _JobTitle; }
            set { this._JobTitle = value; }
        }

        string _WebPageAddress;
        public string WebPageAddress
        {
            get { return _WebPageAddress; }
            set { this._WebPageAddress = value; }
        }

        /// <summary>
        /// Single-string business address, kept apart from the WorkAddress_* parts below.
        /// </summary>
        string _BusinessAddress;
        public string BusinessAddress
        {
            get { return _BusinessAddress; }
            set { this._BusinessAddress = value; }
        }

        string _BusinessPhoneNo;
        public string BusinessPhoneNo
        {
            get { return _BusinessPhoneNo; }
            set { this._BusinessPhoneNo = value; }
        }

        string _HomePhoneNo;
        public string HomePhoneNo
        {
            get { return _HomePhoneNo; }
            set { this._HomePhoneNo = value; }
        }

        string _BusinessFaxNo;
        public string BusinessFaxNo
        {
            get { return _BusinessFaxNo; }
            set { this._BusinessFaxNo = value; }
        }

        string _MobilePhoneNo;
        public string MobilePhoneNo
        {
            get { return _MobilePhoneNo; }
            set { this._MobilePhoneNo = value; }
        }

        /// <summary>
        /// Single-string home address, kept apart from the HomeAddress_* parts below.
        /// </summary>
        string _HomeAddress;
        public string HomeAddress
        {
            get { return _HomeAddress; }
            set { this._HomeAddress = value; }
        }


        /// <summary>
        /// Split work-address parts. WorkAddress_Address sits alongside Street, City,
        /// StateOrProvince, PostalCode and Country, and no rule ties it to them.
        /// </summary>
        string _WorkAddress_City;
        public string WorkAddress_City
        {
            get { return _WorkAddress_City; }
            set { this._WorkAddress_City = value; }
        }
        string _WorkAddress_Address;
        public string WorkAddress_Address
        {
            get { return _WorkAddress_Address; }
            set { this._WorkAddress_Address = value; }
        }
        string _WorkAddress_Country;
        public string WorkAddress_Country
        {
            get { return _WorkAddress_Country; }
            set { this._WorkAddress_Country = value; }
        }
        string _WorkAddress_PostalCode;
        public string WorkAddress_PostalCode
        {
            get { return _WorkAddress_PostalCode; }
            set { this._WorkAddress_PostalCode = value; }
        }
        string _WorkAddress_StateOrProvince;
        public string WorkAddress_StateOrProvince
        {
            get { return _WorkAddress_StateOrProvince; }
            set { this._WorkAddress_StateOrProvince = value; }
        }

        string _WorkAddress_Street;
        public string WorkAddress_Street
        {
            get { return _WorkAddress_Street; }
            set { this._WorkAddress_Street = value; }
        }

        string _DepartmentName;
        public string DepartmentName
        {
            get { return _DepartmentName; }
            set { this._DepartmentName = value; }
        }



        

        /// <summary>
        /// Split home-address parts. There is no HomeAddress_Address counterpart to
        /// WorkAddress_Address; the whole home address lives in HomeAddress.
        /// </summary>
        string _HomeAddress_City;
        public string HomeAddress_City
        {
            get { return _HomeAddress_City; }
            set { this._HomeAddress_City = value; }
        }
        string _HomeAddress_Country;
        public string HomeAddress_Country
        {
            get { return _HomeAddress_Country; }
            set { this._HomeAddress_Country = value; }
        }
        string _HomeAddress_PostalCode;
        public string HomeAddress_PostalCode
        {
            get { return _HomeAddress_PostalCode; }
            set { this._HomeAddress_PostalCode = value; }
        }
        string _HomeAddress_StateOrProvince;
        public string HomeAddress_StateOrProvince
        {
            get { return _HomeAddress_StateOrProvince; }
            set { this._HomeAddress_StateOrProvince = value; }
        }

        string _HomeAddress_Street;
        public string HomeAddress_Street
        {
            get { return _HomeAddress_Street; }
            set { this._HomeAddress_Street = value; }
        }

        /// <summary>
        /// Unlike BusinessFaxNo, this name has no "No" suffix, so match the exact property name
        /// when mapping fields.
        /// </summary>
        string _HomeFax;
        public string HomeFax
        {
            get { return _HomeFax; }
            set { this._HomeFax = value; }
        }

    }

    /// <summary>
    /// Message-style record that adds a GUID string and a free-form Additional string. To and From
    /// are plain strings that are not split or parsed into addresses here, and GUID is not checked
    /// for format.
    /// </summary>
    public class InBoxJournalClass
    {
        public InBoxJournalClass()
        {

        }

        private string _FolderType;

        public string FolderType
        {
            get { return _FolderType; }
            set { this._FolderType = value; }
        }

        int _Incr = 0;
        public int Incr
        {
            get { return _Incr; }
            set { this._Incr = value; }
        }

        /// <summary>
        /// The backing field is lowercase _sno, while the other classes use _SNo or _SNO. Code that
        /// reaches fields by name, for example through reflection, must use each class's own
        /// spelling.
        /// </summary>
        int _sno = 0;
        public int SNo
        {
            get { return _sno; }
            set { this._sno = value; }
        }

        string _To;
        public string To
        {
            get { return _To; }
            set { this._To = value; }
        }


        string _From;
        public string From
        {
            get { return _From; }
            set { this._From = value; }
        }

        string _Subject;
        public string Subject
        {
            get { return _Subject; }
            set { this._Subject = value; }
        }

        string _GUID;
        public string GUID
        {
            get { return _GUID; }
            set { this._GUID = value; }
        }
        string _Body;
        public string Body
        {
            get { return _Body; }
            set { this._Body = value; }
        }

        string _Header;
        public string Header
        {
            get { return _Header; }
            set { this._Header = value; }
        }
        string _Additional;
        public string Additional
        {
            get { return _Additional; }
            set { this._Additional = value; }
        }
        /// <summary>
        /// The DDate property is backed by _Date. The value is an unparsed string, so an empty or
        /// malformed date is accepted as is.
        /// </summary>
        string _Date;

        public string DDate
        {
            get { return _Date; }
            set { this._Date = value; }
        }
        
    }

    /// <summary>
    /// Smallest item record: subject, body and a date string, plus the FolderType, Incr and SNo
    /// trio that every class in this file carries except FolderInfoClass.
    /// </summary>
    public class NotesClass
    {
        public NotesClass()
        {

        }

        private string _FolderType;

        public string FolderType
        {
            get { return _FolderType; }
            set { this._FolderType = value; }
        }


        int _Incr = 0;
        public int Incr
        {
            get { return _Incr; }
            set { this._Incr = value; }
        }


        int _SNO = 0;
        public int SNo
        {
            get { return _SNO; }
            set { this._SNO = value; }
        }

        string _Subject;

        public string Subject
        {
            get { return _Subject; }
            set { this._Subject = value; }
        }

        string _Body;

        public string Body
        {
            get { return _Body; }
            set { this._Body = value; }
        }

        /// <summary>
        /// Backs DDate. Like the other date fields, it is stored as a string with no parsing.
        /// </summary>
        string _Date;

        public string DDate
        {
            get { return _Date; }
            set { this._Date = value; }
        }
    }

     /// <summary>
     /// Has the same fields as TasksClass plus GUID. The two types share no base class, so code
     /// that handles both must treat each one separately.
     /// </summary>
     public class CalendarClass
    {
        public CalendarClass()
        {

        }

        private string _FolderType;

        public string FolderType
        {
            get { return _FolderType; }
            set { this._FolderType = value; }
        }

        int _Incr = 0;

        public int Incr
        {
            get { return _Incr; }
            set { this._Incr = value; }
        }

        int _SNO = 0;
        public int SNo
        {
            get { return _SNO; }
            set { this._SNO = value; }
        }

        string _Subject;

        public string Subject
        {
            get { return _Subject; }
            set { this._Subject = value; }
        }
        string _SenderName;

        public string SenderName
        {
            get { return _SenderName; }
            set { this._SenderName = value; }
        }

        string _Body;

        public string Body
        {
            get { return _Body; }
            set { this._Body = value; }
        }

        /// <summary>
        /// Backs DDate and is stored as an unparsed string.
        /// </summary>
        string _Date;

        public string DDate
        {
            get { return _Date; }
            set { this._Date = value; }
        }

        string _GUID;
        public string GUID
        {
            get { return _GUID; }
            set { this._GUID = value; }
        }


    }


    /// <summary>
    /// Task record with subject, sender name, body and a date string, and no GUID.
    /// </summary>
    public class TasksClass
    {
        public TasksClass()
        {

        }

        private string _FolderType;
        public string FolderType
        {
            get { return _FolderType; }
            set { this._FolderType = value; }
        }

        int _Incr = 0;
        public int Incr
        {
            get { return _Incr; }
            set { this._Incr = value; }
        }

        int _SNO = 0;
        public int SNo
        {
            get { return _SNO; }
            set { this._SNO = value; }
        }

        string _Subject;

        public string Subject
        {
            get { return _Subject; }
            set { this._Subject = value; }
        }
        string _SenderName;

        public string SenderName
        {
            get { return _SenderName; }
            set { this._SenderName = value; }
        }

        string _Body;

        public string Body
        {
            get { return _Body; }
            set { this._Body = value; }
        }

        /// <summary>
        /// Backs DDate and is stored as an unparsed string.
        /// </summary>
        string _Date;

        public string DDate
        {
            get { return _Date; }
            set { this._Date = value; }
        }
    }


    /// <summary>
    /// Pairs a folder name with its parent's name as plain strings, so the hierarchy is expressed
    /// only by matching names. A null Parent, which is the default, is left for callers to
    /// interpret, and duplicate names are not told apart here.
    /// </summary>
    public class FolderInfoClass
    {
        public FolderInfoClass()
        {

        }

        private string _FolderName;
        public string FolderName
        {
            get { return _FolderName; }
            set { this._FolderName = value; }
        }

        private string _Parent;
        public string Parent
        {
            get { return _Parent; }
            set { this._Parent = value; }
        }
    }
}
