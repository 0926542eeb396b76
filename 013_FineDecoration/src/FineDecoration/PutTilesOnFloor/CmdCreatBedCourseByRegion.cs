/*
 * Builds a floor bed course inside a closed region drawn in the "GLS地砖区域线" line style, then copies
 * the layer materials of a picked reference onto it. Execute gathers those curves, chains them
 * into point loops on the active view's plane, asks for a point and a reference element, and then
 * works in one transaction. In that transaction it creates the bed course from a loop around the
 * point and uses the new element's id to duplicate each child material listed under the
 * reference's entry in Utils.Setting.bedCourseLayerList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using EvroVik;
using GLSVM = EvroVik.VectorExtensionMethods;
using GLSLE = EvroVik.LineListExtension;
using GLSXE = EvroVik.XYZListExtension;
using GLSOE = EvroVik.OffsetExtensionMethod;
using GLSBT = EvroVik.BLLGeoTools;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Attributes;

namespace FineDecoration.PutTilesOnFloor
{
    /// <summary>
    /// 通过区域创建地面做法
    /// </summary>
    [TransactionAttribute(TransactionMode.Manual)]
    class CmdCreatBedCourseByRegion:IExternalCommand
    {
        Document doc;
        Autodesk.Revit.ApplicationServices.Application app;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result Execute(ExternalCommandData commandData,
            ref string message, ElementSet elements)
        {
           #region

            #region
            #region
            UIApplication uiapp = commandData.Application;
            UIDocument uidoc = uiapp.ActiveUIDocument;
            doc = uidoc.Document;
            app = uiapp.Application;

            // Every curve element with exactly this line-style name is taken, whatever its view or
            // sketch plane; CmdMakeLineRegionByRoom draws its lines in this style.
            List<CurveElement> curveCol = (from c in new FilteredElementCollector(doc).OfClass(typeof(CurveElement))
                                          where (c as CurveElement).LineStyle.Name == "GLS地砖区域线"
                                          select c).Cast<CurveElement>().ToList();
           
            #region
            if (curveCol.Count == 0)
            {
                // With no region lines the command fails before any pick or transaction, and
                // message is left unset.
                return Result.Failed;
            }
            #endregion            
            #endregion
         
            #region
            List<Curve> curveList = curveCol.Select(e => e.GeometryCurve).ToList();   
            List<Line> lineList = GLSLE.TransformToLines(curveList);       
            PlaneFrame pf = uidoc.ActiveView.GetPlaneFrame();
            List<List<XYZ>> loop = GLSLE.PartitionLineList(lineList, pf);
            // Loops of fewer than three points enclose no area and are dropped.
            loop = loop.Where(re => re.Count()>=3).ToList();
            // Ascending area means smaller loops around the point are tried before the larger
            // loops that enclose them.
            loop = loop.OrderBy(re => re.GetAreaByPoints()).ToList();
            #endregion
            #endregion

            #region
            //获得点
            XYZ point = BrirodorWindow.GetPoint(uidoc,pf); 
            #endregion
            #region
            #region
            // Revit throws if the user cancels this pick, so the command ends before the
            // transaction starts.
            Reference reM = uidoc.Selection.PickObject(ObjectType.Element,"拾取校核参照");
            Element m = doc.GetElement(reM);
            //开始事务处理
            using (Transaction trans=new Transaction(doc))
            {
                // The LINQ chain below is lazy, so CreateBedCourseByRegion runs on the candidate
                // loops one at a time, in ascending-area order, and stops at the first result
                // named like the reference.
                trans.Start("通过区域创建地面做法");

                // The innermost region that contains the point and has positive area must produce a
                // layer with the reference's name. No match makes First() throw.
                ElementId id=loop.Where(re => BLLGeoTools.IsInPolygon(point, re) == 1)
                    .Where(re=>re.GetAreaByPoints()>0)
                    .Select(re => re.CreateBedCourseByRegion(pf,m))
                    .Where(e=>e.Name==m.Name)
                    .First()
                    .Id;

                 /////---------------通过区域ID，复制区域原材------------
                BedCourseLayer item=Utils.Setting.bedCourseLayerList.Where(elm => elm.material == (m.Id.IntegerValue).ToString()).Single();
                BedCourseLayer itemnew=Utils.Setting.bedCourseLayerList.Where(elm => elm.material == id.IntegerValue.ToString()).Single();

                if (item!=null)
                {
                   // OR-ing the element-type and non-type filters matches every element, so the
                   // whole document is scanned for ids whose string form appears in item.children.
                   List<Element> bedChildren = (from n in new FilteredElementCollector(doc).WherePasses(new LogicalOrFilter(new ElementIsElementTypeFilter(false), new ElementIsElementTypeFilter(true)))
                                          where item.children.Contains(n.Id.IntegerValue.ToString())
                                          select n).ToList();
                   //创建原材料对象
                   List<BedCourseMaterial> listMaBC= new List<BedCourseMaterial>();
                   foreach (var element in bedChildren)
                   {
                       BedCourseMaterial BCM = new BedCourseMaterial(element);
                       listMaBC.Add(BCM);
                   }
                   // Sorting by layerIndex makes the copies get created in layer order.
                   listMaBC = listMaBC.OrderBy(a => a.layerIndex).ToList();
                   //通过区域ID，复制区域原材
                   foreach (var item1 in listMaBC)
                    {
                         // Each copy is made from the material's own material value and the new
                         // bed course's id.
                         BedCourseMaterial newBCM = item1.Duplicate(item1.material, id);
                    }                 
                }
                                    
                trans.Commit();
            }
            #endregion 
            return Result.Succeeded;
            #endregion
          #endregion
        }
    }
}
