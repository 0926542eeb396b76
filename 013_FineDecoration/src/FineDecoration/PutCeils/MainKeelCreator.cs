/*
 * Places main keels and their fittings in the document from calculated keel records. For each
 * record, and only as the create data's flags allow, it adds one point per location line and
 * builds the keels. It then places hooks, derricks and connections as family instances turned
 * along the keel. Heights are given relative to the create data's level: keels and connections at
 * KeelHeight, hooks hookOffset above that, and derricks at derrickHeight less the level's
 * elevation. Fitting types are found by name, and a type that isn't found skips that kind of
 * fitting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using EvroVik;

namespace FineDecoration.PutCeils
{
    /// <summary>
    /// Main keels, one along each location line, with their hooks, derricks and connections.
    /// </summary>
    internal class MainKeelCreator : ConnectedKeelCreator
    {
        private readonly IEnumerable<MainKeelData> keelDatas;
        private readonly MainKeelCreateData createData;
        private readonly double hookOffset;
        private readonly double derrickHeight;
        private readonly string derrickLengthParaName;
        private readonly double derrickLength;

        /// <summary>
        /// Hooks stand hookOffset above the keel; derricks stand at derrickHeight (a model height)
        /// with derrickLength in their length parameter.
        /// </summary>
        public MainKeelCreator(IEnumerable<MainKeelData> keelDatas, Document doc, MainKeelCreateData createData, double hookOffset, double derrickHeight, string derrickLengthParaName, double derrickLength) : base(keelDatas, doc, createData)
        {
            this.keelDatas = keelDatas;
            this.createData = createData;
            this.hookOffset = hookOffset;
            this.derrickHeight = derrickHeight;
            this.derrickLengthParaName = derrickLengthParaName;
            this.derrickLength = derrickLength;
            InitKeelSymbol();
        }

        /// <summary>
        /// The keel's height above the level. For example, Height 10, a level elevation of 3 and an
        /// offset of 0.5 give 7.5.
        /// </summary>
        private double KeelHeight => createData.Height - createData.Level.Elevation + createData.Offset;

        public override void CreateDecElements()
        {
            foreach (var itemKeelData in keelDatas)
            {
                if (createData.IsCreateKeel)
                {
                    CreateInKeelDatas(itemKeelData);
                    CreateSingleKeels(itemKeelData);
                }

                if (createData.IsCreateHook)
                    CreateFittings(createData.HookPair, itemKeelData.HookDatas, KeelHeight + hookOffset, null);

                // Derricks take an absolute height less the level's elevation. A null length
                // parameter name is looked up as an empty name instead.
                if (createData.IsCreateDerrick)
                    CreateFittings(createData.DerrickPair, itemKeelData.DerrickDatas, derrickHeight - createData.Level.Elevation,
                        d => d.GetParamValue(derrickLengthParaName ?? string.Empty)?.Set(derrickLength));

                // A record may have no connection data, and then no connections are placed for it.
                if (createData.IsCreateConnect && itemKeelData.ConnectionDatas != null)
                    CreateFittings(createData.ConnectPair, itemKeelData.ConnectionDatas, KeelHeight, null);
            }
        }

        /// <summary>
        /// One point at each line's start, at the keel's height above the level, so that one keel
        /// runs along the whole line.
        /// </summary>
        protected override void CreateInKeelDatas(ConnectedKeelData itemKeelData)
        {
            // Copies the create data's offset onto the record before its points are added. Each
            // point's Elevation is Height less the level's elevation, without that offset.
            itemKeelData.Offset = createData.Offset;
            foreach (var itemLine in itemKeelData.KeelData.LocationLines)
            {
                itemKeelData.ConnectedKeelPointDatas.Add(new ConnectedKeelPointData
                {
                    LocPoint = itemLine.GetEndPoint(0),
                    Elevation = createData.Height - createData.Level.Elevation
                });
            }
        }

        /// <summary>
        /// Places the fitting type at each point, at that height above the level, turned along the keel.
        /// </summary>
        private void CreateFittings(FamilyNamePair pair, IEnumerable<PointLocData> points, double height, Action<FamilyInstance> setParams)
        {
            // When the type isn't found or there are no points, nothing is placed.
            var symbol = GetSymbolFormDoc(pair?.FamilyName, pair?.SymbolName);
            if (symbol == null || points == null) return;

            foreach (var point in points)
            {
                var fitting = doc.Create.NewFamilyInstance(point.LocPoint, symbol, createData.Level, StructuralType.NonStructural);
                // The rotation is the angle from X to the keel direction about Z, so each fitting
                // lines up with its keel. For example, a keel along Y turns its fitting by 90
                // degrees.
                new ElementUnPinner(fitting).UnPinIt().SetHeight(height).SetRotateZ(XYZ.BasisX.AngleOnPlaneTo(point.KeelDir, XYZ.BasisZ));
                fitting.GetParamValue(BuiltInParameter.SCHEDULE_LEVEL_PARAM).SetValue(createData.Level.Id);
                setParams?.Invoke(fitting);
            }
        }

        protected override string GetConnectionSymbolName()
        {
            return createData.ConnectPair?.SymbolName;
        }

        protected override string GetInKeelDataFamilyName()
        {
            // The in-keel point family is the hook family, and the connection offset below is the
            // hook offset.
            return createData.HookPair?.FamilyName;
        }

        protected override double GetConnectionOffset()
        {
            return hookOffset;
        }

        protected override string GetKeelSymbolName()
        {
            return createData.KeelPair?.SymbolName;
        }

        protected override string GetKeelFamilyName()
        {
            return createData.KeelPair?.FamilyName;
        }
    }
}
