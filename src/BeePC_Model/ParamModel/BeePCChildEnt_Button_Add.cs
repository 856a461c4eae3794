/*
 * Provides a clickable icon that cycles an integer property of its host entity and labels itself
 * "+" or "-". Values are read and written by reflection, using the parameter's name as the
 * property name. The Dec subclass keeps the same stepping and only swaps the two labels.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary;
using System.Windows.Media;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 小图标点击+-
    /// </summary>
    public class BeePCChildEnt_Button_Add : IBeePCChild_Button
    {
        #region -- 构造函数 --
        /// <summary>
        /// RevitParam and Ent must be assigned before SetText, because SetText reads the value
        /// through Ent. Ent is null unless host is a BaseElementParamEnt. The Dec override of
        /// SetText already runs here.
        /// </summary>
        public BeePCChildEnt_Button_Add(IBeePCHost host, RevitParamProperty revitParam, XYZ origin)
        {
            BeePCHost = host;
            Origin = origin;
            RevitParam = revitParam;
            Ent = host as BaseElementParamEnt;
            SetText();
        }
        #endregion
        #region -- Interface --

        public IBeePCHost BeePCHost { get; private set; }
        public BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.BalconyFloor;

        #endregion

        #region -- 基础参数 --

        public XYZ Origin { get; protected set; }
        public string Text { get; protected set; }

        public RevitParamProperty RevitParam { get; private set; }

        public string Tip { get; set; }

        public System.Windows.Media.Color BackColor { get; set; } = Colors.White;
        public System.Windows.Media.Color BorderColor { get; set; } = Colors.Blue;
        public BaseElementParamEnt Ent { get; private set; }

        private int _maxnum = 2;
        /// <summary>
        /// Setting MaxNum recomputes Text, so the label follows the new limit straight away.
        /// </summary>
        public int MaxNum
        {
            get => _maxnum; set
            {
                _maxnum = value;
                SetText();
            }
        }

        #endregion

        #region -- 自定义参数 --

        /// <summary>
        /// Steps the value up by one until it equals MaxNum, then down by one. With MaxNum 2 and a
        /// start of 0, clicks give 1, 2, 1, 2.
        /// </summary>
        public void Command()
        {
            if(RevitParam==null)
            {
                return;
            }
            // The cast needs the property to return a boxed int; any other type throws
            // InvalidCastException.
            var value = (int)GetValue(RevitParam);
            if(value== MaxNum)
            {
                SetValue(RevitParam, --value);
            }
            else
            {
                SetValue(RevitParam, ++value);
            }
            // SetText runs after the change, so Text shows the step the next click will take.
            SetText();
        }


        #endregion

        #region -- 赋值 -- 

        protected object GetValue(RevitParamProperty property)
        {
            // Finds the property named ParamName on Ent's runtime type and calls its getter; a
            // name with no matching property makes GetProperty return null and this throw.
            return Ent.GetType().GetProperty(property.ParamName).GetMethod.Invoke(Ent, null);
        }

        protected void SetValue(RevitParamProperty property, object value)
        {
            Ent.GetType().GetProperty(property.ParamName).SetMethod.Invoke(Ent, new object[] { value });
        }
        #endregion


        /// <summary>
        /// "-" at MaxNum means the next Command decreases the value; "+" means it increases.
        /// </summary>
        protected virtual void SetText()
        {
            if(RevitParam==null)
            {
                return;
            }
            if((int)GetValue(RevitParam)== MaxNum)
            {
                Text = "-";
            }
            else
            {
                Text = "+";
            }
        }
    }


    /// <summary>
    /// Inherits the stepping unchanged but labels "+" at MaxNum and "-" below it.
    /// </summary>
    public class BeePCChildEnt_Button_Dec : BeePCChildEnt_Button_Add
    {
        #region -- 构造函数 --
        public BeePCChildEnt_Button_Dec(IBeePCHost host, RevitParamProperty revitParam, XYZ origin) : base(host, revitParam, origin)
        {
        }
        #endregion

        private int _maxnum = 2;

        protected override void SetText()
        {
            if (RevitParam == null)
            {
                return;
            }
            if ((int)GetValue(RevitParam) == MaxNum)
            {
                Text = "+";
            }
            else
            {
                Text = "-";
            }
        }

    }
}
