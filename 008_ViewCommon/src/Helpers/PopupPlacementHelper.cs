/*
 * Builds custom popup placements that right-align a popup with its target. The three alignment
 * methods take the same parameters as WPF's CustomPopupPlacementCallback. Points are relative to
 * the target's top-left corner.
 */
using System.Windows;
using System.Windows.Controls.Primitives;

using Library.Extensions;

namespace View.Common.Helpers
{
    public static class PopupPlacementHelper
    {
        #region Public methods

        /// <summary>
        /// The None axis asks WPF not to prefer shifting along either axis when the popup would
        /// leave the screen.
        /// </summary>
        public static CustomPopupPlacement ToPlacement(this Point point)
        {
            return new CustomPopupPlacement(point, PopupPrimaryAxis.None);
        }
        public static CustomPopupPlacement[] AlignPopupTopRightToTargetBottomRight(Size popupSize, Size targetSize, Point offset)
        {
            // Shifting left by popup width minus target width aligns right edges. For a popup 200
            // wide and a target 50 wide, x is -150, and y places it just below the target.
            return new Point(-popupSize.Width + targetSize.Width, targetSize.Height).ToPlacement().ToSingletonArray();
        }

        public static CustomPopupPlacement[] AlignPopupTopRightToTargetTopRight(Size popupSize, Size targetSize, Point offset)
        {
            return new Point(-popupSize.Width + targetSize.Width, 0).ToPlacement().ToSingletonArray();
        }

        public static CustomPopupPlacement[] AlignPopupBottomRightToTargetTopRight(Size popupSize, Size targetSize, Point offset)
        {
            // A negative popup height lifts the popup fully above the target.
            return new Point(-popupSize.Width + targetSize.Width, -popupSize.Height).ToPlacement().ToSingletonArray();
        }

        #endregion
    }
}
