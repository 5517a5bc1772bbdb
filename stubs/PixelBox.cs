// Stand-in for the third-party PixelBox control, which no package registry serves here: a plain
// PictureBox, since the program calls nothing of its own.
using System.Windows.Forms;

namespace RedCell.UI.Controls
{
    public class PixelBox : PictureBox
    {
    }
}
