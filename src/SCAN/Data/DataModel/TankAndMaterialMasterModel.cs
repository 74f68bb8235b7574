/*
 * Holds one master record of ten string properties, each backed by a private field that starts as
 * string.Empty and exposed through an unchecked get/set. Counts such as HopperQty and TankQty are
 * text, so they carry no numeric range and need parsing before use.
 */
namespace SCAN.Data.DataModel
{
    public class TankAndMaterialMasterModel
    {
        private string _No = string.Empty;
        /// <summary>
        /// HopperNo and the quantity fields are not tied together here. Nothing checks that values
        /// are present or consistent with each other.
        /// </summary>
        private string _HopperNo = string.Empty;
        private string _HopperQty = string.Empty;
        private string _TankQty = string.Empty;
        private string _MatName = string.Empty;
        private string _Area = string.Empty;
        private string _MatType = string.Empty;
        /// <summary>
        /// FixNoFixMaster, NoHaveTank and Finish are plain strings rather than booleans. The class
        /// does not restrict them to particular values, so whatever they mean depends on the
        /// strings the callers agree on.
        /// </summary>
        private string _FixNoFixMaster = string.Empty;
        private string _NoHaveTank = string.Empty;
        /// <summary>
        /// Finish defaults to string.Empty, which is what a reader sees for any record whose setter
        /// was never called.
        /// </summary>
        private string _Finish = string.Empty;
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
        public string HopperNo
        {
            get
            {
                return _HopperNo;
            }
            set
            {
                _HopperNo = value;
            }
        }
        public string HopperQty
        {
            get
            {
                return _HopperQty;
            }
            set
            {
                _HopperQty = value;
            }
        }
        public string TankQty
        {
            get
            {
                return _TankQty;
            }
            set
            {
                _TankQty = value;
            }
        }
        public string MatName
        {
            get
            {
                return _MatName;
            }
            set
            {
                _MatName = value;
            }
        }
        public string Area
        {
            get
            {
                return _Area;
            }
            set
            {
                _Area = value;
            }
        }
        public string MatType
        {
            get
            {
                return _MatType;
            }
            set
            {
                _MatType = value;
            }
        }
        public string FixNoFixMaster
        {
            get
            {
                return _FixNoFixMaster;
            }
            set
            {
                _FixNoFixMaster = value;
            }
        }
        public string NoHaveTank
        {
            get
            {
                return _NoHaveTank;
            }
            set
            {
                _NoHaveTank = value;
            }
        }
        public string Finish
        {
            get
            {
                return _Finish;
            }
            set
            {
                _Finish = value;
            }
        }
    }
}
