/*
 * Builds a slider track brush from four bound values: minimum, maximum, current value and fill
 * color. The part left of the thumb is filled with the color and the rest is gray. Any missing,
 * mistyped or out-of-range input falls back to a plain gray brush.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Media;

namespace View.Common.Converters
{
    public class SliderTrackBackgroundMultiConverter : MultiConverterBase
    {
        #region Public methods

        public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // The order matters: index 0 is the minimum, 1 the maximum, 2 the value and 3 the
            // color, and each must be exactly double or Color.
            if (values != null && values.Length >= 4)
            {
                if (values[0] is double minimum)
                {
                    if (values[1] is double maximum)
                    {
                        if (values[2] is double value)
                        {
                            if (AreValuesValid(minimum, maximum, value))
                            {
                                if (values[3] is Color color)
                                {
                                    // The value is normalized to 0..1. For example, minimum 0,
                                    // maximum 10 and value 2.5 give 0.25, so the left quarter is
                                    // colored.
                                    var positionFactor = (value - minimum) / (maximum - minimum);
                                    return new LinearGradientBrush()
                                    {
                                        StartPoint = new Point(0, 0),
                                        EndPoint = new Point(1, 0),
                                        GradientStops =
                                        {
                                            new GradientStop(color, 0),
                                            new GradientStop(color, positionFactor),
                                            new GradientStop(Colors.Gray, positionFactor),
                                            new GradientStop(Colors.Gray, 1),
                                        },
                                    };
                                }
                            }
                        }
                    }
                }
            }
            return Brushes.Gray;
        }

        private bool AreValuesValid(double minimum, double maximum, double value)
        {
            // Requiring the maximum to exceed the minimum avoids dividing by zero, and the range
            // check keeps the offset within 0..1.
            return (maximum > minimum) 
                && (value >= minimum) && (value <= maximum);
        }

        #endregion
    }
}
