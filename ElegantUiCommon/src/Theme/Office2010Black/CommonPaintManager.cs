/*
 * Exposes three fixed colors for the black Office 2010 theme, with a new Color built on each read.
 */
using System.Drawing;

namespace Elegant.Ui.Common.Theme.Office2010Black
{
    public class CommonPaintManager : ICommonPaintManager
    {
        /// <summary>
        /// Empty because the class holds no fields or resources to release.
        /// </summary>
        public void Dispose()
        {
        }

        #region BackgroundColor

        public Color BackgroundColor
        {
            get { return Color.FromArgb(175, 175, 175); }
        }

        #endregion

        #region ForegroundColor

        public Color ForegroundColor
        {
            get { return Color.FromArgb(70, 70, 70); }
        }

        #endregion

        #region BorderColor

        public Color BorderColor
        {
            get { return Color.FromArgb(78, 78, 78); }
        }

        #endregion

    }
}
