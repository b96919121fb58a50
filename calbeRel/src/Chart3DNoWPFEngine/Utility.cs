/*
 * Converts view angles given in degrees into a rotation matrix, and gets a facet normal from three
 * points, both with the WPF Media3D types; the two static helpers share no state.
 */
using System;

namespace Chart3DNoWPFEngine
{
    public class Utility
    {
        public static System.Windows.Media.Media3D.Matrix3D AzimuthElevation(double Elevation, double Azimuth)
        {
            // Out-of-range angles are clamped rather than rejected, so an elevation of 120 is
            // treated as 90 and an azimuth of -200 as -180.
            if (Elevation > 90)
                Elevation = 90;
            else if (Elevation < -90)
                Elevation = -90;

            if (Azimuth > 180)
                Azimuth = 180;
            else if (Azimuth < -180)
                Azimuth = -180;

            // Math.Sin and Math.Cos take radians, so 90 degrees becomes π/2 here.
            Elevation = Elevation * Math.PI / 180;
            Azimuth = Azimuth * Math.PI / 180;

            double SE = Math.Sin(Elevation);
            double CE = Math.Cos(Elevation);
            double SA = Math.Sin(Azimuth);
            double CA = Math.Cos(Azimuth);


            // At elevation 0 and azimuth 0 the rows are (1,0,0), (0,0,-1) and (0,1,0), so a row
            // vector (x,y,z) maps to (x,z,-y).
            System.Windows.Media.Media3D.Matrix3D mm3d = new System.Windows.Media.Media3D.Matrix3D(CA, - SE * SA, CE * SA, 0,  //X
                                                                                                         SA, SE * CA, - CE * CA, 0,  //Y
                                                                                                         0 , CE     ,  SE      , 0,  //Z
                                                                                                         0 , 0      ,  0       , 1);

            return mm3d;

        }

        /// <summary>
        /// The result is the unnormalised cross product of pt2-pt1 and pt3-pt2, so its sign follows
        /// the point order. For (0,0,0), (1,0,0), (1,1,0) it is (0,0,1); collinear points give a
        /// zero vector.
        /// </summary>
        public static System.Windows.Media.Media3D.Vector3D NormalVector(System.Windows.Media.Media3D.Point3D pt1,
                                                                         System.Windows.Media.Media3D.Point3D pt2,
                                                                         System.Windows.Media.Media3D.Point3D pt3)
        {
            System.Windows.Media.Media3D.Vector3D v1 = new System.Windows.Media.Media3D.Vector3D();
            System.Windows.Media.Media3D.Vector3D v2 = new System.Windows.Media.Media3D.Vector3D();
            v1.X = pt2.X - pt1.X;
            v1.Y = pt2.Y - pt1.Y;
            v1.Z = pt2.Z - pt1.Z;
            v2.X = pt3.X - pt2.X;
            v2.Y = pt3.Y - pt2.Y;
            v2.Z = pt3.Z - pt2.Z;
            return System.Windows.Media.Media3D.Vector3D.CrossProduct(v1, v2);
        }


    }
}
