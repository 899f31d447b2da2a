/*
 * Code-behind for a XAML illustration control. Its constructor loads the markup.
 */
using System.Windows.Controls;

namespace View.Common.Illustrations
{
    public partial class RobotIcon : UserControl
    {
        #region Constructors

        public RobotIcon()
        {
            this.InitializeComponent();
        }

        #endregion
    }
}
