/*
 * Carries one record of twelve string properties, each a get/set pass-through to a private field
 * that starts as string.Empty. Weights, times and counts are all kept as text, so the class does
 * no arithmetic. For example, it does not check that TotalWeight relates to MaterialWeight, and
 * any such rule belongs to the code that fills the record.
 */
namespace SCAN.Data.DataModel
{
    public class ScanDataToPLC
    {
        /// <summary>
        /// No is a string, so if records are sorted on it as text, "10" comes before "9". Parse it
        /// first to get numeric order.
        /// </summary>
        private string _No = string.Empty;
        private string _KeyNo = string.Empty;
        private string _TankNo = string.Empty;
        private string _ItemCode = string.Empty;
        /// <summary>
        /// MaterialWeight and TotalWeight accept any string, including empty or non-numeric text.
        /// Parsing is left to the caller.
        /// </summary>
        private string _MaterialWeight = string.Empty;
        private string _TotalWeight = string.Empty;
        /// <summary>
        /// MType is stored as given, and nothing here limits it to a fixed set of values.
        /// </summary>
        private string _MType = string.Empty;
        private string _WorkingDate = string.Empty;
        private string _WorkStatus = string.Empty;
        private string _MaterialBag = string.Empty;
        /// <summary>
        /// Time, WorkingDate and LoginUser are independent strings. Setting one does not fill or
        /// update another, so each must be assigned explicitly.
        /// </summary>
        private string _Time = string.Empty;
        private string _LoginUser = string.Empty;

        public string No
        {
            get
            {
                return _No;
            }
            set
            {
                _No = value;
            }
        }
        public string KeyNo
        {
            get
            {
                return _KeyNo;
            }
            set
            {
                _KeyNo = value;
            }
        }
        public string TankNo
        {
            get
            {
                return _TankNo;
            }
            set
            {
                _TankNo = value;
            }
        }
        public string ItemCode
        {
            get
            {
                return _ItemCode;
            }
            set
            {
                _ItemCode = value;
            }
        }
        public string MaterialWeight
        {
            get
            {
                return _MaterialWeight;
            }
            set
            {
                _MaterialWeight = value;
            }
        }
        public string TotalWeight
        {
            get
            {
                return _TotalWeight;
            }
            set
            {
                _TotalWeight = value;
            }
        }
        public string MType
        {
            get
            {
                return _MType;
            }
            set
            {
                _MType = value;
            }
        }
        public string WorkingDate
        {
            get
            {
                return _WorkingDate;
            }
            set
            {
                _WorkingDate = value;
            }
        }
        public string WorkStatus
        {
            get
            {
                return _WorkStatus;
            }
            set
            {
                _WorkStatus = value;
            }
        }
        public string MaterialBag
        {
            get
            {
                return _MaterialBag;
            }
            set
            {
                _MaterialBag = value;
            }
        }
        public string Time
        {
            get
            {
                return _Time;
            }
            set
            {
                _Time = value;
            }
        }
        public string LoginUser
        {
            get
            {
                return _LoginUser;
            }
            set
            {
                _LoginUser = value;
            }
        }
    }
}
