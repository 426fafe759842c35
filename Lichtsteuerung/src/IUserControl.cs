namespace Lichtsteuerung
{
    /// <summary>
    /// A control that edits the values of a block (DMXInstanz).
    /// </summary>
    public interface IUserControl
    {
        void setWerte();
        void setVarVisible(bool vis);
        IUserControl copy(Instanzwerte werte, DMXInstanz instanz);
    }
}
