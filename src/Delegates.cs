using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace BaseManager
{
    #region delegate for event

    public delegate void RadioTypeChangedEventHandler( Sbg.Common.RadioType radio );
    public delegate void StatusChangedEventHandler( string message );

    #endregion
}
