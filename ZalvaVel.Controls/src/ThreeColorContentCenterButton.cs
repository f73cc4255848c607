namespace ZalvaVel.Controls
{
    /// <summary>
    /// Dialog button (确定/取消/查询) with its content centred.
    /// </summary>
    public class ThreeColorContentCenterButton : System.Windows.Controls.Button
    {
    }
}
