/*
 * Holds one record of eleven string properties, each a pass-through to a private field that starts
 * as string.Empty, so unset properties read as empty text instead of null. The class keeps no
 * relation between fields. Batch and VdrBatch are two separate values, and neither is derived from
 * the other.
 */
namespace SCAN.Data.DataModel
{
    public class VirginModel
    {
        /// <summary>
        /// KeyNo and TankNo are ordinary settable strings. Nothing here requires them to be unique,
        /// non-empty or matching any other record.
        /// </summary>
        private string _KeyNo = string.Empty;
        private string _TankNo = string.Empty;
        private string _Plant = string.Empty;
        /// <summary>
        /// SL is stored and returned unchanged, like every other field.
        /// </summary>
        private string _SL = string.Empty;
        private string _ItemCode = string.Empty;
        private string _Batch = string.Empty;
        /// <summary>
        /// QTY is kept as text, so "0" and an empty string are both possible and are distinct. A
        /// caller that wants to treat empty as zero must do so itself.
        /// </summary>
        private string _QTY = string.Empty;
        private string _VdrBatch = string.Empty;
        /// <summary>
        /// Description, ItemSpec and DrawingNo accept any length and content, including separators.
        /// No trimming or escaping is applied here.
        /// </summary>
        private string _Description = string.Empty;
        private string _ItemSpec = string.Empty;
        private string _DrawingNo = string.Empty;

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
        public string SL
        {
            get
            {
                return _SL;
            }
            set
            {
                _SL = value;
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
        public string QTY
        {
            get
            {
                return _QTY;
            }
            set
            {
                _QTY = value;
            }
        }
        public string VdrBatch
        {
            get
            {
                return _VdrBatch;
            }
            set
            {
                _VdrBatch = value;
            }
        }
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
            }
        }
        public string ItemSpec
        {
            get
            {
                return _ItemSpec;
            }
            set
            {
                _ItemSpec = value;
            }
        }
        public string DrawingNo
        {
            get
            {
                return _DrawingNo;
            }
            set
            {
                _DrawingNo = value;
            }
        }
    }
}
