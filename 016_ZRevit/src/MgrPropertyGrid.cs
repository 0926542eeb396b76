/*
 * Links a WinForms PropertyGrid to an XML configuration that describes support families and their
 * database (DB) types. CreatPropertyGrid and CreatDBPropertyGrid look up XML nodes by type name
 * and refill hsParaValue's gg and db PropertyManageCls objects through CreatCustomProGrid. They
 * then point the grid at one of those objects. The Change...ByProGrid methods work the other way:
 * they match the selected row's label to a config DisplayName to get a parameter Name, then store
 * the value in hsParaValue or in an XML Value attribute. ChangeWhenPropertyGridModify clamps one
 * offset parameter and writes the value to the Revit instance in a transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;

using System.Xml.Linq;
using System.Windows.Forms;
using CommonHelper;

namespace Z_Revit_支架
{
    /// <summary>
    /// Keeps the grid and config root passed in at construction. The same grid is read for its
    /// selected row and assigned SelectedObject.
    /// </summary>
    class MgrPropertyGrid
    {

        PropertyGrid propertyGrid1;
        /// <summary>
        /// The queries read the Name and DisplayName attributes of child elements directly, so each
        /// child element is expected to carry them. Grandchildren are DB type entries matched by
        /// their Name attribute.
        /// </summary>
        XElement xleConfig;
        
        /// <summary>
        /// Must be set before any method that fills or reads the manage objects. It provides the gg
        /// and db objects and receives values through SetPara and DbTypePara.
        /// </summary>
        public MgrHSParaValue hsParaValue { private get; set; }

        public MgrPropertyGrid(PropertyGrid propertyGrid, XElement xele)
        {
            propertyGrid1 = propertyGrid;
            xleConfig = xele;
        }


        /// <summary>
        /// 根据工具属性面板修改实例参数
        /// </summary>
        public void ChangeInsParaByProGrid(FamilyInstance ins, Action<object> creatGG)
        {
            // Returns with no change when there is no instance or no selected row. Here ins is
            // used only for this check, and creatGG is never called.
            if (ins == null || propertyGrid1.SelectedGridItem == null) return;

            string paraDisplayName = this.propertyGrid1.SelectedGridItem.Label;
            object selectValue = this.propertyGrid1.SelectedGridItem.Value;

            string paraName = "";

            // Maps the row label to a parameter name through the child element whose DisplayName
            // equals it. With several matches the first wins; with none, nothing is stored.
            var spx = from ele in xleConfig.Elements() where
                          ele.Attribute("DisplayName").Value.Equals(paraDisplayName)
                      select ele.Attributes("Name").FirstOrDefault().Value;
            if (spx.Count() > 0)
            {
                paraName = spx.FirstOrDefault();

                this.hsParaValue.SetPara(paraName, selectValue);
            }
        }



        /// <summary>
        /// 根据工具属性面板修改实例参数
        /// </summary>
        public void ChangeDBInsParaByProGrid(FamilyInstance ins, Action<object> creatGG)
        {
            if (ins == null) return;

            string paraDisplayName = this.propertyGrid1.SelectedGridItem.Label;
            object selectValue = this.propertyGrid1.SelectedGridItem.Value;

            string paraName = "";

            var spx = from ele in xleConfig.Elements()
                      where ele.Attribute("DisplayName").Value.Equals(paraDisplayName)
                      select ele.Attributes("Name").FirstOrDefault().Value;

            if (spx.Count() > 0)
            {
                paraName = spx.FirstOrDefault();
                // The instance's FamilySymbol name selects the matching DB type entry among the
                // grandchildren of the config root.
                string typeName = (ins.Document.GetElement(ins.GetTypeId()) as FamilySymbol).Name;
                var bxs = from db in xleConfig.Elements()
                          from ele in db.Elements()
                          where ele.Attribute("Name").Value.Equals(typeName)
                          select ele;
                XElement xele;
                // The matching type entry is used only if it has a child named after the
                // parameter. Otherwise that child is taken from the first DBZDJ descendant, and
                // that DBZDJ element must exist.
                if (bxs.Count() > 0 && bxs.FirstOrDefault().Element(paraName) != null)
                {
                    xele = bxs.FirstOrDefault().Element(paraName);
                }
                else//如果数据库没有相关类型值,就使用默认类型的值
                {
                    xele = xleConfig.Descendants("DBZDJ").FirstOrDefault().Element(paraName);
                }
                // SetAttributeValue adds or replaces Value on the in-memory XML. Nothing in this
                // class writes the configuration back to disk.
                xele.SetAttributeValue("Value", selectValue);
            }




            // The callback runs even when no config entry matched the label, and it receives the
            // raw grid value.
            if (creatGG != null)
            {
                creatGG(selectValue);
            }
        }




        #region 创建隔离组属性面板

        public void CreatPropertyGrid(FamilyInstance ins, ListViewItem viewItem,
            List<Tuple<XElement, FamilySymbol>> ggDatas,
            List<Tuple<XElement, FamilySymbol>> dbDatas
            )
        {
            if (xleConfig == null) return;

            if (viewItem == null) return;

            // Finds the support symbol whose tuple's AllName child text equals the list item's
            // text. If none matches, the family hint is shown and the method stops.
            var ss = from tp in ggDatas where
                        tp.Item1.Element("AllName").Value.Equals(viewItem.Text)
                     select tp.Item2;

            if (ss.Count() == 0)
            {
                MessageBox.Show("请重新选择或创建支架!\n" +
                    "属性表选中的支架类型适用所有东信构件族" + "\n" +
                    "BRIRODOR_东信_钢托臂族" + "\n" +
                    "BRIRODOR_东信_单吊杆立柱族" + "\n" +
                    "BRIRODOR_东信_门型支架1族" + "\n" +
                    "BRIRODOR_东信_门型支架2族");
                return;
            }
            FamilySymbol ggSymbol = ss.FirstOrDefault();

            // A DB tuple qualifies when its symbol is non-null and its XML text has no ':' or
            // contains the gg symbol's V1:V2:V3 value strings. The text must also contain "全部层数"
            // or the symbol's LevelNum string. For example, V1=100, V2=50 and V3=20 require
            // "100:50:20" in the text.
            var bxs = from bx in dbDatas
                              where bx.Item2 != null &&
                              ((!bx.Item1.Value.Contains(":")) || (bx.Item1.Value.Contains(":") && bx.Item1.Value.Contains(ggSymbol.LookupParameter("V1").AsValueString() + ":" + ggSymbol.LookupParameter("V2").AsValueString() + ":" + ggSymbol.LookupParameter("V3").AsValueString()))) && 
                              (bx.Item1.Value.Contains("全部层数") || bx.Item1.Value.Contains(ggSymbol.LookupParameter("LevelNum").AsString()))
                              select bx.Item2;
            if (bxs.Count() == 0)
            {
                MessageBox.Show("请重新选择或创建滑坡支架或返嵌支架！");
                return;
            }
            var dbIns = bxs.FirstOrDefault();
            // A name mismatch only shows a message; the method carries on with this DB symbol.
            if (!dbIns.Name.Equals(ggSymbol.Name))
            {
                MessageBox.Show("请重新选择");
            }

            
            // Keeps entries named after the DB symbol that either lack a LevelNum child or whose
            // first LevelNum's first attribute contains the symbol's LevelNum.
            var dbEles = from db in xleConfig.Elements()
                              from ele in db.Elements()
                              where ele.Attribute("Name").Value.Equals(dbIns.Name) &&
                              ( ele.Elements("LevelNum").Count() < 1 || (ele.Elements("LevelNum").Count() > 0 &&  ele.Element("LevelNum").FirstAttribute.Value.Contains(ggSymbol.LookupParameter("LevelNum").AsString())))
                              select ele;

            // With isCreat false, CreatCustomProGrid only clears the db object's list and returns
            // 0. A null entry returns 0 before any clearing.
            double wallOutsideDimension = CreatCustomProGrid(dbEles.FirstOrDefault(), ref hsParaValue.dbPropertyManageCls, false, hsParaValue.WallInsideDimension.ToString());

            var gg = from ele in xleConfig.Elements()
                     where
                     ele.Attribute("Name").Value.Equals(ggSymbol.Name)
                     select ele;
            // Same call for the gg object, keyed by the support symbol's name, with no override
            // value.
            CreatCustomProGrid(gg.FirstOrDefault(), ref hsParaValue.ggPropertyManageCls, false, "");


            this.propertyGrid1.SelectedObject = hsParaValue.ggPropertyManageCls;
        }

        public void CreatDBPropertyGrid(string selectDBName, List<FamilyInstance> dbIns, FamilyInstance zdjIns, bool isChangeZDJGrid)
        {
            // Matches a top-level config element by name; if none matches, the grid is left
            // untouched.
            var x = xleConfig.Elements().Where(ele => ele.Attribute("Name").Value.Equals(selectDBName));
            if (x.Count() == 0)
            {
                return;
            }
            // The override value is the instance's JZSJ1 value string, so zdjIns must be non-null
            // here.
            double wallOutsideDimension = CreatCustomProGrid(x.FirstOrDefault(), ref hsParaValue.dbPropertyManageCls, false, zdjIns.LookupParameter("JZSJ1").AsValueString());

                var gg = from ele in xleConfig.Elements()
                         where ele.Attribute("Name").Value.Equals(zdjIns.Name)
                         select ele;
                CreatCustomProGrid(gg.FirstOrDefault(), ref hsParaValue.ggPropertyManageCls, false, "");

            // isChangeZDJGrid selects the support (gg) grid; otherwise the database grid is shown.
            if (isChangeZDJGrid)
            {
                this.propertyGrid1.SelectedObject = hsParaValue.ggPropertyManageCls;
            }
            else
            {
                this.propertyGrid1.SelectedObject = hsParaValue.dbPropertyManageCls;
            }
        }


        /// <summary>
        /// 创建自定义 PropertyGrid
        /// </summary>
        /// <param name="ele">数据库匹配出来的XML节点</param>
        /// <param name="paramManage">属性实体类</param>
        /// <param name="isCreat">是否创建</param>
        /// <param name="changedValue">需要修改的值</param>
        /// <returns>返回数据库提供的外墙面距离来源</returns>
        private double CreatCustomProGrid(XElement ele, ref PropertyManageCls propertyManageCls, bool isCreat, string changedValue)
        {
            // A null element leaves the existing properties in place, because the return comes
            // before Clear.
            if (ele == null) return 0;
            propertyManageCls.PropertyList.Clear();
            foreach (XAttribute atr in ele.Attributes())
            {

                string name = atr.Name.LocalName;                                  //获取该自定义属性的名称
                if (isCreat)
                {
                    CommonHelper.Property gg = propertyManageCls.PropertyList.Find(
                        a => a.Name.Equals(name));
                    if (gg == null)
                    {

                        CommonHelper.Property property = new Property();
                        // Skips any attribute whose name contains DisplayName, Name or _Tag, so
                        // only value attributes can become rows.
                        if (!(atr.Name.LocalName.Contains("DisplayName") || atr.Name.LocalName.Contains("Name") || atr.Name.LocalName.Contains("_Tag")))
                        {

                            // Attribute("Name").Parent is ele itself, so this walks Name_Tag_1,
                            // Name_Tag_2, and so on until one is missing. An attribute becomes a
                            // row when some Name_Tag_n equals its name, and its label comes from
                            // DisplayName_Tag_n.
                            for (int i = 0; i < ele.Attribute("Name").Parent.Attributes().Count(); i++)
                            {


                                if (ele.Attribute("Name").Parent.Attribute("Name_Tag_" + (i + 1)) != null)
                                {
                                    if (atr.Name.LocalName.Equals(ele.Attribute("Name").Parent.Attribute("Name_Tag_" + (i + 1)).Value))
                                    {
                                        property.Name = atr.Name.LocalName;
                                        property.DisplayName = ele.Attribute("Name").Parent.Attribute("DisplayName_Tag_" + (i + 1)).Value;
                                        // Values are '|'-separated: type, edit type, value, range,
                                        // gray flag, unit. For example,
                                        // "Double|1|250|0-500|false|mm" gives EditType 1,
                                        // DataValue 250 or a parsed non-empty changedValue, range
                                        // "0-500", not gray, and Unit and Suffix "mm". Non-Double
                                        // values read only the first three fields.
                                        property.EditType = int.Parse(atr.Value.ToString().Split(new char[1] { '|' })[1]);
                                        property.DataType = atr.Value.ToString().Split(new char[1] { '|' })[0];
                                        // Every added row takes Basis from the element, so that
                                        // attribute must exist whenever a tag matches.
                                        property.DataValue_Basis = ele.Attribute("Basis").Value;
                                        if (property.DataType == "Double")
                                        {
                                            property.DataValue = changedValue == "" ? double.Parse(atr.Value.ToString().Split(new char[1] { '|' })[2]) : double.Parse(changedValue);
                                            property.DataValue_JZSJ1 = double.Parse(atr.Value.ToString().Split(new char[1] { '|' })[2]);
                                            property.RangeOfParameters = atr.Value.ToString().Split(new char[1] { '|' })[3];
                                            property.GrayOrNot = bool.Parse(atr.Value.ToString().Split(new char[1] { '|' })[4]);
                                            property.Unit = atr.Value.ToString().Split(new char[1] { '|' })[5];
                                            property.Suffix = atr.Value.ToString().Split(new char[1] { '|' })[5];
                                        }
                                        else
                                        {
                                            property.Suffix = "";
                                            property.Unit = "-";
                                            property.DataValue = atr.Value.ToString().Split(new char[1] { '|' })[2];
                                        }

                                        propertyManageCls.PropertyList.Add(property);
                                        // Because the parameter is passed by ref, this identity
                                        // test works. Only rows of the db object are mirrored into
                                        // DbTypePara, keyed by attribute name.
                                        if (propertyManageCls == hsParaValue.dbPropertyManageCls)
                                        {
                                            hsParaValue.DbTypePara[name] = property.DataValue;
                                        }
                                    }
                                }
                                else
                                {
                                    break;
                                }

                            }



                        }


                    }
                }
            }
            // The result is the Basis of the BetweenWallDimension row parsed as a double. A
            // missing row or unparsable text gives 0.
            var basisProperty = propertyManageCls.PropertyList.Where(a => a.Name.Equals("BetweenWallDimension")).FirstOrDefault();
            double wallDimension;
            if (basisProperty == null || !double.TryParse(Convert.ToString(basisProperty.DataValue_Basis), out wallDimension)) return 0;
            return wallDimension;
        }

        #endregion






        /// <summary>
        /// 属性栏参数修改后实例发生变化
        /// </summary>
        public void ChangeWhenPropertyGridModify(Document doc, FamilyInstance ins, Action<FamilyInstance, Autodesk.Revit.DB.View, bool> creatDimAction, string paraDisplayName, object selectValue, string paraName)
        {
            // Only parameter names containing 支管支架偏移值 are range-checked; all others are written
            // directly. Every path unboxes selectValue as a double.
            if (paraName.Contains("支管支架偏移值"))
            {
                XElement xele1 = null;

                // Looks first under the config element named after the instance, then across all
                // DB entries, for one with both the parameter Name and the DisplayName. If neither
                // search matches, xele1 stays null.
                var xs = xleConfig.Elements().Where(ele => ele.Attribute("Name").Value.Equals(ins.Name)).Elements().Where(ele => ele.Attribute("Name").Value.Equals(paraName) && ele.Attribute("DisplayName").Value.Equals(paraDisplayName));

                if (xs.Count() > 0)
                {
                    xele1 = xs.FirstOrDefault();
                }
                else
                {
                    xele1 = xleConfig.Elements().Select(db => db.Elements()).Where(eles => eles.Where
                    (ele => ele.Attribute("Name").Value.Equals(paraName) && ele.Attribute("DisplayName").Value.Equals(paraDisplayName)).Count() > 0).Select
                    (ele => ele.Where(ele1 => ele1.Attribute("Name").Value.Equals(paraName) && ele1.Attribute("DisplayName").Value.Equals(paraDisplayName))).Select(ele => ele.FirstOrDefault()).FirstOrDefault();
                }




                float min = 0; float max = 0;
                int maxcountD = 0; int maxcountG = 0;
                // Counts parameters by name: a family document's FamilyManager parameters, or in a
                // project document (no FamilyManager) the instance's own parameters.
                foreach (Definition fmParam in ins.Document.IsFamilyDocument ? ins.Document.FamilyManager.Parameters.Cast<FamilyParameter>().Select(p => p.Definition) : ins.Parameters.Cast<Parameter>().Select(p => p.Definition))
                {
                    if (fmParam.Name.Contains("内墙面标高"))
                    {
                        maxcountD += 1;
                    }
                    if (fmParam.Name.Contains("管道中心标高"))
                    {
                        maxcountG = maxcountG + 1;
                    }
                }
                // The bounds scale with the counts: MinValue times the number of 管道中心标高
                // parameters, and MaxValue times the number of 内墙面标高 parameters. Both attributes
                // must hold integer text. For example, MinValue 50 with 2 matches and MaxValue 300
                // with 3 matches gives 100 to 900.
                min = int.Parse(xele1.Attribute("MinValue").Value) * maxcountG;
                max = int.Parse(xele1.Attribute("MaxValue").Value) * maxcountD;
                // Values below min are set to min, and values above max are set to max. Only a
                // clamped value triggers the dimension rebuild.
                if (double.Parse(selectValue.ToString()) < min)
                {
                    selectValue = (double)min;
                    ChangeParaValue(doc, ins, creatDimAction, paraName, (double)selectValue, true);
                }
                else if (double.Parse(selectValue.ToString()) > max)
                {
                    selectValue = (double)max;
                    ChangeParaValue(doc, ins, creatDimAction, paraName, (double)selectValue, true);
                }
                else
                {
                    ChangeParaValue(doc, ins, creatDimAction, paraName, (double)selectValue, false);
                }

            }
            else
            {
                ChangeParaValue(doc, ins, creatDimAction, paraName, (double)selectValue, false);
            }


        }



        /// <summary>
        /// 修改参数值(支管偏移量)
        /// </summary>
        /// <param name="paraName">参数名称</param>
        /// <param name="paraValue">新值</param>
        private TransactionStatus ChangeParaValue(
            Document doc, FamilyInstance instance,
            Action<FamilyInstance, Autodesk.Revit.DB.View, bool> creatDimAction,
            string paraName, double paraValue,
            bool IsUpdateDim)
        {
            // The parameter set and the optional dimension rebuild run inside one transaction. Any
            // exception, including a null from LookupParameter, leaves it uncommitted and returns
            // Error.
            try
            {

                using (Transaction tr = new Transaction(doc))
                {
                    tr.Start("参数输出");
                    Parameter param =
                        instance.LookupParameter(paraName);

                    param.Set(paraValue);
                    if (IsUpdateDim)
                    {
                        if (creatDimAction != null)//创建标注
                        {
                            // The dimension callback receives the document's active view and
                            // false.
                            creatDimAction(instance, doc.ActiveView, false);
                        }
                    }
                    var result = tr.Commit();

                    return result;
                }
            }
            catch
            {
                return TransactionStatus.Error;
            }
        }
    }
}
