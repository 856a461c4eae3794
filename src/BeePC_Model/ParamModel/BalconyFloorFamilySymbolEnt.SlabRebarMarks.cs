/*
 * Builds the annotation children of a balcony floor family symbol: a structure-level marker, an
 * optional face sign at the slab centre, and rebar mark lists for the top and bottom
 * reinforcement. Each mark method first fetches the related rebar children inside KeepIdMethod
 * calls. Only then does it set the static BeePCChildEnt_Base_HaveID.IDCreator to a fixed value
 * (650 or 670) and construct the marks. Each mark is linked to its rebars through RelationIds, a
 * deferred LINQ projection of the fetched list's IDs. BalconyType and TrussRows decide which rebar
 * each mark refers to and which hook properties it carries.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary;
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

namespace BeePC_Model.ParamModel
{
    public partial class BalconyFloorFamilySymbolEnt : BeePCFamilySymbolEnt<BalconyFloorFamilyEnt, BalconyFloorFamilyInstanceEnt>, IBeePCHost_BalconyFloor, IBeePCHost
    {
        public IBeePCChild_StructureLevel GetStructureLevels()
        {
            // The level child is created with a zero offset and the given parameter name.
            return new BeePCChildEnt_StructureLevel(this, 0.0, "Hi结构板顶标高");
        }

        public IBeePCChild_FaceSign GetFaceSign()
        {
            // Because && binds tighter than ||, this reads as FaceChecked == 0 OR (BalconyType ==
            // 1 AND TrussRows > 0); either case returns null instead of a face sign.
            bool flag = this.FaceChecked == 0 || this.BalconyType == 1 && this.TrussRows > 0;
            IBeePCChild_FaceSign result;
            if (flag)
            {
                result = null;
            }
            else
            {
                // X is the midpoint of the cube's X extent. Y is measured back from YLength_End by
                // half of (BalconyLength − EdgebandingWidth). Z is −Q2. Example: X from 0 to 3000
                // gives 1500; YLength_End 1200, BalconyLength 1200 and EdgebandingWidth 200 give Y
                // = 1200 − 500 = 700.
                result = new BeePCChildEnt_FaceSign(this, new XYZ((this.Cube.XLength_Start + this.Cube.XLength_End) / 2.0, this.Cube.YLength_End - (this.BalconyLength - this.EdgebandingWidth) / 2.0, -this.Q2));
            }
            return result;
        }

        /// <summary>
        /// Returns mark "1" in every case, plus one mark "2" whose source rebar depends on the
        /// balcony type and truss rows.
        /// </summary>
        public IEnumerable<IBeePCChild_Mark> GetRebarMarks_Front()
        {
			List<IBeePCChild_Mark> markList = new List<IBeePCChild_Mark>();
			IEnumerable<IBeePCChild_BalconyRebar> rebarlist1 = null;
			this.KeepIdMethod(delegate
			{
				rebarlist1 = this.GetRebars_1(0);
			});
			IEnumerable<IBeePCChild_BalconyRebar> rebarlist2 = null;
			this.KeepIdMethod(delegate
			{
				rebarlist2 = this.GetRebars_2(2);
			});
			IEnumerable<IBeePCChild_BalconyRebar> rebarlist3 = null;
			this.KeepIdMethod(delegate
			{
				rebarlist3 = this.GetRebars_1LR(0);
			});
			// This runs after all three rebar fetches, so the marks are the only children built
			// after this value is assigned.
			BeePCChildEnt_Base_HaveID.IDCreator = 650;
			// Mark "1" sits Rebar1DistanceRight in from the right edge, at half of Rebar1Length
			// above YLength_Start, on the top face. Both of its ends share one hook length, angle
			// and lock property.
			markList.Add(new BeePCChildEnt_Mark(this, "1", new List<XYZ>
			{
				new XYZ(this.Cube.XLength_End - this.Rebar1DistanceRight, this.Rebar1Length / 2.0 + this.Cube.YLength_Start, this.Cube.ZLength_End)
			}, Rebar1DiameterProperty, Rebar1LevelProperty, null, Rebar1HookLineLengthProperty, Rebar1HookLineLengthProperty, Rebar1AngleProperty, Rebar1AngleUpProperty, Rebar1HookLineLocked_LeftProperty, Rebar1HookLineLocked_LeftProperty, new Vector(1.0, 0.0), null)
			{
				RowVisible = Visibility.Collapsed,
				OutType = 13,
				Distance = 600.0,
				RelationIds = from p in rebarlist1
				select p.ID,
				LeftLockText = Relation_RebarHookLine12 + "d",
				RightLockText = Relation_RebarHookLine12 + "d"
			});

			// This is the negation of the truss condition above. Mark "2" then describes rebar 2,
			// which has separate left and right hook lengths and locks. The mark sits 20 inside
			// the right edge band and points along Y.
			if (this.BalconyType == 2 || this.TrussRows == 0)
			{
				markList.Add(new BeePCChildEnt_Mark(this, "2", new List<XYZ>
				{
				new XYZ(this.Cube.XLength_End - this.EdgebandingWidthRight + 20.0, this.Cube.YLength_Start + this.EdgebandingWidth + this.Rebar2DistanceDown, this.Cube.ZLength_End)
				}, Rebar2DiameterProperty, Rebar2LevelProperty, null, Rebar2HookLineLeftLengthProperty, Rebar2HookLineRightLengthProperty, Rebar2AngleProperty, Rebar2AngleProperty, Rebar2HookLineLocked_LeftProperty, Rebar2HookLineLocked_RightProperty, new Vector(0.0, 1.0), null)
				{
					RowVisible = Visibility.Collapsed,
					OutType = 11,
					Distance = 600.0,
					RelationIds = from p in rebarlist2
					select p.ID,
					LeftLockText = Relation_RebarHookLine12 + "d",
					RightLockText = Relation_RebarHookLine12 + "d"
				});
			}
			else
			{
				// With truss rows on a non-type-2 balcony, mark "2" labels the rebars returned by
				// GetRebars_1LR. These use the left-hand Rebar1 properties, sit 100 below
				// YLength_End and use Distance 360.
				markList.Add(new BeePCChildEnt_Mark(this, "2", new List<XYZ>
				{
				new XYZ(this.Cube.XLength_End - this.Rebar1DistanceRight1, this.Cube.YLength_End - 100.0, this.Cube.ZLength_End)
				}, Rebar1DiameterProperty, Rebar1LevelProperty, null, Rebar1HookLineLength_LeftProperty, Rebar1HookLineLength_LeftProperty, Rebar1Angle_LeftProperty, Rebar1AngleUp_LeftProperty, Rebar1HookLineLocked_LeftProperty, Rebar1HookLineLocked_LeftProperty, new Vector(1.0, 0.0), null)
				{
					RowVisible = Visibility.Collapsed,
					OutType = 13,
					Distance = 360.0,
					RelationIds = from p in rebarlist3
					select p.ID,
					LeftLockText = Relation_RebarHookLine12 + "d",
					RightLockText = Relation_RebarHookLine12 + "d"
				});
			}

			return markList;
        }

        /// <summary>
        /// Bottom-face counterpart: marks "3" and "4" linked to GetRebars_3 and GetRebars_4, with
        /// IDCreator set to 670 for the marks.
        /// </summary>
        public IEnumerable<IBeePCChild_Mark> GetRebarMarks_Front_Bottom()
        {
			List<IBeePCChild_Mark> markList = new List<IBeePCChild_Mark>();
			IEnumerable<IBeePCChild_BalconyRebar> rebarlist3 = null;
			this.KeepIdMethod(delegate
			{
				rebarlist3 = this.GetRebars_3(0);
			});
			IEnumerable<IBeePCChild_BalconyRebar> rebarlist4 = null;
			this.KeepIdMethod(delegate
			{
				rebarlist4 = this.GetRebars_4(2);
			});
			BeePCChildEnt_Base_HaveID.IDCreator = 670;
			// Type 2 uses the short constructor, so these marks carry no hook lengths, angles,
			// lock text or OutType.
			if (this.BalconyType == 2)
			{
				markList.Add(new BeePCChildEnt_Mark(this, "3", new List<XYZ>
				{
					new XYZ(this.Cube.XLength_End - this.Rebar3DistanceRight, (this.Cube.YLength_End + this.Cube.YLength_Start) / 2.0, this.Cube.ZLength_End)
				}, Rebar3DiameterProperty, Rebar3LevelProperty, new Vector(1.0, 0.0))
				{
					Distance = 600.0,
					RelationIds = from p in rebarlist3
					select p.ID
				});
				markList.Add(new BeePCChildEnt_Mark(this, "4", new List<XYZ>
				{
					new XYZ(this.Cube.XLength_End - this.EdgebandingWidthRight + 20.0, this.Cube.YLength_Start + this.EdgebandingWidth + this.Rebar4DistanceDown, this.Cube.ZLength_End)
				}, Rebar4DiameterProperty, Rebar4LevelProperty, new Vector(0.0, 1.0))
				{
					Distance = 600.0,
					RelationIds = from p in rebarlist4
					select p.ID
				});
			}
			else
			{
				// Mark "3" receives only left-hand hook properties (the right-hand arguments are
				// null) and OutType 10. Mark "4" below receives both ends and OutType 11.
				markList.Add(new BeePCChildEnt_Mark(this, "3", new List<XYZ>
				{
					new XYZ(this.Cube.XLength_End - this.Rebar3DistanceRight, (this.Cube.YLength_End + this.Cube.YLength_Start) / 2.0, this.Cube.ZLength_End)
				}, Rebar3DiameterProperty, Rebar3LevelProperty, null, Rebar3HookLineLengthProperty, null, Rebar3AngleProperty, null, Rebar3HookLineLocked_LeftProperty, null, new Vector(1.0, 0.0), null)
				{
					Distance = 600.0,
					RowVisible = Visibility.Collapsed,
					OutType = 10,
					RelationIds = from p in rebarlist3
					select p.ID,
					LeftLockText = Relation_RebarHookLine12 + "d"
				});
				markList.Add(new BeePCChildEnt_Mark(this, "4", new List<XYZ>
				{
					new XYZ(this.Cube.XLength_End - this.EdgebandingWidthRight + 20.0, this.Cube.YLength_Start + this.EdgebandingWidth + this.Rebar4DistanceDown, this.Cube.ZLength_End)
				}, Rebar4DiameterProperty, Rebar4LevelProperty, null, Rebar4HookLineLeftLengthProperty, Rebar4HookLineRightLengthProperty, Rebar4AngleProperty, Rebar4AngleProperty, Rebar4HookLineLocked_LeftProperty, Rebar4HookLineLocked_RightProperty, new Vector(0.0, 1.0), null)
				{
					Distance = 600.0,
					OutType = 11,
					RowVisible = Visibility.Collapsed,
					RelationIds = from p in rebarlist4
					select p.ID,
					LeftLockText = Relation_RebarHookLine12 + "d",
					RightLockText = Relation_RebarHookLine12 + "d"
				});
			}
			return markList;
        }
    }
}
