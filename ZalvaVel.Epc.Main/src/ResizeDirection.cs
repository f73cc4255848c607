namespace ZalvaVel.Epc.Main
{
    /// <summary>
    /// 窗体拖拽方向; the values are the Win32 SC_SIZE offsets (WMSZ_*), and the names match the Resize* rectangles.
    /// </summary>
    public enum ResizeDirection
    {
        Left = 1,
        Right = 2,
        Top = 3,
        TopLeft = 4,
        TopRight = 5,
        Bottom = 6,
        BottomLeft = 7,
        BottomRight = 8,
    }
}
