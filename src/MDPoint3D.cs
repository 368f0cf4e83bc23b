namespace mxLaserForm
{
    /// <summary>
    /// Ein Punkt des 3D-Disto, dessen Koordinaten einzeln eintreffen.
    /// </summary>
    public class MDPoint3D
    {
        private double? x, y, z;

        public double X
        {
            get { return x ?? 0; }
            set { x = value; }
        }

        public double Y
        {
            get { return y ?? 0; }
            set { y = value; }
        }

        public double Z
        {
            get { return z ?? 0; }
            set { z = value; }
        }

        /// <summary>
        /// Alle drei Koordinaten sind gesetzt.
        /// </summary>
        public bool Measured
        {
            get { return x.HasValue && y.HasValue && z.HasValue; }
        }
    }
}
