/*
 * Movable control whose interface members do nothing; copy returns null instead of a new control.
 */
using System.Windows.Forms;

namespace Lichtsteuerung
{
    class DMXVerfolger:MovableUserControl, IUserControl
    {
        #region IUserControl
        public void setWerte() { }
        public void setVarVisible(bool vis) { }
        public IUserControl copy(Instanzwerte werte, DMXInstanz instanz) { return null; }
        #endregion
    }
}
