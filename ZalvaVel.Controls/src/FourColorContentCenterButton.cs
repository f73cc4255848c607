namespace ZalvaVel.Controls
{
    /// <summary>
    /// Query button of the list views with its content centred.
    /// </summary>
    public class FourColorContentCenterButton : System.Windows.Controls.Button
    {
    }
}
