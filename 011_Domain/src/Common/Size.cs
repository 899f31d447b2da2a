/*
 * Immutable pair of width and height, used here for the screen size and the window size.
 */
namespace Domain.Common
{
    public class Size
    {
        public Size(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; }
        public double Height { get; }
    }
}
