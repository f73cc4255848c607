namespace ZalvaVel.Controls
{
    /// <summary>
    /// The dialogs' window: a BaseWindow, so Up, Down and Enter move between its fields.
    /// </summary>
    public class CustomWindow : BaseWindow
    {
    }
}
