/*
 * Ceiling variant of the tile-laying template, overriding its steps to pick boundary lines, build
 * a placement frame, load families, then lay tiles and keels. Only picked curves that use one line
 * style and lie on the active view's sketch plane are kept, then split into lines. JumpView loads
 * families listed in an XML record file and returns false when that file or a listed family is
 * missing. ExistLinesResult builds tile data through the transform t from SetTransform, creates
 * the tiles, then builds keels. CreateKeels runs the main, minor and cross creators in that order,
 * then optional side keels.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using EvroVik;
using EvroVik.FineDecoration;

namespace FineDecoration.PutCeils
{
    internal partial class PutCeilTiles : PutTilesTemplate
    {
        private string familyRecordFileName;
        /// <summary>
        /// A FamilyName of this value marks records that are loaded for every model, alongside
        /// records named after the model file.
        /// </summary>
        private const string Default = "Default";
        private const string RootElementName = "FamilyRecord";
        private const string FamilyElementName = "Family";
        private const string FamilyNameElementName = "FamilyName";
        private const string FamilySymbolElementName = "FamilyTypeName";
        private const string FamilyPathElementName = "FamilyPath";
        protected override Result GetNoLinesResult()
        {
            // With face curves present the base result is used; the dialog is shown and the
            // command fails only when none exist.
            if (this.faceCaculator.FaceCurves.Any())
                return base.GetNoLinesResult();

            TaskDialog.Show("特技木方铺设", "视图中未检测到有效对象！");
            return Result.Failed;
        }

        protected override void GetCurveElementCol()
        {
            // Picked elements keep only curve elements with the named line style whose sketch
            // plane is the active view's; other picks are dropped without notice.
            this.curveEles = uiDoc.Selection.PickObjects(ObjectType.Element, new EvroVik.ClsWallAndElementSelectionFilter()).Select(o => doc.GetElement(o)).OfType<CurveElement>().Where(ce => ce.LineStyle.Name == "GLS吊顶区域线").Where(IsOnActiveSketchPlane).ToList();
        }

        private bool IsOnActiveSketchPlane(CurveElement ce)
        {
            return ce.SketchPlane == uiDoc.ActiveView.SketchPlane;
        }

        protected override void GetLineList()
        {
            lineList = curveEles.SelectMany(ce => ce.GeometryCurve.TransformToLines()).ToList();
        }

        protected override void SetTransform()
        {
            // Needs at least one line. This is the in-plane axis perpendicular to the first line,
            // negated: with normal (0,0,1) and line direction (1,0,0) the cross product is
            // (0,1,0), so pi is (0,-1,0).
            var pi = pl.Normal.CrossProduct(lineList[0].Direction).Normalize() * -1;

            t = Transform.Identity;
            // ExistLinesResult maps tile line end points through this transform, so it must be set
            // before tiles are built.
            t.BasisX = uiDoc.ActiveView.ViewDirection;
            t.BasisY = pi;
            t.BasisZ = pl.Normal;
            t.Origin = pl.Origin;
        }

        protected override bool JumpView()
        {
            InitFamilyRecordFile();
            if (!File.Exists(familyRecordFileName))
                return false;

            var dirName = Path.GetDirectoryName(doc.PathName);
            var modelName = Path.GetFileNameWithoutExtension(doc.PathName);

            InitFamilyRecordFile();

            var xEle = FamilyRecordXmlTool.LoadXmlDocumentFile(familyRecordFileName);

            // Collects the paths of every Family entry named Default or named like the model file
            // without its extension.
            var familyPath = from ele in xEle.Element(RootElementName).Elements(FamilyElementName)
                             where (ele.Element(FamilyNameElementName).Value == Default) ||
                                   (ele.Element(FamilyNameElementName).Value == modelName)
                             select ele.Element(FamilyPathElementName).Value;

            var pathArray = familyPath as string[] ?? familyPath.ToArray();
            if (!pathArray.Any())
            {
                TaskDialog.Show("任务警告", Default + " 族对应的模型名称不存在！");
                return false;
            }

            foreach (var s in pathArray)
            {
                // Record paths are relative to the model file's folder. A missing file stops the
                // loop and returns false, but families loaded earlier in the loop stay loaded.
                string string1 = Path.Combine(dirName, s);
                if (!File.Exists(string1))
                {
                    TaskDialog.Show("任务警告", string1 + " 族模型名称不存在！");
                    return false;
                }

                Family f;
                if (doc.LoadFamily(string1, out f))
                {
                    doc.Regenerate();
                    doc.AutoJoinElements();
                }
            }

            TaskDialog.Show("纹路方向设置", "指定纹路方向，左键单击指定起点，移动鼠标指定方向，左键单击完成！");

            return true;
        }

        private void InitFamilyRecordFile()
        {
            familyRecordFileName = Path.GetDirectoryName(uiDoc.Application.Application.RecordingJournalFilename) + @"\FamilyRecord.xml";
        }

        protected override Result ExistLinesResult()
        {
            var result = base.ExistLinesResult();

            // TileHeight turns the form's millimetre value into feet by dividing by 304.8, so 12
            // gives about 0.0394. TileDir here is a zero vector; the direction from the form is
            // passed to CreateTilesSymbol on its own.
            var optDatas = new TileInsOptDatas
            {
                IsPass = uiForm.IsPassSelected,
                IsOffset = uiForm.IsTileOffsetSelected,
                FamilyExtusionHeight = uiForm.FamilyExtusionHeight,
                TileHeight = (double)uiForm.NumDown_GL_Height.Value / 304.8,
                ExtralHeight = uiForm.FamilyExtralHeight,
                ExtralWidth = uiForm.FamilyExtralWidth,

                IsMultiLayer = uiForm.IsMultiLayerSelected,
                MultiLayerOption = uiForm.MultiLayerOption,
                IsDir = uiForm.IsTileDirSelected,
                TileDir = new XYZ(0, 0, 0)
            };

            // Each symbol gets its own CeilTileData sharing the same tile lines. Its line pairs
            // are mdLines mapped into the ceiling frame through t, so SetTransform must have run
            // first.
            mdSymbols.ForEach(m => m.Tile = 
            new CeilTileData()
            {
                TileLines = mdrLines,
                TileType = doc.GetElement(m.UniqueId) as FamilySymbol,

                LinePairs = (from l in mdLines select new XYZLinePair
                { FirstPoint = t.OfPoint(l.GetEndPoint(0)), SecondPoint = t.OfPoint(l.GetEndPoint(1)) }).ToArray(),

                Id = m.Id
            });

            var uiAngleList = uiForm.AngleList.ToList();
            var uiDistanceList = uiForm.DistanceList.ToList();

            // These shared lists, reached through their type names, are emptied before tile
            // creation so values from an earlier run do not carry over.
            RotateAngleInit.XAngleList.Clear();
            SetStirrupsParamTemplate.HorizontalDistance.Clear();

            PutTilesManager.CreateTilesSymbol(mdSymbols, optDatas, faceCaculator.FaceCurves, uiForm.IsDivideSelected, uiForm.IsRoomDir, uiForm.IsAddStirrup, objPlane, uiAngleList, uiDistanceList, uiForm.IsTileDirSelected ,uiForm.TileDir);
            CreateKeelsOnFace();
            
            return result;
        }

        /// <summary>
        /// Returns the highest level whose project elevation is below the point or within 0.0001 of
        /// its Z. With levels at 0, 10 and 20 and Z = 15 it gives the level at 10; a point below
        /// every level gives null.
        /// </summary>
        private Level GetCeilLevel(XYZ pointStart)
        {
            return new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>()
                .Where(l => l.ProjectElevation < pointStart.Z || l.ProjectElevation.IsAlmostEqualTo(pointStart.Z, 0.0001))
                .OrderBy(l => l.ProjectElevation)
                .LastOrDefault();
        }

        private void CreateKeels(UIPutCeilsForm uiForm, TileUIVerticalOptions tileUIOptions, XYZ pointStart, double mainOffset, UIPutCeilFormKeelData uIPutCeilFormData, Level level, MainKeelCaculator mainKeelCaculator, MinorKeelCaculator minorKeelCaculator, CrossKeelCaculator crossKeelCaculator)
        {
            // All three create datas share the point's Z as Height and the same level; each Offset
            // is mainOffset plus the form's offset for that keel kind.
            var mainKeelCreateData = new MainKeelCreateData
            {
                Height = pointStart.Z,
                Offset = mainOffset + uIPutCeilFormData.MainOffset,
                Level = level,
                IsCreateConnect = uiForm.IsCreateMainKeel,
                IsCreateDerrick = uiForm.IsCreateDerrick,
                IsCreateHook = uiForm.IsCreateHook,
                IsCreateKeel = uiForm.IsCreateMainKeel,
                ConnectPair = uiForm.MainConnectPair,
                DerrickPair = uiForm.DerrickPair,
                HookPair = uiForm.HookPair,
                KeelPair = uiForm.MainKeelPair
            };

            var minorKeelCreateData = new MinorKeelCreateData
            {
                Height = pointStart.Z,
                Offset = mainOffset + uIPutCeilFormData.MinorOffset,
                Level = level,
                IsCreateConnect = uiForm.IsCreateMinorKeel,
                IsCreateHang = uiForm.IsCreateHang,
                IsCreateMionrKeel = uiForm.IsCreateMinorKeel,
                ConnectPair = uiForm.MinorConnectPair,
                HangPair = uiForm.HangPair,
                KeelPair = uiForm.MinorKeelPair
            };

            var crossKeelCreateData = new CrossKeelCreateData
            {
                Height = pointStart.Z,
                Offset = mainOffset + uIPutCeilFormData.CrossOffset,
                Level = level,
                IsCreateInsert = uiForm.IsCreateInsert,
                IsCreateKeel = uiForm.IsCreateCrossKeel,
                InsertPair = uiForm.InsertPair,
                KeelPair = uiForm.CrossKeelPair
            };

            // Main keels also get the hook offset, a derrick top at the point's Z plus the derrick
            // height, the length parameter name recorded for the derrick family, and the derrick
            // length.
            new MainKeelCreator(mainKeelCaculator.MainKeelDatas, doc, mainKeelCreateData, uIPutCeilFormData.HookOffset, pointStart.Z + uIPutCeilFormData.DerrickHeight, FamilyRecordXmlTool.LoadLengthParaNameByFamilyName(uiForm.DerrickPair.FamilyName), uIPutCeilFormData.DerrickLength).CreateDecElements();
            new MinorKeelCreator(minorKeelCaculator.MionrKeelDatas, doc, minorKeelCreateData, uIPutCeilFormData.HangOffset).CreateDecElements();
            new CrossKeelCreator(crossKeelCaculator.CrossKeelDatas, doc, crossKeelCreateData, uIPutCeilFormData.InsertOffset).CreateDecElements();

            if (uiForm.IsCreateSide)
            {
                var sideKeelDatas = faceCaculator.GetFaceProfileList().GetOutRegionLines()
                    .Select(l => new KeelData { LocationLines = new List<Line> { l } })
                    .ToList();

                // Side keel height is measured from the level: Z 10, side offset 0.2, tile offset
                // 30 mm (about 0.098) and level elevation 8 give about 2.298.
                new SideKeelCreator(sideKeelDatas, doc, uiForm.SideKeelPair, level, pointStart.Z + uIPutCeilFormData.SideKeelOffset + tileUIOptions.TileOffset / 304.8 - level.ProjectElevation).CreateDecElements();
            }
        }
    }
}
