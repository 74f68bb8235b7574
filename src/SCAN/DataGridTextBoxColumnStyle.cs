/*
 * Grid text-box column that skips base drawing and hands every cell's paint arguments to its
 * OnPaint subscribers, so one must be attached before the grid paints.
 */
using System.Windows.Forms;
using System.Drawing;
namespace SCAN
{
    class DataGridTextBoxColumnStyle : DataGridTextBoxColumn
    {
        public event PaintEventHandler OnPaint;
        protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, Brush BackBrush, Brush ForeBrush, bool AlignToRight)
        {
            OnPaint(g, Bounds, Source, RowNum, BackBrush, ForeBrush, AlignToRight);
        }
    }
}
