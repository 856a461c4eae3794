/*
 * Builds the child geometry of a beam type from its parameters: lacings spaced along the hoopings,
 * bottom and lumbar longitudinal rebars row by row, and key slots at both ends and on top.
 * Coordinates put x from 0 to Length along the beam, y across the width centred on 0, and z
 * measured down from 0, so the bottom face sits at -Height. Public per-row methods check the row
 * count, set the static BeePCChildEnt_Base_HaveID.IDCreator to a row base, and hand the row and
 * its height to a private builder. The aggregate methods call the row methods in a fixed order and
 * concatenate their lists.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// Beam 族类型实体
    /// </summary>
    public partial class BeamFamilySymbolEnt : BeePCFamilySymbolEnt_Hoist<BeamFamilyEnt, BeamFamilyInstanceEnt>,IBeePCHost_Beam
    {
        #region Execute

        /// <summary>
        /// 建立拉钩
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Lacing> GetLacings3()
        {
            //z坐标
            double z = -FloorThickness - ModifyHeight - Rebar_Lumbar_Distance_Row0ToTop - Rebar_Lumbar_Distance_Row1To0 - Rebar_Lumbar_Distance_Row2To1 - Rebar_Lumbar_Distance_Row3To2 + Rebar_Lumbar_Rows[0].Reber_Lumbars.First().Diameter / 2d + Lacing_Diameter / 2d; ;
            // The z above is the level of lumbar row 3, raised by half the row-0 lumbar diameter
            // plus half the lacing diameter. It is computed before this check, so row 0 must hold
            // at least one lumbar rebar even when fewer than four rows exist, or First() throws.
            // The starting counter of 4 means the first hooping already reaches the threshold in
            // GetLacings, so a lacing lands there.
            if ( Rebar_Lumbar_RowCount >= 4 )
            {
                // GetHoopings is materialised with ToList because GetLacings indexes it and looks
                // back at the previous element.
                return GetLacings( GetHoopings().ToList(),  z, 4 );
            }
            return new List<IBeePCChild_Lacing>();
        }
        /// <summary>
        /// 建立拉钩
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Lacing> GetLacings4()
        {
            //z坐标
            double z = -FloorThickness - ModifyHeight - Rebar_Lumbar_Distance_Row0ToTop - Rebar_Lumbar_Distance_Row1To0 - Rebar_Lumbar_Distance_Row2To1 - Rebar_Lumbar_Distance_Row3To2 - Rebar_Lumbar_Distance_Row4To3 + Rebar_Lumbar_Rows[0].Reber_Lumbars.First().Diameter / 2d + Lacing_Diameter / 2d;
            // Needs a fifth lumbar row; z sums all five spacings below the top. The starting
            // counter is 0 for Hooping_Encryption_Type 0 or 2 and 1 otherwise. With plain IDs, the
            // first lacing therefore falls on the fourth hooping (counts 1,2,3,4) or the third
            // hooping (counts 2,3,4).
            if (Rebar_Lumbar_RowCount >= 5)
            {
                return GetLacings(GetHoopings().ToList(), z, Hooping_Encryption_Type == 0 || Hooping_Encryption_Type == 2 ? 0 : 1);
            }
            return new List<IBeePCChild_Lacing>();
        }

        /// <summary>
        /// 建立拉钩
        /// </summary>
        /// <returns></returns>
        private List<IBeePCChild_Lacing> GetLacings( List<IBeePCChild_Hooping_Beam> hoopings,double z,int count )
        {
            // y1 and y2 are mirrored about the beam axis. Each end sits Hooping_Distance_Bottom
            // minus half a hooping diameter plus two lacing diameters in from its side face. For
            // example, Width 300, Hooping_Distance_Bottom 25, Hooping_Diameter 10 and
            // Lacing_Diameter 6 give an inset of 25 - 5 + 12 = 32, so y runs from -118 to 118.
            double y1 = -Width / 2d + (Hooping_Distance_Bottom - Hooping_Diameter / 2d + Lacing_Diameter * 2);
            double y2 = Width / 2d - (Hooping_Distance_Bottom - Hooping_Diameter / 2d + Lacing_Diameter * 2);
            List<IBeePCChild_Lacing> lacings = new List<IBeePCChild_Lacing>();



            // count accumulates a weight per hooping, and a lacing is placed whenever it reaches
            // 4, after which it resets. The incoming count lets callers shift where the first
            // lacing falls.
            for ( int i = 0; i < hoopings.Count(); i++ )
            {
                if ( hoopings[i].ID < 103300 )
                {
                    // IDs below 103300 add 1, except an ID in 103200–103299 that directly follows
                    // an ID of 103300 or more, which adds 2. Because of short-circuiting,
                    // hoopings[i - 1] is read only for IDs in that range, so such an ID must not
                    // be first in the list.
                    if ( hoopings[i].ID >= 103200 && hoopings[i].ID < 103300 && hoopings[i - 1].ID >= 103300 )
                    {
                        count += 2;
                    }
                    else
                    {
                        count++;
                    }
                }
                else if ( hoopings[i].ID >= 103300 )
                {
                    // IDs of 103300 or more add 2, so a run of them yields a lacing on every
                    // second hooping (counts 2, 4).
                    count += 2;
                }


                //拉钩 终点
                if ( i == hoopings.Count() - 1 )
                {
                    // At the last hooping, a leftover count of 3 or more places a closing lacing
                    // just beyond the hooping's Max.X, flagged true. It then resets count, so the
                    // inner check below cannot also fire for that hooping. For example, a count of
                    // 2 before a final plain hooping reaches 3 and gets only this outer lacing; a
                    // count below 3 gets none.
                    if ( count >= 3 )
                    {
                        double x = hoopings[i].Max.X + Hooping_Diameter / 2d + Lacing_Diameter / 2d;
                        lacings.Add( new BeePCChildEnt_Lacing( this, new XYZ( x, y1, z ), new XYZ( x, y2, z ), Lacing_Diameter, Lacing_Length_HookLiner, true ) );
                        count = 0;
                    }
                }


                if ( count >= 4 )
                {
                    // Regular lacings sit just inside the hooping's Max.X, set back by half a
                    // hooping diameter plus half a lacing diameter, and are flagged false.
                    double x = hoopings[i].Max.X - Hooping_Diameter / 2d - Lacing_Diameter / 2d;
                    lacings.Add( new BeePCChildEnt_Lacing( this, new XYZ( x, y1, z ), new XYZ( x, y2, z ), Lacing_Diameter, Lacing_Length_HookLiner, false ) );
                    count = 0;
                }

            }


            return lacings;
        }

        /// <summary>
        /// 建立底筋
        /// </summary>
        /// <returns>Rebar对象列表</returns>
        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Bottoms()
        {
            // Rows are built in order 0 to 3, and each row method resets IDCreator before its
            // builder runs. Because the builder returns a filled List, each row's bars are created
            // before the next reset.
            List<IBeePCChild_Rebar_Beam> rebars = new List<IBeePCChild_Rebar_Beam>();
            rebars.AddRange( GetRebars_Bottom0() );
            rebars.AddRange( GetRebars_Bottom1() );
            rebars.AddRange( GetRebars_Bottom2() );
            rebars.AddRange( GetRebars_Bottom3() );
            return rebars;
        }
        /// <summary>
        /// 建立底筋 0
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Bottom0()
        {
            // IDCreator is set to the row base even when the row is skipped; bottom rows use 100,
            // 200, 300 and 400.
            BeePCChildEnt_Base_HaveID.IDCreator = 100;
            if ( Rebar_Bottom_RowCount >= 1 )
            {
                // Row n sits Rebar_Bottom_Distance_Row0ToBottom + n × Rebar_Bottom_RowDistance
                // above the bottom face, as the calls for rows 1 to 3 show.
                return GetRebars_Bottom( Rebar_Bottom_Rows[0], Rebar_Bottom_Distance_Row0ToBottom );
            }
            return new List<IBeePCChild_Rebar_Beam>();
        }
        /// <summary>
        /// 建立底筋 1
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Bottom1()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 200;
            if ( Rebar_Bottom_RowCount >= 2 )
            {
                return GetRebars_Bottom( Rebar_Bottom_Rows[1], Rebar_Bottom_Distance_Row0ToBottom + Rebar_Bottom_RowDistance );
            }
            return new List<IBeePCChild_Rebar_Beam>();
        }
        /// <summary>
        /// 建立底筋 2
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Bottom2()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 300;
            if ( Rebar_Bottom_RowCount >= 3 )
            {
                return GetRebars_Bottom( Rebar_Bottom_Rows[2], Rebar_Bottom_Distance_Row0ToBottom + Rebar_Bottom_RowDistance * 2 );
            }
            return new List<IBeePCChild_Rebar_Beam>();
        }
        /// <summary>
        /// 建立底筋 3
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Bottom3()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 400;
            if ( Rebar_Bottom_RowCount >= 4 )
            {
                return GetRebars_Bottom( Rebar_Bottom_Rows[3], Rebar_Bottom_Distance_Row0ToBottom + Rebar_Bottom_RowDistance * 3 );
            }
            return new List<IBeePCChild_Rebar_Beam>();
        }
        private List<IBeePCChild_Rebar_Beam> GetRebars_Bottom( RebarBottomRowEnt rebar_Bottom_Row, double height )
        {
            List<IBeePCChild_Rebar_Beam> rebars = new List<IBeePCChild_Rebar_Beam>();


            // y is the transverse position measured from the -y side face. It starts at
            // Rebar_Bottom_Distance_Row0ToBottom for the first bar and grows by each gap's
            // spacing.
            double y = Rebar_Bottom_Distance_Row0ToBottom;
            foreach ( var rebar_Bottom in rebar_Bottom_Row.Reber_Bottoms )
            {
                // IndexOf returns the first position of this object, so the index matches the loop
                // position only while each entry appears once.
                int index = rebar_Bottom_Row.Reber_Bottoms.IndexOf( rebar_Bottom );
                // Entries at or past Rebar_Bottom_Row_ColumnCount are ignored.
                if ( index >= rebar_Bottom_Row.Rebar_Bottom_Row_ColumnCount )
                    break;
                // The spacing before bar index is read by reflection from a property named by the
                // two indices; for example, index 2 reads Rebar_Bottom_Row_Distance12. The row
                // type needs a double property with each such name up to ColumnCount - 1, or the
                // lookup or cast throws.
                if ( index > 0 )
                    y += (double)rebar_Bottom_Row.GetType().GetProperty( "Rebar_Bottom_Row_Distance" + ( index - 1 ) + index ).GetMethod.Invoke( rebar_Bottom_Row, null );


                // Each BeePC_Param ties an input value back to the source bar and its matching
                // ...Property member, and Rebar keeps the source bar on the built entity.
                BeePCChildEnt_Rebar_Beam rebarTemp = new BeePCChildEnt_Rebar_Beam( this, rebar_Bottom.Diameter, rebar_Bottom.Left_Type, rebar_Bottom.Right_Type )
                {
                    DiameterParam = new BeePC_Param( rebar_Bottom, rebar_Bottom.DiameterProperty, rebar_Bottom.Diameter ),
                    Left_Offset_LeftParam = new BeePC_Param( rebar_Bottom, rebar_Bottom.Left_Offset_LeftProperty, rebar_Bottom.Left_Offset_Left ),
                    Right_Offset_LeftParam = new BeePC_Param( rebar_Bottom, rebar_Bottom.Right_Offset_LeftProperty, rebar_Bottom.Right_Offset_Left ),
                    Left_Offset_UpParam = new BeePC_Param( rebar_Bottom, rebar_Bottom.Left_Offset_UpProperty, rebar_Bottom.Left_Offset_Up ),
                    Right_Offset_UpParam = new BeePC_Param( rebar_Bottom, rebar_Bottom.Right_Offset_UpProperty, rebar_Bottom.Right_Offset_Up ),
                    Rebar_Beam_Type = Rebar_Beam_TypeENUM.Bottom,
                    Rebar = rebar_Bottom
                };
                // End types 4, 5 and 6 set a left out-angle of 90, 135 and -90 with length
                // Left_Length_HookLiner. Any other type leaves LeftOut_Angle and LeftOut_Length as
                // the constructor set them.
                if ( rebar_Bottom.Left_Type == 4 )
                {
                    rebarTemp.LeftOut_Angle = 90;
                    rebarTemp.LeftOut_Length = rebar_Bottom.Left_Length_HookLiner;
                }
                else if ( rebar_Bottom.Left_Type == 5 )
                {
                    rebarTemp.LeftOut_Angle = 135;
                    rebarTemp.LeftOut_Length = rebar_Bottom.Left_Length_HookLiner;
                }
                else if ( rebar_Bottom.Left_Type == 6 )
                {
                    rebarTemp.LeftOut_Angle = -90;
                    rebarTemp.LeftOut_Length = rebar_Bottom.Left_Length_HookLiner;
                }

                // The right end uses the same mapping from Right_Type.
                if ( rebar_Bottom.Right_Type == 4 )
                {
                    rebarTemp.RightOut_Angle = 90;
                    rebarTemp.RightOut_Length = rebar_Bottom.Right_Length_HookLiner;
                }
                else if ( rebar_Bottom.Right_Type == 5 )
                {
                    rebarTemp.RightOut_Angle = 135;
                    rebarTemp.RightOut_Length = rebar_Bottom.Right_Length_HookLiner;
                }
                else if ( rebar_Bottom.Right_Type == 6 )
                {
                    rebarTemp.RightOut_Angle = -90;
                    rebarTemp.RightOut_Length = rebar_Bottom.Right_Length_HookLiner;
                }

                // pt1 and pt2 lie on the end planes x = 0 and x = Length at z = -Height + height,
                // with y measured from the -y face.
                XYZ pt1 = new XYZ( 0, -Width / 2d + y, -Height + height );
                XYZ pt2 = new XYZ( Length, -Width / 2d + y, -Height + height );
                // sqrt(36 × d²) equals 6d, where d is the length of the end's offset vector, so
                // the straight line is pulled in by six times that length at each end. Offsets 3
                // and 4 give d = 5 and a pull-in of 30; zero offsets leave the line at full
                // length.
                double tempPtLength1 = Math.Sqrt( rebar_Bottom.Left_Offset_Left * rebar_Bottom.Left_Offset_Left + rebar_Bottom.Left_Offset_Up * rebar_Bottom.Left_Offset_Up );
                tempPtLength1 = Math.Sqrt( 36 * tempPtLength1 * tempPtLength1 );
                double tempPtLength2 = Math.Sqrt( rebar_Bottom.Right_Offset_Left * rebar_Bottom.Right_Offset_Left + rebar_Bottom.Right_Offset_Up * rebar_Bottom.Right_Offset_Up );
                tempPtLength2 = Math.Sqrt( 36 * tempPtLength2 * tempPtLength2 );
                rebarTemp.BeePCLine = new BeePCLine( pt1 + XYZ.BasisX * tempPtLength1, pt2 - XYZ.BasisX * tempPtLength2 );
                // The end points are pt1 and pt2 shifted sideways and upward by the offsets,
                // without the pull-in applied to the line.
                rebarTemp.BeePCXYZ1 = new BeePCXYZ( pt1 + XYZ.BasisY * rebar_Bottom.Left_Offset_Left + XYZ.BasisZ * rebar_Bottom.Left_Offset_Up );
                rebarTemp.BeePCXYZ2 = new BeePCXYZ( pt2 + XYZ.BasisY * rebar_Bottom.Right_Offset_Left + XYZ.BasisZ * rebar_Bottom.Right_Offset_Up );

                // Out points extend Left_Length or Right_Length past the end point, plus 3 ×
                // Diameter when the type is 4 or more. For example, Left_Length 400, type 5 and
                // diameter 20 put the left out point 460 before x = 0.
                rebarTemp.BeePCXYZ1_Out = new BeePCXYZ( rebarTemp.BeePCXYZ1.XYZ - XYZ.BasisX * ( rebar_Bottom.Left_Length + ( rebar_Bottom.Left_Type >= 4 ? 3 * rebar_Bottom.Diameter : 0 ) ) );
                rebarTemp.BeePCXYZ2_Out = new BeePCXYZ( rebarTemp.BeePCXYZ2.XYZ + XYZ.BasisX * ( rebar_Bottom.Right_Length + ( rebar_Bottom.Right_Type >= 4 ? 3 * rebar_Bottom.Diameter : 0 ) ) );

                rebars.Add( rebarTemp );
            }




            return rebars;
        }

        /// <summary>
        /// 建立腰筋
        /// </summary>
        /// <returns>Rebar对象列表</returns>
        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbars()
        {
            // Rows 0 to 4 are built in order, and each row method sets IDCreator (500 to 900)
            // before its builder runs.
            List<IBeePCChild_Rebar_Beam> rebars = new List<IBeePCChild_Rebar_Beam>();
            rebars.AddRange( GetRebars_Lumbar0() );
            rebars.AddRange( GetRebars_Lumbar1() );
            rebars.AddRange( GetRebars_Lumbar2() );
            rebars.AddRange( GetRebars_Lumbar3() );
            rebars.AddRange( GetRebars_Lumbar4() );
            return rebars;
        }
        /// <summary>
        /// 建立腰筋 0
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar0()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 500;
            if ( Rebar_Lumbar_RowCount >= 1 )
            {
                // Heights are measured down from -FloorThickness - ModifyHeight: row 0 sits
                // Rebar_Lumbar_Distance_Row0ToTop below it, and each later row subtracts one more
                // spacing. Only row 0 passes isYG1, which tags its bars DL instead of YJ.
                return GetRebars_Lumbar( Rebar_Lumbar_Rows[0], -FloorThickness - ModifyHeight - Rebar_Lumbar_Distance_Row0ToTop, true );
            }
            return new List<IBeePCChild_Rebar_Beam>();
        }
        /// <summary>
        /// 建立腰筋 1
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar1()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 600;
            if ( Rebar_Lumbar_RowCount >= 2 )
            {
                return GetRebars_Lumbar( Rebar_Lumbar_Rows[1], -FloorThickness - ModifyHeight - Rebar_Lumbar_Distance_Row0ToTop - Rebar_Lumbar_Distance_Row1To0 );
            }
            return new List<IBeePCChild_Rebar_Beam>();
        }
        /// <summary>
        /// 建立腰筋 2
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar2()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 700;
            if ( Rebar_Lumbar_RowCount >= 3 )
            {
                return GetRebars_Lumbar( Rebar_Lumbar_Rows[2], -FloorThickness - ModifyHeight - Rebar_Lumbar_Distance_Row0ToTop - Rebar_Lumbar_Distance_Row1To0 - Rebar_Lumbar_Distance_Row2To1 );
            }
            return new List<IBeePCChild_Rebar_Beam>();
        }
        /// <summary>
        /// 建立腰筋 3
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar3()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 800;
            if ( Rebar_Lumbar_RowCount >= 4 )
            {
                return GetRebars_Lumbar( Rebar_Lumbar_Rows[3], -FloorThickness - ModifyHeight - Rebar_Lumbar_Distance_Row0ToTop - Rebar_Lumbar_Distance_Row1To0 - Rebar_Lumbar_Distance_Row2To1 - Rebar_Lumbar_Distance_Row3To2 );
            }
            return new List<IBeePCChild_Rebar_Beam>();
        }
        /// <summary>
        /// 建立腰筋 4
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar4()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 900;
            if ( Rebar_Lumbar_RowCount >= 5 )
            {
                return GetRebars_Lumbar( Rebar_Lumbar_Rows[4], -FloorThickness - ModifyHeight - Rebar_Lumbar_Distance_Row0ToTop - Rebar_Lumbar_Distance_Row1To0 - Rebar_Lumbar_Distance_Row2To1 - Rebar_Lumbar_Distance_Row3To2 - Rebar_Lumbar_Distance_Row4To3 );
            }
            return new List<IBeePCChild_Rebar_Beam>();
        }
        private List<IBeePCChild_Rebar_Beam> GetRebars_Lumbar( RebarLumbarRowEnt rebar_Lumbar_Row, double height, bool isYG1 = false )
        {
            List<IBeePCChild_Rebar_Beam> rebars = new List<IBeePCChild_Rebar_Beam>();

            // The starting value is overwritten for the first two entries. Index 0 sits
            // Rebar_Lumbar_Distance_Row0ToLeft in from the -y face, and index 1 mirrors it on the
            // +y face. Any later entry keeps the last y assigned.
            double y = Rebar_Bottom_Distance_Row0ToBottom;
            foreach ( var rebar_Lumbar in rebar_Lumbar_Row.Reber_Lumbars )
            {
                int index = rebar_Lumbar_Row.Reber_Lumbars.IndexOf( rebar_Lumbar );
                if ( index == 0 )
                {
                    y = -Width / 2d + Rebar_Lumbar_Distance_Row0ToLeft;
                }
                else if ( index == 1 )
                {
                    y = Width / 2d - Rebar_Lumbar_Distance_Row0ToLeft;
                }


                BeePCChildEnt_Rebar_Beam rebarTemp = new BeePCChildEnt_Rebar_Beam( this, rebar_Lumbar.Diameter, rebar_Lumbar.Left_Type, rebar_Lumbar.Right_Type )
                {
                    DiameterParam = new BeePC_Param( rebar_Lumbar, rebar_Lumbar.DiameterProperty, rebar_Lumbar.Diameter ),
                    Left_Offset_LeftParam = new BeePC_Param( rebar_Lumbar, rebar_Lumbar.Left_Offset_LeftProperty, rebar_Lumbar.Left_Offset_Left ),
                    Right_Offset_LeftParam = new BeePC_Param( rebar_Lumbar, rebar_Lumbar.Right_Offset_LeftProperty, rebar_Lumbar.Right_Offset_Left ),
                    Left_Offset_UpParam = new BeePC_Param( rebar_Lumbar, rebar_Lumbar.Left_Offset_UpProperty, rebar_Lumbar.Left_Offset_Up ),
                    Right_Offset_UpParam = new BeePC_Param( rebar_Lumbar, rebar_Lumbar.Right_Offset_UpProperty, rebar_Lumbar.Right_Offset_Up ),
                    Rebar_Beam_Type = isYG1 ? Rebar_Beam_TypeENUM.DL : Rebar_Beam_TypeENUM.YJ,
                    Rebar = rebar_Lumbar
                };
                // Same end-type mapping as the bottom bars: 4, 5 and 6 give 90, 135 and -90.
                if ( rebar_Lumbar.Left_Type == 4 )
                {
                    rebarTemp.LeftOut_Angle = 90;
                    rebarTemp.LeftOut_Length = rebar_Lumbar.Left_Length_HookLiner;
                }
                else if ( rebar_Lumbar.Left_Type == 5 )
                {
                    rebarTemp.LeftOut_Angle = 135;
                    rebarTemp.LeftOut_Length = rebar_Lumbar.Left_Length_HookLiner;
                }
                else if ( rebar_Lumbar.Left_Type == 6 )
                {
                    rebarTemp.LeftOut_Angle = -90;
                    rebarTemp.LeftOut_Length = rebar_Lumbar.Left_Length_HookLiner;
                }
                if ( rebar_Lumbar.Right_Type == 4 )
                {
                    rebarTemp.RightOut_Angle = 90;
                    rebarTemp.RightOut_Length = rebar_Lumbar.Right_Length_HookLiner;
                }
                else if ( rebar_Lumbar.Right_Type == 5 )
                {
                    rebarTemp.RightOut_Angle = 135;
                    rebarTemp.RightOut_Length = rebar_Lumbar.Right_Length_HookLiner;
                }
                else if ( rebar_Lumbar.Right_Type == 6 )
                {
                    rebarTemp.RightOut_Angle = -90;
                    rebarTemp.RightOut_Length = rebar_Lumbar.Right_Length_HookLiner;
                }

                XYZ pt1 = new XYZ( 0, y, height );
                XYZ pt2 = new XYZ( Length, y, height );
                // A negative Left_Length or Right_Length moves that end inward by its magnitude;
                // zero or positive lengths add nothing here.
                double leftPls = rebar_Lumbar.Left_Length < 0 ? -rebar_Lumbar.Left_Length : 0;
                double rightPls = rebar_Lumbar.Right_Length < 0 ? -rebar_Lumbar.Right_Length : 0;
                double tempPtLength1 = Math.Sqrt( rebar_Lumbar.Left_Offset_Left * rebar_Lumbar.Left_Offset_Left + rebar_Lumbar.Left_Offset_Up * rebar_Lumbar.Left_Offset_Up );
                // sqrt(35 × d²) is about 5.916d, slightly less than the 6d used for bottom bars.
                // An offset length of 5 pulls the line in by about 29.58, plus leftPls.
                tempPtLength1 = Math.Sqrt( 35 * tempPtLength1 * tempPtLength1 );
                double tempPtLength2 = Math.Sqrt( rebar_Lumbar.Right_Offset_Left * rebar_Lumbar.Right_Offset_Left + rebar_Lumbar.Right_Offset_Up * rebar_Lumbar.Right_Offset_Up );
                tempPtLength2 = Math.Sqrt( 35 * tempPtLength2 * tempPtLength2 );

                rebarTemp.BeePCLine = new BeePCLine( pt1 + XYZ.BasisX * (tempPtLength1 + leftPls), pt2 - XYZ.BasisX * (tempPtLength2 + rightPls) );
                // The end points include the leftPls/rightPls inward shift, unlike the out points
                // below.
                rebarTemp.BeePCXYZ1 = new BeePCXYZ( pt1 + XYZ.BasisX * leftPls + XYZ.BasisY * rebar_Lumbar.Left_Offset_Left + XYZ.BasisZ * rebar_Lumbar.Left_Offset_Up );
                rebarTemp.BeePCXYZ2 = new BeePCXYZ( pt2 - XYZ.BasisX * rightPls + XYZ.BasisY * rebar_Lumbar.Right_Offset_Left + XYZ.BasisZ * rebar_Lumbar.Right_Offset_Up );


                // Out points start from pt1 plus offsets, not from BeePCXYZ1, so a negative length
                // is handled by Left_Length itself. With Left_Length -100 and a type below 4, the
                // out point lands exactly on BeePCXYZ1. A type of 4 or more moves it 3 × Diameter
                // back toward x = 0.
                rebarTemp.BeePCXYZ1_Out = new BeePCXYZ(pt1 + XYZ.BasisY * rebar_Lumbar.Left_Offset_Left + XYZ.BasisZ * rebar_Lumbar.Left_Offset_Up - XYZ.BasisX * ( rebar_Lumbar.Left_Length + ( rebar_Lumbar.Left_Type >= 4 ? 3 * rebar_Lumbar.Diameter : 0 ) ));
                rebarTemp.BeePCXYZ2_Out = new BeePCXYZ(pt2 + XYZ.BasisY * rebar_Lumbar.Right_Offset_Left + XYZ.BasisZ * rebar_Lumbar.Right_Offset_Up + XYZ.BasisX * ( rebar_Lumbar.Right_Length + ( rebar_Lumbar.Right_Type >= 4 ? 3 * rebar_Lumbar.Diameter : 0 ) ));

                rebars.Add( rebarTemp );
            }
            return rebars;
        }

        /// <summary>
        /// 获取左侧的键槽
        /// </summary>
        public IEnumerable<IBeePCChild_KeySlot> GetKeySlot_Left()
        {
            List<IBeePCChild_KeySlot> keyslots = new List<IBeePCChild_KeySlot>();
            // The slot face lies in the plane x = -LeftAside. Type 1 spans the full width; other
            // types are inset by KeySlot_CB2_Left on the -y side and KeySlot_CB1_Left on the +y
            // side. The slot starts KeySlot_CD_Left above the bottom face and is KeySlot_CH_Left
            // tall.
            XYZ pt1 = new XYZ( -LeftAside, KeySlot_Type_Left == 1 ? -Width / 2d : -Width / 2d + KeySlot_CB2_Left, -Height + KeySlot_CD_Left );
            XYZ pt2 = new XYZ( -LeftAside, KeySlot_Type_Left == 1 ? Width / 2d : Width / 2d - KeySlot_CB1_Left, -Height + KeySlot_CD_Left + KeySlot_CH_Left );
            keyslots.Add( new BeePCChildEnt_KeySlot( this, pt1, pt2, (KeySlotTypeENUM)KeySlot_Type_Left, -XYZ.BasisX ) { Depth = KeySlot_Depth_Left } );
            // The first slot is added whatever the count. Only a count of exactly 2 adds a second
            // slot of the same height, KeySlot_CH_34_Left above the first. With Height 600, CD
            // 100, CH 150 and CH_34 50, the slots span z -500 to -350 and -300 to -150.
            if ( KeySlot_Count_Left == 2 )
            {
                pt1 = new XYZ( -LeftAside, KeySlot_Type_Left == 1 ? -Width / 2d : -Width / 2d + KeySlot_CB2_Left, -Height + KeySlot_CD_Left + KeySlot_CH_Left + KeySlot_CH_34_Left );
                pt2 = new XYZ( -LeftAside, KeySlot_Type_Left == 1 ? Width / 2d : Width / 2d - KeySlot_CB1_Left, -Height + KeySlot_CD_Left + KeySlot_CH_Left + KeySlot_CH_34_Left + KeySlot_CH_Left );
                keyslots.Add( new BeePCChildEnt_KeySlot( this, pt1, pt2, (KeySlotTypeENUM)KeySlot_Type_Left, -XYZ.BasisX ) { Depth = KeySlot_Depth_Left } );
            }
            return keyslots;
        }
        /// <summary>
        /// 获取右侧的键槽
        /// </summary>
        public IEnumerable<IBeePCChild_KeySlot> GetKeySlot_Right()
        {
            List<IBeePCChild_KeySlot> keyslots = new List<IBeePCChild_KeySlot>();
            // Mirrors the left side at x = Length + RightAside with direction +X, but the insets
            // swap: KeySlot_CB1_Right trims the -y side and KeySlot_CB2_Right trims the +y side.
            XYZ pt1 = new XYZ( Length + RightAside, KeySlot_Type_Right == 1 ? -Width / 2d : -Width / 2d + KeySlot_CB1_Right, -Height + KeySlot_CD_Right );
            XYZ pt2 = new XYZ( Length + RightAside, KeySlot_Type_Right == 1 ? Width / 2d : Width / 2d - KeySlot_CB2_Right, -Height + KeySlot_CD_Right + KeySlot_CH_Right );
            keyslots.Add( new BeePCChildEnt_KeySlot( this, pt1, pt2, (KeySlotTypeENUM)KeySlot_Type_Right, XYZ.BasisX ) { Depth = KeySlot_Depth_Right } );

            // As on the left, only a count of exactly 2 adds the stacked second slot.
            if ( KeySlot_Count_Right == 2 )
            {
                pt1 = new XYZ( Length + RightAside, KeySlot_Type_Right == 1 ? -Width / 2d : -Width / 2d + KeySlot_CB1_Right, -Height + KeySlot_CD_Right + KeySlot_CH_Right + KeySlot_CH_34_Right );
                pt2 = new XYZ( Length + RightAside, KeySlot_Type_Right == 1 ? Width / 2d : Width / 2d - KeySlot_CB2_Right, -Height + KeySlot_CD_Right + KeySlot_CH_Right + KeySlot_CH_34_Right + KeySlot_CH_Right );
                keyslots.Add( new BeePCChildEnt_KeySlot( this, pt1, pt2, (KeySlotTypeENUM)KeySlot_Type_Right, XYZ.BasisX ) { Depth = KeySlot_Depth_Right } );
            }

            return keyslots;
        }
        /// <summary>
        /// 获取顶部的键槽
        /// </summary>
        public IBeePCChild_KeySlot GetKeySlot_Top()
        {
            // Any nonzero KeySlot_IsNeed_Top builds the slot. A value of 0 returns null rather
            // than an empty result, so callers must check for null.
            if ( KeySlot_IsNeed_Top == 0 )
                return null;

            // The top slot runs the full length, including both asides, and is centred on the axis
            // at the top face. Angle is in degrees. A KeySlot_Height_Top of 0 makes the ratio
            // infinite, and Angle comes out as 90.
            return new BeePCChildEnt_KeySlot( this, new XYZ( -LeftAside, -KeySlot_Width_Top / 2d, -FloorThickness - ModifyHeight ),
                new XYZ( Length + RightAside, KeySlot_Width_Top / 2d, -FloorThickness - ModifyHeight ),
                KeySlotTypeENUM.Through, XYZ.BasisZ ) { Depth = KeySlot_Height_Top, Angle = Math.Atan( KeySlot_Distance_Top / KeySlot_Height_Top ) / Math.PI * 180 };
        }

        #endregion
    }
}
