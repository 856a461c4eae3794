/*
 * Builds derived child geometry for the wall panel: lacing bars of the 3Lc group, stacked left and
 * right key slots, two structure levels, an alternating split of the 3B vertical bars, and the
 * front-view rebar flags. Lacings are placed against the 3C horizontal bars, sit on the first 3E
 * bar, and are spaced using the 3A vertical bars. The flag builder calls the bar generators,
 * including GetLacingRaber3Lc, through a wrapper that saves and restores the shared static
 * BeePCChildEnt_Base_HaveID.IDCreator. Key slots are computed only from the panel's numeric
 * properties.
 */
using Autodesk.Revit.DB;

using BeePC_Model.ParamModel.Interface;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace BeePC_Model.ParamModel
{
	public partial class WallFamilySymbolEnt_UnHole : WallFamilySymbolEnt, IBeePCHost_Wall_UnHole, IBeePCHost_Wall
	{
		/// <summary>
		/// Returns three kinds of lacing, all running along Y and sitting just above the first 3E
		/// bar. One hugs the left side of the first 3C bar, some are picked from the 3A vertical
		/// bars, and one hugs the right side of the fourth 3C bar. It needs at least four 3C bars
		/// and one 3E bar, because indexes 0 and 3 and 0 are read directly.
		/// </summary>
		public List<IBeePCChild_Lacing> GetLacingRaber3Lc()
		{
			// Sets the shared static ID counter to 450 before any lacing is constructed;
			// GetRebarFlags_FromFront puts the previous counter back after calling this method.
			BeePCChildEnt_Base_HaveID.IDCreator = 450;
			var lacings= new List<IBeePCChild_Lacing>();
			var hgs1c = GetHorizontalRaber_3C();
			var hoopings = GetHorizontalRaber_3E();
			var hooping = hoopings[0];
			//3E最小、最大Y轴坐标
			var minY3e = hooping.Min.Y - Rebar_Diameter_3e / 2 + Rebar_Diameter_3Lc * 2;
			// The Y span starts at the 3E bar's outer faces (Min/Max ± half its diameter) and is
			// pulled inward by two lacing diameters at each end. For example, Min.Y 100 with a 3E
			// diameter of 10 and a lacing diameter of 6 gives minY3e = 100 − 5 + 12 = 107.
			var maxY3e = hooping.Max.Y + Rebar_Diameter_3e / 2 - Rebar_Diameter_3Lc * 2;
			//Z坐标
			var FLT_Z_Dis = Rebar_Diameter_3e / 2 + Rebar_Diameter_3Lc / 2;
			//纵筋
			var vs3a = GetVerticalRaber_3A();
			// Dis holds the X of the 3A bar at which the last intermediate lacing was placed,
			// starting at DisLeft3C; spacing is measured from it.
			double Dis = DisLeft3C;
			hooping = hoopings[0];
			// X is the first 3C bar's center minus both radii, so the lacing touches that bar's
			// left side. Z is FLT_Z_Dis above the 3E bar's Min.Z, one 3E radius plus one lacing
			// radius, so the lacing rests on the 3E bar.
			XYZ xyz_3 = new XYZ(
				hgs1c[0].BeePCLine.XYZ1.X
				- Rebar_Diameter_3c / 2
				- Rebar_Diameter_3Lc / 2,
				0,
				hooping.Min.Z + FLT_Z_Dis);
			//Y轴坐标
			var XYZ_1 = new XYZ(xyz_3.X, minY3e, hooping.Min.Z + FLT_Z_Dis);
			var XYZ_2 = new XYZ(xyz_3.X, maxY3e, hooping.Min.Z + FLT_Z_Dis);

			var lacing = new BeePCChildEnt_Lacing(
				this,
				XYZ_1, XYZ_2,
				Rebar_Diameter_3Lc,
				Rebar_Diameter_3Lc * 5);
			lacings.Add(lacing);

			// The intermediate lacings keep this Z and Y span; only their X changes inside the
			// loop.
			xyz_3 = new XYZ(
				hgs1c[0].BeePCLine.XYZ1.X -
				Rebar_Diameter_3c / 2 -
				Rebar_Diameter_3Lc / 2,
				0,
				hooping.Min.Z + Rebar_Diameter_3e / 2 + Rebar_Diameter_3Lc / 2);
			//Y轴坐标
			XYZ_1 = new XYZ(xyz_3.X, minY3e, xyz_3.Z);
			XYZ_2 = new XYZ(xyz_3.X, maxY3e, xyz_3.Z);
			//每600生成一个拉筋
			for (var i = 0; i < vs3a.Count(); i++)
			{
				var vs3an = vs3a[i];
				var x = vs3an.BeePCLine.XYZ1.X;
				// If the current 3A bar is more than 600 beyond Dis, the lacing goes at the
				// previous bar plus 27, so the gap never exceeds 600. For example, with Dis 0 and
				// bars at 200, 400 and 700, bar 700 places a lacing at X 427 and sets Dis to 400.
				// The first bar must lie within 600 of DisLeft3C, since vs3a[i - 1] is read here.
				if ((x - Dis) > 600)
				{
					Dis = vs3a[i - 1].BeePCLine.XYZ1.X;
					var x2 = vs3a[i - 1].BeePCLine.XYZ1.X + 27;
					XYZ_1 = new XYZ(x2, XYZ_1.Y, XYZ_1.Z);
					XYZ_2 = new XYZ(x2, XYZ_2.Y, XYZ_2.Z);
					var lacing2 = new BeePCChildEnt_Lacing(
						this,
						XYZ_1, XYZ_2,
						Rebar_Diameter_3Lc,
						Rebar_Diameter_3Lc * 5);
					lacings.Add(lacing2);
				}
				else if ((x - Dis) == 600)
				{
					// At exactly 600 the current bar itself is used, again offset by 27 in X.
					Dis = vs3a[i].BeePCLine.XYZ1.X;
					var x3 = vs3a[i].BeePCLine.XYZ1.X + 27;
					XYZ_1 = new XYZ(x3, XYZ_1.Y, XYZ_1.Z);
					XYZ_2 = new XYZ(x3, XYZ_2.Y, XYZ_2.Z);
					var lacing3 = new BeePCChildEnt_Lacing(
						this,
						XYZ_1, XYZ_2,
						Rebar_Diameter_3Lc,
						Rebar_Diameter_3Lc * 5);
					lacings.Add(lacing3);
				}
			}
			// The closing lacing touches the right side of the fourth 3C bar (center plus both
			// radii) at the same Z as the first. It differs from the others by the extra true
			// argument.
			var hg3c2a = hgs1c[3];
			XYZ xyz_4 = new XYZ(
				hg3c2a.BeePCLine.XYZ1.X +
				Rebar_Diameter_3c / 2 +
				Rebar_Diameter_3Lc / 2,
				0,
				hooping.Min.Z + FLT_Z_Dis);
			//Y轴坐标
			XYZ_1 = new XYZ(xyz_4.X, minY3e, hooping.Min.Z + FLT_Z_Dis);
			XYZ_2 = new XYZ(xyz_4.X, maxY3e, hooping.Min.Z + FLT_Z_Dis);

			var lacing4 = new BeePCChildEnt_Lacing(
				this,
				XYZ_1, XYZ_2,
				Rebar_Diameter_3Lc,
				Rebar_Diameter_3Lc * 5,
				true);
			lacings.Add(lacing4);

			return lacings;
		}

		/// <summary>
		/// Returns an empty list unless IsKeySlot is 1. Otherwise it stacks slots upward on the
		/// face at X = 0, each facing −X.
		/// </summary>
		public List<IBeePCChild_KeySlot> GetLeftKeySolts()
		{
			var result = new List<IBeePCChild_KeySlot>();
			//键槽参数生成
			if (this.IsKeySlot == 1)
			{
				// xyz1 and xyz2 are opposite corners of a slot rectangle centred on Y = 0. xyz1 is
				// at +KeySlotWidth/2 and FactBottomDis above the base level −(H −
				// PedestalThickness); xyz2 is at −KeySlotWidth/2 and KeySlotHeight higher.
				XYZ xyz1 = new XYZ(0, 0, -(this.H - this.PedestalThickness)) 
						+ XYZ.BasisY * this.KeySlotWidth / 2 
						+ XYZ.BasisZ * this.FactBottomDis;
				XYZ xyz2 = xyz1 - XYZ.BasisY * this.KeySlotWidth + XYZ.BasisZ * this.KeySlotHeight;
				// IsThroughKeySlot 0 selects Trough; any other value selects Through.
				var ks = new BeePCChildEnt_KeySlot(this, xyz1, xyz2, 
					(this.IsThroughKeySlot == 0
						? KeySlotTypeENUM.Trough 
						: KeySlotTypeENUM.Through), -XYZ.BasisX);
				ks.Depth = this.KeySlotDepth;
				// The angle is in radians and is shared by every slot in the stack.
				var angle = Math.Atan(this.KeySlotDepth / this.KeySlotThicknessDif);
				ks.Angle = angle;
				result.Add(ks);
				// ksDis is the gap between slots, so each step raises both corners by
				// KeySlotStepDis. A slot is added only while the next top stays more than 50 below
				// −(TopDis1 + TopDis2). For example, with limit −300, first top −1000 and step
				// 300, tops −700 and −400 are added but −100 is not.
				var ksDis = this.KeySlotStepDis - this.KeySlotHeight;
				//减50 影响Z轴偏移。
				while (-(TopDis1 + TopDis2) - (xyz2.Z + ksDis + KeySlotHeight) > 50)
				{
					xyz1 += (XYZ.BasisZ * (ksDis + this.KeySlotHeight));
					xyz2 += (XYZ.BasisZ * (ksDis + this.KeySlotHeight));
					ks = new BeePCChildEnt_KeySlot(this, xyz1, xyz2,
					(this.IsThroughKeySlot == 0
						? KeySlotTypeENUM.Trough
						: KeySlotTypeENUM.Through), -XYZ.BasisX);
					ks.Depth = this.KeySlotDepth;
					ks.Angle = angle;
					result.Add(ks);
				}
			}
			return result;
		}

		/// <summary>
		/// Same as GetLeftKeySolts, but on the face shifted by L along X, with slots facing +X and
		/// the same stacking rule.
		/// </summary>
		public List<IBeePCChild_KeySlot> GetRightKeySolts()
		{
			var result = new List<IBeePCChild_KeySlot>();
			//键槽参数生成
			if (this.IsKeySlot == 1)
			{
				XYZ xyz1 = new XYZ(0, 0, -(this.H - this.PedestalThickness))
						+ XYZ.BasisY * this.KeySlotWidth / 2
						+ XYZ.BasisZ * this.FactBottomDis
						+ XYZ.BasisX * this.L;
				XYZ xyz2 = xyz1 - XYZ.BasisY * this.KeySlotWidth + XYZ.BasisZ * this.KeySlotHeight;
				var ks = new BeePCChildEnt_KeySlot(this,xyz1, xyz2,
					(this.IsThroughKeySlot == 0
						? KeySlotTypeENUM.Trough
						: KeySlotTypeENUM.Through), XYZ.BasisX);
				ks.Depth = this.KeySlotDepth;
				var angle = Math.Atan(this.KeySlotDepth / this.KeySlotThicknessDif);
				ks.Angle = angle;
				result.Add(ks);
				var ksDis = this.KeySlotStepDis - this.KeySlotHeight;
				//减50 影响Z轴偏移。
				while (-(TopDis1 + TopDis2) - (xyz2.Z + ksDis + KeySlotHeight) > 50)
				{
					xyz1 += (XYZ.BasisZ * (ksDis + this.KeySlotHeight));
					xyz2 += (XYZ.BasisZ * (ksDis + this.KeySlotHeight));
					ks = new BeePCChildEnt_KeySlot(this, xyz1, xyz2,
					(this.IsThroughKeySlot == 0
						? KeySlotTypeENUM.Trough
						: KeySlotTypeENUM.Through), XYZ.BasisX);
					ks.Depth = this.KeySlotDepth;
					ks.Angle = angle;
					result.Add(ks);
				}
			}
			return result;
		}

        public List<IBeePCChild_StructureLevel> GetStructureLevels()
        {
			// One level at Z 0 and one at −H, a full panel height below.
			return new List<IBeePCChild_StructureLevel>()
			{
				new BeePCChildEnt_StructureLevel(this,0,"Hi结构板顶标高"),
				new BeePCChildEnt_StructureLevel(this,-H,"Hi-1结构板顶标高")
			};
        }

		/// <summary>
		/// Returns the 3B bars at odd positions (1, 3, 5…) in the order GetVerticalRaber_3B yields
		/// them. GetBVerticalRaber_3B takes the even ones, so together the two lists split the set;
		/// for example, five bars split into 2 and 3.
		/// </summary>
		public List<IBeePCChild_Rebar> GetFVerticalRaber_3B()
		{
			var bs = GetVerticalRaber_3B();
			var vs3Ffs = new List<IBeePCChild_Rebar>();
			var count = 0;
			foreach (var item in bs)
			{
				if ((count % 2) == 1)
				{
					vs3Ffs.Add(item);
				}
				count++;
			}
			return vs3Ffs;
		}

		/// <summary>
		/// Even positions (0, 2, 4…), the complement of GetFVerticalRaber_3B.
		/// </summary>
		public List<IBeePCChild_Rebar> GetBVerticalRaber_3B()
		{
			var bs = GetVerticalRaber_3B();
			var vs3Bss = new List<IBeePCChild_Rebar>();
			var count = 0;
			foreach (var item in bs)
			{
				if ((count % 2) == 0)
				{
					vs3Bss.Add(item);
				}
				count++;
			}
			return vs3Bss;
		}

		/// <summary>
		/// 获取正面水平钢筋标志。
		/// </summary>
		/// <returns></returns>
		public IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_FromFront()
		{
			// okAction records IDCreator, runs the generator, then restores the counter. Building
			// bars here only to read positions therefore leaves the counter unchanged, which also
			// undoes GetLacingRaber3Lc's reset to 450.
			int tempId = 0;
			Action<Action> okAction = action =>
			{
				tempId = BeePCChildEnt_Base_HaveID.IDCreator;
				action.Invoke();
				BeePCChildEnt_Base_HaveID.IDCreator = tempId;
			};
			// Each group adds at most one flag and is skipped when its generator returns nothing;
			// the result order is 3d, 3f, 3e, 3La, 3Lb, 3Lc.
			var result = new List<BeePCChildEnt_RebarFlag>();
			#region 3d筋。注：相对各个类是一个整体。
			{
				IEnumerable<IBeePCChild_Hooping_Ex> hooping_3d = null;
				okAction(() => hooping_3d = GetHorizontalRaber_3D());
				if (hooping_3d.Count() > 0)
				{
					List<XYZ> xyzs_3d = new List<XYZ>();
					// Marks the second-to-last 3D bar, or the only one when there is just one.
					var rebar_3d = hooping_3d.ElementAt(Math.Max(hooping_3d.Count() - 2, 0));
					// The marker sits at half of Rebar_3DB2_Length_Left left of X 0, at the bar's
					// Min.Z. The measurement point is 50 beyond the full left length and half of
					// Rebar_Dis_3d higher.
					xyzs_3d.Add(new XYZ(-Rebar_3DB2_Length_Left / 2, 0, rebar_3d.Min.Z));
					//测量点
					XYZ xyz2 = new XYZ(-Rebar_3DB2_Length_Left - 50, 0,
						rebar_3d.Min.Z + (Rebar_Dis_3d / 2));
					// nameof passes the property names as strings. RelationIds is a deferred
					// Select over every bar in the group, evaluated when enumerated.
					result.Add(new BeePCChildEnt_RebarFlag(this,
						RebarFlag_DirectionStepModeENUM.VToH,
						"3d", xyz2, xyzs_3d,
						nameof(Rebar_Level_H),
						nameof(Rebar_Diameter_H),
						nameof(HookLength_Hooping),
						nameof(HookLength_Hooping_Locked),
						nameof(IsLock_HookLength_Hooping))
					{
						FriendNames = new List<string>() { "3d", "3e", "3f" },
						RelationIds = hooping_3d.Select(p => p.ID),
					});
				}
			}
			#endregion

			#region 3f筋
			{
				IEnumerable<IBeePCChild_Hooping_Ex> hooping_3f = null;
				okAction(() => hooping_3f = GetHorizontalRaber_3E());
				if (hooping_3f.Count() > 0)
				{
					List<XYZ> xyzs_3f = new List<XYZ>();
					// One marker per returned bar, all at the same X and each at its bar's Min.Z;
					// the measurement point is a quarter of Rebar_Dis_3d above the first bar.
					foreach (var item in hooping_3f)
					{
						xyzs_3f.Add(new XYZ(-Rebar_3DB2_Length_Left / 2, 0, item.Min.Z));
					}
					//测量点
					XYZ xyz2 = new XYZ(-Rebar_3DB2_Length_Left - 50, 0,
						hooping_3f.ElementAt(0).Min.Z + (Rebar_Dis_3d / 4));
					result.Add(new BeePCChildEnt_RebarFlag(this,
						RebarFlag_DirectionStepModeENUM.VToH,
						"3f", xyz2, xyzs_3f,
						nameof(Rebar_Level_H),
						nameof(Rebar_Diameter_H),
						nameof(HookLength_Hooping),
						nameof(HookLength_Hooping_Locked),
						nameof(IsLock_HookLength_Hooping))
					{
						FriendNames = new List<string>() { "3d", "3e", "3f" },
						RelationIds = hooping_3f.Select(p => p.ID),
					});
				}
			}
			#endregion
			#region 3e筋
			{
				IEnumerable<IBeePCChild_Hooping_Wall> hooping_3e = null;
				okAction(() => hooping_3e = GetHorizontalRaber_3F());
				if (hooping_3e.Count() > 0)
				{
					List<XYZ> xyzs_3e = new List<XYZ>();
					foreach (var item in hooping_3e)
					{
						// Unlike the preceding groups, these markers lie at
						// +Rebar_3DB2_Length_Left/2.
						xyzs_3e.Add(new XYZ(Rebar_3DB2_Length_Left / 2, 0, item.Min.Z));
					}
					var xyz2 = new XYZ(-Rebar_3DB2_Length_Left - 50, 0,
						hooping_3e.First().Min.Z + (Rebar_Dis_3d / 4));
					result.Add(new BeePCChildEnt_RebarFlag(this,
						RebarFlag_DirectionStepModeENUM.VToH,
						"3e", xyz2, xyzs_3e,
						nameof(Rebar_Level_H), nameof(Rebar_Diameter_H),
						nameof(HookLength_Hooping),
						nameof(HookLength_Hooping_Locked),
						nameof(IsLock_HookLength_Hooping))
					{
						FriendNames = new List<string>() { "3d", "3e", "3f" },
						RelationIds = hooping_3e.Select(p => p.ID),
					});
				}
			}
			#endregion


			#region 3La拉筋
			{
				IEnumerable<IBeePCChild_Lacing> lacing_3La = null;
				okAction(() => lacing_3La = GetLacingRaber3La());
				if (lacing_3La.Count() > 0)
				{
					List<XYZ> xyzs_3La = new List<XYZ>();
					// Count / 4 is integer division; for example, 9 lacings give index 2.
					var rebar_3La = lacing_3La.ElementAt((int)(lacing_3La.Count() / 4));
					// The marker is moved two thirds of EndLength down from XYZ1. It also moves
					// that far left when Direction is 1, otherwise right. The measurement point is
					// offset by two thirds of Rebar_Dis_YAxis in X and 100 down.
					xyzs_3La.Add(rebar_3La.XYZ1 + new XYZ(rebar_3La.Direction == 1
						? -rebar_3La.EndLength * 2 / 3
						: rebar_3La.EndLength * 2 / 3, 0, -rebar_3La.EndLength * 2 / 3));
					//测量点
					XYZ xyz2 = rebar_3La.XYZ1 + new XYZ(Rebar_Dis_YAxis * 2 / 3, 0, -100);
					result.Add(new BeePCChildEnt_RebarFlag(this,
						RebarFlag_DirectionStepModeENUM.VToH,
						"3La", xyz2, xyzs_3La,
						nameof(Rebar_Level_LJ),
						nameof(Rebar_Diameter_LJ),
						nameof(HookLength_Lacing),
						nameof(HookLength_Lacing_Locked),
						nameof(IsLock_HookLength_Lacing))
					{
						FriendNames = new List<string>() { "3La", "3Lb", "3Lc" },
						RelationIds = lacing_3La.Select(p => p.ID),
					});
				}
			}
			#endregion

			#region 3Lb拉筋
			{
				IEnumerable<IBeePCChild_Lacing> lacing_3Lb = null;
				okAction(() => lacing_3Lb = GetLacingRaber3Lb());
				if (lacing_3Lb.Count() > 0)
				{
					List<XYZ> xyzs_3Lb = new List<XYZ>();
					// Marks the sixth bar from the end, or the first when there are fewer than six.
					var rebar_3Lb = lacing_3Lb.ElementAt(Math.Max((int)(lacing_3Lb.Count() - 1 - 5), 0));
					// Uses the same marker offset as 3La. The measurement point uses the left
					// column of the horizontal flags, a quarter of Rebar_Dis_3d above XYZ1.
					xyzs_3Lb.Add(rebar_3Lb.XYZ1 + new XYZ(rebar_3Lb.Direction == 1
						? -rebar_3Lb.EndLength * 2 / 3
						: rebar_3Lb.EndLength * 2 / 3, 0, -rebar_3Lb.EndLength * 2 / 3));
					//测量点
					XYZ xyz2 = new XYZ(-Rebar_3DB2_Length_Left - 50, 0,
						rebar_3Lb.XYZ1.Z + (Rebar_Dis_3d / 4));
					result.Add(new BeePCChildEnt_RebarFlag(this,
						RebarFlag_DirectionStepModeENUM.VToH,
						"3Lb", xyz2, xyzs_3Lb,
						nameof(Rebar_Level_LJ),
						nameof(Rebar_Diameter_LJ),
						nameof(HookLength_Lacing),
						nameof(HookLength_Lacing_Locked),
						nameof(IsLock_HookLength_Lacing))
					{
						FriendNames = new List<string>() { "3La", "3Lb", "3Lc" },
						RelationIds = lacing_3Lb.Select(p => p.ID),
					});
				}
			}
			#endregion

			#region 3Lc拉筋
			{
				IEnumerable<IBeePCChild_Lacing> lacing_3Lc = null;
				okAction(() => lacing_3Lc = GetLacingRaber3Lc());
				if (lacing_3Lc.Count() > 0)
				{
					List<XYZ> xyzs_3Lc = new List<XYZ>();
					// Uses the first lacing from GetLacingRaber3Lc, the one beside the first 3C
					// bar; its measurement point is 50 below its XYZ1.
					var rebar_3Lc = lacing_3Lc.ElementAt(0);
					xyzs_3Lc.Add(rebar_3Lc.XYZ1 + new XYZ(rebar_3Lc.Direction == 1
						? -rebar_3Lc.EndLength * 2 / 3
						: rebar_3Lc.EndLength * 2 / 3, 0, -rebar_3Lc.EndLength * 2 / 3));
					//测量点
					XYZ xyz2 = new XYZ(-Rebar_3DB2_Length_Left - 50, 0,
						rebar_3Lc.XYZ1.Z - 50);
					result.Add(new BeePCChildEnt_RebarFlag(this,
						RebarFlag_DirectionStepModeENUM.VToH,
						"3Lc", xyz2, xyzs_3Lc,
						nameof(Rebar_Level_LJ),
						nameof(Rebar_Diameter_LJ),
						nameof(HookLength_Lacing),
						nameof(HookLength_Lacing_Locked),
						nameof(IsLock_HookLength_Lacing))
					{
						FriendNames = new List<string>() { "3La", "3Lb", "3Lc" },
						RelationIds = lacing_3Lc.Select(p => p.ID),
					});
				}
			}
			#endregion
			return result;
		}
	}
}
