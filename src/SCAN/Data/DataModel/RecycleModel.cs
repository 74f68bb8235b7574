/*
 * Holds one record of nine string properties. Each is stored and returned unchanged through a
 * private field that starts as string.Empty, and no value is validated, trimmed or converted.
 */
namespace SCAN.Data.DataModel
{
    public class RecycleModel
    {
        /// <summary>
        /// KeyNo is an ordinary settable string. Nothing here makes it unique or non-empty, so any
        /// identity rule must come from the code that creates the records.
        /// </summary>
        private string _KeyNo = string.Empty;
        private string _Plant = string.Empty;
        private string _ItemCode = string.Empty;
        private string _LotNo = string.Empty;
        private string _Batch = string.Empty;
        private string _TankNo = string.Empty;
        /// <summary>
        /// QtyInTank is stored as text, so reading it as a number or doing arithmetic on it needs a
        /// parse by the caller. Its default is an empty string, not zero.
        /// </summary>
        private string _QtyInTank = string.Empty;
        /// <summary>
        /// WorkingDate and WorkStatus have no enforced format or allowed set of values. Whatever
        /// string is assigned is returned as is.
        /// </summary>
        private string _WorkingDate = string.Empty;
        private string _WorkStatus = string.Empty;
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
        public string Plant
        {
            get
            {
                return _Plant;
            }
            set
            {
                _Plant = value;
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
        public string LotNo
        {
            get
            {
                return _LotNo;
            }
            set
            {
                _LotNo = value;
            }
        }
        public string Batch
        {
            get
            {
                return _Batch;
            }
            set
            {
                _Batch = value;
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
        public string QtyInTank
        {
            get
            {
                return _QtyInTank;
            }
            set
            {
                _QtyInTank = value;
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
    }
}
