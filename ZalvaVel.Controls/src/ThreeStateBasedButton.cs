namespace ZalvaVel.Controls
{
    /// <summary>
    /// Tool-bar and pager button.
    /// </summary>
    public class ThreeStateBasedButton : System.Windows.Controls.Button
    {
    }
}
