/*
 * Declares a callback signature for painting one grid row: graphics, bounds, data source, row
 * index, brushes and alignment.
 */
using System.Drawing;
using System.Windows.Forms;





namespace SCAN
{
    #region Delegates
    public delegate void PaintEventHandler(
        Graphics g,
        Rectangle Bounds,
        CurrencyManager Source,
        int RowNum,
        Brush BackBrush,
        Brush ForeBrush,
        bool AlignToRight);


    #endregion
}
