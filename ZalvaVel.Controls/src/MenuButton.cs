namespace ZalvaVel.Controls
{
    /// <summary>
    /// Button of a menu list (one per EPC brand); the click handler reads its DataContext.
    /// </summary>
    public class MenuButton : System.Windows.Controls.Button
    {
    }
}
