namespace Lichtsteuerung
{
    /// <summary>
    /// An MDI window of the main form; order gives the stacking at start (0 ends up on top).
    /// </summary>
    public interface ISubform
    {
        void BringToFront();
        int getOrder();
    }
}
