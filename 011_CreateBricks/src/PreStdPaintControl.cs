/*
 * Keeps Revit view elements and a SourceGrid table in step with m_GeoBrickMap, which maps string
 * keys to brick groups. Each group's revitIdList records the regions, types, curves, dimensions
 * and views made for it, so a later rebuild can find and delete them. Revit edits run inside
 * transactions, several opened on the active view or, when that view is read-only, on the render
 * view. Grid rows are found through omgrid.GetRow with the same keys, and a row's action button
 * and colours follow the save mode, the activity mode and the row's status cells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells.Views;
using DevAge.Drawing;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Windows;
using EvroVik;

namespace CreateBricks
{
    public partial class PreStdPaintControl : PrePaintControl
    {
        /// <summary>
        /// Keys whose groups refreshVBrick rebuilds; the same list then goes to
        /// m_Overlap.RefreshOverlap, so both steps work on one set of keys.
        /// </summary>
        private List<string> m_ChangeKeyList;
        // 刷新三维矢量图左砖
        public void refreshVBrick()
        {
            // 在Revit更新多边形，为了方便使用按实例的模式刷新，也可以按Key值刷新
            using (Transaction _trans = m_Doc.Doc.ActiveView.IsReadOnly ? m_Doc.Doc.View(m_Doc.Axis.RenderView).Transaction("刷新砖块组件") : m_Doc.Doc.ActiveView.Transaction("刷新砖块组件"))
            {
                // The using statement above takes the active view's transaction unless that view
                // is read-only, and the render view's otherwise; every delete and create below
                // sits inside this one Start and Commit.
                _trans.Start();
                // Each changed key is rebuilt from scratch: its recorded elements are deleted
                // first, then new ones are created from brickFaces.
                foreach (var keyValue in this.m_ChangeKeyList)
                {
                    foreach (var revitId in this.m_GeoBrickMap[keyValue].revitIdList)
                    {
                        // GetElement gives null for an id whose element no longer exists, so such
                        // ids are skipped rather than deleted.
                        Element _oldElement = m_Doc.Doc.GetElement(revitId);
                        if (_oldElement != null)
                            m_Doc.Doc.ActiveView.Delete(_oldElement.Id);
                    }
                    // After ClearRegion the group's region element is greyed through an override,
                    // before the new coloured faces are drawn.
                    this.m_GeoBrickMap[keyValue].ClearRegion();
                    m_Doc.Doc.ActiveView.GetElement(m_GeoBrickMap[keyValue].regionId).setOverride(ColorsForRvtCON.COLOR_GREY, RevitElementTypeEN.FILLEDREGION);
                    // One polygon yields three tracked elements: a filled region, a duplicated
                    // filled region type named after that region's id, and a detail curve array,
                    // all appended to revitIdList so the next rebuild deletes them too.
                    foreach (var polygon in this.m_GeoBrickMap[keyValue].brickFaces)
                    {
                        // The region and its detail curves are both made in the render view from
                        // the same polygon, so the outline follows the filled face.
                        FilledRegion _rg= Revit.CreateFaceFromPolygon(polygon, m_Doc.Doc.View(m_Doc.Axis.RenderView));
                        DetailCurveArray _detailCurves = Geom.GetDetailCurveArrayFromXyzPolygon(polygon, m_Doc.Doc.View(m_Doc.Axis.RenderView));
                        this.m_GeoBrickMap[keyValue].revitIdList.Add(_rg.Id);
                        // The duplicated type must be the last id in revitIdList at this point:
                        // setting its background pattern and the region's ChangeTypeId both fetch
                        // it with Last(), so the curve id may only be appended after them.
                        this.m_GeoBrickMap[keyValue].revitIdList.Add(m_Doc.Doc.View(m_Doc.Axis.RenderView).FilledRegionType.Duplicate("FilledRegionType_" + _rg.Id).Id);
                        (m_Doc.Doc.View(m_Doc.Axis.RenderView).GetElement(this.m_GeoBrickMap[keyValue].revitIdList.Last()) as FilledRegionType).SetBackground(FillPatternElement.GetFillPatternElementByName(m_Doc.Doc, FillPatternTarget.Drafting, RevitRS.RS_FILLPATTERN_WELLAVAN1_NAME).Id);
                        // The projection fill colour comes from the group's unit colour, so every
                        // face of one group shows the same colour.
                        this.m_Doc.Doc.View(m_Doc.Axis.RenderView).SetElementOverrides(_rg.Id, new OverrideGraphicSettings().SetProjectionFillColor(this.m_GeoBrickMap[keyValue].curUnit.typeColorValue.ColorToColorRef()));
                        _rg.ChangeTypeId(this.m_Doc.Doc.GetElement(this.m_GeoBrickMap[keyValue].revitIdList.Last()).Id);
                        this.m_GeoBrickMap[keyValue].revitIdList.Add(m_CurView.View.NewDetailCurveArray(_detailCurves).Id);
                        //复位编辑审核状态
                        this.m_GeoBrickMap[keyValue].isAdjust = false;
                    }
                }
                // The commit comes before the overlap refresh, so RefreshOverlap runs with the
                // rebuilt elements already in the document.
                _trans.Commit();
            }
            m_Overlap.RefreshOverlap(m_ChangeKeyList);
        }

        // 获取图量数据
        public string getStdKeyByKey(string key)
        {
            // Any exception, such as a key with fewer than three '-' parts so that _items[2] is
            // out of range, returns the key unchanged.
            try
            {
                // _items[2] is the third '-' part, the segment that carries the type name; e.g.
                // "1-0-A" gives "A".
                string[] _items = key.Split('-');
                // Rules are tried in list order and the first one that matches decides the result;
                // if none matches, the key is returned as given.
                foreach (var unit in m_StdBrickModel.m_RuleList)
                {
                    // The first else below pairs with the inner if and the second with this
                    // language test, so the Chinese branch maps short names to full names plus '砖'
                    // and the other branch maps full names to short names.
                    if (this.m_LangType == LanguageEnum.Chinese)
                        if (unit.typeShortName == _items[2])
                        {
                            // Replace swaps every occurrence of the third part in the key; e.g.
                            // key "1-0-A" with short name "A" and full name "X" gives "1-0-X砖".
                            return key.Replace(_items[2], unit.typeFullName + "砖");
                        }
                        else
                        {
                            // Split('砖').First() takes the text before the first '砖', so a key
                            // already in long form, e.g. "1-0-X砖" with full name "X", matches and
                            // loses its last character to give "1-0-X".
                            if (unit.typeFullName == _items[2].Split('砖').First())
                            {
                                return key.Remove(key.Length - 1, 1);
                            }
                            else if (key.Length == 2 && (unit.typeFullName + "砖") == key)
                            {
                                return "1-0-0";
                            }
                        }
                    else
                    {
                        // In the other language a full name in the third part becomes the short
                        // name, e.g. "1-0-X" with full name "X" and short name "A" gives "1-0-A".
                        if (unit.typeFullName == _items[2])
                        {
                            return key.Replace(_items[2], unit.typeShortName);
                        }
                        else
                        {
                            // Here the key's first character is compared with the short name and,
                            // on a match, the key's last character is dropped.
                            if (unit.typeShortName == key.ToCharArray().First().ToString())
                            {
                                return key.Remove(key.Length - 1, 1);
                            }
                            else if (key.Length == 2 && key == "0-0-" + key.ToCharArray().First().ToString())
                            {
                                return "1-0-0";
                            }
                        }
                    }
                }
                return key;

            }
            catch
            {
                return key;
            }

        }

        // 聚焦图层，不刷新表单
        public void focusOnBrickListNoFresh(List<string> keyList)
        {
            // Two transactions run in a row: the first hides every element of each listed key in
            // the render view, the second unhides all members of any union group that holds a
            // listed key. Listed keys inside a group thus end up visible with their group, while
            // listed keys in no group stay hidden.
            using (Transaction _trans = m_Doc.Doc.View(m_Doc.Axis.PreView).Transaction("set invisible"))
            {
                _trans.Start();
                // 遍历创建Brick的多边形，并存储记录
                foreach (string key in keyList)
                {

                    foreach (var revitId in this.m_GeoBrickMap[key].revitIdList)
                    {
                        // CanBeHidden is checked first, since HideElements does not take elements
                        // the view cannot hide; each id is hidden on its own.
                        if (m_Doc.Doc.View(m_Doc.Axis.RenderView).CanBeHidden(revitId))
                            m_Doc.Doc.View(m_Doc.Axis.RenderView).HideElements(new List<ElementId> { revitId });
                    }
                }
                _trans.Commit();
            }

            using (Transaction _trans = m_Doc.Doc.View(m_Doc.Axis.PreView).Transaction("set Visible"))
            {
                _trans.Start();
                foreach (var keyS in m_UnionKeyGroups)
                {
                    // A group qualifies when any key of keyList appears in it; e.g. keyList {"b"}
                    // and group {"a","b"} unhide the elements of both "a" and "b".
                    if (keyList.Exists(s => keyS.Contains(s)))
                    {
                        foreach (var key in keyS)
                        {
                            foreach (var revitId in this.m_GeoBrickMap[key].revitIdList)
                            {
                                // Only ids that are hidden are passed to UnhideElements.
                                if (m_Doc.Doc.View(m_Doc.Axis.RenderView).IsHidden(revitId))
                                    m_Doc.Doc.View(m_Doc.Axis.RenderView).UnhideElements(new List<ElementId> { revitId });
                            }
                        }
                    }
                }
                _trans.Commit();
            }
        }

        // 实体显示中focus到具体关注列上
        public void focusOnGridRow(string stdKey)
        {
            // An empty key leaves the selection and the button value as they are, but the button
            // is still repainted at the end.
            if (stdKey != string.Empty)
            {
                // 获取选择列号
                SourceGrid.Selection.RowSelection _rowSelection = m_GridContentControl.grid.Selection as SourceGrid.Selection.RowSelection;
                // The row is found by key in omgrid and marked selected in the grid's row
                // selection.
                int row = m_GridContentControl.omgrid.GetRow(stdKey);
                _rowSelection.SelectRow(row, true);
                m_GridContentControl.grid.Selection = _rowSelection;
                // Rows up to 5 are left where they are; further down, the grid scrolls so the last
                // selected row index becomes the scroll position, e.g. selecting row 12 alone
                // gives VScrollPos 12.
                if (row > 5)
                {
                    m_GridContentControl.grid.VScrollPos = m_GridContentControl.omgrid.Selection.GetSelectionRegion().GetRowsIndex().Last();
                }

                // The four status flags compare a column's text with fixed strings; a cell whose
                // value is not a string gives null through 'as' and reads as false.
                bool _isFilled = m_GridContentControl.omgrid[row, (int)DocumentCheckerEN.HEADER3].Value as string == RevitRS.RS_SOLIDFILL_FILL;
                bool _isReject = m_GridContentControl.omgrid[row, (int)DocumentCheckerEN.HEADER5].Value as string == RevitRS.RS_PASS;
                bool _isCheckedOut = m_GridContentControl.omgrid[row, (int)DocumentCheckerEN.HEADER4].Value as string == RevitRS.RS_PASS;
                bool _isAdjusted = m_GridContentControl.omgrid[row, (int)DocumentCheckerEN.HEADER6].Value as string == RevitRS.RS_PASS;
                // Only a row whose button cell is still empty gets a button chosen; in file save
                // mode with PRESTRDMOD the choice is delete or grey delete.
                if (m_GridContentControl.omgrid[row, (int)GridHeaderEN.GRIDVIEW_BUTTONS].Value as string == string.Empty && m_SaveMode == SaveModeEN.FILE && m_ActivityMode == ActivityModeEN.PRESTRDMOD)
                {
                    // Delete is offered only for a filled row that is neither rejected nor checked
                    // out.
                    if (_isFilled && _isReject == false && _isCheckedOut == false)
                    {
                        m_GridContentControl.omgrid[row, (int)GridHeaderEN.GRIDVIEW_BUTTONS].Value = RevitRS.RS_DELETE_BUTTON;
                        m_GridRenderer.button3D_5c5.Visibility = true;
                    }
                    else
                    {
                        // A row that fails the test is changed only when its button cell uses the
                        // grncvw view; other rows keep their empty value.
                        if (m_GridContentControl.omgrid[row, (int)GridHeaderEN.GRIDVIEW_BUTTONS].View == m_GridRenderer.grncvw)
                        {
                            m_GridContentControl.omgrid[row, (int)GridHeaderEN.GRIDVIEW_BUTTONS].Value = RevitRS.RS_DELETE_GRAY_BUTTON;
                            m_GridRenderer.button3D_5c5.Visibility = false;
                        }
                    }
                }
                // This block needs cloud save mode while the block above needs file mode, so for
                // one row at most one of them runs.
                if (m_GridContentControl.omgrid[row, (int)GridHeaderEN.GRIDVIEW_BUTTONS].Value as string == string.Empty && m_SaveMode == SaveModeEN.CLOUD && m_ActivityMode == ActivityModeEN.CRDPRPMOD)
                {
                    if (_isFilled && _isReject == false && _isCheckedOut == false)
                    {
                        m_GridContentControl.omgrid[row, (int)GridHeaderEN.GRIDVIEW_BUTTONS].Value = RevitRS.RS_DELETE_BUTTON;
                        m_GridRenderer.button3D_5c5.Visibility = true;
                    }
                    else if (_isCheckedOut && _isAdjusted == false)
                    {
                        // A checked-out row gets edit until it is marked adjusted, and duty after
                        // that.
                        m_GridContentControl.omgrid[row, (int)GridHeaderEN.GRIDVIEW_BUTTONS].Value = RevitRS.RS_EDIT_BUTTON;
                        m_GridRenderer.button3D_5c5.Visibility = true;
                    }
                    else if (_isCheckedOut && _isAdjusted == true)
                    {
                        m_GridContentControl.omgrid[row, (int)GridHeaderEN.GRIDVIEW_BUTTONS].Value = RevitRS.RS_DUTY_BUTTON;
                        m_GridRenderer.button3D_5c5.Visibility = true;
                    }
                    else
                    {
                        if (m_GridContentControl.omgrid[row, (int)GridHeaderEN.GRIDVIEW_BUTTONS].View == m_GridRenderer.grncvw)
                        {
                            m_GridContentControl.omgrid[row, (int)GridHeaderEN.GRIDVIEW_BUTTONS].Value = RevitRS.RS_DELETE_GRAY_BUTTON;
                            m_GridRenderer.button3D_5c5.Visibility = false;
                        }
                    }
                }
                // The button text always copies the row's current button value, whether or not a
                // branch above changed it.
                m_GridRenderer.button3D_5c5.Text = m_GridContentControl.omgrid[row, (int)GridHeaderEN.GRIDVIEW_BUTTONS].Value as string;
            }
            m_GridRenderer.button3D_5c5.Refresh();
        }

        // 对砖块的具体的选择的尺寸进行枚举
        public void dimensionBrick(string key)
        {
            // No-brick keys and corner groups get no dimension; for other keys every created line,
            // dimension and view id goes into revitIdList so refreshVBrick can delete them later.
            if (!key.Contains("<无砖-NoBrick>") && !this.m_GeoBrickMap[key].isCornerData)
            {
                // 加入参照线
                using (Transaction _trans = m_Doc.Doc.View(m_Doc.Axis.PreView).Transaction("fresh3D"))
                {
                    ReferenceArray _refs = new ReferenceArray();
                    FilteredElementCollector _fs = new FilteredElementCollector(m_Doc.Doc).OfCategory(BuiltInCategory.OST_FillPatterns).OfClass(typeof(FillPatternElement));
                    Line horLine1, horLine2;
                    _trans.Start();
                    // Both branches build the same two lines: horLine1 runs from the first
                    // bottom-face point to the first top-face point, and horLine2 from that same
                    // start to the last top-face point.
                    if (this.m_CurViewDirection == DirectionType.SOURTH)
                    {
                        horLine1 = Line.CreateBound(new XYZ(this.m_GeoBrickMap[key].outBox.bottomFace.First().X,
                                                this.m_GeoBrickMap[key].outBox.bottomFace.First().Y,
                                                this.m_GeoBrickMap[key].outBox.bottomFace.First().Z), new XYZ(this.m_GeoBrickMap[key].outBox.topFace.First().X,
                                                this.m_GeoBrickMap[key].outBox.topFace.First().Y,
                                                this.m_GeoBrickMap[key].outBox.topFace.First().Z));
                        horLine2 = Line.CreateBound(new XYZ(this.m_GeoBrickMap[key].outBox.bottomFace.First().X,
                                                this.m_GeoBrickMap[key].outBox.bottomFace.First().Y,
                                                this.m_GeoBrickMap[key].outBox.bottomFace.First().Z), new XYZ(this.m_GeoBrickMap[key].outBox.topFace.Last().X,
                                                this.m_GeoBrickMap[key].outBox.topFace.Last().Y,
                                                this.m_GeoBrickMap[key].outBox.topFace.Last().Z));
                    }
                    else
                    {
                        horLine1 = Line.CreateBound(new XYZ(this.m_GeoBrickMap[key].outBox.bottomFace.First().X,
                                                this.m_GeoBrickMap[key].outBox.bottomFace.First().Y,
                                                this.m_GeoBrickMap[key].outBox.bottomFace.First().Z), new XYZ(this.m_GeoBrickMap[key].outBox.topFace.First().X,
                                                this.m_GeoBrickMap[key].outBox.topFace.First().Y,
                                                this.m_GeoBrickMap[key].outBox.topFace.First().Z));
                        horLine2 = Line.CreateBound(new XYZ(this.m_GeoBrickMap[key].outBox.bottomFace.First().X,
                                                this.m_GeoBrickMap[key].outBox.bottomFace.First().Y,
                                                this.m_GeoBrickMap[key].outBox.bottomFace.First().Z), new XYZ(this.m_GeoBrickMap[key].outBox.topFace.Last().X,
                                                this.m_GeoBrickMap[key].outBox.topFace.Last().Y,
                                                this.m_GeoBrickMap[key].outBox.topFace.Last().Z));
                    }
                    // Each line becomes a model curve whose id is tracked with the group's other
                    // elements.
                    ModelCurve _line1 = m_Doc.Doc.ActiveView.Document.Create.NewModelCurve(horLine1, m_Doc.Doc.GetElement(new ElementId(BuiltInCategory.OST_Lines)).View(m_Doc.Axis.RenderView));
                    this.m_GeoBrickMap[key].revitIdList.Add(_line1.Id);
                    ModelCurve _line2 = m_Doc.Doc.ActiveView.Document.Create.NewModelCurve(horLine2, m_Doc.Doc.GetElement(new ElementId(BuiltInCategory.OST_Lines)).View(m_Doc.Axis.RenderView));
                    this.m_GeoBrickMap[key].revitIdList.Add(_line2.Id);
                    // One true entry is added to m_IsReferenceList for each key dimensioned here.
                    m_IsReferenceList.Add(true);
                    // The dimension measures between the start point of the first line and the end point of the second.
                    _refs.Append(_line1.GeometryCurve.GetEndPointReference(0));
                    _refs.Append(_line2.GeometryCurve.GetEndPointReference(1));
                    // The view base point sits a quarter of the way up the box, at X and Y zero;
                    // e.g. bottom Z 2 and top Z 6 give Z 3.
                    XYZ _dimensionPoint = new XYZ(0.0, 0.0, (this.m_GeoBrickMap[key].outBox.topFace.First().Z - this.m_GeoBrickMap[key].outBox.bottomFace.First().Z) * 0.25 + this.m_GeoBrickMap[key].outBox.bottomFace.First().Z);
                    // Only south and north views get a dimension, placed on a vertical line at the
                    // X of the left point's third world point scaled by RS_INCH, negated for south
                    // and as is for north; any other direction commits with no dimension.
                    if (this.m_CurViewDirection == DirectionType.SOURTH)
                    {
                        Line _dimensionLine = Line.CreateBound(new XYZ(-this.m_LeftPoint.WorldPointList[2].X * RevitRS.RS_INCH, 0.0, this.m_GeoBrickMap[key].outBox.bottomFace.First().Z)
                                                               , new XYZ(-this.m_LeftPoint.WorldPointList[2].X * RevitRS.RS_INCH, 0.0, this.m_GeoBrickMap[key].outBox.topFace.First().Z));
                        Dimension dimension = m_Doc.Doc.ActiveView.Document.Create.NewDimension(m_Doc.Doc.ActiveView,
                                                                                         _dimensionLine,
                                                                                         _refs);
                        this.m_GeoBrickMap[key].revitIdList.Add(dimension.Id);
                    }
                    if (this.m_CurViewDirection == DirectionType.NORTH)
                    {
                        Line _dimensionLine = Line.CreateBound(new XYZ(this.m_LeftPoint.WorldPointList[2].X * RevitRS.RS_INCH, 0.0, this.m_GeoBrickMap[key].outBox.bottomFace.First().Z)
                                                               , new XYZ(this.m_LeftPoint.WorldPointList[2].X * RevitRS.RS_INCH, 0.0, this.m_GeoBrickMap[key].outBox.topFace.First().Z));
                        Dimension dimension = m_Doc.Doc.ActiveView.Document.Create.NewDimension(m_Doc.Doc.ActiveView,
                                                                                         _dimensionLine,
                                                                                         _refs);
                        this.m_GeoBrickMap[key].revitIdList.Add(dimension.Id);
                    }
                    // The commit comes before GenerateViewBase, so the view is generated outside
                    // this transaction.
                    _trans.Commit();
                    // The print box is widened by 0.0099 along BasisY at both ends, and the scale
                    // is m_ScaleFactor / 1000 × 30.48, e.g. 100 gives 3.048.
                    this.m_GeoBrickMap[key].dimensionView = m_Doc.Doc.ActiveView.GenerateViewBase(m_TransformAxis,
                                                                                         this.m_GeoBrickMap[key].outBox.printBox.First() - 0.0099 * TransformMatrix.Identity.Inverse.BasisY,
                                                                                         this.m_GeoBrickMap[key].outBox.printBox.Last() + 0.0099 * TransformMatrix.Identity.Inverse.BasisY,
                                                                                         this.m_ScaleFactor / 1000.0 * 30.48,
                                                                                         _dimensionPoint,
                                                                                         this.m_GeoBrickMap[key].printSize,
                                                                                         RevitRS.RS_BRICKELE_BUILDER);
                    // 进行增加标注数据
                    this.m_GeoBrickMap[key].revitIdList.Add(this.m_GeoBrickMap[key].dimensionView.Id);
                    // The generated view and its dimensions are tracked as well, so a rebuild of
                    // the group removes them with the rest.
                    this.m_GeoBrickMap[key].revitIdList.AddRange(this.m_GeoBrickMap[key].dimensionView.GetDimensionIds());
                    this.m_GeoBrickMap[key].dimensionView.ShowNonModelCurves();
                }
            }

        }
        // 重载点击替换准备状态
        public override void dbClickActive(XYZ point)
        {
            using (Transaction _trans = m_Doc.Doc.ActiveView.IsReadOnly ? m_Doc.Doc.View(m_Doc.Axis.RenderView).Transaction("设置替换状态") : m_Doc.Doc.ActiveView.Transaction("设置替换状态"))
            {
                _trans.Start();
                // Each group's box is tested against the point; a hit flips isAdjust, sets the
                // row's button to edit when adjusting and to delete otherwise, and switches the
                // region fill between the highlight and the normal colour.
                foreach (var keyValue in m_GeoBrickMap)
                {
                    // The point must lie in the box from printBox to printBox plus printSize on
                    // all three axes, edges included; e.g. printBox (0,0,0), printSize (2,1,3) and
                    // point (2,0.5,3) count as inside.
                    if (keyValue.Value.outBox.printBox.X <= point.X &&
                        keyValue.Value.outBox.printBox.Y <= point.Y &&
                        keyValue.Value.outBox.printBox.Z <= point.Z &&
                        point.X <= keyValue.Value.outBox.printBox.X + keyValue.Value.outBox.printSize.X &&
                        point.Y <= keyValue.Value.outBox.printBox.Y + keyValue.Value.outBox.printSize.Y &&
                        point.Z <= keyValue.Value.outBox.printBox.Z + keyValue.Value.outBox.printSize.Z)
                    {
                        // 进入具体修变状态
                        keyValue.Value.isAdjust = !keyValue.Value.isAdjust;
                        // 在根据不同的设置，栏路或者是实体，已经点击了或者没有点击。
                        m_PreInitial.grid.GetCell(m_PreInitial.omgrid.GetRow(keyValue.Key), (int)GridHeaderEN.GRIDVIEW_BUTTONS).Value = keyValue.Value.isAdjust ? RevitRS.RS_EDIT_BUTTON : RevitRS.RS_DELETE_BUTTON;
                        // 高亮状态的选中，此处切换适当的颜色即可，利用了还没有考虑RGB颜色，所以需要类似于0x000000ff,0x00999999组合
                        if (keyValue.Value.isAdjust)
                            m_Doc.Doc.View(m_Doc.Axis.RenderView).SetElementOverrides(keyValue.Value.regionId, false, keyValue.Value.curUnit.typeColorValue.ColorHighlightToColorRef());
                        else
                            m_Doc.Doc.View(m_Doc.Axis.RenderView).SetElementOverrides(keyValue.Value.regionId, false, keyValue.Value.curUnit.typeColorValue.ColorToColorRef());

                        // Only the first group whose box holds the point is toggled, in the map's
                        // enumeration order, even where boxes overlap; a point outside every box
                        // changes nothing.
                        break;
                    }
                }
                _trans.Commit();
            }
        }
        // 刷新列表栏
        public override void refreshGrid()
        {
            // 加入具体的 (once: the key column is the hidden one, so a later refresh keeps the columns where they are)
            if (m_PreInitial.omgrid.Columns.Count <= (int)GridHeaderEN.GRIDVIEW_KEYNAME || m_PreInitial.omgrid.Columns[(int)GridHeaderEN.GRIDVIEW_KEYNAME].Visible)
                m_PreInitial.omgrid.Columns.Insert((int)GridHeaderEN.GRIDVIEW_KEYNAME, typeof(string), FreezeBehavior.Scrollable);
            // The key-name column is hidden here in omgrid and again below in grid.
            m_PreInitial.omgrid.Columns[(int)GridHeaderEN.GRIDVIEW_KEYNAME].Visible = false;
            this.m_GridRenderer.virheader.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // The header back colour is derived from its current colour and the text colour from
            // the new back colour, so these two lines must stay in this order.
            this.m_GridRenderer.virheader.BackColor = SourceGrid.DevAgeTools.AccordButton.SystemColor(this.m_GridRenderer.virheader.BackColor, 80);
            this.m_GridRenderer.virheader.ForeColor = SourceGrid.DevAgeTools.AccordButton.MonoColor(this.m_GridRenderer.virheader.BackColor);
            this.m_GridRenderer.virheader.Border = DevAge.Drawing.RectangleBorder.NoBorderNoFill;
            // Rows are sorted first by an order BrickStdKeyOrder.Update builds from each key's
            // unit; the CustomSort with BrickStdCompare below runs after it.
            m_PreInitial.grid.CustomSort(BrickStdKeyOrder.Update(this.m_GeoBrickMap.ToDictionary(g => g.Key, g => g.Value.curUnit)));
            m_PreInitial.grid.Columns[(int)GridHeaderEN.GRIDVIEW_KEYNAME].Visible = false;
            // 引入新的图元排序标签,初始化为按Key值排序
            m_PreInitial.grid.CustomSort(new BrickStdCompare());
            // 增加了处于初始化和持续性的功能的点击性问题
            if (m_PreInitial.omgrid.Rows.Count < 2)
            {
                // With fewer than two rows the input box becomes a drawn confirm button; otherwise
                // it shows a plain regenerate button.
                this.m_GridContentControl.textBox_input1.Text = RevitRS.RS_COMFIRM_BUTTON;
                // Masking with 0x00ffffff and OR-ing 255 << 24 keeps the RGB of GridColor.DEFAULT
                // and forces full opacity, e.g. 0x80112233 becomes 0xFF112233.
                this.m_GridContentControl.textBox_input1.BackColor = System.Drawing.Color.FromArgb((GridColor.DEFAULT & 0x00ffffff) | ((byte)255 << 24));
                this.m_GridContentControl.textBox_input1.Refresh();
                // The bitmap exceeds the box by 14 text offsets in width and 4 in height; e.g. an
                // offset of 2 on a 100×20 box gives 128×28.
                System.Drawing.Size _buttonSize = new System.Drawing.Size((int)this.m_GridContentControl.textBox_input1.Width + RevitRS.RS_TEXTOFFSET * 14, (int)this.m_GridContentControl.textBox_input1.Height + RevitRS.RS_TEXTOFFSET * 4);
                System.Drawing.Image _img = new System.Drawing.Bitmap(_buttonSize.Width, _buttonSize.Height);
                System.Drawing.Graphics _g = System.Drawing.Graphics.FromImage(_img);
                // 设置文字显示质量
                _g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                _g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                _g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                _g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                // 设置文字模式为不绕行（这个模式文字只会在一行，只会显示一行），否则文字水平对齐方式会出现异常
                System.Drawing.StringFormat _format = new System.Drawing.StringFormat();
                _format.FormatFlags = System.Drawing.StringFormatFlags.NoWrap | System.Drawing.StringFormatFlags.NoClip;
                _format.LineAlignment = System.Drawing.StringAlignment.Center;
                _format.Alignment = System.Drawing.StringAlignment.Center;
                // The fill uses a shifted variant of the back colour; the border below is drawn
                // one pixel in from width and height so its right and bottom edges stay inside the
                // bitmap.
                _g.FillRectangle(SourceGrid.DevAgeTools.AccordButton.SystemColor(this.m_GridContentControl.textBox_input1.BackColor, 0x15f).ToSolidBrush(), 0, 0, _buttonSize.Width, _buttonSize.Height);
                _g.DrawRectangle(SourceGrid.DevAgeTools.AccordButton.SystemColor(this.m_GridContentControl.textBox_input1.BackColor, 0x55f).ToPen(1), 0, 0, _buttonSize.Width - 1, _buttonSize.Height - 1);
                // The box takes both the bitmap and its size, so the control grows to the drawn
                // button.
                this.m_GridContentControl.textBox_input1.Image = _img;
                this.m_GridContentControl.textBox_input1.Size = _buttonSize;
                // Only the Graphics is disposed; the bitmap stays in use as the box's image.
                _g.Dispose();
            }
            else
            {
                // The image is cleared first so the regenerate state shows no drawn button; the
                // width grows by two text offsets from its current value and the height is kept.
                this.m_GridContentControl.textBox_input1.Image = null;
                this.m_GridContentControl.textBox_input1.BackColor = System.Drawing.Color.FromArgb((GridColor.HEADER & 0x00ffffff) | ((byte)255 << 24));
                this.m_GridContentControl.textBox_input1.Text = RevitRS.RS_REGENERATE_BUTTON;
                this.m_GridContentControl.textBox_input1.Refresh();
                System.Drawing.Size _buttonSize = new System.Drawing.Size(this.m_GridContentControl.textBox_input1.Size.Width + RevitRS.RS_TEXTOFFSET * 2, this.m_GridContentControl.textBox_input1.Size.Height);
                this.m_GridContentControl.textBox_input1.Size = _buttonSize;
            }
            // For each group a row of values is built: the standard id only in cloud mode, the
            // four size fields parsed as integers and shown as is in English or divided by
            // RS_INCH_MM otherwise, with unparsable text passed through, and the button and status
            // entries picked from save mode, activity mode and isVisited.
            foreach (var keyValue in this.m_GeoBrickMap)
            {
                // 获取标准信息
                string[] _cellValue = new string[] {(this.m_SaveMode==SaveModeEN.FILE) ? string.Empty : keyValue.Value.stdUnitInfo.stdBrickId,                                                    //BS-00482
                                                    string.Empty,                                                                                                                       //0
                                                    keyValue.Value.stdUnitInfo.stdBrickType,                                                                                            //0 or 1
                                                    int.TryParse(keyValue.Value.stdUnitInfo.stdBrickHight,out int hi)? (m_LangType==LanguageEnum.English) ?hi.ToString():(hi/RevitRS.RS_INCH_MM).ToString():keyValue.Value.stdUnitInfo.stdBrickHight ,//i.e., 254
                                                    int.TryParse(keyValue.Value.stdUnitInfo.stdBrickDouble,out int doubleW)? (m_LangType==LanguageEnum.English) ?doubleW.ToString():(doubleW/RevitRS.RS_INCH_MM).ToString():keyValue.Value.stdUnitInfo.stdBrickDouble,//i.e., 115
                                                    int.TryParse(keyValue.Value.stdUnitInfo.stdBrickWidth,out int singleW)? (m_LangType==LanguageEnum.English) ?singleW.ToString():(singleW/RevitRS.RS_INCH_MM).ToString():keyValue.Value.stdUnitInfo.stdBrickWidth,    //i.e., 53
                                                    int.TryParse(keyValue.Value.stdUnitInfo.stdBrickSidenum,out int sideNum)? (m_LangType==LanguageEnum.English) ?sideNum.ToString():(sideNum/RevitRS.RS_INCH_MM).ToString():keyValue.Value.stdUnitInfo.stdBrickSidenum,	//i.e., 2
                                                    string.Empty,                                                                                                                       //0
                                                    string.Empty,                                                                                                                       //BS-0045A
                                                    string.Empty,                                                                                                                       //BS-00456
                                                    "---",                                                                                                                              //---
                                                    (this.m_SaveMode==SaveModeEN.FILE)? RevitRS.RS_FILL:RevitRS.RS_FILL,                                                                 //Creat Or Delete Simple Brick
                                                    (this.m_SaveMode==SaveModeEN.FILE)? RevitRS.RS_VIEW_BUTTON:((this.m_SaveMode==SaveModeEN.CLOUD&& this.m_TeamActivityType==TeamActivityTypeEN.CHECK) || m_ActivityMode != ActivityModeEN.CRDPRPMOD)? RevitRS.RS_VIEW_BUTTON:RevitRS.RS_CHECK_BUTTON,
                                                    keyValue.Key,
                                                    (this.m_SaveMode==SaveModeEN.FILE && m_ActivityMode == ActivityModeEN.PRESTRDMOD)? RevitRS.RS_DELETE_BUTTON:
                                                    (this.m_SaveMode==SaveModeEN.CLOUD && m_ActivityMode == ActivityModeEN.CRDPRPMOD &&!keyValue.Value.isVisited) ? RevitRS.RS_REJECT: RevitRS.RS_PASS,
                                                    (m_SaveMode==SaveModeEN.CLOUD && m_ActivityMode == ActivityModeEN.CRDPRPMOD) ?RevitRS.RS_CHECK_TIMES:string.Empty,
                                                    string.Empty
                };

                // One view is set per entry of _cellValue: a cell in the group's type colour
                // unless that colour is black, which gets the text colour; outside CRDPRPMOD the
                // HEADER3 column takes omredview instead.
                for (int cellIndex = 0; cellIndex < _cellValue.Length; cellIndex++)
                    if (keyValue.Value.stdUnitInfo.typeColor != ColorsForRvtCON.COLOR_BLACK)
                    {
                        if (cellIndex != (int)DocumentCheckerEN.HEADER3 || m_ActivityMode == ActivityModeEN.CRDPRPMOD)
                            this.m_GridRenderer.omgrid[ResultRequest.Result, cellIndex].View = new SourceGrid.Cells.Views.Cell { BackColor = keyValue.Value.stdUnitInfo.typeColor.ColorToColor() };
                        else
                            this.m_GridRenderer.omgrid[ResultRequest.Result, cellIndex].View = m_GridRenderer.omredview;
                    }
                    else
                        this.m_GridRenderer.omgrid[ResultRequest.Result, cellIndex].View = new SourceGrid.Cells.Views.Cell { BackColor = RevitRS.RS_TEXTCORLOR.ConvertFromString() };

                // Any save mode other than file is passed as cloud, so the column list depends
                // only on file versus cloud and on the activity mode.
                foreach (ColumnInfo info in RSConstRef.GetGridColumns(m_SaveMode==SaveModeEN.FILE? SaveModeEN.FILE:SaveModeEN.CLOUD,m_ActivityMode))
                {
                    if (info.type == typeof(SourceGrid.Cells.Button))
                    {
                        SourceGrid.Cells.Button _stdCell = ResultRequest.Result.ToCell().GetCell(info.caption) as SourceGrid.Cells.Button;
                        // Button click handlers are detached before being attached, so repeated
                        // refreshes keep a single handler.
                        _stdCell.Click -= info.Handler;
                        _stdCell.Click += info.Handler;
                    }
                }
            }
            // Multi-selection is enabled with column selection off, and the 3D look is applied
            // last, after all cells and views are set.
            this.m_PreInitial.grid.Selection.EnableMultiSelection = true;
            m_PreInitial.omgrid.AllowDrop = false;
            m_PreInitial.grid.Selection.ColumnSelectionMode = SourceGrid.Selection.ColumnSelectionMode.None;
            @SourceGridTools.ConvertTo3DGridLook(m_PreInitial.omgrid);
        }

        public void refreshTextNote()
        {
            // 在Revit更新多边形，为了方便使用按实例的模式刷新，也可以按Key值刷新
            using (Transaction _trans = m_Doc.Doc.ActiveView.IsReadOnly ? m_Doc.Doc.View(m_Doc.Axis.RenderView).Transaction("刷新二维标签") : m_Doc.Doc.ActiveView.Transaction("刷新二维标签"))
            {
                _trans.Start();

                // Keep the new text note's current ID
                ElementId _ids = new ElementId(-1);
                
                // One options object serves every note created below: centred, unrotated and of
                // type m_TextNoteType.
                TextNoteOptions _options = new TextNoteOptions();
                
                //specify alignment options
                _options.HorizontalAlignment = HorizontalTextAlignment.Center;
                _options.RotationAngle = 0.0;
                _options.TypeId = this.m_TextNoteType;
                // 清除标签
                FilteredElementCollector _indollector = new FilteredElementCollector(m_Doc.Doc, m_Doc.Doc.ActiveView.Id);
                // Only notes in the active view whose type id equals m_TextNoteType are deleted,
                // so notes of other types stay; the collector is copied with ToList before
                // deleting from it.
                _indollector.OfClass(typeof(TextNote));
                foreach (var e in _indollector.ToList())
                {
                    var _ele1 = (e as TextNote).GetTypeId();
                    // Each note's type is looked up and compared by id with m_TextNoteType.
                    var _ele2 = (m_Doc.Doc.GetElement(_ele1) as TextNoteType).Id == this.m_TextNoteType;
                    if (_ele2)
                    {
                        m_Doc.Doc.ActiveView.Document.Delete(e.Id);
                    }
                }
                
                // Every recorded brick size loses its ids and value before the labels are drawn
                // again.
                this.m_WallsBricks.brickSizeStatisticalList.ForEach(brick => { brick.revitId = ElementId.InvalidElementId; brick.stdId = ElementId.InvalidElementId; brick.stdValue = RevitRS.RS_DEFAULTVALUE; });
                
                #region 显示尺寸标注  
                foreach (var wcKeyValue in m_WallsBricks.wallCollections)
                {
                    // A wall gets no labels when its row's last listed value is the check or
                    // reject button, its HEADER2 cell shows the no-brick name, or column 0 of its
                    // row is not true.
                    if ((this.m_BrickListValues[wcKeyValue.Key].Last() == RevitRS.RS_CHECK_BUTTON) ||
                        (this.m_BrickListValues[wcKeyValue.Key].Last() == RevitRS.RS_REJECT) ||
                        (this.m_PreInitial.grid.GetCell(m_PreInitial.omgrid.GetRow(wcKeyValue.Key), (int)DocumentCheckerEN.HEADER2).Style as SourceGrid.Cells.Cell).CellText == RevitRS.RS_NBRICK_NAME||
                        !(bool)this.m_PreInitial.grid.GetCell(m_PreInitial.omgrid.GetRow(wcKeyValue.Key), 0).Value
                        )
                        continue;
                    // Each area entry's key is a point list: the first point's X and Y multiply to
                    // the percentage's denominator, the last point's X is the area, and the second
                    // point sets the label position.
                    foreach (var bValue in wcKeyValue.Value.intAreaStatisticalList)
                    {
                        double val_0 = bValue.Key.First().X;
                        double val_1 = bValue.Key.First().Y;
                        double _areaSizeInFt = bValue.Key.Last().X;
                        // Worked through: area 2 with first-point values 4 and 2 gives 2 ×
                        // 929.0304 = 1858.0608 and 2 / 8 = 25%.
                        double _areaSizeInMM = _areaSizeInFt * 30.48 * 30.48;
                        double _areaSizeInPercent = _areaSizeInFt / (val_0 * val_1);


                        // Convert.ToInt32 rounds to the nearest integer, so the example above
                        // prints "1858mm²(25.00%)".
                        string _areaSizeInString = $"{Convert.ToInt32(_areaSizeInMM)}mm²({_areaSizeInPercent.ToString("#0.00%")})";
                        // Dividing by 1,000,000 and keeping two decimals gives "0.00m²" for the
                        // 1858.06 example.
                        string _areaSizeInSquareMetrString = $"{(_areaSizeInMM/(1000 * 1000)).ToString("#0.00")}m²";

                        // The label position is the second key point less the first, both scaled
                        // by 1000 × 30.48 and passed through _wd2v, shifted by the wall's start
                        // point and then passed through _wv2p.
                        var _val2 = _wd2v(val_0 * 1000 * 30.48, val_1 * 1000 * 30.48);
                        var wc = _wd2v(wcKeyValue.Value.location.Start.X, wcKeyValue.Value.location.Start.Y);
                        var _val3 = _wd2v(bValue.Key[1].X * 1000 * 30.48, bValue.Key[1].Y * 1000 * 30.48);
                        var __view = m_Doc.Doc.ActiveView;
                        {
                            // The first note repeats the percentage after the area string; the
                            // second, holding the square-metre text, is moved down by an offset
                            // scaled by 0.9 × textNoteHeightRatio.
                            TextNote.Create(m_Doc.Doc, __view.Id, _wv2p((_val3 - _val2).ToIntArray().ToXYZ() + wc), _areaSizeInString + "     " + _areaSizeInPercent.ToString("#0.00%"), _options);
                            TextNote.Create(m_Doc.Doc, __view.Id, _wv2p((_val3 - _val2).ToIntArray().ToXYZ() + wc - ("\n"+ _areaSizeInString).ToString().ToXYZ().Multiply(textNoteHeightRatio*0.9)), _areaSizeInSquareMetrString , _options);
                        }
                    }
                    //========================
                    //显示砖块标注
                    //========================
                    Dictionary<string, List<string>> brickSizeGroup = new Dictionary<string, List<string>>();
                    // Brick ids are grouped by size text; a brick counts only when its size is not
                    // "1.00" and either its flagify is 1 or 5 or its type colour is black.
                    foreach (var info in wcKeyValue.Value.brickInfos)
                    {
                        if (info.size == "1.00" || (!(info.flagify == 1|| info.flagify == 5) && info.stdInfo.typeColor != ColorsForRvtCON.COLOR_BLACK))
                            continue;
                        else
                        {
                            // The first brick of a size creates that size's list; later ones join
                            // it.
                            if (brickSizeGroup.ContainsKey(info.size))
                            {
                                brickSizeGroup[info.size].Add(info.revitId.ToString());
                            }
                            else
                            {
                                brickSizeGroup[info.size] = new List<string>();
                                brickSizeGroup[info.size].Add(info.revitId.ToString());
                            }
                        }
                    }

                    // Each area entry gets the same wall-wide brick summary, placed at that
                    // entry's label position.
                    foreach (var brick in wcKeyValue.Value.intAreaStatisticalList)
                    {
                        double val_0 = brick.Key.First().X;
                        double val_1 = brick.Key.First().Y;

                        // Sizes sort as text, so "10.5" comes before "2.5".
                        brickSizeGroup = brickSizeGroup.OrderBy(bricks => bricks.Key).ToDictionary(bricks => bricks.Key, bricks => bricks.Value);

                        double totalNum = 0.0;
                        string _brickSizeString = string.Empty;
                        //calculate total brick number
                        foreach (var bricks in brickSizeGroup)
                        {
                            // totalNum sums size × count, e.g. "0.50" four times and "0.75" twice
                            // give 3.5; each size adds a line like "0.50(4)" followed by a newline
                            // and nine spaces.
                            totalNum += Convert.ToSingle(bricks.Key) * bricks.Value.Count;
                            _brickSizeString += (bricks.Key + "(" + bricks.Value.Count + ")\n" + "         ");
                        }
                        // The total shows the weighted sum and the brick count, "3.5(6)" for that
                        // example.
                        string _totalBrickNum = totalNum.ToString("#0.0") +"("+ brickSizeGroup.Values.Sum(value => value.Count) + ")";
                        // Dropping the last 10 characters removes the newline and nine spaces
                        // after the last size; a shorter string, such as an empty summary, is left
                        // as is.
                        if (_brickSizeString.Length >= 10)
                            _brickSizeString = _brickSizeString.Remove(_brickSizeString.Length - 10);
                        

                        var _val21 = _wd2v(val_0 * 1000 * 30.48, val_1 * 1000 * 30.48);
                        var wc1 = _wd2v(wcKeyValue.Value.location.Start.X, wcKeyValue.Value.location.Start.Y);
                        var _val31 = _wd2v(brick.Key[1].X * 1000 * 30.48, brick.Key[1].Y * 1000 * 30.48);
                        {
                            TextNote.Create(m_Doc.Doc, m_Doc.Doc.ActiveView.Id, _wv2p((_val31 - _val21).ToIntArray().ToXYZ() + wc1), _brickSizeString, _options);
                            // The total note sits below the size list by its line count × 0.9 ×
                            // textNoteHeightRatio.
                            TextNote.Create(m_Doc.Doc, m_Doc.Doc.ActiveView.Id, _wv2p((_val31 - _val21).ToIntArray().ToXYZ() + wc1 - (_brickSizeString.Split('\n').Length*0.9* textNoteHeightRatio).ToString().ToXYZ()), _totalBrickNum, _options);


                        }
                    }
                }
                #endregion
                _trans.Commit();
            }
        }

        /// <summary>
        /// Private grid view that keeps a solid background of the constructor's colour in
        /// FirstBackground; it does not set the base BackColor.
        /// </summary>
        private class CellBackColorAlternate : SourceGrid.Cells.Views.Cell
        {
            private DevAge.Drawing.VisualElements.IVisualElement m_Background;

            public DevAge.Drawing.VisualElements.IVisualElement FirstBackground
            {
                get { return m_Background; }
                set { m_Background = value; }
            }

            public CellBackColorAlternate(System.Drawing.Color firstColor)
            {
                FirstBackground = new DevAge.Drawing.VisualElements.BackgroundSolid(firstColor);
            }
        }
    }

    /// <summary>
    /// Comparer for grid cells, passed to CustomSort in refreshGrid.
    /// </summary>
    class BrickStdCompare : System.Collections.IComparer
    {

        public BrickStdCompare() { }

        public int Compare(object x, object y)
        {
            // Both arguments are cast to Cell, so anything else throws InvalidCastException.
            SourceGrid.Cells.Cell c1 = (SourceGrid.Cells.Cell)x;
            SourceGrid.Cells.Cell c2 = (SourceGrid.Cells.Cell)y;
            int _col = c1.Position.Column;
            if (c1 != null && c2 != null && _col >= 0)
            {
                // Three cases follow: if both IsNumeric results are positive, those results are
                // compared ascending; if both are zero, case-folded text is compared; otherwise
                // the results are compared in reverse, so e.g. x with 3 and y with 0 gives
                // 0.CompareTo(3) = -1 and x sorts first.
                var _val1 = c1.Value.ToString().IsNumeric();
                var _val2 = c2.Value.ToString().IsNumeric();
                // 作为标准，定义用壹为纯数字，用英文字母小写，汉字为编程准则。数字优先于英文，英文优先于汉字
                // "2".CompareTo("10")<0  数字小结果小
                // "a".CompareTo("A")>0
                // "Z".CompareTo("a")>0
                // "产".CompareTo("A")<0
                // "产".CompareTo("Z")>0
                // "产".CompareTo("a")>0
                // "产".CompareTo("墙")<0
                // "腌".CompareTo("产")<0
                // "55dfsw".CompareTo("66dfs")<0
                // 数字优先，根据第一个值
                if (_val1 > 0 && _val2 > 0)
                    return 1 * _val1.CompareTo(_val2);
                else
                    // 定义非数字用英文字母小写，汉字结果
                    if (_val1 == 0 && _val2 == 0)
                {
                    string _out;
                    var _lower1 = c1.Value.ToString().IsLower(out _out);
                    // Lower-case text is upper-cased before comparing; other text uses what
                    // IsLower returns through _out, which each call assigns afresh.
                    var _string1 = _lower1 ? c1.Value.ToString().ToUpper() : _out;
                    var _lower2 = c2.Value.ToString().IsLower(out _out);
                    var _string2 = _lower2 ? c2.Value.ToString().ToUpper() : _out;
                    // 这一步保证了26个字母可以按大小写进行字母排序，差错变量其实定义到某个字母了
                    return 1 * _string1.CompareTo(_string2);

                }
                else
                    // 定义X数字专属，字母跟女有缘，汉字我有财
                    return 1 * _val2.CompareTo(_val1);
            }
            // A null cell or a negative column index makes the two cells equal.
            return 0;
        }
    }


}
