/*
 * Callback signatures for choosing a color, possibly only as a preview, and for resetting it.
 */
using System.Drawing;

namespace IxmeRa.UI.Windows.Controls
{
    public delegate void ColorSelectedHandler(Color c, bool previewOnly);
    public delegate void ColorResetHandler();
}
