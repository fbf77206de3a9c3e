// Stand-in for the Silverlight runtime's System.Windows.Media projections.
namespace System.Windows.Media
{
    public class Projection : DependencyObject
    {
    }

    public class PlaneProjection : Projection
    {
        public double RotationX { get; set; }
    }
}
