/*
 * Models one brick as a list of integer Clipper polygons and takes its length, width, height and
 * location from the coordinate extents of those polygons. The constructor first evens out the
 * point order and measures the profiles. It then fills the properties and builds the SRegion, and
 * only after that sets Std, because the Std setter needs the type and sizes to be in place
 * already. isOverLap decides from brick types, orientations and the name whether this brick rests
 * on a given lower brick. changeLength rebuilds the first profile with Clipper so that its right
 * edge moves to a new length, and the neighbour links are plain references that the constructor
 * leaves null.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using EvroVik;
using EvroVik.ClipperLib;

namespace CreateBricks
{
    public partial class GeoBrick
    {
        /// <summary>
        /// Backs CreateLength, the X extent of the first profile; it is set in the constructor and
        /// measured again at the end of changeLength.
        /// </summary>
        private long m_GeoLength;
        /// <summary>
        /// Backs CreateWidth, the Y extent of the first profile; changeLength leaves it as it was.
        /// </summary>
        private long m_GeoWidth;
        /// <summary>
        /// Backs CreateHeight, which is measured from the Z values of the second profile, not the
        /// first.
        /// </summary>
        private long m_GeoHeight;
        private string m_Name;
        private double m_OverlapLength;
        private BrickType m_BrickType;
        private IntPoint m_IntLocation;
        private SRegion m_sr;
        /// <summary>
        /// Links to neighbouring bricks; the constructor does not fill them, so any code that reads
        /// them must allow for null.
        /// </summary>
        private GeoBrick m_BeforeBrick;
        private GeoBrick m_AfterBrick;
        private GeoBrick m_OverlapBrick;
        /// <summary>
        /// The constructor keeps the caller's list here, and changeLength later replaces it with a
        /// list built by Clipper.
        /// </summary>
        private List<List<IntPoint>> m_CreateProfiles;
        /// <summary>
        /// Holds the full code built by the Std setter, not the raw suffix that was assigned.
        /// </summary>
        private string m_Std;
        /// <summary>
        /// Needs at least two profiles, or indexing profiles[1] throws. The list passed in is kept
        /// by reference and the point order of its profiles may be reversed.
        /// </summary>
        public GeoBrick(List<List<IntPoint>> profiles, BrickType brickType, string name)
        {
            foreach (List<IntPoint> pf in profiles)
            {
                Clipper.Orientation(pf);
            }
            // Adds up the signed areas of all profiles, so the whole set is judged by one sign
            // rather than profile by profile.
            double area = 0;
            foreach (var pf in profiles)
                area += Clipper.Area(pf);

            // A negative total signed area reverses the points inside each profile; the order of
            // the profile list stays, so the first profile remains the first one.
            if (area < 0)
                foreach (var pf in profiles)
                    pf.Reverse();
            // Example: a first profile with X from 100 to 340 and Y from 0 to 240 gives a length
            // of 240 and a width of 240. The height comes from the second profile's Z values, so a
            // first profile that lies in one Z plane does not make the height zero.
            CreateLength = profiles[0].Max(pt => pt.X) - profiles[0].Min(pt => pt.X);
            CreateWidth = profiles[0].Max(pt => pt.Y) - profiles[0].Min(pt => pt.Y);
            CreateHeight = profiles[1].Max(pt => pt.Z) - profiles[1].Min(pt => pt.Z);
            // The X of the location is always 0; Y is the lowest Y of the first profile and Z is
            // the lowest Z of the second profile.
            Location = new IntPoint(0,profiles[0].Min(pt => pt.Y), profiles[1].Min(pt => pt.Z));
            CreateProfiles = profiles;
            BrickType = brickType;
            // SRegion receives this only after the sizes, location, profiles and type are set, so
            // those values are already in place if its constructor reads them.
            SRegion sr = new SRegion(this);
            this.Sr = sr;
            Name = name;
            // This must come after BrickType, CreateWidth and CreateHeight are assigned, because
            // the setter formats from them; assigning the empty string gives the code with no
            // suffix.
            Std = "";
            OverlapBrick = null;
           
        }
        internal long CreateLength
        {
            get
            {
                return m_GeoLength;
            }
            set
            {
                m_GeoLength = value;
            }
        }
        internal long CreateWidth
        {
            get
            {
                return m_GeoWidth;
            }
            set
            {
                m_GeoWidth = value;
            }
        }
        internal long CreateHeight
        {
            get
            {
                return m_GeoHeight;
            }
            set
            {
                m_GeoHeight = value;
            }
        }
        internal IntPoint Location
        {
            get
            {
                return m_IntLocation;
            }
            set
            {
                m_IntLocation = value;
            }
        }
        public List<List<IntPoint>> CreateProfiles
        {
            get
            {
                return m_CreateProfiles;
            }
            set
            {
                m_CreateProfiles = value;
            }
        }
      
        internal BrickType BrickType
        {
            get
            {
                return m_BrickType;
            }
            set
            {
                m_BrickType = value;
            }
        }
        internal SRegion Sr
        {
            get
            {
                return m_sr;
            }
            set
            {
                m_sr = value;
            }
        }
        internal GeoBrick BeforeBrick
        {
            get
            {
                return m_BeforeBrick;
            }
            set
            {
                m_BeforeBrick = value;
            }
        }
        internal GeoBrick AfterBrick
        {
            get
            {
                return m_AfterBrick;
            }
            set
            {
                m_AfterBrick = value;
            }
        }
        internal GeoBrick OverlapBrick
        {
            get
            {
                return m_OverlapBrick;
            }
            set
            {
                m_OverlapBrick = value;
            }
        }
        public double OverlapLength
        {
            get
            {
                return m_OverlapLength;
            }
            set
            {
                m_OverlapLength = value;
            }
        }
        public string Std
        {
            get
            {
                return m_Std;
            }
            set
            {
                // Example: a width of 240, a height of 115 and the value "A" give a code ending
                // "X24X11A.JG", because long division by 10 truncates 115 to 11. The four enum
                // names are looked up from the stored numeric values, and GetEnumName returns null
                // for a value with no name, which String.Format prints as empty text.
                m_Std = String.Format("YJ{0}{1}{2}{3}X{4}X{5}{6}.JG",
                    typeof(ConstructionPart).GetEnumName(m_BrickType.m_ConstructionPart),
                    typeof(ChildType).GetEnumName(m_BrickType.m_ChildType),
                    typeof(ComponentType).GetEnumName(m_BrickType.m_DType),
                    typeof(ComponentType).GetEnumName(m_BrickType.m_CType),
                    CreateWidth / 10, CreateHeight / 10, value
                    );
            }
        }
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }

        /// <summary>
        /// Reports whether this brick rests on cbInDown. The first check needs both parts: this
        /// brick's (Bottom or Right) and cbInDown's (Top or Left).
        /// </summary>
        public bool isOverLap(GeoBrick cbInDown)
        {
            bool isOverlap;
            bool isOverlap_X=false;

            // First gate: this brick's construction part must be Bottom or Right, otherwise the
            // method returns false before it looks at cbInDown.
            switch(this.BrickType.m_ConstructionPart)
            {
                case ConstructionPart.Bottom:
                    isOverlap = true;
                    break;
                case ConstructionPart.Right:
                    isOverlap = true;
                    break;
                default:
                    isOverlap = false;
                    break;
            }
            if (!isOverlap)
                return false;
            // Second gate, on the lower brick: only the Top and Left parts pass.
            switch(cbInDown.BrickType.m_ConstructionPart)
            {
                case ConstructionPart.Top:
                    isOverlap = true;
                    break;
                case ConstructionPart.Left:
                    isOverlap = true;
                    break;
                default:
                    isOverlap = false;
                    break;
            }
            if (!isOverlap)
                return false;

            // Third gate, on this brick: H0, H1 and H2 pass outright. Any other type passes when
            // the lower-cased name contains "end", "before" or "after", and failing that only with
            // the DOWN or UP orientation.
            switch (this.BrickType.m_DType)
            {
              
                case ComponentType.H0:
                    isOverlap_X = true;
                    break;
                case ComponentType.H1:
                    isOverlap_X = true;
                    break;
                case ComponentType.H2:
                    isOverlap_X = true;
                    break;
                default:
                    // Name must not be null here, because ToLower is called on it for every type
                    // other than H0 to H2. Example: "Brick_END" passes, because the test runs on
                    // the lower-cased text.
                    if (this.Name.ToLower().Contains("end") == true)
                        isOverlap_X = true;
                    else if (this.Name.ToLower().Contains("before") == true)
                        isOverlap_X = true;
                    else if (this.Name.ToLower().Contains("after") == true)
                        isOverlap_X = true;
                    else
                    {
                        switch (this.BrickType.m_Orientation)
                        {
                            case Orientation.BACK:
                                isOverlap_X = false;
                                break;
                            case Orientation.DOWN:
                                isOverlap_X = true;
                                break;
                            case Orientation.FACE:
                                isOverlap_X = false;
                                break;
                            case Orientation.UP:
                                isOverlap_X = true;
                                break;
                            case Orientation.SIDE:
                                isOverlap_X = false;
                                break;
                            default:
                                isOverlap_X = false;
                                break;
                        }
                    }
                
                    break;
            }
            if (isOverlap_X == false)
                return false;
            // Last gate, on cbInDown: H0, H1 and H2 leave isOverlap_X true, so the result is true.
            // Other types need the BACK, FACE or SIDE orientation. Example: a Bottom H1 brick over
            // a Top brick of another type that faces UP gives false.
            switch (cbInDown.BrickType.m_DType)
            {
              
                case ComponentType.H0:
                    break;
                case ComponentType.H1:
                    break;
                case ComponentType.H2:
                    break;
                default:
                    switch (cbInDown.BrickType.m_Orientation)
                    {
                        case Orientation.BACK:
                            isOverlap_X = true;
                            break;
                        case Orientation.DOWN:
                            isOverlap_X = false;
                            break;
                        case Orientation.FACE:
                            isOverlap_X = true;
                            break;
                        case Orientation.UP:
                            isOverlap_X = false;
                            break;
                        case Orientation.SIDE:
                            isOverlap_X = true;
                            break;
                        default:
                            isOverlap_X = false;
                            break;
                    }
                    break;
            }
            return isOverlap_X;
        }
        /// <summary>
        /// Moves the right-hand corners of the first profile so that the X length becomes
        /// newLength; width, height and location are left as they were.
        /// </summary>
        public void changeLength(long newLength)
        {

            Clipper cp = new Clipper();
            // A unit square from (0, 0) to (1, 1), used as the clip polygon for the first
            // intersection.
            List<IntPoint> rec = new List<IntPoint>()
            {
                new IntPoint(0,0,0),
                new IntPoint(0,1,0),
                new IntPoint(1,1,0),
                new IntPoint(1,0,0),
            };
            List<List<IntPoint>> mt = new List<List<IntPoint>>()
            {
                rec
            };
            // Picks one of two branches. The Top and Down parts, and the Filler, Edge, Opening and
            // Additional child types, take the second branch; every other combination takes the
            // first.
            bool isAroundX;
            switch (this.BrickType.m_ConstructionPart)
            {
                case ConstructionPart.Top:
                    isAroundX = true;
                    break;
                case ConstructionPart.Down:
                    isAroundX = true;
                    break;
                default:
                    switch (this.BrickType.m_ChildType)
                    {
                        case ChildType.Filler:
                            isAroundX = true;
                            break;
                        case ChildType.Edge:
                            isAroundX = true;
                            break;
                        case ChildType.Opening:
                            isAroundX = true;
                            break;
                        case ChildType.Additional:
                            isAroundX = true;
                            break;
                        default:
                            isAroundX = false;
                            break;
                    }
                    break;
            }

            if (!isAroundX)
            {

                cp.AddPolygons(CreateProfiles, PolyType.ptSubject);
                cp.AddPolygons(mt, PolyType.ptClip);
                List<List<IntPoint>> sol = new List<List<IntPoint>>();
                // Intersects the profiles with the unit square. sol[0] is read without checking
                // the count, so the profiles must overlap that square, otherwise the indexing
                // throws.
                cp.Execute(ClipType.ctIntersection, sol);
                double ara = Clipper.Area(sol[0]);
                if (ara < 0)
                    sol[0].Reverse();
                // Keeps only the first four points of the clipped piece, each multiplied by
                // CreateLength, so the piece needs at least four points.
                sol[0] = new List<IntPoint>()
                {
                    sol[0][0] * CreateLength + new IntPoint(0,0,0),
                     sol[0][1] * CreateLength + new IntPoint(0,0,0),
                      sol[0][2] * CreateLength + new IntPoint(0,0,0),
                       sol[0][3] * CreateLength + new IntPoint(0,0,0)

                };
                cp.Clear();
                cp.AddPolygons(CreateProfiles, PolyType.ptSubject);
                cp.AddPolygons(sol, PolyType.ptClip);
                sol = new List<List<IntPoint>>();
                // Unions the current profiles with the scaled piece; only sol[0] is edited below,
                // and any further polygons from the union are kept unchanged.
                cp.Execute(ClipType.ctUnion, sol);
                // CreateProfiles still holds the old profiles at this point, because it is
                // reassigned only after ToList, so the corner tests use the old extents.
                sol[0] = sol[0].Select(pt =>
                {

                    // Only points that lie exactly on the old maximum X and on the old minimum or
                    // maximum Y are moved, by newLength minus CreateLength along X. Example: with
                    // old X from 0 to 240 and newLength 300, the corners at X 240 shift by 60 to X
                    // 300; a smaller newLength gives a negative shift.
                    if (pt.X == CreateProfiles[0].Max(pp => pp.X) && pt.Y == CreateProfiles[0].Min(pp => pp.Y))
                    {
                        return pt + new IntPoint(newLength - CreateLength, 0, 0);
                    }
                    else
                    {
                        if (pt.X == CreateProfiles[0].Max(pp => pp.X) && pt.Y == CreateProfiles[0].Max(pp => pp.Y))
                        {
                            return pt + new IntPoint(newLength - CreateLength, 0, 0);
                        }
                        else
                            return pt + new IntPoint(0, 0, 0);
                    }
                }).ToList();
                // Reverses the moved polygon if the shift has left it with a negative signed area.
                var areaM = Clipper.Area(sol[0]);
                if (areaM < 0)
                    sol[0].Reverse();
                this.CreateProfiles = sol;
            }
            else
            {
                // Runs the same clip, scale, union and corner shift as the first branch, but
                // assigns the result without the final area check.
                cp.AddPolygons(CreateProfiles, PolyType.ptSubject);
                cp.AddPolygons(mt, PolyType.ptClip);
                List<List<IntPoint>> sol = new List<List<IntPoint>>();
                cp.Execute(ClipType.ctIntersection, sol);
                double ara = Clipper.Area(sol[0]);
                if (ara < 0)
                    sol[0].Reverse();
                sol[0] = new List<IntPoint>()
                {
                    sol[0][0] * CreateLength + new IntPoint(0,0,0),
                     sol[0][1] * CreateLength + new IntPoint(0,0,0),
                      sol[0][2] * CreateLength + new IntPoint(0,0,0),
                       sol[0][3] * CreateLength + new IntPoint(0,0,0)

                };
                cp.Clear();
                cp.AddPolygons(CreateProfiles, PolyType.ptSubject);
                cp.AddPolygons(sol, PolyType.ptClip);
                sol = new List<List<IntPoint>>();
                cp.Execute(ClipType.ctUnion, sol);
                sol[0] = sol[0].Select(pt =>
                {
                    if (pt.X == CreateProfiles[0].Max(pp => pp.X) && pt.Y == CreateProfiles[0].Min(pp => pp.Y))
                    {
                        return pt + new IntPoint(newLength - CreateLength, 0, 0);
                    }
                    else
                    {
                        if (pt.X == CreateProfiles[0].Max(pp => pp.X) && pt.Y == CreateProfiles[0].Max(pp => pp.Y))
                        {
                            return pt + new IntPoint(newLength - CreateLength, 0, 0);
                        }
                        else
                            return pt + new IntPoint(0, 0, 0);
                    }
                }).ToList();

                this.CreateProfiles = sol;
            }
            // The length is measured again from the new first profile's X extent rather than set
            // straight to newLength; in the example above, with the lowest X still 0, it becomes
            // 300.
            CreateLength = CreateProfiles[0].Max(pt => pt.X) - CreateProfiles[0].Min(pt => pt.X);
        }
    }
}
