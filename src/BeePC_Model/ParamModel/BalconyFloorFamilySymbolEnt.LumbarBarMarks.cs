/*
 * Builds the drawing annotations for a balcony floor symbol: rebar marks for the edgebanding, tip
 * labels, and add-buttons for rebar rows and columns, each placed relative to the symbol's Cube
 * bounds. Mark building first gathers three rebar sets through KeepIdMethod, so gathering them
 * leaves the shared static IDCreator counter unchanged. It then pins that counter to a fixed
 * starting value before each mark is built. The integer type arguments choose which subset a
 * caller receives, and BalconyType, FlangingType and the checkbox values decide placement and
 * whether an item appears at all. The file also provides a truss/rebar Y-coincidence test and
 * wraps Revit family instances in the instance entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.ParamModel
{
    public partial class BalconyFloorFamilySymbolEnt
        : BeePCFamilySymbolEnt<BalconyFloorFamilyEnt, BalconyFloorFamilyInstanceEnt>
        , IBeePCHost_BalconyFloor
    {

        /// <summary>
        /// Exposed read-only; only code inside this class can assign it.
        /// </summary>
        public RebarEdgebanding Edgebanding
        {
            get; private set;
        }

        /// <summary>
        /// type selects the marks returned: 0 gives all three, and 1, 2 and 3 give only the
        /// general, left or right edgebanding mark. Any other value gives an empty list, although
        /// all three marks are still constructed.
        /// </summary>
        public IEnumerable<IBeePCChild_Mark> GetEdgebandingMarks_Other(int type = 0)
        {
            List<IBeePCChild_Mark> result = new List<IBeePCChild_Mark>();
            IEnumerable<IBeePCChild_BalconyRebar> rebarlist1 = null;
            // Each rebar query runs inside KeepIdMethod, so any IDs it hands out are rolled back
            // and do not shift the mark IDs set below.
            KeepIdMethod(() =>
            {
                rebarlist1 = this.GetRebars_Edgebaning(2);
            });
            IEnumerable<IBeePCChild_BalconyRebar> rebarlist2 = null;
            KeepIdMethod(() =>
            {
                rebarlist2 = this.GetRebars_Edgebaning_Left(2);
            });
            IEnumerable<IBeePCChild_BalconyRebar> rebarlist3 = null;
            KeepIdMethod(() =>
            {
                rebarlist3 = this.GetRebars_Edgebaning_Right(2);
            });
            string text = "11";
            string text2 = "7";
            string text3 = "7";
            // Mark IDs are drawn from fixed starting points (850, 865, 880), so each mark gets a
            // predictable ID no matter what ran before.
            BeePCChildEnt_Base_HaveID.IDCreator = 850;
            var xyz_list1 = new List<XYZ>();
            // Every anchor shares the Cube's start corner in X and Y and takes its height from one
            // rebar's first endpoint, giving one point per rebar. An empty rebar list gives an
            // empty point list.
            foreach (var rebarItem in rebarlist1)
            {
                xyz_list1.Add(new XYZ(this.Cube.XLength_Start, this.Cube.YLength_Start
                    , rebarItem.BeePCLine.XYZ1.Z));
            }
            // RelationIds is a deferred LINQ query, so the rebar IDs are read from rebarlist1
            // whenever the mark enumerates them, not here.
            var markEnt = new BeePCChildEnt_Mark(this, text, xyz_list1, RevitParamProperty.Register_Double("Diameter_C"), YaojinLevel_CProperty
                , new Vector(0.0, 1.0))
            { RowVisible = Visibility.Collapsed, Distance = 600.0, RelationIds = System.Linq.Enumerable.Select(rebarlist1, (IBeePCChild_BalconyRebar p) => p.ID) }
;
            if (type == 0 || type == 1)
            {
                result.Add(markEnt);
            }
            BeePCChildEnt_Base_HaveID.IDCreator = 865;
            var xyz_list2 = new List<XYZ>();
            foreach (var rebarItem in rebarlist2)
            {
                xyz_list2.Add(new XYZ(this.Cube.XLength_Start, this.Cube.YLength_Start
                    , rebarItem.BeePCLine.XYZ1.Z));
            }
            // The left and right marks share the Diameter_LR parameter and YaojinLevel_LRProperty;
            // only the general mark uses Diameter_C.
            var markEnt2 = new BeePCChildEnt_Mark(this, text2, xyz_list2, RevitParamProperty.Register_Double("Diameter_LR"), YaojinLevel_LRProperty
                , new Vector(0.0, 1.0))
            { RowVisible = Visibility.Collapsed, Distance = 600.0, RelationIds = System.Linq.Enumerable.Select(rebarlist2, (IBeePCChild_BalconyRebar p) => p.ID) }
;
            if (type == 0 || type == 2)
            {
                result.Add(markEnt2);
            }
            BeePCChildEnt_Base_HaveID.IDCreator = 880;
            var xyz_list3 = new List<XYZ>();
            foreach (var rebarItem in rebarlist3)
            {
                xyz_list3.Add(new XYZ(this.Cube.XLength_Start, this.Cube.YLength_Start
                    , rebarItem.BeePCLine.XYZ1.Z));
            }
            var markEnt3 = new BeePCChildEnt_Mark(this, text3, xyz_list3, RevitParamProperty.Register_Double("Diameter_LR"), YaojinLevel_LRProperty
                , new Vector(0.0, 1.0))
            { RowVisible = Visibility.Collapsed, Distance = 600.0, RelationIds = System.Linq.Enumerable.Select(rebarlist3, (IBeePCChild_BalconyRebar p) => p.ID) }
;
            if (type == 0 || type == 3)
            {
                result.Add(markEnt3);
            }
            return result;
        }

        /// <summary>
        /// type 0 and any unmatched type return an empty list, and type 3 returns an empty list
        /// unless BalconyType is 2.
        /// </summary>
        public IEnumerable<IBeePCChild_TipEx> Get_Tips(int type)
        {
            List<IBeePCChild_TipEx> result = new List<IBeePCChild_TipEx>();
            if (type == 0)
            {
                if (this.BalconyType == 2)
                {
                }
            }
            else if (type == 1)
            {
                // X sits three quarters of the way from start to end; for example, XLength_Start 0
                // and XLength_End 1000 give 0/4 + 3000/4 = 750. Tips go 300 above the far Y edge
                // and 250 below the near one, and their last argument is 6/8 when FlangingType is
                // 2 and 5/7 otherwise.
                result.Add(new BeePCChildEnt_TipEx(this, new XYZ(this.Cube.XLength_Start / 4.0 + this.Cube.XLength_End * 3.0 / 4.0, this.Cube.YLength_End + 300.0, 0.0), "1", new Vector(0.0, 0.0), 0.0, (this.FlangingType != 2) ? 5 : 6));
                result.Add(new BeePCChildEnt_TipEx(this, new XYZ(this.Cube.XLength_Start / 4.0 + this.Cube.XLength_End * 3.0 / 4.0, this.Cube.YLength_Start - 250.0, 0.0), "1", new Vector(0.0, 0.0), 0.0, (this.FlangingType != 2) ? 7 : 8));
            }
            else if (type == 2)
            {
                result.Add(new BeePCChildEnt_TipEx(this, new XYZ(this.Cube.XLength_Start / 4.0 + this.Cube.XLength_End * 3.0 / 4.0, this.Cube.YLength_End + 300.0, 0.0), "1", new Vector(0.0, 0.0), 0.0, 1));
                result.Add(new BeePCChildEnt_TipEx(this, new XYZ(this.Cube.XLength_Start / 4.0 + this.Cube.XLength_End * 3.0 / 4.0, this.Cube.YLength_Start - 250.0, 0.0), "1", new Vector(0.0, 0.0), 0.0, 1));
                // The two "2" tips sit at mid-height, 500 left of the start edge and 200 right of
                // the end edge.
                result.Add(new BeePCChildEnt_TipEx(this, new XYZ(this.Cube.XLength_Start - 500.0, this.Cube.YLength_Start / 2.0 + this.Cube.YLength_End / 2.0, 0.0), "2", new Vector(0.0, 0.0), 0.0, 2));
                result.Add(new BeePCChildEnt_TipEx(this, new XYZ(this.Cube.XLength_End + 200.0, this.Cube.YLength_Start / 2.0 + this.Cube.YLength_End / 2.0, 0.0), "2", new Vector(0.0, 0.0), 0.0, 2));
            }
            else if (type == 3 && this.BalconyType == 2)
            {
                // FlangingType 1 puts the tip over the centre of the edgebanding at the start
                // side; any other value uses the end side. Both positions are shifted 20 toward
                // smaller X.
                double xLength_Start = (this.FlangingType == 1) ? (this.Cube.XLength_Start + this.EdgebandingWidth / 2.0 - 20.0) : (this.Cube.XLength_End - this.EdgebandingWidth / 2.0 - 20.0);
                result.Add(new BeePCChildEnt_TipEx(this, new XYZ(xLength_Start, this.Cube.YLength_End + 150.0, 0.0), "3", new Vector(0.0, 0.0), 0.0, 1));
                result.Add(new BeePCChildEnt_TipEx(this, new XYZ(xLength_Start, this.Cube.YLength_Start - 50.0, 0.0), "3", new Vector(0.0, 0.0), 0.0, 1));
            }
            return result;
        }
        /// <summary>
        /// Row buttons sit 400 left of the start edge at the far Y edge. Type 0 offers Rebar2Rows
        /// only while RebarLinkChecked is 0, and type 1 always offers Rebar4Rows.
        /// </summary>
        public IEnumerable<IBeePCChild_Button> GetRebarButton(int type)
        {
            List<IBeePCChild_Button> result = new List<IBeePCChild_Button>();
            if (type == 0)
            {
                if (this.RebarLinkChecked == 0)
                {
                    result.Add(new BeePCChildEnt_Button_Add(this, RevitParamProperty.Register_Int("Rebar2Rows", null), new XYZ(this.Cube.XLength_Start - 400.0, this.Cube.YLength_End, 0.0)));
                }
            }
            else if (type == 1)
            {
                result.Add(new BeePCChildEnt_Button_Add(this, RevitParamProperty.Register_Int("Rebar4Rows", null), new XYZ(this.Cube.XLength_Start - 400.0, this.Cube.YLength_End, 0.0)));
            }
            // Column buttons are skipped when there is no flanging, or when a BalconyType 1
            // balcony has truss rows; the row button above is still returned.
            if ((this.BalconyType == 1 && this.TrussRows > 0) || this.FlangingType == 0)
            {
                return result;
            }
            // FlangingType 2 centres the button on the left top edgebanding and other values on
            // the right; for example, XLength_End 2000 and TopEdgebandingRight 200 give x = 1900.
            double xyz_x = (this.FlangingType == 2) ? (this.Cube.XLength_Start + this.TopEdgebandingLeft / 2.0) : (this.Cube.XLength_End - this.TopEdgebandingRight / 2.0);
            if (type == 0)
            {
                if (this.RebarLinkChecked == 0)
                {
                    string column_name = (this.FlangingType == 2) ? "Rebar1LeftColumns" : "Rebar1RightColumns";
                    result.Add(new BeePCChildEnt_Button_Add(this, RevitParamProperty.Register_Int(column_name, null), new XYZ(xyz_x, this.Cube.YLength_Start - 250.0, 0.0)));
                }
            }
            else if (type == 1)
            {
                string column_name = (this.FlangingType == 2) ? "Rebar3LeftColumns" : "Rebar3RightColumns";
                result.Add(new BeePCChildEnt_Button_Add(this, RevitParamProperty.Register_Int(column_name, null), new XYZ(xyz_x, this.Cube.YLength_Start - 250.0, 0.0)));
            }
            return result;
        }

        /// <summary>
        /// Returns true only when truss replacement is enabled and some truss's first endpoint has
        /// a Y within the given tolerance of y. A null or empty truss set gives false.
        /// </summary>
        public bool TrussOverlappingRebar(IEnumerable<IBeePCChild_Truss> truss, double y)
        {
            if (this.TrussReplaceRebarChecked == 0)
            {
                return false;
            }
            if (truss == null || truss.Count() == 0)
            {
                return false;
            }
            foreach (IBeePCChild_Truss item in truss)
            {
                if (y.IsAlmostEqualTo(item.BeePCLine.XYZ1.Y, 0.00328))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Saves the static IDCreator, runs the action, then writes the saved value back, so IDs
        /// the action allocates are reused afterwards.
        /// </summary>
        private void KeepIdMethod(Action action)
        {
            int id_2 = BeePCChildEnt_Base_HaveID.IDCreator;
            action();
            BeePCChildEnt_Base_HaveID.IDCreator = id_2;
        }

        /// <summary>
        /// A null FamilyInstance gives null instead of an entity. Otherwise the new instance entity
        /// is bound to this symbol.
        /// </summary>
        public override BalconyFloorFamilyInstanceEnt GreateFamilyInstanceEnt(FamilyInstance fi)
        {
            if (fi == null)
            {
                return null;
            }
            return new BalconyFloorFamilyInstanceEnt(fi, this);
        }
    }
}
