using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using CommonHelper;

namespace Z_Revit_支架
{
    /// <summary>
    /// The support's values: the support grid (gg) and the database grid (db), measured from the
    /// picked pipe and the floor above it and filled from the catalogue.
    /// </summary>
    internal partial class MgrHSParaValue
    {
        public PropertyManageCls ggPropertyManageCls = new PropertyManageCls();
        public PropertyManageCls dbPropertyManageCls = new PropertyManageCls();

        /// <summary>The catalogue's database values of the support's type, by name.</summary>
        public Dictionary<string, object> DbTypePara = new Dictionary<string, object>();

        /// <summary>From the floor's underside down to the pipe's centre, in mm.</summary>
        public double WallInsideDimension { get; private set; }

        /// <summary>Where the support hangs: on the floor's underside, above the pipe's centre.</summary>
        public XYZ SupportPoint { get; private set; }

        /// <summary>The pipe's centre under the support.</summary>
        public XYZ PipeCentre { get; private set; }

        /// <summary>
        /// Measures the picked pipe (the curve of the picked reference) under the floor and fills the
        /// support grid from the type's catalogue rows.
        /// </summary>
        public void Measure(Element floor, XElement support)
        {
            PickMep = m_mepCurves.FirstOrDefault(bz) ?? m_mepCurves[0];
            Curve axis = ((LocationCurve)PickMep.Location).Curve;
            PipeCentre = axis.Project(m_pickPoint ?? axis.Evaluate(0.5, true)).XYZPoint;
            double bottom = floor.get_BoundingBox(null).Min.Z;
            SupportPoint = new XYZ(PipeCentre.X, PipeCentre.Y, bottom);
            WallInsideDimension = Math.Round((bottom - PipeCentre.Z) * 304.8, 1);
            Parameter diameter = PickMep.get_Parameter(BuiltInParameter.RBS_PIPE_DIAMETER_PARAM);
            double radius = diameter == null ? 0 : Math.Round(diameter.AsDouble() * 304.8 / 2, 1);

            ggPropertyManageCls.PropertyList.Clear();
            foreach (XElement para in support.Elements("Para"))
            {
                string name = para.Attribute("Name").Value;
                double value = name.StartsWith("管道中心标高") ? WallInsideDimension
                    : name.StartsWith("内墙面标高") ? WallInsideDimension + radius
                    : double.Parse(para.Attribute("Value").Value, CultureInfo.InvariantCulture);
                ggPropertyManageCls.PropertyList.Add(new Property
                {
                    Name = name, DisplayName = para.Attribute("DisplayName").Value, DataType = "Double",
                    DataValue = value, Unit = "mm", Suffix = "mm",
                    RangeOfParameters = para.Attribute("MinValue") == null ? "" : para.Attribute("MinValue").Value + "-" + para.Attribute("MaxValue").Value,
                });
            }
        }

        /// <summary>
        /// Fills the database grid and DbTypePara from a DBZDJ entry of the catalogue; rows are
        /// labelled as the catalogue's Para rows name them.
        /// </summary>
        public void LoadDatabase(XElement dbzdj, XElement catalogue)
        {
            dbPropertyManageCls.PropertyList.Clear();
            DbTypePara.Clear();
            foreach (XElement para in dbzdj.Elements())
            {
                string name = para.Name.LocalName;
                double value = double.Parse(para.Attribute("Value").Value, CultureInfo.InvariantCulture);
                XElement row = catalogue.Elements("Para").FirstOrDefault(p => p.Attribute("Name").Value == name);
                dbPropertyManageCls.PropertyList.Add(new Property
                {
                    Name = name, DisplayName = row?.Attribute("DisplayName").Value ?? name, DataType = "Double",
                    DataValue = value, Unit = "mm", Suffix = "mm",
                });
                DbTypePara[name] = value;
            }
        }

        /// <summary>Sets a value of the support grid (by the parameter's name).</summary>
        public void SetPara(string paraName, object value)
        {
            Property property = ggPropertyManageCls.PropertyList.Find(p => p.Name == paraName);
            if (property != null) property.DataValue = value;
        }

        public void Dispose()
        {
            ggPropertyManageCls.PropertyList.Clear();
            dbPropertyManageCls.PropertyList.Clear();
            DbTypePara.Clear();
        }
    }
}
