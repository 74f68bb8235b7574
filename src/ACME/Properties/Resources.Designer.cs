using System.Resources;
using System.Globalization;

namespace ACME.Properties
{
    #region Resources
    /// <summary>
    /// Strongly typed resource class, for looking up localized strings, etc.
    /// </summary>
    class Resources
    {
        static ResourceManager _resMgr;
        static CultureInfo _resCulture;
        internal Resources()
        {
        }
        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((object.ReferenceEquals(_resMgr, null)))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ACME.Properties.Resources", typeof(Resources).Assembly);
                    _resMgr = temp;
                }
                return _resMgr;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return _resCulture;
            }
            set
            {
                _resCulture = value;
            }
        }
    }
    #endregion
}
