/*
 * Carries one product-matching record as ten string properties, each a direct pass-through to a
 * private field initialised to string.Empty. Nothing here links the fields to each other. No check
 * compares the model or serial read from the box with the one read from the product, so any such
 * comparison must be done by the code that fills the record.
 */
namespace SCAN.Data.DataModel
{
    public class ProductMatching
    {
        /// <summary>
        /// WorkDate and WorkTime are separate strings with no enforced format, so a date or time is
        /// stored exactly as the caller writes it.
        /// </summary>
        private string _WorkDate = string.Empty;
        private string _WorkTime = string.Empty;
        private string _TAG = string.Empty;
        private string _ModelAtBox = string.Empty;
        private string _ModelAtProduct = string.Empty;
        private string _SerialAtProduct = string.Empty;
        private string _SerialAtBox = string.Empty;
        /// <summary>
        /// Qty is text, not a number, so both "12" and "abc" are accepted. Conversion is left to
        /// the caller.
        /// </summary>
        private string _Qty = string.Empty;
        private string _UserID = string.Empty;
        /// <summary>
        /// Status, like every field, starts empty. An unset record therefore reads as string.Empty
        /// until a setter stores another value, and that value may be null.
        /// </summary>
        private string _Status = string.Empty;


        public string WorkDate
        {
            get
            {
                return _WorkDate;
            }
            set
            {
                _WorkDate = value;
            }
        }
        public string WorkTime
        {
            get
            {
                return _WorkTime;
            }
            set
            {
                _WorkTime = value;
            }
        }
        public string TAG
        {
            get
            {
                return _TAG;
            }
            set
            {
                _TAG = value;
            }
        }
        public string ModelAtBox
        {
            get
            {
                return _ModelAtBox;
            }
            set
            {
                _ModelAtBox = value;
            }
        }
        public string ModelAtProduct
        {
            get
            {
                return _ModelAtProduct;
            }
            set
            {
                _ModelAtProduct = value;
            }
        }
        public string SerialAtProduct
        {
            get
            {
                return _SerialAtProduct;
            }
            set
            {
                _SerialAtProduct = value;
            }
        }
        public string SerialAtBox
        {
            get
            {
                return _SerialAtBox;
            }
            set
            {
                _SerialAtBox = value;
            }
        }
        public string Qty
        {
            get
            {
                return _Qty;
            }
            set
            {
                _Qty = value;
            }
        }
        public string UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                _UserID = value;
            }
        }
        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
            }
        }

    }
}
